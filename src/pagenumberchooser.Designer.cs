namespace TicketNumerator
{
    partial class pagenumberchooser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pagenumberchooser));
            this.button1 = new System.Windows.Forms.Button();
            this.singleRadio = new System.Windows.Forms.RadioButton();
            this.pagescombobox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toCombo = new System.Windows.Forms.ComboBox();
            this.rangeRadio = new System.Windows.Forms.RadioButton();
            this.allRadio = new System.Windows.Forms.RadioButton();
            this.fromCombo = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // singleRadio
            // 
            resources.ApplyResources(this.singleRadio, "singleRadio");
            this.singleRadio.Checked = true;
            this.singleRadio.Name = "singleRadio";
            this.singleRadio.TabStop = true;
            this.singleRadio.UseVisualStyleBackColor = true;
            // 
            // pagescombobox
            // 
            resources.ApplyResources(this.pagescombobox, "pagescombobox");
            this.pagescombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pagescombobox.FormattingEnabled = true;
            this.pagescombobox.Name = "pagescombobox";
            this.pagescombobox.Click += new System.EventHandler(this.pagescombobox_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // toCombo
            // 
            resources.ApplyResources(this.toCombo, "toCombo");
            this.toCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toCombo.FormattingEnabled = true;
            this.toCombo.Name = "toCombo";
            this.toCombo.SelectedIndexChanged += new System.EventHandler(this.toCombo_SelectedIndexChanged);
            this.toCombo.Click += new System.EventHandler(this.toCombo_Click);
            // 
            // rangeRadio
            // 
            resources.ApplyResources(this.rangeRadio, "rangeRadio");
            this.rangeRadio.Name = "rangeRadio";
            this.rangeRadio.TabStop = true;
            this.rangeRadio.UseVisualStyleBackColor = true;
            // 
            // allRadio
            // 
            resources.ApplyResources(this.allRadio, "allRadio");
            this.allRadio.Name = "allRadio";
            this.allRadio.TabStop = true;
            this.allRadio.UseVisualStyleBackColor = true;
            this.allRadio.CheckedChanged += new System.EventHandler(this.allRadio_CheckedChanged);
            // 
            // fromCombo
            // 
            resources.ApplyResources(this.fromCombo, "fromCombo");
            this.fromCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fromCombo.FormattingEnabled = true;
            this.fromCombo.Name = "fromCombo";
            this.fromCombo.SelectedIndexChanged += new System.EventHandler(this.fromCombo_SelectedIndexChanged);
            this.fromCombo.Click += new System.EventHandler(this.fromCombo_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.singleRadio);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pagescombobox);
            this.groupBox1.Controls.Add(this.toCombo);
            this.groupBox1.Controls.Add(this.rangeRadio);
            this.groupBox1.Controls.Add(this.allRadio);
            this.groupBox1.Controls.Add(this.fromCombo);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // pagenumberchooser
            // 
            this.AcceptButton = this.button1;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "pagenumberchooser";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
