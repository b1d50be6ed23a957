/*
 * Holds one numbering job in `job` and two-way binds the window's controls to its members, so each
 * edit is written to the job as it happens. Changes raised by the job, its ticket and both bleed
 * objects come back through job_PropertyChanged, which makes the affected fields read again and
 * redraws the preview for the side chosen by showBack. Loading artwork, adding stamps or blanks,
 * and opening a job end by rebinding or refreshing the lists before redrawing. Numbering runs on a
 * BackgroundWorker that is given the test flag and output path. Job files are read and written
 * with XmlSerializer, and opening one raises TemplateChanged, which swaps the job and rebinds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using TicketNumerator.Properties;

namespace TicketNumerator
{
    /// <summary>
    /// The main window: one job, every member of it that a user sets, a preview of the side shown,
    /// the numbering run and the job files.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Replaced as a whole when a job file is opened, so every binding and PropertyChanged
        /// handler made against the old object has to be made again through bindControls.
        /// </summary>
        engine job = new engine();
        /// <summary>
        /// Chooses which side's master page and stamp list the preview, stampList and the stamp
        /// buttons work on.
        /// </summary>
        bool showBack;
        ResourceManager rm = new ResourceManager("TicketNumerator.Resources.strings", typeof(Form1).Assembly);
        /// <summary>
        /// Indexed by unitsCombo.SelectedIndex, so its order must match the combo's items; index 1
        /// gives "in".
        /// </summary>
        static readonly string[] unitStrings = { "mm", "in", "pt" };
        /// <summary>
        /// Indexed by alignmentCombo.SelectedIndex, so the combo's items must run left, centre,
        /// right in this order.
        /// </summary>
        static readonly XStringFormat[] alignments = { XStringFormats.BaseLineLeft, XStringFormats.BaseLineCenter, XStringFormats.BaseLineRight };

        public event EventHandler<TemplateChangedEventArgs> TemplateChanged;
        /// <summary>
        /// Gathered once in the constructor, so job_PropertyChanged only walks controls that exist
        /// once InitializeComponent has run.
        /// </summary>
        readonly List<Control> controls;

        public Form1()
        {
            InitializeComponent();
            // Must follow InitializeComponent; before it the form has no child controls and the
            // list would be empty.
            controls = allControls(this).ToList();
            pageSizeCombo.DataSource = Enum.GetValues(typeof(PageSize));
            // If this raises unitsCombo_SelectedIndexChanged, the handler returns at once because
            // the unit equals the saved one.
            unitsCombo.SelectedItem = Settings.Default.units;
            rotationCombo.SelectedIndex = 0;
            alignmentCombo.SelectedIndex = 0;
            fontSizeUpDown.Value = (int)Settings.Default.theFont.SizeInPoints;
            // Hooked before bindControls runs; until a SelectedItem binding exists, the handler
            // finds null and writes nothing.
            foreach (ComboBox combo in new[] { pageSizeCombo, frontBoxCombo, backBoxCombo })
                combo.SelectedIndexChanged += combo_SelectedIndexChanged;
            TemplateChanged += Form1_TemplateChanged;
            bindControls();
            redraw();
        }

        #region binding and preview

        /// <summary>
        /// Clearing first lets bindControls run again after the job or units change; adding a
        /// second binding for the same control property would throw. OnPropertyChanged writes to
        /// the source on each change of the control's property, not on leaving the field.
        /// </summary>
        private void bind(Control control, string property, object source, string member)
        {
            control.DataBindings.Clear();
            control.DataBindings.Add(property, source, member, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// The list source is set to null before it is assigned again, so the combo reloads its
        /// items even when the same list object is given twice, and the selection binding is added
        /// only after the items are in place.
        /// </summary>
        private void bindArtwork(masterTemplate master, Label file, ComboBox boxes, TextBox left, TextBox right, TextBox top, TextBox bottom)
        {
            bind(file, "Text", master, "fileName");
            boxes.DataBindings.Clear();
            boxes.DataSource = null;
            boxes.DataSource = master.selectableBoxesForList;
            bind(boxes, "SelectedItem", master.SelectedBox, "Box");
            bind(left, "Text", master.Bleed, "Left");
            bind(right, "Text", master.Bleed, "Right");
            bind(top, "Text", master.Bleed, "Top");
            bind(bottom, "Text", master.Bleed, "Bottom");
        }

        /// <summary>
        /// Binds every control to the job as it now is, and follows its changes in the preview.
        /// </summary>
        private void bindControls()
        {
            bind(pageSizeCombo, "SelectedItem", job, "thePDFpagesize");
            bind(sheetWidthBox, "Text", job, "printsheetwidth");
            bind(sheetHeightBox, "Text", job, "printsheetheight");
            bind(ticketWidthBox, "Text", job.Ticket, "Width");
            bind(ticketHeightBox, "Text", job.Ticket, "Height");
            bind(columnsUpDown, "Value", job, "horizontalcount");
            bind(rowsUpDown, "Value", job, "verticalcount");
            bind(gutterBox, "Text", job, "gutter");
            bind(columnGutterBox, "Text", job, "leftToRightGutter");
            bind(offsetRightBox, "Text", job, "CustomOffsetRight");
            bind(offsetTopBox, "Text", job, "CustomOffsetTop");
            bind(cropsCheck, "Checked", job, "useCrops");
            bind(cropWeightBox, "Text", job, "cropWeight");
            bind(pageBleedBox, "Text", job, "pagebleed");

            bindArtwork(job.frontMasterPage, frontFileLabel, frontBoxCombo, frontBleedLeftBox, frontBleedRightBox, frontBleedTopBox, frontBleedBottomBox);
            bind(reflectCheck, "Checked", job, "ReflectTrimChange");
            bindArtwork(job.backMasterPage, backFileLabel, backBoxCombo, backBleedLeftBox, backBleedRightBox, backBleedTopBox, backBleedBottomBox);

            bind(startUpDown, "Value", job, "startnumber");
            bind(rangeUpDown, "Value", job, "range");
            bind(prefixBox, "Text", job, "prefixstring");
            bind(suffixBox, "Text", job, "suffixstring");
            bind(noughtsCheck, "Checked", job, "sunkennoughts");
            bind(reverseCheck, "Checked", job, "reversenumber");
            bind(collation, "SelectedValue", job, "collationOption");
            bind(direction, "SelectedValue", job, "leftRightFlow");
            bind(pdfVersionUpDown, "Value", job, "pdfVersion");

            // Removing before adding leaves one subscription per source however often this runs,
            // so a change is not handled twice.
            foreach (INotifyPropertyChanged source in new INotifyPropertyChanged[] { job, job.Ticket, job.frontMasterPage.Bleed, job.backMasterPage.Bleed })
            {
                source.PropertyChanged -= job_PropertyChanged;
                source.PropertyChanged += job_PropertyChanged;
            }
            refreshLists();
        }

        private void refreshLists()
        {
            // Copies: Mono's list control keeps a list's old selection, past its end once it shrinks.
            blanksList.DataSource = job.BlanksRepeatsList.ToList();
            stampList.DataSource = new ArrayList(stamps);
            // Set after DataSource so each stamp in the fresh list is shown by its DisplayString
            // member.
            stampList.DisplayMember = "DisplayString";
        }

        private ArrayList stamps
        {
            // Returns the job's own list, not a copy, so createStamp and Remove on it change the
            // job directly.
            get { return showBack ? job.Ticket.backarrayofstamps : job.Ticket.arrayofstamps; }
        }

        private void redraw()
        {
            // The bitmap is rebuilt from the side's master page and its stamps each time; nothing
            // is cached between calls.
            picture.Image = job.drawBitmap(picture, showBack ? job.backMasterPage : job.frontMasterPage, stamps);
        }

        /// <summary>
        /// A choice in a list is written to the job at once, as collationGroup writes its own.
        /// </summary>
        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null while a combo's bindings are cleared or not yet made, including when
            // bindArtwork resets its list source.
            Binding binding = ((ComboBox)sender).DataBindings["SelectedItem"];
            if (binding != null) binding.WriteValue();
        }

        private void job_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The fields bound to what changed read it again, bar the one being typed in; a named
            // size sets the sheet's width and height without telling their fields.
            foreach (Binding binding in controls.SelectMany(c => c.DataBindings.Cast<Binding>()))
            {
                string member = binding.BindingMemberInfo.BindingField;
                // Matching ignores case, so a change named "width" from the ticket matches a
                // binding to "Width"; a change to thePDFpagesize also matches printsheetwidth and
                // printsheetheight.
                bool changed = string.Equals(member, e.PropertyName, StringComparison.OrdinalIgnoreCase)
                    || e.PropertyName == "thePDFpagesize" && member.StartsWith("printsheet");
                // Comparing DataSource with sender keeps a change on the ticket from rereading a
                // job member of the same name, and skipping the focused control keeps the text
                // being typed from being overwritten mid-edit.
                if (binding.DataSource == sender && changed && !binding.Control.Focused)
                    binding.ReadValue();
            }
            redraw();
        }

        /// <summary>
        /// Depth-first: each control is yielded before its own children, at any depth.
        /// </summary>
        private static IEnumerable<Control> allControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in allControls(child))
                    yield return grandchild;
            }
        }

        private void Form1_TemplateChanged(object sender, TemplateChangedEventArgs e)
        {
            // The new engine comes from the event, and bindControls then points every control and
            // handler at it.
            job = e.Engine;
            bindControls();
            redraw();
        }

        private void leftArrow_Click(object sender, EventArgs e)
        {
            showSide(false);
        }

        private void rightArrow_Click(object sender, EventArgs e)
        {
            showSide(true);
        }

        /// <summary>
        /// The lists are refreshed before redrawing because stampList holds a copy of the previous
        /// side's stamps.
        /// </summary>
        private void showSide(bool back)
        {
            showBack = back;
            sideLabel.Text = back ? "Back" : "Front";
            refreshLists();
            redraw();
        }
        #endregion

        #region sheet, numbers and number positions

        private void swapButton_Click(object sender, EventArgs e)
        {
            // Nothing here rebinds or redraws; the fields and preview follow only through
            // job_PropertyChanged.
            job.swapDimensions();
        }

        private void unitsCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string unit = (string)unitsCombo.SelectedItem;
            // Returns when the unit is unchanged, so reselecting the same unit rewrites no
            // settings.
            if (unit == Settings.Default.units) return;
            Settings.Default.units = unit;
            Settings.Default.unitstring = unitStrings[unitsCombo.SelectedIndex];
            job.units = unit;
            Settings.Default.Save();
            // Rebinding makes every field read its value again after the job's units change.
            bindControls();
        }

        private void addBlankButton_Click(object sender, EventArgs e)
        {
            // blanksList shows a copy, so it must be refreshed to show the new entry.
            job.BlanksRepeatsList.Add("Blank");
            refreshLists();
        }

        private void addRepeatButton_Click(object sender, EventArgs e)
        {
            job.BlanksRepeatsList.Add("Repeat");
            refreshLists();
        }

        private void removeBlankButton_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and RemoveAt would then throw.
            if (blanksList.SelectedIndex < 0) return;
            job.BlanksRepeatsList.RemoveAt(blanksList.SelectedIndex);
            refreshLists();
        }

        private void fontButton_Click(object sender, EventArgs e)
        {
            fontDialog.Font = job.font;
            if (fontDialog.ShowDialog(this) != DialogResult.OK) return;
            // Set on the job first, then stored as the default for later sessions.
            job.font = fontDialog.Font;
            Settings.Default.theFont = fontDialog.Font;
            Settings.Default.Save();
        }

        private void colourButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = job.color;
            if (colorDialog.ShowDialog(this) != DialogResult.OK) return;
            Settings.Default.colour = colorDialog.Color;
            Settings.Default.Save();
            job.color = colorDialog.Color;
        }

        private void addStampButton_Click(object sender, EventArgs e)
        {
            double x, y;
            // Both coordinates must parse with the current culture; if either fails, a message is
            // shown and no stamp is added.
            if (!double.TryParse(stampXBox.Text, out x) || !double.TryParse(stampYBox.Text, out y))
            {
                MessageBox.Show(rm.GetString("valid_stamp_message"));
                return;
            }
            // The rotation combo's text is parsed as a whole number, and the stamp is added to the
            // list of the side now shown.
            job.createStamp(x, y, int.Parse(rotationCombo.Text), alignments[alignmentCombo.SelectedIndex], (int)fontSizeUpDown.Value, stamps);
            refreshLists();
            redraw();
        }

        private void removeStampButton_Click(object sender, EventArgs e)
        {
            if (stampList.SelectedItem == null) return;
            // The copied list holds the same stamp objects, so the selected item removes the
            // matching one from the job.
            stamps.Remove(stampList.SelectedItem);
            refreshLists();
            redraw();
        }
        #endregion

        #region artwork

        private void loadFrontButton_Click(object sender, EventArgs e)
        {
            loadArtwork(true);
        }

        private void loadBackButton_Click(object sender, EventArgs e)
        {
            loadArtwork(false);
        }

        private void loadArtwork(bool isFront)
        {
            masterTemplate master = isFront ? job.frontMasterPage : job.backMasterPage;
            // An empty fileName means this side has no artwork yet, so the file dialog opens
            // straight away.
            if (master.fileName != "")
            {
                using (masterChooseForm choose = new masterChooseForm())
                {
                    choose.messageLabel.Text = string.Format("The {0} already has artwork: {1}", isFront ? "front" : "back", master.fileName);
                    if (choose.ShowDialog(this) != DialogResult.OK) return;
                    // Remove swaps in a new blank master and clears the side's use flag; any other
                    // OK answer goes on to choose a new file.
                    if (choose.Result == masterChooseForm.action.Remove)
                    {
                        if (isFront)
                        {
                            job.useMasterPage = false;
                            job.frontMasterPage = new masterTemplate();
                        }
                        else
                        {
                            job.useBackMasterPage = false;
                            job.backMasterPage = new masterTemplate();
                        }
                        // The master object was replaced, so the old bindings would still point at
                        // the discarded one.
                        bindControls();
                        redraw();
                        return;
                    }
                }
            }
            if (openPdfDialog.ShowDialog(this) != DialogResult.OK) return;
            string file = openPdfDialog.FileName;

            rotationHelper rotation = new rotationHelper();
            // When the page rotation is changed, the converted copy is used from here on, the
            // original path is kept on the master, and the copy is tracked so deleteAllTemps
            // removes it on closing.
            rotation.HackPageRotation(file, job);
            if (rotation.hasChanged)
            {
                master.OriginalFileName = file;
                master.HasFileBeenConverted = true;
                file = rotation.changedDoc;
                job.tracker.Add(file);
            }

            PdfDocument pdf = PdfReader.Open(file, PdfDocumentOpenMode.Import);
            // A single default page entry, kept when the PDF has only one page.
            List<ImportedPageInPDF> pages = new List<ImportedPageInPDF> { new ImportedPageInPDF() };
            if (pdf.PageCount > 1)
            {
                // The chooser is given page numbers 1 to PageCount, so a three-page file offers 1,
                // 2 and 3; cancelling leaves the master unchanged.
                using (pagenumberchooser chooser = new pagenumberchooser(Enumerable.Range(1, pdf.PageCount).ToArray(), isFront))
                {
                    if (chooser.ShowDialog(this) != DialogResult.OK) return;
                    pages = chooser.ReturnedPagesList;
                }
            }
            master.ImportedPages = pages;
            master.filePath = file;
            // Size and trim are taken from the first chosen page only.
            job.determineSizeAndTrim(pdf.Pages[pages[0].PageNumber], master, isFront);
            if (isFront)
                job.useMasterPage = true;
            else
                job.useBackMasterPage = true;
            bindControls();
            redraw();
        }

        private void pagesButton_Click(object sender, EventArgs e)
        {
            // Always opens the options for the front master page, whichever side is shown.
            using (ImportedPageOptions options = new ImportedPageOptions(job.frontMasterPage))
                options.ShowDialog(this);
        }
        #endregion

        #region output

        private void numberButton_Click(object sender, EventArgs e)
        {
            // Numbering always asks for the output file, even when one was chosen before.
            if (!choosePdfFile()) return;
            startNumbering(false, job.PDFfilename);
        }

        private void testButton_Click(object sender, EventArgs e)
        {
            // A test reuses the chosen output file if there is one, and writes to a name derived
            // from it with "test".
            if (job.PDFfilename == null && !choosePdfFile()) return;
            startNumbering(true, tempFileMaker.makeNewFileNameinDirectory(job.PDFfilename, "test"));
        }

        private bool choosePdfFile()
        {
            if (savePdfDialog.ShowDialog(this) != DialogResult.OK) return false;
            job.PDFfilename = savePdfDialog.FileName;
            return true;
        }

        private void startNumbering(bool onePageTest, string file)
        {
            // A second request while a run is going is ignored; the buttons stay disabled until
            // RunWorkerCompleted.
            if (worker.IsBusy) return;
            numberButton.Enabled = testButton.Enabled = false;
            // The flag and path are packed by position and unpacked in that order in
            // worker_DoWork.
            worker.RunWorkerAsync(new object[] { onePageTest, file });
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] run = (object[])e.Argument;
            // Runs on the worker thread; an exception thrown here reaches
            // worker_RunWorkerCompleted as e.Error.
            job.doNumbering(worker, (bool)run[0]).Save((string)run[1]);
            e.Result = run[1];
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Clamped so a percentage outside 0 to 100 shows at the nearest end; 120 shows as 100
            // and -5 as 0.
            progressBar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
            // Any state that is not a string blanks the status label.
            statusLabel.Text = e.UserState as string;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            numberButton.Enabled = testButton.Enabled = true;
            statusLabel.Text = e.Error != null ? e.Error.Message : "Written: " + e.Result;
        }
        #endregion

        #region job files and closing

        private void openJobItem_Click(object sender, EventArgs e)
        {
            if (openJobDialog.ShowDialog(this) != DialogResult.OK) return;
            engine opened;
            try
            {
                // XmlSerializer reports malformed job XML as InvalidOperationException; other
                // exceptions, such as a missing file, are not caught here.
                using (StreamReader reader = new StreamReader(openJobDialog.FileName))
                    opened = (engine)new XmlSerializer(typeof(engine)).Deserialize(reader);
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Recorded so Save writes back to the same file without asking.
            opened.NSXfilename = openJobDialog.FileName;
            // The opened job's colour and font become the saved defaults.
            Settings.Default.colour = opened.color;
            Settings.Default.theFont = opened.font;
            Settings.Default.Save();
            // Null when nothing has subscribed; the constructor subscribes this form.
            if (TemplateChanged != null)
                TemplateChanged(this, new TemplateChangedEventArgs(opened));
        }

        private void saveJobItem_Click(object sender, EventArgs e)
        {
            saveJob();
        }

        private void saveJobAsItem_Click(object sender, EventArgs e)
        {
            saveJobAs();
        }

        /// <summary>False when no file was chosen.</summary>
        private bool saveJob()
        {
            // With no file name this goes to saveJobAs, which sets the name and calls back here,
            // so the second call writes the file.
            if (job.NSXfilename == null) return saveJobAs();
            using (StreamWriter writer = new StreamWriter(job.NSXfilename))
                new XmlSerializer(typeof(engine)).Serialize(writer, job);
            return true;
        }

        private bool saveJobAs()
        {
            if (saveJobDialog.ShowDialog(this) != DialogResult.OK) return false;
            job.NSXfilename = saveJobDialog.FileName;
            return saveJob();
        }

        private void exitItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When quitWithoutSaving is set, the question is skipped and the window closes.
            if (!isClosing.quitWithoutSaving)
            {
                DialogResult answer = MessageBox.Show("Save the job before closing?", "TicketNumerator", MessageBoxButtons.YesNoCancel);
                // Cancel, or Yes followed by a declined save dialog, keeps the window open; No
                // closes without saving.
                if (answer == DialogResult.Cancel || answer == DialogResult.Yes && !saveJob())
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Runs on every close that goes ahead, removing the converted files recorded when
            // artwork was loaded.
            job.tracker.deleteAllTemps();
        }
        #endregion

        #region help

        private void aboutItem_Click(object sender, EventArgs e)
        {
            using (AboutBox1 about = new AboutBox1())
                about.ShowDialog(this);
        }

        private void downloadItem_Click(object sender, EventArgs e)
        {
            // Shown without blocking and owned by this window.
            new downloadForm().Show(this);
        }
        #endregion
    }
}
