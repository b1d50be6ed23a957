/*
 * Draws four anti-aliased X marks in a row across a rectangle.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TicketNumerator
{
    internal class stampdraw
    {
        public void drawStamp(System.Drawing.Graphics e, RectangleF rect,SolidBrush brush)
        {
            // Each X is a quarter of the width; for a width of 100, w is 25 and the marks start at
            // X, X+29, X+54 and X+79.
            float w = rect.Width/4;
            e.SmoothingMode = SmoothingMode.AntiAlias;
            // The using block disposes the caller's brush, so the caller must not use it
            // afterwards.
            using (brush)
            {
                drawX(e, new RectangleF(rect.X, rect.Y, w, rect.Height),brush);
                drawX(e, new RectangleF(rect.X + w + 4, rect.Y, w, rect.Height), brush);
                drawX(e, new RectangleF(rect.X + w * 2 + 4, rect.Y, w, rect.Height), brush);
                drawX(e, new RectangleF(rect.X + w * 3 + 4, rect.Y, w, rect.Height), brush);
            }
        }

        private void drawX(System.Drawing.Graphics e, RectangleF rect,SolidBrush brush)
        {
            using (Pen pen = new Pen( brush))
            {
                pen.Width = 4;
                e.DrawLine( pen, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height );
                e.DrawLine( pen, rect.X + rect.Width, rect.Y, rect.X, rect.Y + rect.Height );

            }



        }
    }
    
}
