namespace TicketNumerator
{
    partial class collapseControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // collapseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Name = "collapseControl";
            this.Load += new System.EventHandler(this.collapseControl_Load);
            this.Enter += new System.EventHandler(this.collapseControl_Enter);
            this.Leave += new System.EventHandler(this.collapseControl_Leave);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.collapseControl_MouseClick);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
