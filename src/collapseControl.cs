/*
 * Extends staticHeaderControl with a header that folds the panel open and shut. Clicking inside
 * the header rectangle toggles it, and Ctrl+Left or Ctrl+Right pressed in a child control closes
 * or opens it. Opening sets Height to OpenHeight times the vertical scale factor, and closing sets
 * it to ClosedHeight unscaled. Paint adds a triangle in the header, pointing down when open and
 * right when closed, plus a focus line under the title while focus is inside. Load computes the
 * header rectangle and applies the initial Open value, so Open and both heights should be set
 * before the control loads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TicketNumerator
{
    [System.ComponentModel.Designer(
      "System.Windows.Forms.Design.ParentControlDesigner, System.Design",
      typeof(System.ComponentModel.Design.IDesigner))]
    public partial class collapseControl : staticHeaderControl
    {
        #region properties

        #region Border Appearance
        /// <summary>
        /// OpenHeight is multiplied by the vertical scale factor when applied, while ClosedHeight
        /// is used as is.
        /// </summary>
        private int openheight = 100; //Height when open
        public int OpenHeight { get { return openheight; } set { openheight = value; } }

        private int closedHeight = 24; //Height when closed
        public int ClosedHeight { get { return closedHeight; } set { closedHeight = value; } }

        #region Arrow
        private Color arrowcolor = Color.Black;
        public Color ArrowColor { get { return arrowcolor; } set { arrowcolor = value; } }
        #endregion

        #endregion

        #region operative
        /// <summary>
        /// Setting Open neither resizes nor repaints; only Load, header clicks and the Ctrl+arrow
        /// keys apply it to the height.
        /// </summary>
        private Boolean open = true;
        public Boolean Open { get { return open; } set { open = value; } }

        /// <summary>
        /// When false, header clicks are ignored, but the Ctrl+arrow keys still open and close the
        /// panel.
        /// </summary>
        private Boolean collapsible = true;
        public Boolean Collapsible { get { return collapsible; } set { collapsible = value; } }
        #endregion

        #endregion

        #region Fields
        RectangleF brushAreaRectangle;
        PointF firstPoint;
        PointF secondPoint;
        PointF thirdPoint;
        /// <summary>
        /// Set on Enter and cleared on Leave, it decides whether OnPaint draws the focus line.
        /// </summary>
        Boolean showfocusline;

        /// <summary>
        /// Computed in Load as the full width less 2 pixels each side, 20 scaled pixels high and 2
        /// pixels from the top. Click hit-testing and both drawing helpers use it.
        /// </summary>
        RectangleF headerAreaRectangle;
        public RectangleF HeaderAreaRectangle
        {
            get { return headerAreaRectangle; }
            set { headerAreaRectangle = value; }
        }
        #endregion


        public collapseControl()
        {
            InitializeComponent();



        }


        #region Paint Events
        /// <summary>
        /// lets paint our triangle and focus line on the base control
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paints first so the triangle and focus line are drawn over it.
            base.OnPaint(e);

            drawTriangle(e.Graphics, headerAreaRectangle);

            if (showfocusline)
                drawFocusLine(e.Graphics, headerAreaRectangle);
        }

        private void drawFocusLine(Graphics graphics, RectangleF fillArea)
        {
            // The line sits 3 pixels above the header's bottom and runs from 20 scaled pixels in
            // to 12 scaled pixels plus the text width. The pen is TextColor at alpha 76 of 255,
            // about 30% opaque.
            using (Pen focusPen = new Pen(Color.FromArgb(76,TextColor), 1))
            graphics.DrawLine(focusPen, fillArea.Left + 20 * CurrentScaleFactor.Width, fillArea.Bottom - 3, (fillArea.Left + 12 * CurrentScaleFactor.Width) + TextSize.Width, fillArea.Bottom - 3);
        }

        private void drawTriangle(Graphics formGraphics, RectangleF fillArea)
        {
            // Points are scaled offsets from the header's top-left corner. Open uses
            // (4,7),(10,13),(16,7), a downward triangle, and closed uses (7,4),(7,16),(13,10),
            // pointing right. At scale 1.5 the open tip sits 15 right and 19.5 down from the
            // corner.
            if (open)
            {
                firstPoint = new PointF(fillArea.X + 4 * CurrentScaleFactor.Width, fillArea.Top + 7 * CurrentScaleFactor.Height);
                secondPoint = new PointF(fillArea.X + 10 * CurrentScaleFactor.Width, fillArea.Top + 13 * CurrentScaleFactor.Height);
                thirdPoint = new PointF(fillArea.X + 16 * CurrentScaleFactor.Width, fillArea.Top + 7 * CurrentScaleFactor.Height);

            }
            else
            {
                firstPoint = new PointF(fillArea.X + 7 * CurrentScaleFactor.Width, fillArea.Top + 4 * CurrentScaleFactor.Height);
                secondPoint = new PointF(fillArea.X + 7 * CurrentScaleFactor.Width, fillArea.Top + 16 * CurrentScaleFactor.Height);
                thirdPoint = new PointF(fillArea.X + 13 * CurrentScaleFactor.Width, fillArea.Top + 10 * CurrentScaleFactor.Height);

            }
            using (GraphicsPath path = new GraphicsPath())
            using (SolidBrush arrowBrush = new SolidBrush(arrowcolor))
            {
                PointF[] pointarray = { firstPoint, secondPoint, thirdPoint, firstPoint };

                path.AddLines(pointarray);

                formGraphics.FillPath(arrowBrush, path);
            }

        }
        #endregion

        #region Rollup/Rolldown

        private void collapseControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.collapsible)
            {
                // Bounds are inclusive on all four sides. The non-short-circuit & evaluates every
                // test but gives the same result as &&.
                if (e.X >= headerAreaRectangle.X
                    & e.X <= headerAreaRectangle.X + headerAreaRectangle.Width
                    & e.Y >= headerAreaRectangle.Y
                    & e.Y <= headerAreaRectangle.Y + headerAreaRectangle.Height)
                {

                    rollUpDown();
                }
            }
        }

        private void collapseControl_Load(object sender, EventArgs e)
        {
            try
            {
                // A 200-wide control at scale 1 gets a header of 196 by 20 placed at (2,2).
                this.headerAreaRectangle.Width = this.Width - 4;
                this.headerAreaRectangle.Height = this.CurrentScaleFactor.Height * 20;
                this.headerAreaRectangle.X = (this.Width - headerAreaRectangle.Width) / 2;
                headerAreaRectangle.Y = 2;
                brushAreaRectangle.Size = new SizeF(headerAreaRectangle.Width + 7, headerAreaRectangle.Height + 7);
            }
            catch (Exception)
            {

                throw;
            }
            // Applies the initial Open state to the height before any click or key can change it.
            isOpenorShut();

            // Key handlers go on direct children and their children only, two levels deep.
            // Controls added after Load or nested deeper do not trigger the shortcuts.
            foreach (Control ctrl in this.Controls)
            {
                ctrl.KeyDown += new KeyEventHandler(ctrl_KeyDown);
            }

            foreach (Control p in this.Controls)
            {
                foreach (Control cc in p.Controls)
                {
                    cc.KeyDown += new KeyEventHandler(ctrl_KeyDown);
                }
            }

        }

        void ctrl_KeyDown(object sender, KeyEventArgs e)
        {
            rollupCollapsible(this, e);
        }

        private void rollUpDown()
        {
            // Closing passes false and opening passes true, because each helper writes its
            // argument into open.
            if (open)
                closePanel(false);
            else
                openPanel(true);

            this.Invalidate();
        }

        private void rollupCollapsible(collapseControl collapsible, KeyEventArgs e)
        {
            // Modifiers must be exactly Control, so Ctrl+Shift+Left does not match. Any other key
            // leaves the state unchanged, though the control still repaints.
            if (e.KeyCode == Keys.Left & e.Modifiers == Keys.Control)
                closePanel(false);
            else if (e.KeyCode == Keys.Right & e.Modifiers == Keys.Control)
                openPanel(true);

            this.Invalidate();
        }


        private void isOpenorShut()
        {
            if (open)
                openPanel(true);
            else
                closePanel(false);

        }

        private void openPanel(Boolean openStatus)
        {
            // OpenHeight 100 at vertical scale 1.25 gives Height 125; the int cast truncates, so a
            // scale of 1.333 gives 133.
            float yChange = 1;
            if (CurrentScaleFactor.Height != 1)
                yChange = yChange * CurrentScaleFactor.Height;

            this.Height = (int)(openheight * yChange);
            open = openStatus;
        }

        private void closePanel(Boolean openStatus)
        {
            this.Height = closedHeight;
            open = openStatus;
        }
        #endregion

        private void collapseControl_Enter(object sender, EventArgs e)
        {
            // Enter and Leave fire when focus moves into or out of the control or any child, so
            // the line shows while focus is anywhere inside.
            showfocusline = true;
            this.Invalidate();
        }

        private void collapseControl_Leave(object sender, EventArgs e)
        {
            showfocusline = false;
            this.Invalidate();
        }

    }
}
