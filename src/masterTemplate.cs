/*
 * Holds the state of one imported PDF template: its file path and name, bleed, import options, the
 * list of imported pages and the PDF page boxes. Only filePath, fileName, Bleed, SinglePageImport,
 * TreatMultiPageasDuplex and SelectedBox raise PropertyChanged so that bound UI updates; the other
 * properties are plain storage. PageNumber acts as a cursor that addImportedPage copies into each
 * new page, and toggling TreatMultiPageasDuplex re-flags the current page list as alternating
 * front and back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using LorsaRix.Common;

namespace TicketNumerator
{
    public class masterTemplate : INotifyPropertyChanged
    {
        private string _filename = "";
        private string _filepath;
        private bool _hasFileBeenConverted;
        private string _originalFileName;
        private bleedArray _bleed = new bleedArray();
        private bool treatMultiPageasDuplex = false;
        private bool singlepageimport = true;
        private int _pagenumber;
        private List<ImportedPageInPDF> importedPages = new List<ImportedPageInPDF>();
        private int _rotation;
        private BoundingBox _cropBox;
        private BoundingBox _artBox;
        private BoundingBox _trimBox;
        private BoundingBox _bleedBox;
        private BoundingBox _mediaBox;

       
        public List<TypeOfBox> selectableBoxesForList = new List<TypeOfBox>();

        private ActiveBox _selectedbox = new ActiveBox();

        public event PropertyChangedEventHandler PropertyChanged;

        void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public string filePath
        {
            get { return _filepath; }
            // Assigning the same path does nothing. Otherwise the file name is derived again from
            // the path through FileInfo, so both filePath and fileName notify. FileInfo throws on
            // an empty string, and that happens after _filepath has already been stored and
            // filePath announced.
            set {
                if (value == _filepath) return;
                _filepath = value;
                NotifyPropertyChanged("filePath");
                //just optimising
                _filename = new FileInfo(_filepath).Name;
                NotifyPropertyChanged("fileName");


            }
        }

        public string fileName
        {
            // String.Format turns a null field into an empty string, so this getter never returns
            // null.
            get { return String.Format("{0}", _filename); }
            set
            {
                // Null is ignored, which keeps the name from becoming null here; an empty string
                // is still accepted.
                if (value == null) return;
                _filename = value;
                NotifyPropertyChanged("fileName");
            }
        }

        public bool HasFileBeenConverted
        {
            get { return _hasFileBeenConverted; }
            set
            {
                _hasFileBeenConverted = value;
            }
        }

        public string OriginalFileName
        {
            get { return _originalFileName; }
            set
            {
                _originalFileName = value;
            }
        }

        public bleedArray Bleed
        {
            get { return _bleed; }
            set
            {
                // Does nothing when the same bleedArray is assigned again by ==, so rebinding an
                // unchanged value raises no event.
                if(value == _bleed) return;
                _bleed = value;
                NotifyPropertyChanged("Bleed");
            }
        }

        public bool SinglePageImport
        {
            get { return singlepageimport; }
            set {
                if (value == singlepageimport) return;
                singlepageimport = value;      
                NotifyPropertyChanged("SinglePageImport");
            }
        }
        public bool TreatMultiPageasDuplex {
            get { return treatMultiPageasDuplex; }
            set {
                
                if (value == treatMultiPageasDuplex) return;

                treatMultiPageasDuplex = value;      
                NotifyPropertyChanged("TreatMultiPageasDuplex");
                // This only re-flags pages already in importedPages. Pages added later through
                // addImportedPage keep the default flag.
                setDuplex(treatMultiPageasDuplex);
                
            }
        }

        /// <summary>
        /// With duplex on, pages alternate by their position in the list: index 0 is the front, 1
        /// the reverso, 2 the front again, so four pages come out false, true, false, true. With
        /// duplex off every page is reset to a front.
        /// </summary>
        private void setDuplex(bool treatMultiPageasDuplex)
        {
            if (treatMultiPageasDuplex) {
                for (int i = 0; i < importedPages.Count; i++)
                {
                    importedPages[i].IsReverso = isOdd(i);
                }
            } else
            {
                for (int i = 0; i < importedPages.Count; i++)
                {
                    importedPages[i].IsReverso = false;
                }
            }
        }

        public int PageNumber
        {
            get { return _pagenumber; }
            set { _pagenumber = value; }
        }


        private bool isOdd(int Num)
        {
            return Num % 2 != 0;
        }

        public List<ImportedPageInPDF> ImportedPages
        {
            get { return importedPages; }
            // Replacing the list does not apply the duplex flags again; they are only recomputed
            // when TreatMultiPageasDuplex changes.
            set { importedPages = value; }
        }

        public int Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public BoundingBox CropBox
        {
            get { return _cropBox; }
            set { _cropBox = value; }
        }

        public BoundingBox ArtBox
        {
            get { return _artBox; }
            set { _artBox = value; }
        }

        public BoundingBox TrimBox
        {
            get { return _trimBox; }
            set { _trimBox = value; }
        }

        public BoundingBox BleedBox
        {
            get { return _bleedBox; }
            set { _bleedBox = value; }
        }

        public BoundingBox MediaBox
        {
            get { return _mediaBox; }
            set { _mediaBox = value; }
        }

        public void addImportedPage(bool isNumbered)
        {
            // Copies the current PageNumber, so the required order is to set PageNumber and then
            // call this once for each page.
            importedPages.Add(new ImportedPageInPDF() { PageNumber = _pagenumber, IsNumbered = isNumbered});
        }

        public ActiveBox SelectedBox
        {
            get { return _selectedbox; }
            set
            {
                // If null gets past the equality check, it is stored and then
                // SelectedBox.ToString() throws NullReferenceException before PropertyChanged is
                // raised.
                if (value == _selectedbox)
                    return;

                _selectedbox = value;

                Console.WriteLine(SelectedBox.ToString());
                NotifyPropertyChanged("SelectedBox");
            }
        }
    }

}
