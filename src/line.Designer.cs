using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TicketNumerator
{
    public partial class line : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private float linewidth = 1.0f;
        private Color linecolor = System.Drawing.Color.Black;

           
        public line()
        {
            InitializeComponent();
        }

        private void line_Load(object sender, EventArgs e)
        {

        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen1 = new Pen(linecolor, linewidth)) 
            {
                PointF p1 = new PointF(0.0f, 0.0f);
                PointF p2 = new PointF(Width, 0.0f);
                e.Graphics.DrawLine(pen1, p1, p2);
            }
        }
        public float LineWidth
        {
            get { return linewidth; }
            set
            {
                linewidth = value;
            }
        }

        public Color LineColor
        {
            get { return linecolor; }
            set
            {
                linecolor = value;
            }
        }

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
            this.SuspendLayout();
            // 
            // line
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "line";
            this.Size = new System.Drawing.Size(256, 5);
            this.Load += new System.EventHandler(this.line_Load);
            this.ResumeLayout(false);
        }
    }
}
