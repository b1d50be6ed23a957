namespace TicketNumerator
{
    partial class collationGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(collationGroup));
            this.uncollatedsetRadio = new System.Windows.Forms.RadioButton();
            this.multiplesetsRadio = new System.Windows.Forms.RadioButton();
            this.collatedsetRadio = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // uncollatedsetRadio
            // 
            resources.ApplyResources(this.uncollatedsetRadio, "uncollatedsetRadio");
            this.uncollatedsetRadio.Name = "uncollatedsetRadio";
            this.uncollatedsetRadio.UseVisualStyleBackColor = true;
            this.uncollatedsetRadio.CheckedChanged += new System.EventHandler(this.uncollatedsetRadio_CheckedChanged);
            // 
            // multiplesetsRadio
            // 
            resources.ApplyResources(this.multiplesetsRadio, "multiplesetsRadio");
            this.multiplesetsRadio.Name = "multiplesetsRadio";
            this.multiplesetsRadio.UseVisualStyleBackColor = true;
            this.multiplesetsRadio.CheckedChanged += new System.EventHandler(this.multiplesetsRadio_CheckedChanged);
            // 
            // collatedsetRadio
            // 
            resources.ApplyResources(this.collatedsetRadio, "collatedsetRadio");
            this.collatedsetRadio.Checked = true;
            this.collatedsetRadio.FlatAppearance.BorderSize = 5;
            this.collatedsetRadio.Name = "collatedsetRadio";
            this.collatedsetRadio.TabStop = true;
            this.collatedsetRadio.UseVisualStyleBackColor = true;
            this.collatedsetRadio.CheckedChanged += new System.EventHandler(this.collatedsetRadio_CheckedChanged);
            // 
            // collationGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uncollatedsetRadio);
            this.Controls.Add(this.multiplesetsRadio);
            this.Controls.Add(this.collatedsetRadio);
            this.Name = "collationGroup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton uncollatedsetRadio;
        private System.Windows.Forms.RadioButton multiplesetsRadio;
        private System.Windows.Forms.RadioButton collatedsetRadio;
    }
}
