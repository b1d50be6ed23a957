/*
 * Finds pages stored as landscape through a 90 or 270 degree rotation, rewrites them as unrotated
 * portrait, and on the first such page swaps the job's ticket width and height. If anything
 * changed, the edited document is saved to the temp directory and its path left in changedDoc.
 */
using PdfSharp.Pdf;

namespace TicketNumerator
{
    internal class rotationHelper
    {
        /// <summary>
        /// Never reset here, so it carries over between calls on the same instance.
        /// </summary>
        public bool hasChanged = false;
        public string changedDoc;

        public void HackPageRotation( string fileName,engine job)
        {
            PdfDocument pdfDoc = PdfSharp.Pdf.IO.PdfReader.Open(fileName);
            for (int count = 0; count < pdfDoc.PageCount; count++)
            {
                PdfPage page = pdfDoc.Pages[count];
                // A page stored as landscape through a 90 or 270 rotation is reset to unrotated
                // portrait. The ticket width and height are swapped to match, once a document.
                if (PdfSharp.PageOrientation.Landscape == page.Orientation && (page.Rotate == 90 || page.Rotate == 270))
                {
                    page.Rotate = 0;
                    page.Orientation = PdfSharp.PageOrientation.Portrait;

                    if (!hasChanged)
                    {
                        double w = job.Ticket.WidthAsPoints;
                        double h = job.Ticket.HeightAsPoints;
                        job.Ticket.WidthAsPoints = h;
                        job.Ticket.HeightAsPoints = w;
                    }
                    hasChanged = true;
                }
            }

            if (!hasChanged)
                return;

            // The copy keeps the original file name, so the source file itself is not overwritten.
            changedDoc = tempFileMaker.makeNewFileNameinTempDirectory(fileName);
            pdfDoc.Save(changedDoc);
        }
    }
}
