using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
   
namespace TicketNumerator
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class staticHeaderControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public staticHeaderControl()
        {
            InitializeComponent();
        }
        TextPositionEnum textposition = TextPositionEnum.Centre;
        string headertext = "Text";
        Font headerfont = new Font("Segoe UI", 10);
        Color fromcolor = Color.DarkGray;
        Color fromcolortwo = Color.DarkGray;
        Color tocolor = Color.LightGray;
        Color tocolortwo = Color.LightGray;
        Color textcolor = Color.Black;
        Color textshadow = Color.LightGray;
        int gradientangle = 270;
        int gradientangletwo = 270;

        bool hasgradientheader = true;
        bool hasdoublegradient;
        bool rule;
        int linewidth;

        public enum TextPositionEnum
        {
            Left,
            Centre
        }

        [Localizable(true)]
        public string HeaderText
        {
            get { return headertext; }
            set
            {
                headertext = value;
                Invalidate();
            }
        }

        public TextPositionEnum TextPosition
        {
            get { return textposition; }
            set
            {
                textposition = value;
            }
        }

        public Font HeaderFont
        {
            get { return headerfont; }
            set
            {
                headerfont = value;
            }
        }

        public Color FromColor
        {
            get { return fromcolor; }
            set
            {
                fromcolor = value;
            }
        }

        public Color FromColorTwo
        {
            get { return fromcolortwo; }
            set
            {
                fromcolortwo = value;
            }
        }

        public Color ToColor
        {
            get { return tocolor; }
            set
            {
                tocolor = value;
            }
        }

        public Color ToColorTwo
        {
            get { return tocolortwo; }
            set
            {
                tocolortwo = value;
            }
        }

        public Color TextColor
        {
            get { return textcolor; }
            set { textcolor = value; }
        }

        public Color TextShadow
        {
            get { return textshadow; }
            set { textshadow = value; }
        }

        public int GradientAngle
        {
            get { return gradientangle; }
            set
            {
                gradientangle = value;
            }
        }

        public int GradientAngleTwo
        {
            get { return gradientangletwo; }
            set
            {
                gradientangletwo = value;
            }
        }

        public bool HasGradientHeader
        {
            get { return hasgradientheader; }
            set
            {
                hasgradientheader = value;
            }
        }

        public bool HasDoubleGradientHeader
        {
            get { return hasdoublegradient; }
            set
            {
                hasdoublegradient = value;
            }
        }

        public bool Rule
        {
            get { return rule; }
            set
            {
                rule = value;
            }
        }

        public int LineWidth
        {
            get { return linewidth; }
            set
            {
                linewidth = value;
            }
        }

        private RectangleF headerAreaRectangle;
        private RectangleF brushAreaRectangle;
        public SizeF TextSize;

        public SizeF CurrentScaleFactor
        {
            get { return currentScaleFactor; }
            set { currentScaleFactor = value; }
        }
        private SizeF currentScaleFactor = new SizeF(1, 1);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (hasgradientheader)
                drawGradientHeader(e);
            else if (rule)
                drawRule(e);
            else
                drawSolidHeader(e);
        }
        private void drawGradientHeader(PaintEventArgs e)
        {

            try
            {
                using (Brush backBrush = new LinearGradientBrush(brushAreaRectangle, fromcolor, tocolor, gradientangle))
                {

                    using (Font drawFont = new Font(headerfont, FontStyle.Regular))
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        e.Graphics.FillRectangle(backBrush, headerAreaRectangle);

                        drawText(e, drawFont);
                    }
                }

            }
            catch (ArgumentException)
            {
            }
        }
        private void drawRule(PaintEventArgs e)
        {
            using (Pen pen = new Pen(fromcolor, linewidth))
            {
                using (Font drawFont = new Font(headerfont, FontStyle.Regular))
                {
                    float fromRight = 0 * currentScaleFactor.Height;

                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.DrawLine(pen, headerAreaRectangle.Left * CurrentScaleFactor.Width, headerAreaRectangle.Bottom + fromRight, headerAreaRectangle.Right * CurrentScaleFactor.Width, headerAreaRectangle.Bottom + fromRight);
                    drawText(e, drawFont);
                }
            }
        }
        private void drawSolidHeader(PaintEventArgs e)
        {
            using (Brush backBrush = new SolidBrush(fromcolor))
            {
                using (Font drawFont = new Font(headerfont, FontStyle.Regular))
                {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.FillRectangle(backBrush, headerAreaRectangle);

                    drawText(e, drawFont);
                }
            }
        }


        private void drawText(PaintEventArgs e, Font ft)
        {
            using (StringFormat drawFormat = new StringFormat())
            using (Brush shadowBrush = new SolidBrush(textshadow), textBrush = new SolidBrush(textcolor))
            {
                drawFormat.LineAlignment = StringAlignment.Center;

                if (textposition == TextPositionEnum.Centre)
                {
                    drawFormat.Alignment = StringAlignment.Center;

                    headerAreaRectangle.Offset(1, 1);
                    e.Graphics.DrawString(headertext.ToString(), ft, shadowBrush, headerAreaRectangle, drawFormat);
                
                    headerAreaRectangle.Offset(-1, -1);
                    e.Graphics.DrawString(headertext.ToString(), ft, textBrush, headerAreaRectangle, drawFormat);
                }
                else
                {
                    float ptLeft = 18f*CurrentScaleFactor.Width;
                    RectangleF textAreaRect = new RectangleF(headerAreaRectangle.X + ptLeft, headerAreaRectangle.Y, headerAreaRectangle.Width - 20, headerAreaRectangle.Height);
                    e.Graphics.DrawString(headertext.ToString(), ft, textBrush, textAreaRect, drawFormat);
                }
            }

            TextSize = e.Graphics.MeasureString(headertext.ToString(), ft);
        }


        private void staticHeaderControl_Load(object sender, EventArgs e)
        {
            try
            {
                headerAreaRectangle.Width = this.Width - 4;
                headerAreaRectangle.Height = currentScaleFactor.Height * 20;
                headerAreaRectangle.X = ((float)this.Width - headerAreaRectangle.Width) / 2;
                headerAreaRectangle.Y = 2;

                brushAreaRectangle.Size = new SizeF(headerAreaRectangle.Width + 7, headerAreaRectangle.Height + 7);


            }
            catch (ArgumentException)
            {

            }


        }
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);

            currentScaleFactor = new SizeF(currentScaleFactor.Width * factor.Width, currentScaleFactor.Height * factor.Height);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(staticHeaderControl));
            this.SuspendLayout();
            // 
            // staticHeaderControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "staticHeaderControl";
            this.Load += new System.EventHandler(this.staticHeaderControl_Load);
            this.ResumeLayout(false);
        }
    }



}
