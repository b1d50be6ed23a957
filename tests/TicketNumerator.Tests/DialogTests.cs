/*
 * Opens each dialog and custom control of the program directly and sets its controls as a user
 * would. Each test checks what comes back: the pages chosen, the artwork action, page options
 * written into a template, values bound into a job, section heights, header painting, the About
 * text, and the download's messages. Message boxes that a dialog opens are answered by a timer
 * from Ui.Answer, which adds each one it sees to a list the test then checks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TicketNumerator.Tests
{
    /// <summary>
    /// Each dialog opened as the window opens it and used through its own controls.
    /// </summary>
    [Collection("Ui")]
    public class DialogTests
    {
        static List<int> Choose(Action<pagenumberchooser> choose)
        {
            // The chooser gets four pages and is shown without being modal, so the action can set
            // its controls before button1 accepts.
            using (pagenumberchooser chooser = new pagenumberchooser(new[] { 1, 2, 3, 4 }, true))
            {
                chooser.Show();
                choose(chooser);
                Ui.Find<Button>(chooser, "button1").PerformClick();
                // PageNumber comes back equal to the combo index chosen: index 2 gives 2, and all
                // pages give 0 to 3.
                return chooser.ReturnedPagesList.Select(p => p.PageNumber).ToList();
            }
        }

        [Fact]
        public void PageChooserGivesOnePageARangeOrAllPages()
        {
            Assert.Equal(new[] { 2 }, Choose(c => Ui.Find<ComboBox>(c, "pagescombobox").SelectedIndex = 2));
            Assert.Equal(new[] { 1, 2 }, Choose(c =>
            {
                Ui.Find<RadioButton>(c, "rangeRadio").Checked = true;
                // To at index 2 and From at index 1 give the PageNumber values 1 and 2.
                Ui.Find<ComboBox>(c, "toCombo").SelectedIndex = 2;
                Ui.Find<ComboBox>(c, "fromCombo").SelectedIndex = 1;
            }));
            Assert.Equal(new[] { 0, 1, 2, 3 }, Choose(c => Ui.Find<RadioButton>(c, "allRadio").Checked = true));
        }

        [Fact]
        public void PageChooserPutsAToBeforeFromRight()
        {
            List<string> seen = new List<string>();
            // The timer closes the message the chooser opens, so Choose is not held up by it.
            using (Timer answer = Ui.Answer(seen, Ui.Close))
            {
                List<int> pages = Choose(c =>
                {
                    Ui.Find<RadioButton>(c, "rangeRadio").Checked = true;
                    Ui.Find<ComboBox>(c, "toCombo").SelectedIndex = 1;
                    // From at index 3 lies past To at index 1. One message opens, and only page 3
                    // comes back.
                    Ui.Find<ComboBox>(c, "fromCombo").SelectedIndex = 3;
                });
                Assert.Equal(new[] { 3 }, pages);
            }
            Assert.Single(seen);
        }

        [Fact]
        public void ArtworkChoiceComesBackAsResult()
        {
            foreach (string button in new[] { "removeButton", "replaceButton", "cancelButton" })
            {
                using (masterChooseForm choice = new masterChooseForm())
                {
                    choice.Show();
                    // Cancel is checked only for its result. Remove and Replace must each give OK
                    // together with the matching action.
                    Ui.Find<Button>(choice, button).PerformClick();
                    if (button == "cancelButton")
                        Assert.Equal(DialogResult.Cancel, choice.DialogResult);
                    else
                    {
                        Assert.Equal(DialogResult.OK, choice.DialogResult);
                        Assert.Equal(button == "removeButton" ? masterChooseForm.action.Remove : masterChooseForm.action.Replace, choice.Result);
                    }
                }
            }
        }

        [Fact]
        public void ImportedPageOptionsUntickNumberingAndSetDuplex()
        {
            masterTemplate master = new masterTemplate();
            for (int i = 0; i < 3; i++)
                master.ImportedPages.Add(new ImportedPageInPDF { PageNumber = i });

            using (ImportedPageOptions options = new ImportedPageOptions(master))
            {
                options.Show();
                DataGridView grid = Ui.Find<DataGridView>(options, "dataGridView1");
                Assert.Equal(3, grid.Rows.Count);
                // The grid shows PageNumber plus one, so page index 1 reads 2, and every page
                // starts ticked.
                Assert.Equal("2", grid.Rows[1].Cells[0].FormattedValue);
                Assert.Equal(true, grid.Rows[1].Cells[1].Value);
                grid.Rows[1].Cells[1].Value = false;
                // Duplex marks the page at the odd index, index 1 of three, as a back.
                Ui.Find<CheckBox>(options, "reversoCheckBox").Checked = true;
            }

            // Checked on the template passed in, after the dialog has been disposed.
            Assert.Equal(new[] { true, false, true }, master.ImportedPages.Select(p => p.IsNumbered));
            Assert.True(master.TreatMultiPageasDuplex);
            Assert.Equal(new[] { false, true, false }, master.ImportedPages.Select(p => p.IsReverso));
        }

        [Fact]
        public void CollationAndDirectionWriteTheirValueToTheJob()
        {
            engine job = new engine { collationOption = 3, leftRightFlow = false };
            using (Form form = new Form())
            {
                collationGroup collation = new collationGroup();
                directionGroup direction = new directionGroup();
                form.Controls.Add(collation);
                form.Controls.Add(direction);
                // Both controls bind SelectedValue. The job's starting values must show as checked
                // radios, and a new pick must reach the job.
                collation.DataBindings.Add("SelectedValue", job, "collationOption");
                direction.DataBindings.Add("SelectedValue", job, "leftRightFlow");
                form.Show();

                Assert.True(Ui.Find<RadioButton>(collation, "uncollatedsetRadio").Checked);
                Assert.True(Ui.Find<RadioButton>(direction, "rightleftflowRadio").Checked);
                Ui.Find<RadioButton>(collation, "multiplesetsRadio").Checked = true;
                Ui.Find<RadioButton>(direction, "leftrightflowRadio").Checked = true;
            }
            // Multiple sets stores 2, and the job reports repeating piles for that option.
            Assert.Equal(2, job.collationOption);
            Assert.True(job.repeatingpiles);
            Assert.True(job.leftRightFlow);
        }

        [Fact]
        public void SectionClosesAndOpensFromItsHeaderAndKeys()
        {
            using (Form form = new Form { ClientSize = new Size(300, 300) })
            {
                collapseControl section = new collapseControl { HeaderText = "Numbers", OpenHeight = 120, Width = 250 };
                TextBox field = new TextBox { Top = 40 };
                section.Controls.Add(field);
                form.Controls.Add(section);
                form.Show();
                int open = section.Height;
                // The open height is scaled by the control's current scale factor, so 120 can come
                // out larger on a scaled display.
                Assert.Equal((int)(120 * section.CurrentScaleFactor.Height), open);

                // A click at y 10 falls in the header and closes the section to 24 pixels.
                Ui.Raise(section, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 30, 10, 0));
                Assert.Equal(24, section.Height);
                // Ctrl+Right in a child field opens the section again, and Ctrl+Left closes it.
                Ui.Raise(field, "OnKeyDown", new KeyEventArgs(Keys.Right | Keys.Control));
                Assert.Equal(open, section.Height);
                Ui.Raise(field, "OnKeyDown", new KeyEventArgs(Keys.Left | Keys.Control));
                Assert.Equal(24, section.Height);
                // A click below the header does nothing.
                Ui.Raise(section, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 30, 60, 0));
                Assert.Equal(24, section.Height);
            }
        }

        static Bitmap Paint(staticHeaderControl header)
        {
            Bitmap bitmap = new Bitmap(header.Width, header.Height);
            header.DrawToBitmap(bitmap, new Rectangle(0, 0, header.Width, header.Height));
            return bitmap;
        }

        [Fact]
        public void HeaderPaintsItsText()
        {
            using (Form form = new Form())
            {
                // No text and no gradient, so the only change between the two bitmaps is the text
                // itself.
                staticHeaderControl header = new staticHeaderControl { HeaderText = "", Width = 200, HasGradientHeader = false };
                form.Controls.Add(header);
                form.Show();
                Bitmap empty = Paint(header);
                header.HeaderText = "Number positions";
                Bitmap text = Paint(header);

                int differing = 0;
                // Only the top 24 rows are compared; more than 50 changed pixels count as text
                // drawn.
                for (int x = 0; x < 200; x++)
                    for (int y = 0; y < 24; y++)
                        if (empty.GetPixel(x, y) != text.GetPixel(x, y)) differing++;
                Assert.True(differing > 50);
            }
        }

        [Fact]
        public void AboutShowsTheAssemblysDetails()
        {
            using (AboutBox1 about = new AboutBox1())
            {
                Assert.Equal("About TicketNumerator", about.Text);
                Assert.Equal("TicketNumerator", Ui.Find<Label>(about, "labelProductName").Text);
                // The version is read from the assembly that holds engine.
                Assert.Equal("Version " + typeof(engine).Assembly.GetName().Version, Ui.Find<Label>(about, "labelVersion").Text);
                Assert.StartsWith("Copyright", Ui.Find<Label>(about, "labelCopyright").Text);
                Assert.StartsWith("Lays tickets out", Ui.Find<TextBox>(about, "textBoxDescription").Text);
            }
        }

        /// <summary>
        /// Runs downloadForm from a window against stubs/update-server; the window closes once a
        /// message has been answered and no other has opened for two seconds.
        /// </summary>
        static List<string> Download(string file)
        {
            string folder = TestPdfs.TempFolder();
            List<string> seen = new List<string>();
            using (UpdateServer server = new UpdateServer(folder))
            {
                Properties.Settings.Default["downloadAddress"] = server.Address + "download/" + file + "?upd";
                using (Form host = new Form())
                using (Timer answer = Ui.Answer(seen, Ui.Close))
                using (Timer closer = new Timer { Interval = 500 })
                {
                    // answered is the count of messages seen so far. quiet counts 500 ms ticks
                    // with no new message and no modal form, so four of them make two seconds.
                    int answered = 0, quiet = 0;
                    closer.Tick += (s, e) =>
                    {
                        // A new message or a modal form still open restarts the wait. Nothing
                        // closes before at least one message has been answered.
                        if (seen.Count != answered || Application.OpenForms.Cast<Form>().Any(f => f.Modal)) { answered = seen.Count; quiet = 0; }
                        else if (answered > 0 && ++quiet == 4) host.Close();
                    };
                    closer.Start();
                    Ui.Run(host, () => new downloadForm().Show(host));
                }
            }
            return seen;
        }

        [Fact]
        public void FailedDownloadShowsItsMessage()
        {
            // The tries after the first are quiet; the last one's failure shows once.
            Assert.Equal(new[] { "Download Failed." }, Download("missing.exe"));
            // A failed download must not set the flag that lets the window quit without asking to
            // save.
            Assert.False(isClosing.quitWithoutSaving);
        }
    }
}
