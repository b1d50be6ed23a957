/*
 * Drives Form1 the way a user would, by setting its controls by name and clicking its menus and
 * buttons through Ui.Drive. Each test queues answers for the dialogs it expects, in the order they
 * open, and runs its steps on the window's own message loop. Afterwards it checks what was
 * written: the numbers on the PDF pages through TestPdfs.Numbers, or the .nsx job read back with
 * XmlSerializer into an engine. LayOut and AddStamp are shared set-up helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace TicketNumerator.Tests
{
    /// <summary>
    /// The main window used through its controls, menus and dialogs, as the program starts it.
    /// </summary>
    [Collection("Ui")]
    public class WindowTests
    {
        /// <summary>
        /// Rotation and alignment are combo indices; as the saved-job test shows, index 3 displays
        /// as 270° and alignment 2 as Right in the stamp's DisplayString.
        /// </summary>
        static void AddStamp(Form form, string x, string y, int rotation, int alignment)
        {
            Ui.Find<TextBox>(form, "stampXBox").Text = x;
            Ui.Find<TextBox>(form, "stampYBox").Text = y;
            Ui.Find<ComboBox>(form, "rotationCombo").SelectedIndex = rotation;
            Ui.Find<ComboBox>(form, "alignmentCombo").SelectedIndex = alignment;
            Ui.Press(Ui.Find<Button>(form, "addStampButton"));
        }

        /// <summary>An A4 sheet of 2 x 5 tickets of 90 x 50 mm, numbers from 95, 20 of them.</summary>
        static void LayOut(Form form)
        {
            Ui.Find<ComboBox>(form, "unitsCombo").SelectedItem = "Millimetres";
            Ui.Find<ComboBox>(form, "pageSizeCombo").SelectedItem = PageSize.A4;
            Ui.Find<TextBox>(form, "ticketWidthBox").Text = "90";
            Ui.Find<TextBox>(form, "ticketHeightBox").Text = "50";
            Ui.Find<NumericUpDown>(form, "columnsUpDown").Value = 2;
            Ui.Find<NumericUpDown>(form, "rowsUpDown").Value = 5;
            Ui.Find<NumericUpDown>(form, "startUpDown").Value = 95;
            Ui.Find<NumericUpDown>(form, "rangeUpDown").Value = 20;
            Ui.Find<TextBox>(form, "prefixBox").Text = "A-";
            // With leading noughts on and the A- prefix, 95 prints as A-095, as the first test
            // checks.
            Ui.Find<CheckBox>(form, "noughtsCheck").Checked = true;
        }

        [Fact]
        public void SheetSetInTheWindowIsNumberedToAPdf()
        {
            string pdf = Path.Combine(TestPdfs.TempFolder(), "sheets.pdf");
            Form1 form = new Form1();
            // The first dialog is the save dialog for the PDF; No then answers the question that
            // closing the window asks.
            Queue<Action<Form>> answers = new Queue<Action<Form>>(new[] { Ui.FileName(pdf), Ui.Click("No") });
            Ui.Drive(form, answers,
                Ui.Do(() =>
                {
                    LayOut(form);
                    Ui.Find<RadioButton>(form, "uncollatedsetRadio").Checked = true;
                    AddStamp(form, "10", "15", 0, 0);
                    AddStamp(form, "80", "15", 0, 2);
                    AddStamp(form, "45", "40", 1, 1);
                    // After the right arrow the stamp list shows only the position added next, so
                    // the three earlier positions sit in a separate list.
                    Ui.Press(Ui.Find<Arrow>(form, "rightArrow"));
                    AddStamp(form, "45", "25", 0, 1);
                    Assert.Equal(1, Ui.Find<ListBox>(form, "stampList").Items.Count);
                    Ui.Press(Ui.Find<Button>(form, "numberButton"));
                }),
                Ui.Numbered(form),
                Ui.Do(form.Close));

            List<int[]> pages = TestPdfs.Numbers(pdf);
            // 20 numbers at 2 x 5 tickets a sheet make two sheets. Each sheet gives one page with
            // the three positions added first and one page with the single position added after
            // the arrow, so there are 4 pages.
            Assert.Equal(4, pages.Count);
            // Numbers reads "A-095" as 95 because only the digits match, and it sorts each page,
            // so the three positions give each of 95..104 three times.
            Assert.Equal(Enumerable.Range(95, 10).SelectMany(n => new[] { n, n, n }).OrderBy(n => n), pages[0]);
            Assert.Equal(Enumerable.Range(95, 10), pages[1]);
            Assert.Equal(Enumerable.Range(105, 10).SelectMany(n => new[] { n, n, n }).OrderBy(n => n), pages[2]);
            Assert.Contains("A-095", TestPdfs.Text(pdf));
        }

        [Fact]
        public void SavedJobOpensWithEveryValueAndClosingCanSaveIt()
        {
            string nsx = Path.Combine(TestPdfs.TempFolder(), "job.nsx");
            Form1 form = new Form1();
            // Answers in order: the file name for Save Job As, the same name for Open Job, Cancel
            // to the first closing question and Yes to the second.
            Queue<Action<Form>> answers = new Queue<Action<Form>>(new[] { Ui.FileName(nsx), Ui.FileName(nsx), Ui.Click("Cancel"), Ui.Click("Yes") });
            Ui.Drive(form, answers,
                Ui.Do(() =>
                {
                    LayOut(form);
                    Ui.Find<RadioButton>(form, "rightleftflowRadio").Checked = true;
                    AddStamp(form, "12", "20", 3, 2);
                    Ui.Menu(form, "saveJobAsItem");
                    Ui.Find<TextBox>(form, "prefixBox").Text = "changed";
                    Ui.Find<NumericUpDown>(form, "columnsUpDown").Value = 1;
                    Ui.Press(Ui.Find<Button>(form, "removeStampButton"));
                    // Opening the saved file must undo the three changes made after the save.
                    Ui.Menu(form, "openJobItem");
                }),
                Ui.Do(() =>
                {
                    Assert.Equal("A-", Ui.Find<TextBox>(form, "prefixBox").Text);
                    Assert.Equal(2, Ui.Find<NumericUpDown>(form, "columnsUpDown").Value);
                    Assert.Equal(95, Ui.Find<NumericUpDown>(form, "startUpDown").Value);
                    Assert.Equal("90", Ui.Find<TextBox>(form, "ticketWidthBox").Text);
                    Assert.Equal(PageSize.A4, Ui.Find<ComboBox>(form, "pageSizeCombo").SelectedItem);
                    Assert.True(Ui.Find<RadioButton>(form, "rightleftflowRadio").Checked);
                    Assert.StartsWith("12 , 20 | 270° | Right", ((stamp)Ui.Find<ListBox>(form, "stampList").Items[0]).DisplayString);
                    // Swap turns the sheet; another unit reads every field anew.
                    Ui.Press(Ui.Find<Button>(form, "swapButton"));
                    // Values are millimetres at four decimals; after the swap the longer side of
                    // A4 is the width.
                    Assert.Equal("297.0542", Ui.Find<TextBox>(form, "sheetWidthBox").Text);
                    Assert.Equal("209.9136", Ui.Find<TextBox>(form, "sheetHeightBox").Text);
                    Ui.Find<ComboBox>(form, "unitsCombo").SelectedItem = "Inches";
                    // Changing the unit rewrites each field from its stored size, so the 90 mm
                    // ticket width reads 3.5431 inches.
                    Assert.Equal("3.5431", Ui.Find<TextBox>(form, "ticketWidthBox").Text);
                    Ui.Find<ComboBox>(form, "unitsCombo").SelectedItem = "Millimetres";
                    // This change is only kept if the Yes to the second closing question saves the
                    // job to the file it was opened from.
                    Ui.Find<TextBox>(form, "suffixBox").Text = "-end";
                    form.Close();
                }),
                // Cancel kept the window open; Yes saves the job and closes it.
                Ui.Do(() => { Assert.True(form.Visible); form.Close(); }));

            using (StreamReader reader = new StreamReader(nsx))
                Assert.Equal("-end", ((engine)new XmlSerializer(typeof(engine)).Deserialize(reader)).suffixstring);
        }

        [Fact]
        public void RemovingTheLastBlankAndPositionKeepsTheListsAndTheJobAlike()
        {
            string nsx = Path.Combine(TestPdfs.TempFolder(), "job.nsx");
            Form1 form = new Form1();
            Queue<Action<Form>> answers = new Queue<Action<Form>>(new[] { Ui.FileName(nsx), Ui.Click("No") });
            List<string> seen = Ui.Drive(form, answers,
                Ui.Do(() =>
                {
                    ListBox blanks = Ui.Find<ListBox>(form, "blanksList");
                    ListBox stamps = Ui.Find<ListBox>(form, "stampList");
                    Ui.Press(Ui.Find<Button>(form, "addBlankButton"));
                    Ui.Press(Ui.Find<Button>(form, "addRepeatButton"));
                    // Index 1 is the repeat just added, so the list returns to one Blank before
                    // the second Blank is added.
                    blanks.SelectedIndex = 1;
                    Ui.Press(Ui.Find<Button>(form, "removeBlankButton"));
                    Ui.Press(Ui.Find<Button>(form, "addBlankButton"));
                    AddStamp(form, "10", "20", 0, 0);
                    AddStamp(form, "60", "40", 0, 0);
                    stamps.SelectedIndex = 1;
                    // This removes the stamp at 60, so the stamp at 30 is added after the one at
                    // 10.
                    Ui.Press(Ui.Find<Button>(form, "removeStampButton"));
                    AddStamp(form, "30", "30", 0, 0);
                    Assert.Equal(new[] { "Blank", "Blank" }, blanks.Items.Cast<string>());
                    Assert.Equal(new[] { 10.0, 30.0 }, stamps.Items.Cast<stamp>().Select(s => Math.Round(s.X)));
                    Ui.Menu(form, "saveJobAsItem");
                    form.Close();
                }));

            // The file dialog and the closing question, nothing else.
            Assert.Equal(2, seen.Count);
            using (StreamReader reader = new StreamReader(nsx))
            {
                engine job = (engine)new XmlSerializer(typeof(engine)).Deserialize(reader);
                // The saved job has to hold the same entries, in the same order, as the two lists
                // in the window.
                Assert.Equal(new[] { "Blank", "Blank" }, job.BlanksRepeatsList);
                Assert.Equal(new[] { 10.0, 30.0 }, job.Ticket.arrayofstamps.Cast<stamp>().Select(s => Math.Round(s.X)));
            }
        }

        [Fact]
        public void OnePageTestWritesTheFirstSheetBesideTheChosenFile()
        {
            string folder = TestPdfs.TempFolder();
            Form1 form = new Form1();
            Queue<Action<Form>> answers = new Queue<Action<Form>>(new[] { Ui.FileName(Path.Combine(folder, "run.pdf")), Ui.Click("No") });
            Ui.Drive(form, answers,
                Ui.Do(() =>
                {
                    LayOut(form);
                    AddStamp(form, "10", "15", 0, 0);
                    Ui.Press(Ui.Find<Button>(form, "testButton"));
                }),
                Ui.Numbered(form),
                Ui.Do(form.Close));

            // The test run writes only the _test file beside the chosen name; run.pdf itself is
            // never created.
            Assert.Equal(new[] { "run_test.pdf" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            List<int[]> pages = TestPdfs.Numbers(Path.Combine(folder, "run_test.pdf"));
            Assert.Single(pages);
            // Ten tickets take every other number from 95, so the 20 numbers step by the sheet
            // count and the first sheet gets 95, 97 … 113.
            Assert.Equal(new[] { 95, 97, 99, 101, 103, 105, 107, 109, 111, 113 }, pages[0]);
        }
    }
}
