/*
 * Drives the main window end to end with artwork PDFs built for each test. Each test fills the
 * layout fields and presses the load, pages and number buttons. A queue of answers handles the
 * file, page, option and message dialogs those presses open, in the order they open. Results are
 * read from the window's controls, from the private job field reached by reflection, and from the
 * numbered PDF. Tests in the Ui collection run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PdfSharp.Pdf.IO;
using Xunit;

namespace TicketNumerator.Tests
{
    /// <summary>
    /// Front and back artwork loaded through the window, and its Help menu.
    /// </summary>
    [Collection("Ui")]
    public class ArtworkWindowTests
    {
        static void AddStamp(Form form)
        {
            Ui.Find<TextBox>(form, "stampXBox").Text = "20";
            Ui.Find<TextBox>(form, "stampYBox").Text = "20";
            Ui.Press(Ui.Find<Button>(form, "addStampButton"));
        }

        static engine Job(Form form)
        {
            // Form1 keeps its engine in a private field, so the tests read it through reflection.
            // A rename of that field breaks every test here at run time, not at compile time.
            return (engine)typeof(Form1).GetField("job", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Picks From and To (1-based) in the page chooser and accepts.</summary>
        static Action<Form> Pages(int from, int to)
        {
            // Returns an answer for the page chooser instead of acting at once, so it can wait in
            // the queue until that dialog opens.
            return chooser =>
            {
                Ui.Find<RadioButton>(chooser, "rangeRadio").Checked = true;
                // Both indexes are 0-based, hence the minus one. To is picked before From, and
                // every call here has From no greater than To, so the chooser opens no message of
                // its own that the queue would have to answer.
                Ui.Find<ComboBox>(chooser, "toCombo").SelectedIndex = to - 1;
                Ui.Find<ComboBox>(chooser, "fromCombo").SelectedIndex = from - 1;
                Ui.Press(Ui.Find<Button>(chooser, "button1"));
            };
        }

        static void TwoByTwo(Form form)
        {
            // Millimetres, A4 and a 2 by 2 grid give four tickets a sheet, so a range of 8 fills
            // two sheets.
            Ui.Find<ComboBox>(form, "unitsCombo").SelectedItem = "Millimetres";
            Ui.Find<ComboBox>(form, "pageSizeCombo").SelectedItem = PageSize.A4;
            Ui.Find<NumericUpDown>(form, "columnsUpDown").Value = 2;
            Ui.Find<NumericUpDown>(form, "rowsUpDown").Value = 2;
            Ui.Find<NumericUpDown>(form, "rangeUpDown").Value = 8;
        }

        [Fact]
        public void FrontAndBackArtworkAreNumberedAndAboutShowsTheProgram()
        {
            string folder = TestPdfs.TempFolder();
            string front = Path.Combine(folder, "front.pdf"), back = Path.Combine(folder, "back.pdf"), pdf = Path.Combine(folder, "out.pdf");
            // The asserts below show these pages are 283 by 170 points with a 14-point margin
            // round the trim box: 283 − 2 × 14 = 255 and 170 − 2 × 14 = 142 give the ticket. The
            // front has two pages, A and B; the back has one.
            TestPdfs.Artwork(front, 283, 170, 2, "FRONT", 14);
            TestPdfs.Artwork(back, 283, 170, 1, "BACK", 14);
            Form1 form = new Form1();
            // One answer per dialog, in the order of the titles asserted after the run: the front
            // file, pages 1 to 2, the back file, OK for About, the output file, and No to the
            // question after numbering.
            Queue<Action<Form>> answers = new Queue<Action<Form>>(new[] { Ui.FileName(front), Pages(1, 2), Ui.FileName(back), Ui.Click("OK"), Ui.FileName(pdf), Ui.Click("No") });
            List<string> seen = Ui.Drive(form, answers,
                Ui.Do(() =>
                {
                    TwoByTwo(form);
                    AddStamp(form);
                    // The second stamp follows a press of the right arrow, and the back pages of
                    // the output carry numbers, as numbers[1] shows.
                    Ui.Press(Ui.Find<Arrow>(form, "rightArrow"));
                    AddStamp(form);
                    Ui.Press(Ui.Find<Button>(form, "loadFrontButton"));
                    Ui.Press(Ui.Find<Button>(form, "loadBackButton"));
                    Ui.Menu(form, "aboutItem");
                    Assert.Equal("front.pdf", Ui.Find<Label>(form, "frontFileLabel").Text);
                    Assert.Equal("back.pdf", Ui.Find<Label>(form, "backFileLabel").Text);
                    // Auto took the trim box; the media box makes the ticket the whole page.
                    ComboBox boxes = Ui.Find<ComboBox>(form, "frontBoxCombo");
                    Assert.Equal(TypeOfBox.TrimBox, boxes.SelectedItem);
                    // The media box is chosen only to watch the ticket grow to the whole page. The
                    // trim box goes back before numbering, or the ticket would still be 283 wide.
                    boxes.SelectedItem = TypeOfBox.MediaBox;
                    Assert.Equal(283, Job(form).Ticket.WidthAsPoints, 3);
                    boxes.SelectedItem = TypeOfBox.TrimBox;
                    Ui.Press(Ui.Find<Button>(form, "numberButton"));
                }),
                Ui.Numbered(form),
                Ui.Do(form.Close));

            Assert.Equal(new[] { "Open", "Choose pages", "Open", "About TicketNumerator", "Save As", "TicketNumerator" }, seen);
            // The trim box sets the ticket, and the page edges round it the bleed (to the 4 places
            // that the fields in millimetres keep).
            engine job = Job(form);
            Assert.Equal(255, job.Ticket.WidthAsPoints, 3);
            Assert.Equal(142, job.Ticket.HeightAsPoints, 3);
            bleedArray bleed = job.frontMasterPage.Bleed;
            foreach (double edge in new[] { bleed.LeftAsPoints, bleed.RightAsPoints, bleed.TopAsPoints, bleed.BottomAsPoints })
                Assert.Equal(14, edge, 3);
            Assert.Equal(TypeOfBox.TrimBox, job.frontMasterPage.SelectedBox.Box);

            // Two sheets of four tickets, and each sheet gives front A with its back, then front B
            // with its back: 2 × 4 = 8 pages.
            string[] pages = TestPdfs.Pages(pdf);
            Assert.Equal(8, pages.Length);
            string[] artwork = { "FRONTA", "BACKA", "FRONTB", "BACKA", "FRONTA", "BACKA", "FRONTB", "BACKA" };
            for (int i = 0; i < 8; i++)
                Assert.Contains(artwork[i], pages[i]);
            List<int[]> numbers = TestPdfs.Numbers(pdf);
            // These match single collated numbering. Sheet 1 holds 1, 3, 5, 7 on its front and on
            // its back, and sheet 2, whose first page is index 4, holds 2, 4, 6, 8.
            Assert.Equal(new[] { 1, 3, 5, 7 }, numbers[0]);
            Assert.Equal(new[] { 1, 3, 5, 7 }, numbers[1]);
            Assert.Equal(new[] { 2, 4, 6, 8 }, numbers[4]);
        }

        [Fact]
        public void RotatedLandscapePageIsTurnedAndItsCopyDeletedOnClosing()
        {
            string folder = TestPdfs.TempFolder();
            // The name is made unique because the converted copy goes to the temp folder under the
            // original's file name, as asserted below, and could otherwise clash with a copy from
            // another run.
            string rotated = Path.Combine(folder, "rotated-" + Guid.NewGuid().ToString("N") + ".pdf");
            TestPdfs.Artwork(rotated, 283, 170, 1, "TURN", 0, 90);
            string copy = null;
            Form1 form = new Form1();
            // Only two dialogs open: the file to load, and the question on closing, answered No.
            Queue<Action<Form>> answers = new Queue<Action<Form>>(new[] { Ui.FileName(rotated), Ui.Click("No") });
            Ui.Drive(form, answers,
                Ui.Do(() =>
                {
                    Ui.Press(Ui.Find<Button>(form, "loadFrontButton"));
                    copy = Job(form).frontMasterPage.filePath;
                    Assert.Equal(0, PdfReader.Open(copy, PdfDocumentOpenMode.Import).Pages[0].Rotate);
                    form.Close();
                }));

            // Read after the window has closed: the job still holds the original's path, the temp
            // copy is gone and the original remains.
            masterTemplate master = Job(form).frontMasterPage;
            Assert.True(master.HasFileBeenConverted);
            Assert.Equal(rotated, master.OriginalFileName);
            Assert.Equal(Path.Combine(Path.GetTempPath(), Path.GetFileName(rotated)), copy);
            Assert.False(File.Exists(copy));
            Assert.True(File.Exists(rotated));

            // A file whose pages are all turned turns the ticket once.
            engine job = TestPdfs.Job(1, 1, 1);
            // The same file is written again, now with two turned pages.
            TestPdfs.Artwork(rotated, 283, 170, 2, "TURN", 0, 90);
            rotationHelper rotation = new rotationHelper();
            rotation.HackPageRotation(rotated, job);
            // HackPageRotation leaves its converted copy at changedDoc, so the test removes it.
            File.Delete(rotation.changedDoc);
            // Width and height end up 142 by 255; one turn for each page would have swapped them
            // back.
            Assert.Equal(new[] { 142.0, 255.0 }, new[] { job.Ticket.WidthAsPoints, job.Ticket.HeightAsPoints });
        }

        [Fact]
        public void BackArtworkLoadedAfterARemoveFollowsItsPageBox()
        {
            string back = Path.Combine(TestPdfs.TempFolder(), "back.pdf");
            TestPdfs.Artwork(back, 283, 170, 1, "BACK", 14);
            Form1 form = new Form1();
            // The three presses of loadBackButton meet these answers in turn. The first loads the
            // file, the second opens the remove-or-replace choice, answered Remove, and the third
            // loads the file again. No answers the closing question.
            Queue<Action<Form>> answers = new Queue<Action<Form>>(new[] { Ui.FileName(back), Ui.Click("removeButton"), Ui.FileName(back), Ui.Click("No") });
            Ui.Drive(form, answers,
                Ui.Do(() =>
                {
                    for (int i = 0; i < 3; i++)
                        Ui.Press(Ui.Find<Button>(form, "loadBackButton"));
                    // The reloaded back again takes the trim box, so its bleed is the 14-point
                    // margin; the media box leaves none.
                    Assert.Equal(14, Job(form).backMasterPage.Bleed.LeftAsPoints, 3);
                    Ui.Find<ComboBox>(form, "backBoxCombo").SelectedItem = TypeOfBox.MediaBox;
                    Assert.Equal(0, Job(form).backMasterPage.Bleed.LeftAsPoints, 3);
                    form.Close();
                }));
        }

        [Fact]
        public void PageRangeFromAMultiPageFileWithOnePageUnnumberedThenRemoved()
        {
            string folder = TestPdfs.TempFolder();
            string front = Path.Combine(folder, "front.pdf"), pdf = Path.Combine(folder, "out.pdf");
            // Three pages, A to C, with no margin round the ticket.
            TestPdfs.Artwork(front, 255, 142, 3, "FRONT");
            Form1 form = new Form1();
            // Row 1 of the options grid is the second chosen page, page C. Clearing its tick
            // column leaves that page unnumbered.
            Action<Form> untickLast = options =>
            {
                DataGridView grid = Ui.Find<DataGridView>(options, "dataGridView1");
                grid.Rows[1].Cells[1].Value = false;
                Ui.Press(Ui.Find<Button>(options, "button1"));
            };
            // Answers in order: the file, pages 2 to 3, the options opened by pagesButton, the
            // output file, Remove when the front is loaded a second time, and No on closing.
            Queue<Action<Form>> answers = new Queue<Action<Form>>(new[] { Ui.FileName(front), Pages(2, 3), untickLast, Ui.FileName(pdf), Ui.Click("removeButton"), Ui.Click("No") });
            Ui.Drive(form, answers,
                Ui.Do(() =>
                {
                    TwoByTwo(form);
                    // A range of 4 fills one sheet of the 2 by 2 layout, so the output has one
                    // page for each chosen page.
                    Ui.Find<NumericUpDown>(form, "rangeUpDown").Value = 4;
                    AddStamp(form);
                    Ui.Press(Ui.Find<Button>(form, "loadFrontButton"));
                    Ui.Press(Ui.Find<Button>(form, "pagesButton"));
                    Ui.Press(Ui.Find<Button>(form, "numberButton"));
                }),
                Ui.Numbered(form),
                Ui.Do(() =>
                {
                    // Loading over existing artwork asks first. Remove clears the label and stops
                    // the job from using front artwork.
                    Ui.Press(Ui.Find<Button>(form, "loadFrontButton"));
                    Assert.Equal("", Ui.Find<Label>(form, "frontFileLabel").Text);
                    Assert.False(Job(form).useMasterPage);
                    form.Close();
                }));

            string[] pages = TestPdfs.Pages(pdf);
            Assert.Equal(2, pages.Length);
            Assert.Contains("FRONTB", pages[0]);
            // Page B is numbered 1 to 4 across its one sheet; page C prints with no numbers.
            Assert.Equal(new[] { 1, 2, 3, 4 }, TestPdfs.Numbers(pdf)[0]);
            Assert.Contains("FRONTC", pages[1]);
            Assert.Empty(TestPdfs.Numbers(pdf)[1]);
        }

        [Fact]
        public void DownloadFromTheHelpMenuQuitsWithoutTheSaveQuestion()
        {
            string folder = TestPdfs.TempFolder();
            // The served file is text, not a program, and its content shows that the file at the
            // target came from this download.
            File.WriteAllText(Path.Combine(folder, "ticketnumerator.exe"), "served build");
            string target = Path.Combine(Path.GetTempPath(), "TicketNumerator.exe");
            // Deleted first, so a file left by an earlier run cannot pass the content check.
            File.Delete(target);
            using (UpdateServer server = new UpdateServer(folder))
            {
                // The setting is application scoped and has no setter, so it is pointed at the
                // local server through the indexer.
                Properties.Settings.Default["downloadAddress"] = server.Address + "download/ticketnumerator.exe?upd";
                Form1 form = new Form1();
                try
                {
                    // The served file is no program, so starting it fails here after the download.
                    List<string> seen = Ui.Drive(form, new Queue<Action<Form>>(new[] { Ui.Click("OK") }),
                        Ui.Do(() => Ui.Menu(form, "downloadItem")));
                    // Only the failure message opens, and the window hides without asking to save.
                    Assert.Equal(new[] { "Download Failed." }, seen);
                    Assert.Equal("served build", File.ReadAllText(target));
                    Assert.False(form.Visible);
                }
                finally
                {
                    // A completed download leaves this static flag set. It is reset so later tests
                    // see the window ask on closing again.
                    isClosing.quitWithoutSaving = false;
                }
            }
        }
    }
}
