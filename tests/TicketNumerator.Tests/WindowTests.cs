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
        static T C<T>(Form form, string name) where T : Control
        {
            return Ui.Find<T>(form, name);
        }

        static void Press(Control control)
        {
            if (control is Button) ((Button)control).PerformClick();
            else control.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        static void AddStamp(Form form, string x, string y, int rotation, int alignment)
        {
            C<TextBox>(form, "stampXBox").Text = x;
            C<TextBox>(form, "stampYBox").Text = y;
            C<ComboBox>(form, "rotationCombo").SelectedIndex = rotation;
            C<ComboBox>(form, "alignmentCombo").SelectedIndex = alignment;
            Press(C<Button>(form, "addStampButton"));
        }

        /// <summary>An A4 sheet of 2 x 5 tickets of 90 x 50 mm, numbers from 95, 20 of them.</summary>
        static void LayOut(Form form)
        {
            C<ComboBox>(form, "unitsCombo").SelectedItem = "Millimetres";
            C<ComboBox>(form, "pageSizeCombo").SelectedItem = PageSize.A4;
            C<TextBox>(form, "ticketWidthBox").Text = "90";
            C<TextBox>(form, "ticketHeightBox").Text = "50";
            C<NumericUpDown>(form, "columnsUpDown").Value = 2;
            C<NumericUpDown>(form, "rowsUpDown").Value = 5;
            C<NumericUpDown>(form, "startUpDown").Value = 95;
            C<NumericUpDown>(form, "rangeUpDown").Value = 20;
            C<TextBox>(form, "prefixBox").Text = "A-";
            C<CheckBox>(form, "noughtsCheck").Checked = true;
        }

        static Func<bool> Do(Action action)
        {
            return () => { action(); return true; };
        }

        [Fact]
        public void SheetSetInTheWindowIsNumberedToAPdf()
        {
            string pdf = Path.Combine(TestPdfs.TempFolder(), "sheets.pdf");
            Form1 form = new Form1();
            Queue<Action<Form>> answers = new Queue<Action<Form>>(new[] { Ui.FileName(pdf), Ui.Click("No") });
            Ui.Drive(form, answers,
                Do(() =>
                {
                    LayOut(form);
                    C<RadioButton>(form, "uncollatedsetRadio").Checked = true;
                    AddStamp(form, "10", "15", 0, 0);
                    AddStamp(form, "80", "15", 0, 2);
                    AddStamp(form, "45", "40", 1, 1);
                    Press(C<Arrow>(form, "rightArrow"));
                    AddStamp(form, "45", "25", 0, 1);
                    Assert.Equal(1, C<ListBox>(form, "stampList").Items.Count);
                    Press(C<Button>(form, "numberButton"));
                }),
                Ui.Numbered(form),
                Do(form.Close));

            List<int[]> pages = TestPdfs.Numbers(pdf);
            Assert.Equal(4, pages.Count);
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
            Queue<Action<Form>> answers = new Queue<Action<Form>>(new[] { Ui.FileName(nsx), Ui.FileName(nsx), Ui.Click("Cancel"), Ui.Click("Yes") });
            Ui.Drive(form, answers,
                Do(() =>
                {
                    LayOut(form);
                    C<RadioButton>(form, "rightleftflowRadio").Checked = true;
                    AddStamp(form, "12", "20", 3, 2);
                    Ui.Menu(form, "saveJobAsItem");
                    C<TextBox>(form, "prefixBox").Text = "changed";
                    C<NumericUpDown>(form, "columnsUpDown").Value = 1;
                    Press(C<Button>(form, "removeStampButton"));
                    Ui.Menu(form, "openJobItem");
                }),
                Do(() =>
                {
                    Assert.Equal("A-", C<TextBox>(form, "prefixBox").Text);
                    Assert.Equal(2, C<NumericUpDown>(form, "columnsUpDown").Value);
                    Assert.Equal(95, C<NumericUpDown>(form, "startUpDown").Value);
                    Assert.Equal("90", C<TextBox>(form, "ticketWidthBox").Text);
                    Assert.Equal(PageSize.A4, C<ComboBox>(form, "pageSizeCombo").SelectedItem);
                    Assert.True(C<RadioButton>(form, "rightleftflowRadio").Checked);
                    Assert.StartsWith("12 , 20 | 270° | Right", ((stamp)C<ListBox>(form, "stampList").Items[0]).DisplayString);
                    C<TextBox>(form, "suffixBox").Text = "-end";
                    form.Close();
                }),
                // Cancel kept the window open; Yes saves the job and closes it.
                Do(() => { Assert.True(form.Visible); form.Close(); }));

            using (StreamReader reader = new StreamReader(nsx))
                Assert.Equal("-end", ((engine)new XmlSerializer(typeof(engine)).Deserialize(reader)).suffixstring);
        }

        [Fact]
        public void OnePageTestWritesTheFirstSheetBesideTheChosenFile()
        {
            string folder = TestPdfs.TempFolder();
            Form1 form = new Form1();
            Queue<Action<Form>> answers = new Queue<Action<Form>>(new[] { Ui.FileName(Path.Combine(folder, "run.pdf")), Ui.Click("No") });
            Ui.Drive(form, answers,
                Do(() =>
                {
                    LayOut(form);
                    AddStamp(form, "10", "15", 0, 0);
                    Press(C<Button>(form, "testButton"));
                }),
                Ui.Numbered(form),
                Do(form.Close));

            Assert.Equal(new[] { "run_test.pdf" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            List<int[]> pages = TestPdfs.Numbers(Path.Combine(folder, "run_test.pdf"));
            Assert.Single(pages);
            Assert.Equal(new[] { 95, 97, 99, 101, 103, 105, 107, 109, 111, 113 }, pages[0]);
        }
    }
}
