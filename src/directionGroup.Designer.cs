namespace TicketNumerator
{
    partial class directionGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(directionGroup));
            this.rightleftflowRadio = new System.Windows.Forms.RadioButton();
            this.leftrightflowRadio = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // rightleftflowRadio
            // 
            resources.ApplyResources(this.rightleftflowRadio, "rightleftflowRadio");
            this.rightleftflowRadio.Name = "rightleftflowRadio";
            this.rightleftflowRadio.UseVisualStyleBackColor = true;
            this.rightleftflowRadio.CheckedChanged += new System.EventHandler(this.rightleftflowRadio_CheckedChanged);
            // 
            // leftrightflowRadio
            // 
            resources.ApplyResources(this.leftrightflowRadio, "leftrightflowRadio");
            this.leftrightflowRadio.Checked = true;
            this.leftrightflowRadio.Name = "leftrightflowRadio";
            this.leftrightflowRadio.TabStop = true;
            this.leftrightflowRadio.UseVisualStyleBackColor = true;
            this.leftrightflowRadio.CheckedChanged += new System.EventHandler(this.leftrightflowRadio_CheckedChanged);
            // 
            // directionGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rightleftflowRadio);
            this.Controls.Add(this.leftrightflowRadio);
            this.Name = "directionGroup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rightleftflowRadio;
        private System.Windows.Forms.RadioButton leftrightflowRadio;
    }
}
