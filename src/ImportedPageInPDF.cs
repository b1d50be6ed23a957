/*
 * Describes one page of an imported PDF: its zero-based index, whether it gets a number, whether
 * it is a reverso side, and working file paths plus an open PdfDocument that are kept out of XML.
 * ImportedPageOptions binds a list of these to a grid with a page column and an editable
 * IsNumbered column.
 */
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace TicketNumerator
{
    public class ImportedPageInPDF
    {
      
            private int pageNumber;
            public int  PageNumber
            {
            get { return pageNumber; }
            set { pageNumber = value; }
            }

            /// <summary>
            /// Converts the zero-based index to one-based text, so pageNumber 0 shows as "1"; with
            /// no setter it is not written by XmlSerializer.
            /// </summary>
            public string  PageNumberForDisplay
            {
            get { return (pageNumber + 1).ToString(); }
            }
            /// <summary>
            /// New pages default to being numbered.
            /// </summary>
            private bool isNumbered = true;

            public bool IsNumbered
            {
                get { return isNumbered; }
                set { isNumbered = value; }
            }

        private bool isReverso;
        public bool IsReverso
        {
            get { return isReverso; }
            set { isReverso = value; }
        }
        private string pathToMasterImposition;
        [System.Xml.Serialization.XmlIgnore]
        public string PathToMasterImposition
        {
            get { return pathToMasterImposition; }
            set { pathToMasterImposition = value; }
        }
        private string pathToNumberedImposition;
        [System.Xml.Serialization.XmlIgnore]
        public string PathToNumberedImposition
        {
            get { return pathToNumberedImposition; }
            set { pathToNumberedImposition = value; }
        }

        private PdfDocument pdfopenedForImporting;
        [System.Xml.Serialization.XmlIgnore]
        public PdfDocument PDFopenedForImporting
        {
            get { return pdfopenedForImporting; }
            set { pdfopenedForImporting = value; }
        }
        public ImportedPageInPDF()
        {

        }
    }
}
