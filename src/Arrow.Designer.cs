namespace TicketNumerator
{
    partial class Arrow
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
            // Arrow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "Arrow";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(20, 20);
            this.Load += new System.EventHandler(this.Arrow_Load);
            this.MouseLeave += new System.EventHandler(this.Arrow_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Arrow_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Arrow_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Arrow_MouseUp);
            this.MouseEnter += new System.EventHandler(this.Arrow_MouseEnter);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
