namespace TicketNumerator
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sheetSection = new TicketNumerator.collapseControl();
            this.pageSizeLabel = new System.Windows.Forms.Label();
            this.pageSizeCombo = new System.Windows.Forms.ComboBox();
            this.sheetWidthLabel = new System.Windows.Forms.Label();
            this.sheetWidthBox = new System.Windows.Forms.TextBox();
            this.sheetWidthUnit = new TicketNumerator.unitLabel();
            this.sheetHeightLabel = new System.Windows.Forms.Label();
            this.sheetHeightBox = new System.Windows.Forms.TextBox();
            this.sheetHeightUnit = new TicketNumerator.unitLabel();
            this.unitsLabel = new System.Windows.Forms.Label();
            this.unitsCombo = new System.Windows.Forms.ComboBox();
            this.swapButton = new System.Windows.Forms.Button();
            this.ticketSection = new TicketNumerator.collapseControl();
            this.ticketWidthLabel = new System.Windows.Forms.Label();
            this.ticketWidthBox = new System.Windows.Forms.TextBox();
            this.ticketWidthUnit = new TicketNumerator.unitLabel();
            this.ticketHeightLabel = new System.Windows.Forms.Label();
            this.ticketHeightBox = new System.Windows.Forms.TextBox();
            this.ticketHeightUnit = new TicketNumerator.unitLabel();
            this.columnsLabel = new System.Windows.Forms.Label();
            this.columnsUpDown = new System.Windows.Forms.NumericUpDown();
            this.rowsLabel = new System.Windows.Forms.Label();
            this.rowsUpDown = new System.Windows.Forms.NumericUpDown();
            this.gutterLabel = new System.Windows.Forms.Label();
            this.gutterBox = new System.Windows.Forms.TextBox();
            this.gutterUnit = new TicketNumerator.unitLabel();
            this.columnGutterLabel = new System.Windows.Forms.Label();
            this.columnGutterBox = new System.Windows.Forms.TextBox();
            this.columnGutterUnit = new TicketNumerator.unitLabel();
            this.offsetRightLabel = new System.Windows.Forms.Label();
            this.offsetRightBox = new System.Windows.Forms.TextBox();
            this.offsetRightUnit = new TicketNumerator.unitLabel();
            this.offsetTopLabel = new System.Windows.Forms.Label();
            this.offsetTopBox = new System.Windows.Forms.TextBox();
            this.offsetTopUnit = new TicketNumerator.unitLabel();
            this.cropsCheck = new System.Windows.Forms.CheckBox();
            this.cropWeightLabel = new System.Windows.Forms.Label();
            this.cropWeightBox = new System.Windows.Forms.TextBox();
            this.pageBleedLabel = new System.Windows.Forms.Label();
            this.pageBleedBox = new System.Windows.Forms.TextBox();
            this.frontSection = new TicketNumerator.collapseControl();
            this.loadFrontButton = new System.Windows.Forms.Button();
            this.frontFileLabel = new System.Windows.Forms.Label();
            this.frontBoxLabel = new System.Windows.Forms.Label();
            this.frontBoxCombo = new System.Windows.Forms.ComboBox();
            this.frontBleedLeftLabel = new System.Windows.Forms.Label();
            this.frontBleedLeftBox = new System.Windows.Forms.TextBox();
            this.frontBleedLeftUnit = new TicketNumerator.unitLabel();
            this.frontBleedRightLabel = new System.Windows.Forms.Label();
            this.frontBleedRightBox = new System.Windows.Forms.TextBox();
            this.frontBleedRightUnit = new TicketNumerator.unitLabel();
            this.frontBleedTopLabel = new System.Windows.Forms.Label();
            this.frontBleedTopBox = new System.Windows.Forms.TextBox();
            this.frontBleedTopUnit = new TicketNumerator.unitLabel();
            this.frontBleedBottomLabel = new System.Windows.Forms.Label();
            this.frontBleedBottomBox = new System.Windows.Forms.TextBox();
            this.frontBleedBottomUnit = new TicketNumerator.unitLabel();
            this.reflectCheck = new System.Windows.Forms.CheckBox();
            this.pagesButton = new System.Windows.Forms.Button();
            this.backSection = new TicketNumerator.collapseControl();
            this.loadBackButton = new System.Windows.Forms.Button();
            this.backFileLabel = new System.Windows.Forms.Label();
            this.backBoxLabel = new System.Windows.Forms.Label();
            this.backBoxCombo = new System.Windows.Forms.ComboBox();
            this.backBleedLeftLabel = new System.Windows.Forms.Label();
            this.backBleedLeftBox = new System.Windows.Forms.TextBox();
            this.backBleedLeftUnit = new TicketNumerator.unitLabel();
            this.backBleedRightLabel = new System.Windows.Forms.Label();
            this.backBleedRightBox = new System.Windows.Forms.TextBox();
            this.backBleedRightUnit = new TicketNumerator.unitLabel();
            this.backBleedTopLabel = new System.Windows.Forms.Label();
            this.backBleedTopBox = new System.Windows.Forms.TextBox();
            this.backBleedTopUnit = new TicketNumerator.unitLabel();
            this.backBleedBottomLabel = new System.Windows.Forms.Label();
            this.backBleedBottomBox = new System.Windows.Forms.TextBox();
            this.backBleedBottomUnit = new TicketNumerator.unitLabel();
            this.numbersSection = new TicketNumerator.collapseControl();
            this.startLabel = new System.Windows.Forms.Label();
            this.startUpDown = new System.Windows.Forms.NumericUpDown();
            this.rangeLabel = new System.Windows.Forms.Label();
            this.rangeUpDown = new System.Windows.Forms.NumericUpDown();
            this.prefixLabel = new System.Windows.Forms.Label();
            this.prefixBox = new System.Windows.Forms.TextBox();
            this.suffixLabel = new System.Windows.Forms.Label();
            this.suffixBox = new System.Windows.Forms.TextBox();
            this.noughtsCheck = new System.Windows.Forms.CheckBox();
            this.reverseCheck = new System.Windows.Forms.CheckBox();
            this.collation = new TicketNumerator.collationGroup();
            this.direction = new TicketNumerator.directionGroup();
            this.pdfVersionLabel = new System.Windows.Forms.Label();
            this.pdfVersionUpDown = new System.Windows.Forms.NumericUpDown();
            this.blanksList = new System.Windows.Forms.ListBox();
            this.addBlankButton = new System.Windows.Forms.Button();
            this.addRepeatButton = new System.Windows.Forms.Button();
            this.removeBlankButton = new System.Windows.Forms.Button();
            this.fontButton = new System.Windows.Forms.Button();
            this.colourButton = new System.Windows.Forms.Button();
            this.stampsSection = new TicketNumerator.collapseControl();
            this.stampXLabel = new System.Windows.Forms.Label();
            this.stampXBox = new System.Windows.Forms.TextBox();
            this.stampXUnit = new TicketNumerator.unitLabel();
            this.stampYLabel = new System.Windows.Forms.Label();
            this.stampYBox = new System.Windows.Forms.TextBox();
            this.stampYUnit = new TicketNumerator.unitLabel();
            this.rotationLabel = new System.Windows.Forms.Label();
            this.rotationCombo = new System.Windows.Forms.ComboBox();
            this.alignmentLabel = new System.Windows.Forms.Label();
            this.alignmentCombo = new System.Windows.Forms.ComboBox();
            this.fontSizeLabel = new System.Windows.Forms.Label();
            this.fontSizeUpDown = new System.Windows.Forms.NumericUpDown();
            this.addStampButton = new System.Windows.Forms.Button();
            this.stampList = new System.Windows.Forms.ListBox();
            this.removeStampButton = new System.Windows.Forms.Button();
            this.sectionsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.picture = new System.Windows.Forms.PictureBox();
            this.leftArrow = new TicketNumerator.Arrow();
            this.rightArrow = new TicketNumerator.Arrow();
            this.sideLabel = new System.Windows.Forms.Label();
            this.numberButton = new System.Windows.Forms.Button();
            this.testButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openJobItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveJobItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveJobAsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadItem = new System.Windows.Forms.ToolStripMenuItem();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.savePdfDialog = new System.Windows.Forms.SaveFileDialog();
            this.openPdfDialog = new System.Windows.Forms.OpenFileDialog();
            this.openJobDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveJobDialog = new System.Windows.Forms.SaveFileDialog();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // pageSizeLabel
            // 
            this.pageSizeLabel.AutoSize = false;
            this.pageSizeLabel.Location = new System.Drawing.Point(8, 31);
            this.pageSizeLabel.Name = "pageSizeLabel";
            this.pageSizeLabel.Size = new System.Drawing.Size(135, 17);
            this.pageSizeLabel.Text = "Size";
            // 
            // pageSizeCombo
            // 
            this.pageSizeCombo.Location = new System.Drawing.Point(145, 28);
            this.pageSizeCombo.Name = "pageSizeCombo";
            this.pageSizeCombo.Size = new System.Drawing.Size(80, 22);
            this.pageSizeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pageSizeCombo.FormattingEnabled = true;
            // 
            // sheetWidthLabel
            // 
            this.sheetWidthLabel.AutoSize = false;
            this.sheetWidthLabel.Location = new System.Drawing.Point(8, 57);
            this.sheetWidthLabel.Name = "sheetWidthLabel";
            this.sheetWidthLabel.Size = new System.Drawing.Size(135, 17);
            this.sheetWidthLabel.Text = "Width";
            // 
            // sheetWidthBox
            // 
            this.sheetWidthBox.Location = new System.Drawing.Point(145, 54);
            this.sheetWidthBox.Name = "sheetWidthBox";
            this.sheetWidthBox.Size = new System.Drawing.Size(80, 22);
            // 
            // sheetWidthUnit
            // 
            this.sheetWidthUnit.AutoSize = true;
            this.sheetWidthUnit.Location = new System.Drawing.Point(230, 57);
            this.sheetWidthUnit.Name = "sheetWidthUnit";
            this.sheetWidthUnit.Text = "mm";
            // 
            // sheetHeightLabel
            // 
            this.sheetHeightLabel.AutoSize = false;
            this.sheetHeightLabel.Location = new System.Drawing.Point(8, 83);
            this.sheetHeightLabel.Name = "sheetHeightLabel";
            this.sheetHeightLabel.Size = new System.Drawing.Size(135, 17);
            this.sheetHeightLabel.Text = "Height";
            // 
            // sheetHeightBox
            // 
            this.sheetHeightBox.Location = new System.Drawing.Point(145, 80);
            this.sheetHeightBox.Name = "sheetHeightBox";
            this.sheetHeightBox.Size = new System.Drawing.Size(80, 22);
            // 
            // sheetHeightUnit
            // 
            this.sheetHeightUnit.AutoSize = true;
            this.sheetHeightUnit.Location = new System.Drawing.Point(230, 83);
            this.sheetHeightUnit.Name = "sheetHeightUnit";
            this.sheetHeightUnit.Text = "mm";
            // 
            // unitsLabel
            // 
            this.unitsLabel.AutoSize = false;
            this.unitsLabel.Location = new System.Drawing.Point(8, 109);
            this.unitsLabel.Name = "unitsLabel";
            this.unitsLabel.Size = new System.Drawing.Size(135, 17);
            this.unitsLabel.Text = "Units";
            // 
            // unitsCombo
            // 
            this.unitsCombo.Location = new System.Drawing.Point(145, 106);
            this.unitsCombo.Name = "unitsCombo";
            this.unitsCombo.Size = new System.Drawing.Size(80, 22);
            this.unitsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitsCombo.FormattingEnabled = true;
            this.unitsCombo.Items.AddRange(new object[] { "Millimetres", "Inches", "Points" });
            this.unitsCombo.SelectedIndexChanged += new System.EventHandler(this.unitsCombo_SelectedIndexChanged);
            // 
            // swapButton
            // 
            this.swapButton.Location = new System.Drawing.Point(8, 132);
            this.swapButton.Name = "swapButton";
            this.swapButton.Size = new System.Drawing.Size(82, 23);
            this.swapButton.Text = "Swap";
            this.swapButton.UseVisualStyleBackColor = true;
            this.swapButton.Click += new System.EventHandler(this.swapButton_Click);
            // 
            // sheetSection
            // 
            this.sheetSection.HeaderText = "Sheet";
            this.sheetSection.Name = "sheetSection";
            this.sheetSection.OpenHeight = 165;
            this.sheetSection.Size = new System.Drawing.Size(270, 165);
            this.sheetSection.TextPosition = TicketNumerator.staticHeaderControl.TextPositionEnum.Left;
            // 
            // ticketWidthLabel
            // 
            this.ticketWidthLabel.AutoSize = false;
            this.ticketWidthLabel.Location = new System.Drawing.Point(8, 31);
            this.ticketWidthLabel.Name = "ticketWidthLabel";
            this.ticketWidthLabel.Size = new System.Drawing.Size(135, 17);
            this.ticketWidthLabel.Text = "Width";
            // 
            // ticketWidthBox
            // 
            this.ticketWidthBox.Location = new System.Drawing.Point(145, 28);
            this.ticketWidthBox.Name = "ticketWidthBox";
            this.ticketWidthBox.Size = new System.Drawing.Size(80, 22);
            // 
            // ticketWidthUnit
            // 
            this.ticketWidthUnit.AutoSize = true;
            this.ticketWidthUnit.Location = new System.Drawing.Point(230, 31);
            this.ticketWidthUnit.Name = "ticketWidthUnit";
            this.ticketWidthUnit.Text = "mm";
            // 
            // ticketHeightLabel
            // 
            this.ticketHeightLabel.AutoSize = false;
            this.ticketHeightLabel.Location = new System.Drawing.Point(8, 57);
            this.ticketHeightLabel.Name = "ticketHeightLabel";
            this.ticketHeightLabel.Size = new System.Drawing.Size(135, 17);
            this.ticketHeightLabel.Text = "Height";
            // 
            // ticketHeightBox
            // 
            this.ticketHeightBox.Location = new System.Drawing.Point(145, 54);
            this.ticketHeightBox.Name = "ticketHeightBox";
            this.ticketHeightBox.Size = new System.Drawing.Size(80, 22);
            // 
            // ticketHeightUnit
            // 
            this.ticketHeightUnit.AutoSize = true;
            this.ticketHeightUnit.Location = new System.Drawing.Point(230, 57);
            this.ticketHeightUnit.Name = "ticketHeightUnit";
            this.ticketHeightUnit.Text = "mm";
            // 
            // columnsLabel
            // 
            this.columnsLabel.AutoSize = false;
            this.columnsLabel.Location = new System.Drawing.Point(8, 83);
            this.columnsLabel.Name = "columnsLabel";
            this.columnsLabel.Size = new System.Drawing.Size(135, 17);
            this.columnsLabel.Text = "Columns";
            // 
            // columnsUpDown
            // 
            this.columnsUpDown.Location = new System.Drawing.Point(145, 80);
            this.columnsUpDown.Name = "columnsUpDown";
            this.columnsUpDown.Size = new System.Drawing.Size(80, 22);
            this.columnsUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.columnsUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // rowsLabel
            // 
            this.rowsLabel.AutoSize = false;
            this.rowsLabel.Location = new System.Drawing.Point(8, 109);
            this.rowsLabel.Name = "rowsLabel";
            this.rowsLabel.Size = new System.Drawing.Size(135, 17);
            this.rowsLabel.Text = "Rows";
            // 
            // rowsUpDown
            // 
            this.rowsUpDown.Location = new System.Drawing.Point(145, 106);
            this.rowsUpDown.Name = "rowsUpDown";
            this.rowsUpDown.Size = new System.Drawing.Size(80, 22);
            this.rowsUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.rowsUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // gutterLabel
            // 
            this.gutterLabel.AutoSize = false;
            this.gutterLabel.Location = new System.Drawing.Point(8, 135);
            this.gutterLabel.Name = "gutterLabel";
            this.gutterLabel.Size = new System.Drawing.Size(135, 17);
            this.gutterLabel.Text = "Row gutter";
            // 
            // gutterBox
            // 
            this.gutterBox.Location = new System.Drawing.Point(145, 132);
            this.gutterBox.Name = "gutterBox";
            this.gutterBox.Size = new System.Drawing.Size(80, 22);
            // 
            // gutterUnit
            // 
            this.gutterUnit.AutoSize = true;
            this.gutterUnit.Location = new System.Drawing.Point(230, 135);
            this.gutterUnit.Name = "gutterUnit";
            this.gutterUnit.Text = "mm";
            // 
            // columnGutterLabel
            // 
            this.columnGutterLabel.AutoSize = false;
            this.columnGutterLabel.Location = new System.Drawing.Point(8, 161);
            this.columnGutterLabel.Name = "columnGutterLabel";
            this.columnGutterLabel.Size = new System.Drawing.Size(135, 17);
            this.columnGutterLabel.Text = "Column gutter";
            // 
            // columnGutterBox
            // 
            this.columnGutterBox.Location = new System.Drawing.Point(145, 158);
            this.columnGutterBox.Name = "columnGutterBox";
            this.columnGutterBox.Size = new System.Drawing.Size(80, 22);
            // 
            // columnGutterUnit
            // 
            this.columnGutterUnit.AutoSize = true;
            this.columnGutterUnit.Location = new System.Drawing.Point(230, 161);
            this.columnGutterUnit.Name = "columnGutterUnit";
            this.columnGutterUnit.Text = "mm";
            // 
            // offsetRightLabel
            // 
            this.offsetRightLabel.AutoSize = false;
            this.offsetRightLabel.Location = new System.Drawing.Point(8, 187);
            this.offsetRightLabel.Name = "offsetRightLabel";
            this.offsetRightLabel.Size = new System.Drawing.Size(135, 17);
            this.offsetRightLabel.Text = "Offset right";
            // 
            // offsetRightBox
            // 
            this.offsetRightBox.Location = new System.Drawing.Point(145, 184);
            this.offsetRightBox.Name = "offsetRightBox";
            this.offsetRightBox.Size = new System.Drawing.Size(80, 22);
            // 
            // offsetRightUnit
            // 
            this.offsetRightUnit.AutoSize = true;
            this.offsetRightUnit.Location = new System.Drawing.Point(230, 187);
            this.offsetRightUnit.Name = "offsetRightUnit";
            this.offsetRightUnit.Text = "mm";
            // 
            // offsetTopLabel
            // 
            this.offsetTopLabel.AutoSize = false;
            this.offsetTopLabel.Location = new System.Drawing.Point(8, 213);
            this.offsetTopLabel.Name = "offsetTopLabel";
            this.offsetTopLabel.Size = new System.Drawing.Size(135, 17);
            this.offsetTopLabel.Text = "Offset top";
            // 
            // offsetTopBox
            // 
            this.offsetTopBox.Location = new System.Drawing.Point(145, 210);
            this.offsetTopBox.Name = "offsetTopBox";
            this.offsetTopBox.Size = new System.Drawing.Size(80, 22);
            // 
            // offsetTopUnit
            // 
            this.offsetTopUnit.AutoSize = true;
            this.offsetTopUnit.Location = new System.Drawing.Point(230, 213);
            this.offsetTopUnit.Name = "offsetTopUnit";
            this.offsetTopUnit.Text = "mm";
            // 
            // cropsCheck
            // 
            this.cropsCheck.AutoSize = true;
            this.cropsCheck.Location = new System.Drawing.Point(8, 236);
            this.cropsCheck.Name = "cropsCheck";
            this.cropsCheck.Text = "Crop marks";
            this.cropsCheck.UseVisualStyleBackColor = true;
            // 
            // cropWeightLabel
            // 
            this.cropWeightLabel.AutoSize = false;
            this.cropWeightLabel.Location = new System.Drawing.Point(8, 263);
            this.cropWeightLabel.Name = "cropWeightLabel";
            this.cropWeightLabel.Size = new System.Drawing.Size(135, 17);
            this.cropWeightLabel.Text = "Crop mark weight (pt)";
            // 
            // cropWeightBox
            // 
            this.cropWeightBox.Location = new System.Drawing.Point(145, 260);
            this.cropWeightBox.Name = "cropWeightBox";
            this.cropWeightBox.Size = new System.Drawing.Size(80, 22);
            // 
            // pageBleedLabel
            // 
            this.pageBleedLabel.AutoSize = false;
            this.pageBleedLabel.Location = new System.Drawing.Point(8, 289);
            this.pageBleedLabel.Name = "pageBleedLabel";
            this.pageBleedLabel.Size = new System.Drawing.Size(135, 17);
            this.pageBleedLabel.Text = "Bleed round tickets (pt)";
            // 
            // pageBleedBox
            // 
            this.pageBleedBox.Location = new System.Drawing.Point(145, 286);
            this.pageBleedBox.Name = "pageBleedBox";
            this.pageBleedBox.Size = new System.Drawing.Size(80, 22);
            // 
            // ticketSection
            // 
            this.ticketSection.HeaderText = "Tickets";
            this.ticketSection.Name = "ticketSection";
            this.ticketSection.OpenHeight = 318;
            this.ticketSection.Size = new System.Drawing.Size(270, 318);
            this.ticketSection.TextPosition = TicketNumerator.staticHeaderControl.TextPositionEnum.Left;
            // 
            // loadFrontButton
            // 
            this.loadFrontButton.Location = new System.Drawing.Point(8, 28);
            this.loadFrontButton.Name = "loadFrontButton";
            this.loadFrontButton.Size = new System.Drawing.Size(82, 23);
            this.loadFrontButton.Text = "Load...";
            this.loadFrontButton.UseVisualStyleBackColor = true;
            this.loadFrontButton.Click += new System.EventHandler(this.loadFrontButton_Click);
            // 
            // frontFileLabel
            // 
            this.frontFileLabel.Location = new System.Drawing.Point(8, 55);
            this.frontFileLabel.Name = "frontFileLabel";
            this.frontFileLabel.Size = new System.Drawing.Size(255, 17);
            // 
            // frontBoxLabel
            // 
            this.frontBoxLabel.AutoSize = false;
            this.frontBoxLabel.Location = new System.Drawing.Point(8, 79);
            this.frontBoxLabel.Name = "frontBoxLabel";
            this.frontBoxLabel.Size = new System.Drawing.Size(135, 17);
            this.frontBoxLabel.Text = "Page box";
            // 
            // frontBoxCombo
            // 
            this.frontBoxCombo.Location = new System.Drawing.Point(145, 76);
            this.frontBoxCombo.Name = "frontBoxCombo";
            this.frontBoxCombo.Size = new System.Drawing.Size(80, 22);
            this.frontBoxCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frontBoxCombo.FormattingEnabled = true;
            // 
            // frontBleedLeftLabel
            // 
            this.frontBleedLeftLabel.AutoSize = false;
            this.frontBleedLeftLabel.Location = new System.Drawing.Point(8, 105);
            this.frontBleedLeftLabel.Name = "frontBleedLeftLabel";
            this.frontBleedLeftLabel.Size = new System.Drawing.Size(135, 17);
            this.frontBleedLeftLabel.Text = "Bleed left";
            // 
            // frontBleedLeftBox
            // 
            this.frontBleedLeftBox.Location = new System.Drawing.Point(145, 102);
            this.frontBleedLeftBox.Name = "frontBleedLeftBox";
            this.frontBleedLeftBox.Size = new System.Drawing.Size(80, 22);
            // 
            // frontBleedLeftUnit
            // 
            this.frontBleedLeftUnit.AutoSize = true;
            this.frontBleedLeftUnit.Location = new System.Drawing.Point(230, 105);
            this.frontBleedLeftUnit.Name = "frontBleedLeftUnit";
            this.frontBleedLeftUnit.Text = "mm";
            // 
            // frontBleedRightLabel
            // 
            this.frontBleedRightLabel.AutoSize = false;
            this.frontBleedRightLabel.Location = new System.Drawing.Point(8, 131);
            this.frontBleedRightLabel.Name = "frontBleedRightLabel";
            this.frontBleedRightLabel.Size = new System.Drawing.Size(135, 17);
            this.frontBleedRightLabel.Text = "Bleed right";
            // 
            // frontBleedRightBox
            // 
            this.frontBleedRightBox.Location = new System.Drawing.Point(145, 128);
            this.frontBleedRightBox.Name = "frontBleedRightBox";
            this.frontBleedRightBox.Size = new System.Drawing.Size(80, 22);
            // 
            // frontBleedRightUnit
            // 
            this.frontBleedRightUnit.AutoSize = true;
            this.frontBleedRightUnit.Location = new System.Drawing.Point(230, 131);
            this.frontBleedRightUnit.Name = "frontBleedRightUnit";
            this.frontBleedRightUnit.Text = "mm";
            // 
            // frontBleedTopLabel
            // 
            this.frontBleedTopLabel.AutoSize = false;
            this.frontBleedTopLabel.Location = new System.Drawing.Point(8, 157);
            this.frontBleedTopLabel.Name = "frontBleedTopLabel";
            this.frontBleedTopLabel.Size = new System.Drawing.Size(135, 17);
            this.frontBleedTopLabel.Text = "Bleed top";
            // 
            // frontBleedTopBox
            // 
            this.frontBleedTopBox.Location = new System.Drawing.Point(145, 154);
            this.frontBleedTopBox.Name = "frontBleedTopBox";
            this.frontBleedTopBox.Size = new System.Drawing.Size(80, 22);
            // 
            // frontBleedTopUnit
            // 
            this.frontBleedTopUnit.AutoSize = true;
            this.frontBleedTopUnit.Location = new System.Drawing.Point(230, 157);
            this.frontBleedTopUnit.Name = "frontBleedTopUnit";
            this.frontBleedTopUnit.Text = "mm";
            // 
            // frontBleedBottomLabel
            // 
            this.frontBleedBottomLabel.AutoSize = false;
            this.frontBleedBottomLabel.Location = new System.Drawing.Point(8, 183);
            this.frontBleedBottomLabel.Name = "frontBleedBottomLabel";
            this.frontBleedBottomLabel.Size = new System.Drawing.Size(135, 17);
            this.frontBleedBottomLabel.Text = "Bleed bottom";
            // 
            // frontBleedBottomBox
            // 
            this.frontBleedBottomBox.Location = new System.Drawing.Point(145, 180);
            this.frontBleedBottomBox.Name = "frontBleedBottomBox";
            this.frontBleedBottomBox.Size = new System.Drawing.Size(80, 22);
            // 
            // frontBleedBottomUnit
            // 
            this.frontBleedBottomUnit.AutoSize = true;
            this.frontBleedBottomUnit.Location = new System.Drawing.Point(230, 183);
            this.frontBleedBottomUnit.Name = "frontBleedBottomUnit";
            this.frontBleedBottomUnit.Text = "mm";
            // 
            // reflectCheck
            // 
            this.reflectCheck.AutoSize = true;
            this.reflectCheck.Location = new System.Drawing.Point(8, 206);
            this.reflectCheck.Name = "reflectCheck";
            this.reflectCheck.Text = "Bleed changes ticket size";
            this.reflectCheck.UseVisualStyleBackColor = true;
            // 
            // pagesButton
            // 
            this.pagesButton.Location = new System.Drawing.Point(8, 230);
            this.pagesButton.Name = "pagesButton";
            this.pagesButton.Size = new System.Drawing.Size(82, 23);
            this.pagesButton.Text = "Pages...";
            this.pagesButton.UseVisualStyleBackColor = true;
            this.pagesButton.Click += new System.EventHandler(this.pagesButton_Click);
            // 
            // frontSection
            // 
            this.frontSection.HeaderText = "Front artwork";
            this.frontSection.Name = "frontSection";
            this.frontSection.OpenHeight = 263;
            this.frontSection.Size = new System.Drawing.Size(270, 263);
            this.frontSection.TextPosition = TicketNumerator.staticHeaderControl.TextPositionEnum.Left;
            // 
            // loadBackButton
            // 
            this.loadBackButton.Location = new System.Drawing.Point(8, 28);
            this.loadBackButton.Name = "loadBackButton";
            this.loadBackButton.Size = new System.Drawing.Size(82, 23);
            this.loadBackButton.Text = "Load...";
            this.loadBackButton.UseVisualStyleBackColor = true;
            this.loadBackButton.Click += new System.EventHandler(this.loadBackButton_Click);
            // 
            // backFileLabel
            // 
            this.backFileLabel.Location = new System.Drawing.Point(8, 55);
            this.backFileLabel.Name = "backFileLabel";
            this.backFileLabel.Size = new System.Drawing.Size(255, 17);
            // 
            // backBoxLabel
            // 
            this.backBoxLabel.AutoSize = false;
            this.backBoxLabel.Location = new System.Drawing.Point(8, 79);
            this.backBoxLabel.Name = "backBoxLabel";
            this.backBoxLabel.Size = new System.Drawing.Size(135, 17);
            this.backBoxLabel.Text = "Page box";
            // 
            // backBoxCombo
            // 
            this.backBoxCombo.Location = new System.Drawing.Point(145, 76);
            this.backBoxCombo.Name = "backBoxCombo";
            this.backBoxCombo.Size = new System.Drawing.Size(80, 22);
            this.backBoxCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.backBoxCombo.FormattingEnabled = true;
            // 
            // backBleedLeftLabel
            // 
            this.backBleedLeftLabel.AutoSize = false;
            this.backBleedLeftLabel.Location = new System.Drawing.Point(8, 105);
            this.backBleedLeftLabel.Name = "backBleedLeftLabel";
            this.backBleedLeftLabel.Size = new System.Drawing.Size(135, 17);
            this.backBleedLeftLabel.Text = "Bleed left";
            // 
            // backBleedLeftBox
            // 
            this.backBleedLeftBox.Location = new System.Drawing.Point(145, 102);
            this.backBleedLeftBox.Name = "backBleedLeftBox";
            this.backBleedLeftBox.Size = new System.Drawing.Size(80, 22);
            // 
            // backBleedLeftUnit
            // 
            this.backBleedLeftUnit.AutoSize = true;
            this.backBleedLeftUnit.Location = new System.Drawing.Point(230, 105);
            this.backBleedLeftUnit.Name = "backBleedLeftUnit";
            this.backBleedLeftUnit.Text = "mm";
            // 
            // backBleedRightLabel
            // 
            this.backBleedRightLabel.AutoSize = false;
            this.backBleedRightLabel.Location = new System.Drawing.Point(8, 131);
            this.backBleedRightLabel.Name = "backBleedRightLabel";
            this.backBleedRightLabel.Size = new System.Drawing.Size(135, 17);
            this.backBleedRightLabel.Text = "Bleed right";
            // 
            // backBleedRightBox
            // 
            this.backBleedRightBox.Location = new System.Drawing.Point(145, 128);
            this.backBleedRightBox.Name = "backBleedRightBox";
            this.backBleedRightBox.Size = new System.Drawing.Size(80, 22);
            // 
            // backBleedRightUnit
            // 
            this.backBleedRightUnit.AutoSize = true;
            this.backBleedRightUnit.Location = new System.Drawing.Point(230, 131);
            this.backBleedRightUnit.Name = "backBleedRightUnit";
            this.backBleedRightUnit.Text = "mm";
            // 
            // backBleedTopLabel
            // 
            this.backBleedTopLabel.AutoSize = false;
            this.backBleedTopLabel.Location = new System.Drawing.Point(8, 157);
            this.backBleedTopLabel.Name = "backBleedTopLabel";
            this.backBleedTopLabel.Size = new System.Drawing.Size(135, 17);
            this.backBleedTopLabel.Text = "Bleed top";
            // 
            // backBleedTopBox
            // 
            this.backBleedTopBox.Location = new System.Drawing.Point(145, 154);
            this.backBleedTopBox.Name = "backBleedTopBox";
            this.backBleedTopBox.Size = new System.Drawing.Size(80, 22);
            // 
            // backBleedTopUnit
            // 
            this.backBleedTopUnit.AutoSize = true;
            this.backBleedTopUnit.Location = new System.Drawing.Point(230, 157);
            this.backBleedTopUnit.Name = "backBleedTopUnit";
            this.backBleedTopUnit.Text = "mm";
            // 
            // backBleedBottomLabel
            // 
            this.backBleedBottomLabel.AutoSize = false;
            this.backBleedBottomLabel.Location = new System.Drawing.Point(8, 183);
            this.backBleedBottomLabel.Name = "backBleedBottomLabel";
            this.backBleedBottomLabel.Size = new System.Drawing.Size(135, 17);
            this.backBleedBottomLabel.Text = "Bleed bottom";
            // 
            // backBleedBottomBox
            // 
            this.backBleedBottomBox.Location = new System.Drawing.Point(145, 180);
            this.backBleedBottomBox.Name = "backBleedBottomBox";
            this.backBleedBottomBox.Size = new System.Drawing.Size(80, 22);
            // 
            // backBleedBottomUnit
            // 
            this.backBleedBottomUnit.AutoSize = true;
            this.backBleedBottomUnit.Location = new System.Drawing.Point(230, 183);
            this.backBleedBottomUnit.Name = "backBleedBottomUnit";
            this.backBleedBottomUnit.Text = "mm";
            // 
            // backSection
            // 
            this.backSection.HeaderText = "Back artwork";
            this.backSection.Name = "backSection";
            this.backSection.OpenHeight = 212;
            this.backSection.Size = new System.Drawing.Size(270, 212);
            this.backSection.TextPosition = TicketNumerator.staticHeaderControl.TextPositionEnum.Left;
            // 
            // startLabel
            // 
            this.startLabel.AutoSize = false;
            this.startLabel.Location = new System.Drawing.Point(8, 31);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(135, 17);
            this.startLabel.Text = "Start";
            // 
            // startUpDown
            // 
            this.startUpDown.Location = new System.Drawing.Point(145, 28);
            this.startUpDown.Name = "startUpDown";
            this.startUpDown.Size = new System.Drawing.Size(80, 22);
            this.startUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.startUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // rangeLabel
            // 
            this.rangeLabel.AutoSize = false;
            this.rangeLabel.Location = new System.Drawing.Point(8, 57);
            this.rangeLabel.Name = "rangeLabel";
            this.rangeLabel.Size = new System.Drawing.Size(135, 17);
            this.rangeLabel.Text = "How many";
            // 
            // rangeUpDown
            // 
            this.rangeUpDown.Location = new System.Drawing.Point(145, 54);
            this.rangeUpDown.Name = "rangeUpDown";
            this.rangeUpDown.Size = new System.Drawing.Size(80, 22);
            this.rangeUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.rangeUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // prefixLabel
            // 
            this.prefixLabel.AutoSize = false;
            this.prefixLabel.Location = new System.Drawing.Point(8, 83);
            this.prefixLabel.Name = "prefixLabel";
            this.prefixLabel.Size = new System.Drawing.Size(135, 17);
            this.prefixLabel.Text = "Prefix";
            // 
            // prefixBox
            // 
            this.prefixBox.Location = new System.Drawing.Point(145, 80);
            this.prefixBox.Name = "prefixBox";
            this.prefixBox.Size = new System.Drawing.Size(80, 22);
            // 
            // suffixLabel
            // 
            this.suffixLabel.AutoSize = false;
            this.suffixLabel.Location = new System.Drawing.Point(8, 109);
            this.suffixLabel.Name = "suffixLabel";
            this.suffixLabel.Size = new System.Drawing.Size(135, 17);
            this.suffixLabel.Text = "Suffix";
            // 
            // suffixBox
            // 
            this.suffixBox.Location = new System.Drawing.Point(145, 106);
            this.suffixBox.Name = "suffixBox";
            this.suffixBox.Size = new System.Drawing.Size(80, 22);
            // 
            // noughtsCheck
            // 
            this.noughtsCheck.AutoSize = true;
            this.noughtsCheck.Location = new System.Drawing.Point(8, 132);
            this.noughtsCheck.Name = "noughtsCheck";
            this.noughtsCheck.Text = "Leading zeros";
            this.noughtsCheck.UseVisualStyleBackColor = true;
            // 
            // reverseCheck
            // 
            this.reverseCheck.AutoSize = true;
            this.reverseCheck.Location = new System.Drawing.Point(8, 156);
            this.reverseCheck.Name = "reverseCheck";
            this.reverseCheck.Text = "Last sheet first";
            this.reverseCheck.UseVisualStyleBackColor = true;
            // 
            // collation
            // 
            this.collation.Location = new System.Drawing.Point(8, 180);
            this.collation.Name = "collation";
            this.collation.Size = new System.Drawing.Size(255, 72);
            // 
            // direction
            // 
            this.direction.Location = new System.Drawing.Point(8, 256);
            this.direction.Name = "direction";
            this.direction.Size = new System.Drawing.Size(255, 49);
            // 
            // pdfVersionLabel
            // 
            this.pdfVersionLabel.AutoSize = false;
            this.pdfVersionLabel.Location = new System.Drawing.Point(8, 312);
            this.pdfVersionLabel.Name = "pdfVersionLabel";
            this.pdfVersionLabel.Size = new System.Drawing.Size(135, 17);
            this.pdfVersionLabel.Text = "PDF version";
            // 
            // pdfVersionUpDown
            // 
            this.pdfVersionUpDown.Location = new System.Drawing.Point(145, 309);
            this.pdfVersionUpDown.Name = "pdfVersionUpDown";
            this.pdfVersionUpDown.Size = new System.Drawing.Size(80, 22);
            this.pdfVersionUpDown.Maximum = new decimal(new int[] { 17, 0, 0, 0 });
            this.pdfVersionUpDown.Minimum = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // blanksList
            // 
            this.blanksList.Location = new System.Drawing.Point(8, 335);
            this.blanksList.Name = "blanksList";
            this.blanksList.Size = new System.Drawing.Size(255, 56);
            this.blanksList.FormattingEnabled = true;
            // 
            // addBlankButton
            // 
            this.addBlankButton.Location = new System.Drawing.Point(8, 395);
            this.addBlankButton.Name = "addBlankButton";
            this.addBlankButton.Size = new System.Drawing.Size(82, 23);
            this.addBlankButton.Text = "Add blank";
            this.addBlankButton.UseVisualStyleBackColor = true;
            this.addBlankButton.Click += new System.EventHandler(this.addBlankButton_Click);
            // 
            // addRepeatButton
            // 
            this.addRepeatButton.Location = new System.Drawing.Point(94, 395);
            this.addRepeatButton.Name = "addRepeatButton";
            this.addRepeatButton.Size = new System.Drawing.Size(82, 23);
            this.addRepeatButton.Text = "Add repeat";
            this.addRepeatButton.UseVisualStyleBackColor = true;
            this.addRepeatButton.Click += new System.EventHandler(this.addRepeatButton_Click);
            // 
            // removeBlankButton
            // 
            this.removeBlankButton.Location = new System.Drawing.Point(180, 395);
            this.removeBlankButton.Name = "removeBlankButton";
            this.removeBlankButton.Size = new System.Drawing.Size(82, 23);
            this.removeBlankButton.Text = "Remove";
            this.removeBlankButton.UseVisualStyleBackColor = true;
            this.removeBlankButton.Click += new System.EventHandler(this.removeBlankButton_Click);
            // 
            // fontButton
            // 
            this.fontButton.Location = new System.Drawing.Point(8, 422);
            this.fontButton.Name = "fontButton";
            this.fontButton.Size = new System.Drawing.Size(82, 23);
            this.fontButton.Text = "Font...";
            this.fontButton.UseVisualStyleBackColor = true;
            this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
            // 
            // colourButton
            // 
            this.colourButton.Location = new System.Drawing.Point(94, 422);
            this.colourButton.Name = "colourButton";
            this.colourButton.Size = new System.Drawing.Size(82, 23);
            this.colourButton.Text = "Colour...";
            this.colourButton.UseVisualStyleBackColor = true;
            this.colourButton.Click += new System.EventHandler(this.colourButton_Click);
            // 
            // numbersSection
            // 
            this.numbersSection.HeaderText = "Numbers";
            this.numbersSection.Name = "numbersSection";
            this.numbersSection.OpenHeight = 455;
            this.numbersSection.Size = new System.Drawing.Size(270, 455);
            this.numbersSection.TextPosition = TicketNumerator.staticHeaderControl.TextPositionEnum.Left;
            // 
            // stampXLabel
            // 
            this.stampXLabel.AutoSize = false;
            this.stampXLabel.Location = new System.Drawing.Point(8, 31);
            this.stampXLabel.Name = "stampXLabel";
            this.stampXLabel.Size = new System.Drawing.Size(135, 17);
            this.stampXLabel.Text = "X";
            // 
            // stampXBox
            // 
            this.stampXBox.Location = new System.Drawing.Point(145, 28);
            this.stampXBox.Name = "stampXBox";
            this.stampXBox.Size = new System.Drawing.Size(80, 22);
            // 
            // stampXUnit
            // 
            this.stampXUnit.AutoSize = true;
            this.stampXUnit.Location = new System.Drawing.Point(230, 31);
            this.stampXUnit.Name = "stampXUnit";
            this.stampXUnit.Text = "mm";
            // 
            // stampYLabel
            // 
            this.stampYLabel.AutoSize = false;
            this.stampYLabel.Location = new System.Drawing.Point(8, 57);
            this.stampYLabel.Name = "stampYLabel";
            this.stampYLabel.Size = new System.Drawing.Size(135, 17);
            this.stampYLabel.Text = "Y";
            // 
            // stampYBox
            // 
            this.stampYBox.Location = new System.Drawing.Point(145, 54);
            this.stampYBox.Name = "stampYBox";
            this.stampYBox.Size = new System.Drawing.Size(80, 22);
            // 
            // stampYUnit
            // 
            this.stampYUnit.AutoSize = true;
            this.stampYUnit.Location = new System.Drawing.Point(230, 57);
            this.stampYUnit.Name = "stampYUnit";
            this.stampYUnit.Text = "mm";
            // 
            // rotationLabel
            // 
            this.rotationLabel.AutoSize = false;
            this.rotationLabel.Location = new System.Drawing.Point(8, 83);
            this.rotationLabel.Name = "rotationLabel";
            this.rotationLabel.Size = new System.Drawing.Size(135, 17);
            this.rotationLabel.Text = "Rotation";
            // 
            // rotationCombo
            // 
            this.rotationCombo.Location = new System.Drawing.Point(145, 80);
            this.rotationCombo.Name = "rotationCombo";
            this.rotationCombo.Size = new System.Drawing.Size(80, 22);
            this.rotationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rotationCombo.FormattingEnabled = true;
            this.rotationCombo.Items.AddRange(new object[] { "0", "90", "180", "270" });
            // 
            // alignmentLabel
            // 
            this.alignmentLabel.AutoSize = false;
            this.alignmentLabel.Location = new System.Drawing.Point(8, 109);
            this.alignmentLabel.Name = "alignmentLabel";
            this.alignmentLabel.Size = new System.Drawing.Size(135, 17);
            this.alignmentLabel.Text = "Alignment";
            // 
            // alignmentCombo
            // 
            this.alignmentCombo.Location = new System.Drawing.Point(145, 106);
            this.alignmentCombo.Name = "alignmentCombo";
            this.alignmentCombo.Size = new System.Drawing.Size(80, 22);
            this.alignmentCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alignmentCombo.FormattingEnabled = true;
            this.alignmentCombo.Items.AddRange(new object[] { "Left", "Centre", "Right" });
            // 
            // fontSizeLabel
            // 
            this.fontSizeLabel.AutoSize = false;
            this.fontSizeLabel.Location = new System.Drawing.Point(8, 135);
            this.fontSizeLabel.Name = "fontSizeLabel";
            this.fontSizeLabel.Size = new System.Drawing.Size(135, 17);
            this.fontSizeLabel.Text = "Font size";
            // 
            // fontSizeUpDown
            // 
            this.fontSizeUpDown.Location = new System.Drawing.Point(145, 132);
            this.fontSizeUpDown.Name = "fontSizeUpDown";
            this.fontSizeUpDown.Size = new System.Drawing.Size(80, 22);
            this.fontSizeUpDown.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.fontSizeUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // addStampButton
            // 
            this.addStampButton.Location = new System.Drawing.Point(8, 158);
            this.addStampButton.Name = "addStampButton";
            this.addStampButton.Size = new System.Drawing.Size(82, 23);
            this.addStampButton.Text = "Add";
            this.addStampButton.UseVisualStyleBackColor = true;
            this.addStampButton.Click += new System.EventHandler(this.addStampButton_Click);
            // 
            // stampList
            // 
            this.stampList.Location = new System.Drawing.Point(8, 185);
            this.stampList.Name = "stampList";
            this.stampList.Size = new System.Drawing.Size(255, 82);
            this.stampList.FormattingEnabled = true;
            // 
            // removeStampButton
            // 
            this.removeStampButton.Location = new System.Drawing.Point(8, 271);
            this.removeStampButton.Name = "removeStampButton";
            this.removeStampButton.Size = new System.Drawing.Size(82, 23);
            this.removeStampButton.Text = "Remove";
            this.removeStampButton.UseVisualStyleBackColor = true;
            this.removeStampButton.Click += new System.EventHandler(this.removeStampButton_Click);
            // 
            // stampsSection
            // 
            this.stampsSection.HeaderText = "Number positions";
            this.stampsSection.Name = "stampsSection";
            this.stampsSection.OpenHeight = 304;
            this.stampsSection.Size = new System.Drawing.Size(270, 304);
            this.stampsSection.TextPosition = TicketNumerator.staticHeaderControl.TextPositionEnum.Left;
            // 
            // sectionsPanel
            // 
            this.sectionsPanel.AutoScroll = true;
            this.sectionsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.sectionsPanel.Location = new System.Drawing.Point(0, 24);
            this.sectionsPanel.Name = "sectionsPanel";
            this.sectionsPanel.Size = new System.Drawing.Size(296, 620);
            this.sectionsPanel.WrapContents = false;
            this.sectionsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // picture
            // 
            this.picture.Location = new System.Drawing.Point(300, 30);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(480, 520);
            this.picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picture.TabStop = false;
            // 
            // leftArrow
            // 
            this.leftArrow.Facing = TicketNumerator.Arrow.direction.Left;
            this.leftArrow.Location = new System.Drawing.Point(500, 556);
            this.leftArrow.Name = "leftArrow";
            this.leftArrow.Click += new System.EventHandler(this.leftArrow_Click);
            // 
            // rightArrow
            // 
            this.rightArrow.Facing = TicketNumerator.Arrow.direction.Right;
            this.rightArrow.Location = new System.Drawing.Point(560, 556);
            this.rightArrow.Name = "rightArrow";
            this.rightArrow.Click += new System.EventHandler(this.rightArrow_Click);
            // 
            // sideLabel
            // 
            this.sideLabel.AutoSize = true;
            this.sideLabel.Location = new System.Drawing.Point(590, 559);
            this.sideLabel.Name = "sideLabel";
            this.sideLabel.Text = "Front";
            // 
            // numberButton
            // 
            this.numberButton.Location = new System.Drawing.Point(300, 585);
            this.numberButton.Name = "numberButton";
            this.numberButton.Size = new System.Drawing.Size(95, 23);
            this.numberButton.Text = "Number...";
            this.numberButton.UseVisualStyleBackColor = true;
            this.numberButton.Click += new System.EventHandler(this.numberButton_Click);
            // 
            // testButton
            // 
            this.testButton.Location = new System.Drawing.Point(400, 585);
            this.testButton.Name = "testButton";
            this.testButton.Size = new System.Drawing.Size(95, 23);
            this.testButton.Text = "One page test";
            this.testButton.UseVisualStyleBackColor = true;
            this.testButton.Click += new System.EventHandler(this.testButton_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(505, 585);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(275, 23);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = false;
            this.statusLabel.Location = new System.Drawing.Point(300, 615);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(480, 20);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fileMenu, this.helpMenu });
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(790, 24);
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.openJobItem, this.saveJobItem, this.saveJobAsItem, this.exitItem });
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "&File";
            // 
            // openJobItem
            // 
            this.openJobItem.Name = "openJobItem";
            this.openJobItem.Text = "&Open job...";
            this.openJobItem.Click += new System.EventHandler(this.openJobItem_Click);
            // 
            // saveJobItem
            // 
            this.saveJobItem.Name = "saveJobItem";
            this.saveJobItem.Text = "&Save job";
            this.saveJobItem.Click += new System.EventHandler(this.saveJobItem_Click);
            // 
            // saveJobAsItem
            // 
            this.saveJobAsItem.Name = "saveJobAsItem";
            this.saveJobAsItem.Text = "Save job &as...";
            this.saveJobAsItem.Click += new System.EventHandler(this.saveJobAsItem_Click);
            // 
            // exitItem
            // 
            this.exitItem.Name = "exitItem";
            this.exitItem.Text = "E&xit";
            this.exitItem.Click += new System.EventHandler(this.exitItem_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.aboutItem, this.downloadItem });
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Text = "&Help";
            // 
            // aboutItem
            // 
            this.aboutItem.Name = "aboutItem";
            this.aboutItem.Text = "&About";
            this.aboutItem.Click += new System.EventHandler(this.aboutItem_Click);
            // 
            // downloadItem
            // 
            this.downloadItem.Name = "downloadItem";
            this.downloadItem.Text = "&Download latest version";
            this.downloadItem.Click += new System.EventHandler(this.downloadItem_Click);
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // savePdfDialog
            // 
            this.savePdfDialog.DefaultExt = "pdf";
            this.savePdfDialog.Filter = "PDF files (*.pdf)|*.pdf";
            // 
            // openPdfDialog
            // 
            this.openPdfDialog.Filter = "PDF files (*.pdf)|*.pdf";
            // 
            // openJobDialog
            // 
            this.openJobDialog.Filter = "Jobs (*.nsx)|*.nsx";
            // 
            // saveJobDialog
            // 
            this.saveJobDialog.DefaultExt = "nsx";
            this.saveJobDialog.Filter = "Jobs (*.nsx)|*.nsx";
            // 
            // fontDialog
            // 
            // 
            // colorDialog
            // 
            this.sheetSection.Controls.Add(this.pageSizeLabel);
            this.sheetSection.Controls.Add(this.pageSizeCombo);
            this.sheetSection.Controls.Add(this.sheetWidthLabel);
            this.sheetSection.Controls.Add(this.sheetWidthBox);
            this.sheetSection.Controls.Add(this.sheetWidthUnit);
            this.sheetSection.Controls.Add(this.sheetHeightLabel);
            this.sheetSection.Controls.Add(this.sheetHeightBox);
            this.sheetSection.Controls.Add(this.sheetHeightUnit);
            this.sheetSection.Controls.Add(this.unitsLabel);
            this.sheetSection.Controls.Add(this.unitsCombo);
            this.sheetSection.Controls.Add(this.swapButton);
            this.sectionsPanel.Controls.Add(this.sheetSection);
            this.sectionsPanel.Controls.Add(this.ticketSection);
            this.sectionsPanel.Controls.Add(this.frontSection);
            this.sectionsPanel.Controls.Add(this.backSection);
            this.sectionsPanel.Controls.Add(this.numbersSection);
            this.sectionsPanel.Controls.Add(this.stampsSection);
            this.ticketSection.Controls.Add(this.ticketWidthLabel);
            this.ticketSection.Controls.Add(this.ticketWidthBox);
            this.ticketSection.Controls.Add(this.ticketWidthUnit);
            this.ticketSection.Controls.Add(this.ticketHeightLabel);
            this.ticketSection.Controls.Add(this.ticketHeightBox);
            this.ticketSection.Controls.Add(this.ticketHeightUnit);
            this.ticketSection.Controls.Add(this.columnsLabel);
            this.ticketSection.Controls.Add(this.columnsUpDown);
            this.ticketSection.Controls.Add(this.rowsLabel);
            this.ticketSection.Controls.Add(this.rowsUpDown);
            this.ticketSection.Controls.Add(this.gutterLabel);
            this.ticketSection.Controls.Add(this.gutterBox);
            this.ticketSection.Controls.Add(this.gutterUnit);
            this.ticketSection.Controls.Add(this.columnGutterLabel);
            this.ticketSection.Controls.Add(this.columnGutterBox);
            this.ticketSection.Controls.Add(this.columnGutterUnit);
            this.ticketSection.Controls.Add(this.offsetRightLabel);
            this.ticketSection.Controls.Add(this.offsetRightBox);
            this.ticketSection.Controls.Add(this.offsetRightUnit);
            this.ticketSection.Controls.Add(this.offsetTopLabel);
            this.ticketSection.Controls.Add(this.offsetTopBox);
            this.ticketSection.Controls.Add(this.offsetTopUnit);
            this.ticketSection.Controls.Add(this.cropsCheck);
            this.ticketSection.Controls.Add(this.cropWeightLabel);
            this.ticketSection.Controls.Add(this.cropWeightBox);
            this.ticketSection.Controls.Add(this.pageBleedLabel);
            this.ticketSection.Controls.Add(this.pageBleedBox);
            this.frontSection.Controls.Add(this.loadFrontButton);
            this.frontSection.Controls.Add(this.frontFileLabel);
            this.frontSection.Controls.Add(this.frontBoxLabel);
            this.frontSection.Controls.Add(this.frontBoxCombo);
            this.frontSection.Controls.Add(this.frontBleedLeftLabel);
            this.frontSection.Controls.Add(this.frontBleedLeftBox);
            this.frontSection.Controls.Add(this.frontBleedLeftUnit);
            this.frontSection.Controls.Add(this.frontBleedRightLabel);
            this.frontSection.Controls.Add(this.frontBleedRightBox);
            this.frontSection.Controls.Add(this.frontBleedRightUnit);
            this.frontSection.Controls.Add(this.frontBleedTopLabel);
            this.frontSection.Controls.Add(this.frontBleedTopBox);
            this.frontSection.Controls.Add(this.frontBleedTopUnit);
            this.frontSection.Controls.Add(this.frontBleedBottomLabel);
            this.frontSection.Controls.Add(this.frontBleedBottomBox);
            this.frontSection.Controls.Add(this.frontBleedBottomUnit);
            this.frontSection.Controls.Add(this.reflectCheck);
            this.frontSection.Controls.Add(this.pagesButton);
            this.backSection.Controls.Add(this.loadBackButton);
            this.backSection.Controls.Add(this.backFileLabel);
            this.backSection.Controls.Add(this.backBoxLabel);
            this.backSection.Controls.Add(this.backBoxCombo);
            this.backSection.Controls.Add(this.backBleedLeftLabel);
            this.backSection.Controls.Add(this.backBleedLeftBox);
            this.backSection.Controls.Add(this.backBleedLeftUnit);
            this.backSection.Controls.Add(this.backBleedRightLabel);
            this.backSection.Controls.Add(this.backBleedRightBox);
            this.backSection.Controls.Add(this.backBleedRightUnit);
            this.backSection.Controls.Add(this.backBleedTopLabel);
            this.backSection.Controls.Add(this.backBleedTopBox);
            this.backSection.Controls.Add(this.backBleedTopUnit);
            this.backSection.Controls.Add(this.backBleedBottomLabel);
            this.backSection.Controls.Add(this.backBleedBottomBox);
            this.backSection.Controls.Add(this.backBleedBottomUnit);
            this.numbersSection.Controls.Add(this.startLabel);
            this.numbersSection.Controls.Add(this.startUpDown);
            this.numbersSection.Controls.Add(this.rangeLabel);
            this.numbersSection.Controls.Add(this.rangeUpDown);
            this.numbersSection.Controls.Add(this.prefixLabel);
            this.numbersSection.Controls.Add(this.prefixBox);
            this.numbersSection.Controls.Add(this.suffixLabel);
            this.numbersSection.Controls.Add(this.suffixBox);
            this.numbersSection.Controls.Add(this.noughtsCheck);
            this.numbersSection.Controls.Add(this.reverseCheck);
            this.numbersSection.Controls.Add(this.collation);
            this.numbersSection.Controls.Add(this.direction);
            this.numbersSection.Controls.Add(this.pdfVersionLabel);
            this.numbersSection.Controls.Add(this.pdfVersionUpDown);
            this.numbersSection.Controls.Add(this.blanksList);
            this.numbersSection.Controls.Add(this.addBlankButton);
            this.numbersSection.Controls.Add(this.addRepeatButton);
            this.numbersSection.Controls.Add(this.removeBlankButton);
            this.numbersSection.Controls.Add(this.fontButton);
            this.numbersSection.Controls.Add(this.colourButton);
            this.stampsSection.Controls.Add(this.stampXLabel);
            this.stampsSection.Controls.Add(this.stampXBox);
            this.stampsSection.Controls.Add(this.stampXUnit);
            this.stampsSection.Controls.Add(this.stampYLabel);
            this.stampsSection.Controls.Add(this.stampYBox);
            this.stampsSection.Controls.Add(this.stampYUnit);
            this.stampsSection.Controls.Add(this.rotationLabel);
            this.stampsSection.Controls.Add(this.rotationCombo);
            this.stampsSection.Controls.Add(this.alignmentLabel);
            this.stampsSection.Controls.Add(this.alignmentCombo);
            this.stampsSection.Controls.Add(this.fontSizeLabel);
            this.stampsSection.Controls.Add(this.fontSizeUpDown);
            this.stampsSection.Controls.Add(this.addStampButton);
            this.stampsSection.Controls.Add(this.stampList);
            this.stampsSection.Controls.Add(this.removeStampButton);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 645);
            this.Controls.Add(this.sectionsPanel);
            this.Controls.Add(this.picture);
            this.Controls.Add(this.leftArrow);
            this.Controls.Add(this.rightArrow);
            this.Controls.Add(this.sideLabel);
            this.Controls.Add(this.numberButton);
            this.Controls.Add(this.testButton);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Form1";
            this.Text = "TicketNumerator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TicketNumerator.collapseControl sheetSection;
        private System.Windows.Forms.Label pageSizeLabel;
        private System.Windows.Forms.ComboBox pageSizeCombo;
        private System.Windows.Forms.Label sheetWidthLabel;
        private System.Windows.Forms.TextBox sheetWidthBox;
        private TicketNumerator.unitLabel sheetWidthUnit;
        private System.Windows.Forms.Label sheetHeightLabel;
        private System.Windows.Forms.TextBox sheetHeightBox;
        private TicketNumerator.unitLabel sheetHeightUnit;
        private System.Windows.Forms.Label unitsLabel;
        private System.Windows.Forms.ComboBox unitsCombo;
        private System.Windows.Forms.Button swapButton;
        private TicketNumerator.collapseControl ticketSection;
        private System.Windows.Forms.Label ticketWidthLabel;
        private System.Windows.Forms.TextBox ticketWidthBox;
        private TicketNumerator.unitLabel ticketWidthUnit;
        private System.Windows.Forms.Label ticketHeightLabel;
        private System.Windows.Forms.TextBox ticketHeightBox;
        private TicketNumerator.unitLabel ticketHeightUnit;
        private System.Windows.Forms.Label columnsLabel;
        private System.Windows.Forms.NumericUpDown columnsUpDown;
        private System.Windows.Forms.Label rowsLabel;
        private System.Windows.Forms.NumericUpDown rowsUpDown;
        private System.Windows.Forms.Label gutterLabel;
        private System.Windows.Forms.TextBox gutterBox;
        private TicketNumerator.unitLabel gutterUnit;
        private System.Windows.Forms.Label columnGutterLabel;
        private System.Windows.Forms.TextBox columnGutterBox;
        private TicketNumerator.unitLabel columnGutterUnit;
        private System.Windows.Forms.Label offsetRightLabel;
        private System.Windows.Forms.TextBox offsetRightBox;
        private TicketNumerator.unitLabel offsetRightUnit;
        private System.Windows.Forms.Label offsetTopLabel;
        private System.Windows.Forms.TextBox offsetTopBox;
        private TicketNumerator.unitLabel offsetTopUnit;
        private System.Windows.Forms.CheckBox cropsCheck;
        private System.Windows.Forms.Label cropWeightLabel;
        private System.Windows.Forms.TextBox cropWeightBox;
        private System.Windows.Forms.Label pageBleedLabel;
        private System.Windows.Forms.TextBox pageBleedBox;
        private TicketNumerator.collapseControl frontSection;
        private System.Windows.Forms.Button loadFrontButton;
        private System.Windows.Forms.Label frontFileLabel;
        private System.Windows.Forms.Label frontBoxLabel;
        private System.Windows.Forms.ComboBox frontBoxCombo;
        private System.Windows.Forms.Label frontBleedLeftLabel;
        private System.Windows.Forms.TextBox frontBleedLeftBox;
        private TicketNumerator.unitLabel frontBleedLeftUnit;
        private System.Windows.Forms.Label frontBleedRightLabel;
        private System.Windows.Forms.TextBox frontBleedRightBox;
        private TicketNumerator.unitLabel frontBleedRightUnit;
        private System.Windows.Forms.Label frontBleedTopLabel;
        private System.Windows.Forms.TextBox frontBleedTopBox;
        private TicketNumerator.unitLabel frontBleedTopUnit;
        private System.Windows.Forms.Label frontBleedBottomLabel;
        private System.Windows.Forms.TextBox frontBleedBottomBox;
        private TicketNumerator.unitLabel frontBleedBottomUnit;
        private System.Windows.Forms.CheckBox reflectCheck;
        private System.Windows.Forms.Button pagesButton;
        private TicketNumerator.collapseControl backSection;
        private System.Windows.Forms.Button loadBackButton;
        private System.Windows.Forms.Label backFileLabel;
        private System.Windows.Forms.Label backBoxLabel;
        private System.Windows.Forms.ComboBox backBoxCombo;
        private System.Windows.Forms.Label backBleedLeftLabel;
        private System.Windows.Forms.TextBox backBleedLeftBox;
        private TicketNumerator.unitLabel backBleedLeftUnit;
        private System.Windows.Forms.Label backBleedRightLabel;
        private System.Windows.Forms.TextBox backBleedRightBox;
        private TicketNumerator.unitLabel backBleedRightUnit;
        private System.Windows.Forms.Label backBleedTopLabel;
        private System.Windows.Forms.TextBox backBleedTopBox;
        private TicketNumerator.unitLabel backBleedTopUnit;
        private System.Windows.Forms.Label backBleedBottomLabel;
        private System.Windows.Forms.TextBox backBleedBottomBox;
        private TicketNumerator.unitLabel backBleedBottomUnit;
        private TicketNumerator.collapseControl numbersSection;
        private System.Windows.Forms.Label startLabel;
        private System.Windows.Forms.NumericUpDown startUpDown;
        private System.Windows.Forms.Label rangeLabel;
        private System.Windows.Forms.NumericUpDown rangeUpDown;
        private System.Windows.Forms.Label prefixLabel;
        private System.Windows.Forms.TextBox prefixBox;
        private System.Windows.Forms.Label suffixLabel;
        private System.Windows.Forms.TextBox suffixBox;
        private System.Windows.Forms.CheckBox noughtsCheck;
        private System.Windows.Forms.CheckBox reverseCheck;
        private TicketNumerator.collationGroup collation;
        private TicketNumerator.directionGroup direction;
        private System.Windows.Forms.Label pdfVersionLabel;
        private System.Windows.Forms.NumericUpDown pdfVersionUpDown;
        private System.Windows.Forms.ListBox blanksList;
        private System.Windows.Forms.Button addBlankButton;
        private System.Windows.Forms.Button addRepeatButton;
        private System.Windows.Forms.Button removeBlankButton;
        private System.Windows.Forms.Button fontButton;
        private System.Windows.Forms.Button colourButton;
        private TicketNumerator.collapseControl stampsSection;
        private System.Windows.Forms.Label stampXLabel;
        private System.Windows.Forms.TextBox stampXBox;
        private TicketNumerator.unitLabel stampXUnit;
        private System.Windows.Forms.Label stampYLabel;
        private System.Windows.Forms.TextBox stampYBox;
        private TicketNumerator.unitLabel stampYUnit;
        private System.Windows.Forms.Label rotationLabel;
        private System.Windows.Forms.ComboBox rotationCombo;
        private System.Windows.Forms.Label alignmentLabel;
        private System.Windows.Forms.ComboBox alignmentCombo;
        private System.Windows.Forms.Label fontSizeLabel;
        private System.Windows.Forms.NumericUpDown fontSizeUpDown;
        private System.Windows.Forms.Button addStampButton;
        private System.Windows.Forms.ListBox stampList;
        private System.Windows.Forms.Button removeStampButton;
        private System.Windows.Forms.FlowLayoutPanel sectionsPanel;
        private System.Windows.Forms.PictureBox picture;
        private TicketNumerator.Arrow leftArrow;
        private TicketNumerator.Arrow rightArrow;
        private System.Windows.Forms.Label sideLabel;
        private System.Windows.Forms.Button numberButton;
        private System.Windows.Forms.Button testButton;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem openJobItem;
        private System.Windows.Forms.ToolStripMenuItem saveJobItem;
        private System.Windows.Forms.ToolStripMenuItem saveJobAsItem;
        private System.Windows.Forms.ToolStripMenuItem exitItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem aboutItem;
        private System.Windows.Forms.ToolStripMenuItem downloadItem;
        private System.ComponentModel.BackgroundWorker worker;
        private System.Windows.Forms.SaveFileDialog savePdfDialog;
        private System.Windows.Forms.OpenFileDialog openPdfDialog;
        private System.Windows.Forms.OpenFileDialog openJobDialog;
        private System.Windows.Forms.SaveFileDialog saveJobDialog;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.ColorDialog colorDialog;
    }
}
