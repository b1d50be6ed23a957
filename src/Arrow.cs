/*
 * Draws a clickable arrow control with a gradient fill, a one-pixel outline and a drop shadow
 * offset two pixels down and right. On Load the outline for the chosen facing is scaled by the
 * accumulated ScaleControl factor and appended to one shared GraphicsPath, which Paint fills and
 * strokes. Mouse enter and leave swap the gradient start colour with the hover colour. Mouse down
 * and up move the path two pixels and swap the shadow colour, so the arrow looks pressed. The
 * stored-colour fields carry state between each enter/leave and down/up pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace TicketNumerator
{
    public partial class Arrow : UserControl
    {
        public enum direction { Left, Right}
        /// <summary>
        /// fromcolor has no initializer, so it is Color.Empty until FromColor is set; while the
        /// mouse hovers it holds the hover colour instead.
        /// </summary>
        private Color fromcolor;
        private Color tocolor = Color.LightGray;
        private Color strokecolor = Color.Black;
        private Color shadowcolor = Color.LightGray;
        /// <summary>
        /// These hold the colours replaced on mouse enter and mouse down, so they can be restored
        /// on leave and up.
        /// </summary>
        private Color storedFromColor;
        private Color storedShadowColor;
        private Color hovercolor = Color.LightGray;
        private int gradientangle = 270;
        public Color FromColor { get { return fromcolor; } set { fromcolor = value; } }
        public Color ToColor { get { return tocolor; } set { tocolor = value; } }
        public Color StrokeColor { get { return strokecolor; } set { strokecolor = value; } }
        public Color ShadowColor { get { return shadowcolor; } set { shadowcolor = value; } }
        public Color HoverColor { get { return hovercolor; } set { hovercolor = value; } }
        public int GradientAngle { get { return gradientangle; } set { gradientangle = value; } }
        /// <summary>
        /// This is the product of every factor passed to ScaleControl. It starts at 1 so that
        /// unscaled points come out unchanged.
        /// </summary>
        private SizeF currentScaleFactor = new SizeF(1f, 1f);
        public SizeF CurrentScaleFactor { get { return currentScaleFactor; } set { currentScaleFactor = value; } }
        /// <summary>
        /// The outline of a left-pointing arrow in a 20 by 20 box has its shaft from x 13 to 20 and
        /// its tip at (0,10). The last point repeats the first to close the shape.
        /// </summary>
        private PointF[] pointArrayLeft = new PointF[] { new PointF(20,5), new PointF(13,5),new PointF(13,0),new PointF(0,10),
                                                        new PointF(13,20),new PointF(13,14),new PointF(20,14), new PointF(20,5) };
        private PointF[] pointArrayRight = new PointF[] { new PointF(0,5), new PointF(0,15),new PointF(7,15),new PointF(7,20),new PointF(20,10),
                                                     new PointF(7,0), new PointF(7,5), new PointF(0,5)};
        /// <summary>
        /// The path is empty until Load, then holds the scaled outline, which mouse down and up
        /// move in place.
        /// </summary>
        GraphicsPath path = new GraphicsPath();
        /// <summary>
        /// Facing is read only in Load, so changing it afterwards does not redraw the arrow the
        /// other way.
        /// </summary>
        public direction Facing { get; set; }
        public bool active { get; set; }

        public Arrow()
        {
            InitializeComponent();
        }

        private void Arrow_Paint(object sender, PaintEventArgs e)
        {
            // The gradient runs diagonally in fixed, unscaled pixels from (-1,-1) to (24,24),
            // going from FromColor at top left to ToColor at bottom right.
            using (Brush brush = new LinearGradientBrush(new Point(-1, -1), new Point(24, 24), fromcolor, tocolor))
            {
                using (Brush shadow = new SolidBrush(shadowcolor))
                {
                    using (Pen pen = new Pen(strokecolor, 1))
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        // The shadow is drawn from a copy moved by (2,2), so the main path stays
                        // put. Filling the shadow first lets the arrow paint over it.
                        GraphicsPath pathClone = (GraphicsPath)path.Clone();
                        Matrix translateShadow = new Matrix();
                        translateShadow.Translate(2, 2);
                        pathClone.Transform(translateShadow);
                        e.Graphics.FillPath(shadow, pathClone);
                        e.Graphics.FillPath(brush, path);
                        e.Graphics.DrawPath(pen, path);
                        translateShadow.Dispose();
                        pathClone.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new array with each point multiplied by the current scale factor, leaving the
        /// input untouched. With a factor of (1.5,1.25), the point (20,5) becomes (30,6.25).
        /// </summary>
        private PointF[] scalePathElements(PointF[] points)
        {


            PointF[] newarray = new PointF[points.Length];

            int i = 0;
            foreach (PointF p in points)
            {
                float newX = p.X * currentScaleFactor.Width;
                float newY = p.Y * currentScaleFactor.Height;
                newarray.SetValue(new PointF(newX, newY), i);
                i++;
            }

            return newarray;
        }

        /// <summary>
        /// Only the array for the chosen facing is scaled, stored back and appended to path. Only
        /// ScaleControl calls made before Load affect the shape.
        /// </summary>
        private void Arrow_Load(object sender, EventArgs e)
        {
            if (Facing == direction.Left)
            {
                pointArrayLeft = scalePathElements(pointArrayLeft);
                path.AddLines(pointArrayLeft);
            }
            else
            {
                pointArrayRight = scalePathElements(pointArrayRight);
                path.AddLines(pointArrayRight);
            }
        }

        private void Arrow_MouseEnter(object sender, EventArgs e)
        {
            
            // The current start colour is saved before the hover colour is swapped in, so
            // MouseLeave can put it back. Invalidate repaints with the new colour.
            storedFromColor = fromcolor;
            fromcolor = hovercolor;
            this.Invalidate();
        }

        private void Arrow_MouseLeave(object sender, EventArgs e)
        {
            fromcolor = storedFromColor;
            this.Invalidate();
        }

        private void Arrow_MouseDown(object sender, MouseEventArgs e)
        {

            // Pressing gives the shadow the control's back colour and moves the arrow two pixels
            // down and right, onto the shadow, so it reads as pushed in. MouseUp reverses both
            // steps with the opposite translation.
            storedShadowColor = shadowcolor;
            shadowcolor = this.BackColor;
            Matrix translateShadow = new Matrix();
            translateShadow.Translate(2, 2);
            path.Transform(translateShadow);
            translateShadow.Dispose();

            this.Invalidate();

        }

        private void Arrow_MouseUp(object sender, MouseEventArgs e)
        {
            shadowcolor = storedShadowColor;
            Matrix translateShadow = new Matrix();
            translateShadow.Translate(-2, -2);
            path.Transform(translateShadow);
            translateShadow.Dispose();

            this.Invalidate();
        }

        /// <summary>
        /// Each call multiplies into the running factor, so scaling by 1.5 twice gives 2.25.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);

            currentScaleFactor = new SizeF(currentScaleFactor.Width * factor.Width,
                                            currentScaleFactor.Height * factor.Height);
        }


    }
}
