using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using LorsaRix.Common;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using TicketNumerator.Properties;

namespace TicketNumerator
{

    public class engine : INotifyPropertyChanged
    {
        #region Private Fields

        private bool _useCrops;
        /// <summary>
        /// Pen width handed to XPen in drawCrop for every crop line on the PDF; the preview in
        /// drawCropBMP uses its own fixed width instead.
        /// </summary>
        private double _cropWeight = 1;
        private bool _useMasterPage;
        private bool _useBackMasterPage;
        /// <summary>
        /// Cleared at the start of each doNumbering run and set again there when back numbers are
        /// printed with no back template; insertBlanksRepeats and the double-sided choice read it
        /// afterwards.
        /// </summary>
        private bool _hasNumberedButBlankBack;
        /// <summary>
        /// The front template's Bleed and SelectedBox are watched through createHandlers, so
        /// replacing this object through the property re-attaches those handlers to the new one.
        /// </summary>
        private masterTemplate _frontmasterpage = new masterTemplate();
        private masterTemplate _backmasterpage = new masterTemplate();
        /// <summary>
        /// Font, colour and unit start from the saved application settings; later changes live only
        /// on this instance unless something else writes them back.
        /// </summary>
        private Font _font = Settings.Default.theFont;
        private Color _color = Settings.Default.colour;
        private string _units = Settings.Default.units;
        private ticket _Ticket = new ticket();
        /// <summary>
        /// Sheet size in points, which is the unit PdfPage.Width and Height take when a double is
        /// assigned; the public printsheetwidth and printsheetheight convert to and from the user's
        /// unit.
        /// </summary>
        private double _Printsheetwidth = 1.00;
        private double _Printsheetheight = 1.00;
        private PageSize _thePDFpagesize;
        /// <summary>
        /// How many numbers the job prints; createNumberedPDF turns it into a page count according
        /// to the collation mode and uses it to size the zero padding.
        /// </summary>
        private int _Range = 1;
        private string _PDFFilename;
        private string _NSXFilename;
        private int _verticalcount = 1;
        private int _horizcount = 1;
        /// <summary>
        /// Row-to-row spacing in points; createNumberedPDF, makeMasterPDF and both crop routines
        /// read this field for vertical steps, while _leftToRightGutter drives the horizontal
        /// steps.
        /// </summary>
        private double _gutter = 0;
        private double _topToBottomGutter = 0;
        private double _leftToRightGutter = 0;
        private int _startnumber = 1;
        private string _prefixstring;
        private string _suffixstring = "";
        /// <summary>
        /// When true, numbers are padded with leading zeros to the width of the highest number, as
        /// worked through in createNumberedPDF.
        /// </summary>
        private bool _sunkennoughts = true;
        private bool _repeatingpiles;
        private bool _uncollated;
        private int _numberofpages;
        /// <summary>
        /// 1, 2 and 3 select single collated, repeating piles and uncollated; the collationOption
        /// setter copies the choice into the three flags below, which are what the numbering code
        /// reads.
        /// </summary>
        private int _collationOption = 1;
        private bool _singlecollated = true;
        /// <summary>
        /// Each entry that equals "Repeat" or "Blank" adds one extra sheet after every printed
        /// sheet in insertBlanksRepeats; entries with any other text add nothing.
        /// </summary>
        private List<string> _blanksrepeatslist = new List<string>();
        /// <summary>
        /// Extra shifts in points passed to calccentredoffsets, both in the PDF job and, scaled, in
        /// the preview.
        /// </summary>
        private double _customoffsetright = 0;
        private double _customoffsettop = 0;
        /// <summary>
        /// True fills columns left to right on fronts; backs use the opposite order so each back
        /// lines up behind its front.
        /// </summary>
        private bool _leftRightFlow = true;
        /// <summary>
        /// PdfSharp takes the PDF version as an integer, so 14 stands for PDF 1.4; every document
        /// built here copies this value.
        /// </summary>
        private int _pdfVersion = 14;
        private bool _reversenumber;
        /// <summary>
        /// Margin in points kept around each ticket when makeMasterPDF clips the template into a
        /// grid cell, so art running past the trim is not cut off at the ticket edge.
        /// </summary>
        private float _pagebleed = 8.5f;
        /// <summary>
        /// When true, editing the front template's bleed recomputes the ticket size through
        /// calculateTrimmedSize.
        /// </summary>
        private bool _reflecttrimchange;

        public fileTracker tracker = new fileTracker();
        /// <summary>
        /// Looks up localized progress and message text by key; created in the constructor, so
        /// every method that reports progress depends on the constructor having run.
        /// </summary>
        private ResourceManager rm;
        /// <summary>
        /// Size in points of the last page handed to determineSizeAndTrim; both stay zero until
        /// then, and calculateTrimmedSize does nothing while either is zero.
        /// </summary>
        private double _origpagewidth;
        private double _origpageheight;
        #endregion

        #region Private Methods

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info)
        {
            // With no subscribers the event is null, so the check keeps a change with no listeners
            // from throwing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
        #region Public Properties

        // properties
        // to display font
        private XmlFont fontinfo
        {
            // Font itself is excluded from XML, so it travels through this XmlFont wrapper; each
            // get builds a new wrapper from the current font and each set rebuilds a Font from it.
            get { return new XmlFont(font); }
            set { font = value.ToFont(); }
        }

        public XmlFont fontInfo
        {
            get { return fontinfo; }
            set { fontinfo = value; }
        }

        // to display colour 

        [XmlElement("ColorType")]
        public String XmlColorType
        {
            // Save the Type as a simple string  
            get { return SerializeColor(color); }
            // Color is excluded from XML too; the string from SerializeColor is stored instead and
            // parsed back here.
            set { color = DeserializeColor(value); }
        }

        /// <summary>
        /// Known colours keep their name and all others keep their four channels, giving strings
        /// such as "NamedColor:Red" or "ARGBColor:255:10:20:30", since the enum value formats as
        /// its name.
        /// </summary>
        public string SerializeColor(Color color)
        {
            if (color.IsNamedColor)
                return string.Format("{0}:{1}", ColorFormat.NamedColor, color.Name);
            return string.Format("{0}:{1}:{2}:{3}:{4}", ColorFormat.ARGBColor, color.A, color.R, color.G, color.B);
        }
        /// <summary>
        /// Reverses SerializeColor; the prefix is matched without regard to case. An unknown prefix
        /// makes Enum.Parse throw, and a channel outside 0 to 255 makes byte.Parse throw, so a
        /// malformed string stops deserialization rather than yielding a default colour.
        /// </summary>
        public Color DeserializeColor(string color)
        {
            var parts = color.Split(':');
            var colorFormat = (ColorFormat)Enum.Parse(typeof(ColorFormat), parts[0], true);
            switch (colorFormat)
            {
                case ColorFormat.NamedColor:
                    return Color.FromName(parts[1]);
                case ColorFormat.ARGBColor:
                    var alpha = byte.Parse(parts[1]);
                    var red = byte.Parse(parts[2]);
                    var green = byte.Parse(parts[3]);
                    var blue = byte.Parse(parts[4]);
                    return Color.FromArgb(alpha, red, green, blue);
                default:
                    return Color.Empty;
            }
        }

        /// <summary>
        /// Like most properties here, the setter returns early when the value is unchanged, so
        /// PropertyChanged fires only on a real change and bound controls do not loop on their own
        /// writes.
        /// </summary>
        public bool useCrops
        {
            get { return _useCrops; }
            set 
            { 
                if (value == _useCrops) return;
                _useCrops = value; 
                NotifyPropertyChanged("useCrops"); 
            }
        }
        public double cropWeight
        {
            get { return _cropWeight; }
            set 
            { 
                if (value == _cropWeight) return;
                _cropWeight = value; 
                NotifyPropertyChanged("cropWeight"); 
            }
        }

        /// <summary>
        /// Plain auto-property: it raises no PropertyChanged and is not read anywhere in this
        /// class; drawing uses cropWeight.
        /// </summary>
        public double cropWeightUser { get; set; }
        public bool useMasterPage 
        {
            get { return _useMasterPage; }
            set 
            { 
                if (value == _useMasterPage) return;
                _useMasterPage = value; 
                NotifyPropertyChanged("useMasterPage"); 
            }
        }

        public bool useBackMasterPage
        {
            get { return _useBackMasterPage; }
            set { 
                
                if (value == _useBackMasterPage) return; 
                _useBackMasterPage = value;
                NotifyPropertyChanged("useBackMasterPage");
            }
        }
        /// <summary>
        /// Writes here raise no PropertyChanged, and doNumbering overwrites the value on each run.
        /// </summary>
        public bool HasNumberedButBlankBack
        {
            get { return _hasNumberedButBlankBack; }
            set { _hasNumberedButBlankBack = value; }
        }


        /// <summary>
        /// A different template object gets handlers attached through createHandlers, so edits to
        /// its Bleed and SelectedBox reach this engine.
        /// </summary>
        public masterTemplate frontMasterPage { get {return _frontmasterpage;} set { 
            if (value == _frontmasterpage) return;
            _frontmasterpage = value;
            NotifyPropertyChanged("frontMasterPage");
            createHandlers();
        } }
        public masterTemplate backMasterPage { get { return _backmasterpage; } set {
            if (value == _backmasterpage) return;
            _backmasterpage = value; 
          
            NotifyPropertyChanged("backMasterPage");
            createHandlers();
        
        } }

        /// <summary>
        /// Excluded from XML because Font cannot be serialized directly; fontInfo carries it
        /// instead.
        /// </summary>
        [XmlIgnore]
        public Font font { get { return _font; } set {
            if (value == _font) return;
            _font = value; NotifyPropertyChanged("font"); } }
        [XmlIgnore]
        public Color color { get { return _color; } set {
            if (value == _color) return;
            _color = value; NotifyPropertyChanged("color"); } }

        public string units { get { return _units; } set {
            if (value == _units) return;
            _units = value; NotifyPropertyChanged("units"); } }
        public ticket Ticket { get { return _Ticket; } set {
            if (value == _Ticket) return;
            _Ticket = value; NotifyPropertyChanged("Ticket"); } }
        /// <summary>
        /// Picking a standard paper size writes the sheet size straight into the backing fields, so
        /// no printsheetwidth or printsheetheight notification is raised; PageSize.Undefined leaves
        /// the current sheet size in place.
        /// </summary>
        public PageSize thePDFpagesize { get { return _thePDFpagesize; } set {
            if (value == _thePDFpagesize) return;
            _thePDFpagesize = value;
            if (_thePDFpagesize != PageSize.Undefined)
            {
                Size myPaperSize = PageSizeConverter.ToSize(_thePDFpagesize);
                _Printsheetwidth = myPaperSize.Width;
                _Printsheetheight = myPaperSize.Height;
            }
            NotifyPropertyChanged("thePDFpagesize");
        } }

        /// <summary>
        /// The comparison happens in the user's unit, converted back from the stored points, so a
        /// value that converts to the same number does not renotify.
        /// </summary>
        public double printsheetwidth { get { return calcfunctions.convertUnitBack(_Printsheetwidth); } set {
            if (value == printsheetwidth) return;
            _Printsheetwidth = calcfunctions.convertUnit(value);
            NotifyPropertyChanged("printsheetwidth");
            
        }
        }

        public double printsheetheight { get { return calcfunctions.convertUnitBack(_Printsheetheight); } set {
            if (value == printsheetheight) return;
            _Printsheetheight = calcfunctions.convertUnit(value);
            NotifyPropertyChanged("printsheetheight");    
        } }

        /// <summary>
        /// One ticket per grid cell, so 3 columns by 4 rows gives 12 tickets on each sheet.
        /// </summary>
        private int _Ticketsperpage { get { return _horizcount * _verticalcount; } }

        public int ticketsperpage { get { return _Ticketsperpage; } }

        public int range { get { return _Range; } set {
            if (value == _Range) return;
            _Range = value; NotifyPropertyChanged("range"); } }

        public string PDFfilename
        {
            get { return _PDFFilename; }
            set { if (value == _PDFFilename) return;
            _PDFFilename = value;
            NotifyPropertyChanged("PDFFIlename");
            }
        }

        public string NSXfilename
        {
            get { return _NSXFilename; }
            set
            {
                if (value == _NSXFilename) return;
                _NSXFilename = value;
                NotifyPropertyChanged("NSXfilename");
            }
        }

        public int verticalcount { get { return _verticalcount; } set {
            if (value == _verticalcount) return;
            _verticalcount = value; NotifyPropertyChanged("verticalcount"); } }
        public int horizontalcount { get { return _horizcount; } set {
            if (value == _horizcount) return;
            _horizcount = value; NotifyPropertyChanged("horizontalcount"); } }
        public int startnumber { get { return _startnumber; } set {
            if (value == _startnumber) return;
            _startnumber = value; NotifyPropertyChanged("startnumber"); } }
        public double gutter { get { return calcfunctions.convertUnitBack(_gutter); } set {
            if (value == gutter) return;
            _gutter = calcfunctions.convertUnit(value);
            NotifyPropertyChanged("gutter");
        
        } }

        /// <summary>
        /// Unlike gutter, this setter has no equality check and notifies on every write.
        /// </summary>
        public double topToBottomGutter { get { return calcfunctions.convertUnitBack(_topToBottomGutter); } set {
           
            _topToBottomGutter = calcfunctions.convertUnit(value);
             NotifyPropertyChanged("topToBottomGutter");
        
        } }
        public double leftToRightGutter { get { return calcfunctions.convertUnitBack(_leftToRightGutter); } set {
            
            _leftToRightGutter = calcfunctions.convertUnit(value);
             NotifyPropertyChanged("leftToRightGutter");
        } }
        public string prefixstring { get { return _prefixstring; } set {
            if (value == _prefixstring) return;
            _prefixstring = value; NotifyPropertyChanged("prefixstring"); } }
        public string suffixstring { get { return _suffixstring; } set {
            if (value == _suffixstring) return;
            _suffixstring = value; NotifyPropertyChanged("suffixstring"); } }
        public bool sunkennoughts { get { return _sunkennoughts; } set {
            
            if (value == _sunkennoughts) return;
            _sunkennoughts = value; NotifyPropertyChanged("sunkennoughts"); } }
        /// <summary>
        /// Notification only fires when the number changes, but the flags are reset on every write,
        /// so setting the same value again also undoes any direct change to singlecollated,
        /// repeatingpiles or uncollated. A value outside 1 to 3 changes the stored option and
        /// leaves the flags as they were.
        /// </summary>
        public int collationOption { 
            get { return _collationOption; } 
            set {
                if (value != _collationOption)
                {
                    _collationOption = value;
                  
                    NotifyPropertyChanged("collationOption");
                }
                if (_collationOption == 1)
                {
                    _singlecollated = true;
                    _repeatingpiles = false;
                    _uncollated = false;
                }
                if (_collationOption == 2)
                {
                    _singlecollated = false;
                    _repeatingpiles = true;
                    _uncollated = false;
                }

                if (_collationOption == 3)
                {
                    _singlecollated = false;
                    _repeatingpiles = false;
                    _uncollated = true;
                }

            } 
        }

        /// <summary>
        /// Setting these flags directly raises no PropertyChanged and leaves collationOption
        /// unchanged; getNumber and createNumberedPDF read the flags, so they decide the numbering.
        /// </summary>
        public bool singlecollated { get { return _singlecollated; } set {
            if (value == _singlecollated) return;
            _singlecollated = value; } }
        public bool repeatingpiles { get { return _repeatingpiles; } set {
            if (value == _repeatingpiles) return;
            _repeatingpiles = value; } }
        public bool uncollated { get { return _uncollated; } set {
            if (value == _uncollated) return;
            _uncollated = value; } }
        public List<String> BlanksRepeatsList { get { return _blanksrepeatslist; } set {
            if (value == _blanksrepeatslist) return;
            _blanksrepeatslist = value;
            NotifyPropertyChanged("BlanksRepeatList");
        } }
        /// <summary>
        /// The offset is stored in points but compared and returned in the user's unit.
        /// </summary>
        public double CustomOffsetRight { get { return calcfunctions.convertUnitBack(_customoffsetright); } set {
            if (value == CustomOffsetRight) return;
            _customoffsetright = calcfunctions.convertUnit(value);
            NotifyPropertyChanged("CustomOffsetRight");
        
        } }
        public double CustomOffsetTop { get { return calcfunctions.convertUnitBack(_customoffsettop); } set {
            if (value == CustomOffsetTop) return;
            _customoffsettop = calcfunctions.convertUnit(value);
            NotifyPropertyChanged("CustomOffsetTop");
        
        } }
        public Boolean leftRightFlow { get { return _leftRightFlow; } set {
            if (value == _leftRightFlow) return;
            _leftRightFlow = value;
            NotifyPropertyChanged("leftRightFlow");
        } }
        /// <summary>
        /// Applied as the Version of every PdfDocument this engine creates; no change notification
        /// is raised.
        /// </summary>
        public Int32 pdfVersion { 
            get { return _pdfVersion; } 
            set { _pdfVersion = value; 
            } 
        }
        public Boolean reversenumber { get { return _reversenumber; } set { 
            if (value == _reversenumber) return;
            _reversenumber = value; 

            NotifyPropertyChanged("reversenumber"); } }
        /// <summary>
        /// Already in points and used as is by makeMasterPDF, with no unit conversion.
        /// </summary>
        public float pagebleed
        {
            get { return _pagebleed; }
            set
            {
                if (value == _pagebleed) return;
                _pagebleed = value;
                NotifyPropertyChanged("pagebleed");
                
            }
        }

        /// <summary>
        /// Read by FrontBleed_PropertyChanged, and switched off for a moment inside
        /// applyBoundingToSize.
        /// </summary>
        public bool ReflectTrimChange { get { return _reflecttrimchange; } set {
            if (value == _reflecttrimchange) return;
            _reflecttrimchange = value;
            NotifyPropertyChanged("reflecttrimchange");
        } }
        #endregion
        #region Constructor

        /// <summary>
        /// The resource base name must match the embedded strings resource in this assembly, or
        /// every rm.GetString lookup fails.
        /// </summary>
        public engine()
        {
            rm = new ResourceManager("TicketNumerator.Resources.strings", this.GetType().Assembly);
            // The default templates created by the field initializers need their handlers attached
            // as well, not only templates assigned later.
            createHandlers();
        }

        /// <summary>
        /// Only the front template's Bleed is watched, so bleed edits on the back template never
        /// change the ticket size.
        /// </summary>
        private void createHandlers()
        {
            // Removing each handler before adding it keeps repeated calls from attaching it twice.
            frontMasterPage.Bleed.PropertyChanged -= new PropertyChangedEventHandler(FrontBleed_PropertyChanged);
            frontMasterPage.Bleed.PropertyChanged += new PropertyChangedEventHandler(FrontBleed_PropertyChanged);
            frontMasterPage.SelectedBox.PropertyChanged -= new PropertyChangedEventHandler(FrontSelectedBox_PropertyChanged);
            frontMasterPage.SelectedBox.PropertyChanged += new PropertyChangedEventHandler(FrontSelectedBox_PropertyChanged);
            backMasterPage.SelectedBox.PropertyChanged -= new PropertyChangedEventHandler(BackSelectedBox_PropertyChanged);
            backMasterPage.SelectedBox.PropertyChanged += new PropertyChangedEventHandler(BackSelectedBox_PropertyChanged);
            
        }

        /// <summary>
        /// Recomputes the front bleed and the ticket size for the newly chosen box, measured
        /// against the page size that determineSizeAndTrim recorded.
        /// </summary>
        private void FrontSelectedBox_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
           
            applyBoundingToSize
                (_frontmasterpage, true, _origpagewidth, _origpageheight);
        }

        /// <summary>
        /// Passes false, so only the back template's bleed is updated and the ticket size is left
        /// alone.
        /// </summary>
        private void BackSelectedBox_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            applyBoundingToSize
                (_backmasterpage, false, _origpagewidth, _origpageheight);
            
        }

        /// <summary>
        /// Ignored unless ReflectTrimChange is set; applyBoundingToSize also clears that flag while
        /// it writes bleed values, so its own writes do not come back through here.
        /// </summary>
        private void FrontBleed_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!_reflecttrimchange) return;
            calculateTrimmedSize(_frontmasterpage);
                               
         }
        
        #endregion

        /// <summary>
        /// Runs the whole job and returns one merged document in memory; the caller saves it. Each
        /// front template page gets its own imposed master, numbered copy and optional backs, and
        /// the pieces are then merged in rounds. With onePageTest true, each numbered part stops
        /// after its first sheet.
        /// </summary>
        public PdfDocument doNumbering(BackgroundWorker worker, bool onePageTest)
        {
            worker.ReportProgress(1, rm.GetString("beginning_numbering_job"));
            // Set again below, for this run alone, where back numbers go on plain backs.
            _hasNumberedButBlankBack = false;
            
            // Ticket size in points, used for both the master imposition and the stamp positions
            // so numbers line up with the art.
            double ticketWidth = _Ticket.WidthAsPoints;
            double ticketheight = _Ticket.HeightAsPoints;             
            worker.ReportProgress(1, rm.GetString("determing_page_offsets"));

            //calculate offsets
            double xoffset = calcfunctions.calccentredoffsets(ticketWidth, _horizcount, _Printsheetwidth,  _leftToRightGutter,_customoffsetright );
            // Offsets are worked out once here and shared by makeMasterPDF and createNumberedPDF;
            // working them out separately would let numbers and art drift apart.
            double yoffset = calcfunctions.calccentredoffsets(ticketheight, _verticalcount, _Printsheetheight, _gutter, _customoffsettop);
            
            // Each imported front page becomes a full sheet with that page in every cell, saved to
            // its own temporary file whose path is kept on the page object for the numbering loop
            // below.
            if (_useMasterPage) 
            {
                foreach (ImportedPageInPDF  page    in  _frontmasterpage.ImportedPages   )
                {
                    worker.ReportProgress(1, rm.GetString("creating_master_page"));
                    //get a master page with crops and merged with the template we've loaded.                
                    PdfDocument masterimposition = makeMasterPDF(yoffset, xoffset, ticketWidth, ticketheight,
                               _frontmasterpage.filePath, _useCrops, _frontmasterpage.Bleed.LeftAsPoints, _frontmasterpage.Bleed.RightAsPoints, _frontmasterpage.Bleed.TopAsPoints, _frontmasterpage.Bleed.BottomAsPoints, page.PageNumber);                    
                    // GetTempFileName creates an empty file and returns its path; Save then writes
                    // the sheet over it.
                    string tempmasterFile = System.IO.Path.GetTempFileName();
                    masterimposition.Save(tempmasterFile);
                    page.PathToMasterImposition = tempmasterFile;
                    masterimposition.Close();

                }                
               
                
            }
            // Every back page gets a master too, but only ImportedPages[0] is read below, and
            // every front pairs with that same back.
            if (_useBackMasterPage)
            {
                foreach (ImportedPageInPDF page in _backmasterpage.ImportedPages)
                {
                    worker.ReportProgress(1, rm.GetString("creating_back_master_page"));
                    //get a master page with crops and merged with the template we've loaded.                
                    PdfDocument masterimposition = makeMasterPDF(yoffset, xoffset, ticketWidth, ticketheight,
                               _backmasterpage.filePath, _useCrops, _backmasterpage.Bleed.LeftAsPoints, _backmasterpage.Bleed.RightAsPoints, _backmasterpage.Bleed.TopAsPoints, _backmasterpage.Bleed.BottomAsPoints,page.PageNumber);
                    string tempmasterFilename = System.IO.Path.GetTempFileName();
                    masterimposition.Save(tempmasterFilename);
                    page.PathToMasterImposition = tempmasterFilename;
                    masterimposition.Close();
                }
            }

            // Without an imported template the list would be empty and no sheets would be
            // produced; the placeholder makes the loop below run at least once.
            if (frontMasterPage.ImportedPages.Count  == 0)
                frontMasterPage.ImportedPages.Add(new ImportedPageInPDF());

            foreach (ImportedPageInPDF  page in  _frontmasterpage.ImportedPages )
            {
                PdfDocument numberedIMP;
                
                    
                // An unnumbered page is used as its master sheet alone, a single page that
                // mergeAllFiles repeats in every merge round.
                if (page.IsNumbered == false)
                {                   
                     numberedIMP = PdfReader.Open(page.PathToMasterImposition);
                }
                else
                {
                    numberedIMP = createNumberedPDF(worker, ticketWidth, ticketheight, xoffset,  yoffset,
                       page.PathToMasterImposition, onePageTest, _Ticket.arrayofstamps, page.IsReverso);
                }
                // With a back template, the fronts become a front/back sequence: plain backs when
                // there are no back stamps, numbered backs otherwise.
                if (_useBackMasterPage)
                {
                    PdfDocument backNumberedIMP;
                    // With no back stamps the back master is opened as is; it has one page, so
                    // interleavePDFs pairs that page with every front.
                    if (_Ticket.backarrayofstamps.Count == 0)
                    {

                       
                        backNumberedIMP = PdfReader.Open(_backmasterpage.ImportedPages[0].PathToMasterImposition );
                    }
                    else
                    {
                        // Backs are numbered with isBackPage true, which mirrors the column order
                        // in createNumberedPDF so each number sits behind its front.
                        backNumberedIMP = createNumberedPDF(worker, ticketWidth, ticketheight, xoffset, yoffset,
                            _backmasterpage.ImportedPages[0].PathToMasterImposition, onePageTest, _Ticket.backarrayofstamps, true);
                    }

                    numberedIMP = interleavePDFs(numberedIMP, backNumberedIMP, worker);
                    backNumberedIMP.Close();



                }
                else
                {
                    // Back stamps with no back template still produce backs: a null master gives
                    // plain sheets with only the numbers on them.
                    if (_Ticket.backarrayofstamps.Count != 0)
                    {

                        PdfDocument backNumberedlonelyIMP = createNumberedPDF(worker, ticketWidth, ticketheight, xoffset, yoffset,
                            null, onePageTest, _Ticket.backarrayofstamps, true);
                        _hasNumberedButBlankBack = true;
                        numberedIMP = interleavePDFs(numberedIMP, backNumberedlonelyIMP, worker);
                        backNumberedlonelyIMP.Close();
                    }
                }


                // Blanks and repeats are inserted into each numbered document before merging, so
                // they follow each sheet or front/back pair of that template page.
                if (_blanksrepeatslist.Count != 0)
                {
                   numberedIMP = insertBlanksRepeats(worker, numberedIMP);
                    
                }
                // The numbered result is handed to mergeAllFiles through another temporary file,
                // and this page's master file is removed because nothing reads it again.
                string tempfilename = System.IO.Path.GetTempFileName();
                numberedIMP.Save(tempfilename);
                page.PathToNumberedImposition = tempfilename;
                deleteFile(page.PathToMasterImposition);
               
            }
            // The back masters are deleted only after all fronts are done, because every front
            // reuses ImportedPages[0].
            foreach (ImportedPageInPDF page in _backmasterpage.ImportedPages) deleteFile(page.PathToMasterImposition);
            bool isDoubleSided = false;

            // The merge and reverse steps need to know whether pages come in front/back pairs;
            // this is true when backs came from a template or from back stamps alone.
            if (_useBackMasterPage  || _hasNumberedButBlankBack) isDoubleSided = true;

            PdfDocument selectedIMP = mergeAllFiles(_frontmasterpage.ImportedPages  , isDoubleSided, worker);
            if (_reversenumber)
            {
                // Reversal happens after merging, so the whole output is reversed, not each
                // template page's part on its own.
                selectedIMP = reversePageOrder(worker, selectedIMP, isDoubleSided);
            }

            return selectedIMP;

        }

        /// <summary>
        /// A null path is skipped; File.Delete does not throw when the file is already gone.
        /// </summary>
        private static void deleteFile(string file)
        {
            if (file == null) return;
            System.IO.File.Delete(file);
        }
           
        private PdfDocument reversePageOrder(BackgroundWorker worker, PdfDocument numberedIMP, bool isDoubleSided)
        {
            //refactor the damn document.
            MemoryStream docmemstream = new MemoryStream();
            // PdfSharp only copies pages from a document opened in Import mode, so the document is
            // saved to memory and reopened that way before pages are taken from it.
            numberedIMP.Save(docmemstream, false);
            numberedIMP = PdfReader.Open(docmemstream, PdfDocumentOpenMode.Import);

            PdfDocument reversedIMP = new PdfDocument(); 
            reversedIMP.Version = _pdfVersion;
            reversedIMP.Info.Creator = "TicketNumerator " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            int count = numberedIMP.PageCount;
            int resultpage = 0;

            // Pages are taken from the last to the first, so sheet n comes out first. Two-sided, each
            // sheet keeps its front before its back: i ^ 1 is the other page of i's pair.
            for (int i = count - 1; i >= 0; i--)
            {
                // With 4 double-sided pages, i runs 3, 2, 1, 0 and takes pages 2, 3, 0, 1. With 5
                // pages, 4 ^ 1 is 5, which is not less than 5, so page 4 stays alone and the order
                // is 4, 2, 3, 0, 1.
                reversedIMP.InsertPage(resultpage, numberedIMP.Pages[isDoubleSided && (i ^ 1) < count ? i ^ 1 : i]);
                worker.ReportProgress(100, rm.GetString("reversing_pages"));
                resultpage++;
            }
            // The stream is closed only after every page has been inserted, since the import
            // document reads from it.
            docmemstream.Close();
            docmemstream.Dispose();
            return reversedIMP;
        }


        /// <summary>
        /// Rebuilds the document with extra sheets after each sheet, or each front/back pair, in
        /// list order. With the list Repeat, Blank on a double-sided job, F1 B1 comes out as F1 B1
        /// F1 B1 blank. A Blank adds one page even when double-sided, so later pairs shift by one
        /// page.
        /// </summary>
        private PdfDocument insertBlanksRepeats(BackgroundWorker worker, PdfDocument document)
        {

            worker.ReportProgress(100, rm.GetString("assembling_file"));
            //refactor the damn document.
            MemoryStream docmemstream = new MemoryStream();
            document.Save(docmemstream, false);
            // Reopened in Import mode from memory because PdfSharp copies pages only from
            // documents opened that way.
            document = PdfReader.Open(docmemstream, PdfDocumentOpenMode.Import);

            PdfDocument resultPDF = new PdfDocument();

            //rejigger the pages to include the right counts for repeats and blanks.
            #region create pages i guess
            resultPDF.Version = _pdfVersion;
            // The creator string carries this assembly's version, and the PDF version follows the
            // pdfVersion setting, matching the other documents built here.
            resultPDF.Info.Creator = "TicketNumerator " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // The same test as doNumbering's isDoubleSided, so pairs are kept together whenever
            // the output has backs.
            if (_useBackMasterPage || _hasNumberedButBlankBack)
            {
                //double sided stuff
                int resultpages = 0;

                // Count / 2 rounds down, so only whole front/back pairs are copied; an odd last
                // page is not carried over.
                for (int i = 0; i < document.Pages.Count / 2; i++)
                {
                    resultPDF.Pages.Add(document.Pages[resultpages]);
                    resultPDF.Pages.Add(document.Pages[resultpages + 1]);

                    //Go through the BlanksRepeats list
                    foreach (String pageType in _blanksrepeatslist)
                    {
                        // Entries are compared with exact case, so "repeat" or "blank" adds
                        // nothing.
                        if (pageType == "Repeat")
                        {
                            //add front page repeat
                            resultPDF.Pages.Add(document.Pages[resultpages]);
                            //add reverse page repeat
                            resultPDF.Pages.Add(document.Pages[resultpages + 1]);
                            worker.ReportProgress(100, rm.GetString("adding_repeat"));
                        }
                        if (pageType == "Blank")
                        {
                            //add a blank of the set size
                            PdfPage newPage = new PdfPage();
                            // Blank pages take the sheet size in points so they match the printed
                            // sheets.
                            newPage.Width = _Printsheetwidth;
                            newPage.Height = _Printsheetheight;
                            worker.ReportProgress(100, rm.GetString("adding_blank"));

                            //Insert into resultPDF                        
                            resultPDF.Pages.Add(newPage);

                        }
                    }

                    resultpages = resultpages + 2;


                }
            }
            else
            {
                //single sided print only
                for (int i = 0; i < document.Pages.Count; i++)
                {
                    // Single-sided: each sheet is followed by its repeats and blanks in list
                    // order, so Repeat, Repeat gives three copies of every sheet.
                    resultPDF.Pages.Add(document.Pages[i]);

                    //Go through the BlanksRepeats list
                    foreach (String pageType in _blanksrepeatslist)
                    {
                        if (pageType == "Repeat")
                        {
                            //add front page repeat
                            resultPDF.Pages.Add(document.Pages[i]);
                            
                            worker.ReportProgress(100, rm.GetString("adding_repeat"));
                        }
                        if (pageType == "Blank")
                        {
                            //add a blank of the set size
                            PdfPage newPage = new PdfPage();
                            newPage.Width = _Printsheetwidth;
                            newPage.Height = _Printsheetheight;
                            worker.ReportProgress(100, rm.GetString("adding_blank"));

                            //Insert into resultPDF                        
                            resultPDF.Pages.Add(newPage);

                        }
                    }
                }
            }
            #endregion
            // Closed only after every page has been added, since the import document was read from
            // this stream.
            docmemstream.Close();
            docmemstream.Dispose();
            return resultPDF;
        }

        /// <summary>
        /// Saves to a fixed name in the temp folder and asks the system to open that file; failures
        /// are only shown or written to the console and never rethrown.
        /// </summary>
        private void debugPDFSaveandOpen(PdfDocument pdf)
        {
            string filename = System.IO.Path.GetTempPath() + "debug.pdf";

            try
            {
                pdf.Save(filename);
            }
            catch (System.IO.IOException  ex)
            {
                MessageBox.Show(ex.Message);
            }

            try
            {
                System.Diagnostics.Process Process = new System.Diagnostics.Process();
                Process.StartInfo.FileName = filename;
                Process.Start();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Combines the numbered documents of all template pages by taking one sheet from each per
        /// round. Two templates A and B with three sheets each give A1 B1 A2 B2 A3 B3;
        /// double-sided, each round takes a front/back pair instead.
        /// </summary>
        private PdfDocument mergeAllFiles(List<ImportedPageInPDF> ImposedNumberedImpositions, bool isDoubleSided, BackgroundWorker worker)
        {
            PdfDocument mergedPDF = new PdfDocument();

            //prepare PDFs for merging
            mergedPDF.Version = _pdfVersion;
            mergedPDF.Info.Creator = "TicketNumerator " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            foreach (ImportedPageInPDF thisIMP in ImposedNumberedImpositions)
            {
                worker.ReportProgress(100, rm.GetString("loading_files_from_disk"));
                //open imported file
               thisIMP.PDFopenedForImporting = PdfReader.Open(thisIMP.PathToNumberedImposition, PdfDocumentOpenMode.Import);
               // The temporary file is deleted right after it is opened; its pages are taken from
               // the opened document kept on the page object.
               deleteFile(thisIMP.PathToNumberedImposition);
            }

            // The merge runs as many rounds as the longest numbered document has sheets: pages, or
            // front/back pairs when double-sided, an odd last page (after a Blank) taking a round too.
            int maxpagecount = getHighestPageCount(ImposedNumberedImpositions);

            // (maxpagecount + 1) / 2 rounds up, so 5 pages give 3 rounds and the last one takes a
            // lone page.
            if (isDoubleSided == true)
            {
                int pageCounter = 0;
                for (int j = 0; j < (maxpagecount + 1) / 2; j++)
                {
                    worker.ReportProgress(100, rm.GetString("combining_files"));
                    foreach (ImportedPageInPDF thisNumberedIMP in ImposedNumberedImpositions)
                    {

                        try
                        {

                            // Numbered documents advance two pages per round; unnumbered ones are
                            // a fixed front and back repeated in every round.
                            if (thisNumberedIMP.IsNumbered == true)
                            {
                                // When a document runs out of pages, the exception is caught and
                                // written to the console, so that template is skipped for the
                                // round while the others carry on.
                                mergedPDF.Pages.Add(thisNumberedIMP.PDFopenedForImporting.Pages[pageCounter]);
                                mergedPDF.Pages.Add(thisNumberedIMP.PDFopenedForImporting.Pages[pageCounter + 1]);
                            }
                            else
                            {
                                mergedPDF.Pages.Add(thisNumberedIMP.PDFopenedForImporting.Pages[0]);
                                mergedPDF.Pages.Add(thisNumberedIMP.PDFopenedForImporting.Pages[1]);
                            }
                        }
                        catch (ArgumentOutOfRangeException ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                    pageCounter = pageCounter + 2;
                }
            }
            else
            {
                // Single-sided, a numbered document gives sheet j in round j and an unnumbered one
                // gives its only page in every round; this branch has no catch, so a numbered
                // document shorter than the longest one throws here.
                for (int j = 0; j < maxpagecount; j++)
                {
                    worker.ReportProgress(100, rm.GetString("combining_files"));
                    foreach (ImportedPageInPDF  thisNumberedIMP in  ImposedNumberedImpositions)
                    {
                        if (thisNumberedIMP.IsNumbered)
                        mergedPDF.Pages.Add(  thisNumberedIMP.PDFopenedForImporting.Pages[j]);
                        else mergedPDF.Pages.Add(thisNumberedIMP.PDFopenedForImporting.Pages[0]);
                    }
                }
            }


            return mergedPDF;
        }

        /// <summary>
        /// Counts pages across all opened documents, unnumbered ones included; an empty list gives
        /// 0, so no merge rounds run.
        /// </summary>
        private int getHighestPageCount(List<ImportedPageInPDF> ImposedNumberedImpositions)
        {
           int maxpagecount = 0;
            foreach (ImportedPageInPDF  thisIMP in ImposedNumberedImpositions)
            {
                if (thisIMP.PDFopenedForImporting.PageCount > maxpagecount) maxpagecount = thisIMP.PDFopenedForImporting.PageCount  ;
                
            }
            return maxpagecount;
        }

       
        /// <summary>
        /// Alternates fronts and backs into a new document. A one-page back is repeated behind
        /// every front; otherwise back page idx follows front page idx, so the back document needs
        /// at least as many pages as the front.
        /// </summary>
        private PdfDocument interleavePDFs(PdfDocument frontNumberedIMP, PdfDocument backNumberedIMP,
            BackgroundWorker worker)
        {
            worker.ReportProgress(100, rm.GetString("combing_fronts_backs"));
            
            //refactor the damn document.
            MemoryStream frontdocmemstream = new MemoryStream();
            // Both inputs go through memory and come back in Import mode, because PdfSharp copies
            // pages only out of documents opened that way.
            frontNumberedIMP.Save(frontdocmemstream, false);
            PdfDocument frontfile = PdfReader.Open(frontdocmemstream, PdfDocumentOpenMode.Import);

            MemoryStream backdocmemstream = new MemoryStream();
            backNumberedIMP.Save(backdocmemstream, false);
            PdfDocument backfile = PdfReader.Open(backdocmemstream, PdfDocumentOpenMode.Import);


            // Create the output document
            PdfDocument outPdf = new PdfDocument();
            outPdf.Version = _pdfVersion;
            outPdf.Info.Creator = "TicketNumerator " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Your open file operation must set this option!            
            if (backfile.Pages.Count == 1)
            {
                // A single back page, the plain back master, sits behind every front: F1 B F2 B F3
                // B.
                for (int idx = 0; idx < frontfile.Pages.Count; idx++)
                {
                    worker.ReportProgress(100, rm.GetString("adding_reverse_side"));
                    outPdf.Pages.Add(frontfile.Pages[idx]);
                    outPdf.Pages.Add(backfile.Pages[0]);
                }
            }
            else
            {


                for (int idx = 0; idx < frontfile.Pages.Count; idx++)
                {
                    worker.ReportProgress(100, rm.GetString("adding_reverse_side"));
                    outPdf.Pages.Add(frontfile.Pages[idx]);
                    outPdf.Pages.Add(backfile.Pages[idx]);                   
                }


            }
            // The streams are closed only after every page has been copied into outPdf.
            frontdocmemstream.Close();
            frontdocmemstream.Dispose();

            backdocmemstream.Close();
            backdocmemstream.Dispose();

            return outPdf;
        }



        /// <summary>
        /// Builds a new document with one page per sheet. When a master file is given, each page
        /// first gets that imposed sheet as background; then every stamp is drawn in every grid
        /// cell with that cell's number. The page count and the numbers depend on the collation
        /// flags, worked through below and in getNumber.
        /// </summary>
        private PdfDocument createNumberedPDF(BackgroundWorker worker, double ticketWidth, double ticketheight,
            double xoffset, double yoffset, string masterImposedFileName, bool onePageTest, ArrayList theStamps, bool isBackPage)
        {
                        

           worker.ReportProgress(1, rm.GetString("starting_job"));

           
            worker.ReportProgress(1, rm.GetString("reading_font_options"));
            //get all the fonts and do a few fiddly things so we can edit text
            XPdfFontOptions editableFontOption = new XPdfFontOptions(PdfFontEmbedding.Automatic);
            
            // If PdfSharp cannot build the chosen font, the user is told and Arial is used at the
            // same size and style.
            XFont textforstamping;
            try
            {  
              
                // let's try to get a exact font from our list of fonts.
                textforstamping = new XFont(font.FontFamily.Name, font.SizeInPoints, (XFontStyleEx)font.Style);
            }
            catch (PdfSharp.PdfSharpException)
            {   MessageBox.Show(rm.GetString("font_error_message"));
                textforstamping = new XFont(new Font("Arial", font.Size, font.Style, GraphicsUnit.World).FontFamily.Name, font.SizeInPoints, (XFontStyleEx)font.Style);
            }
            
            //now we create a document from scratch.
            worker.ReportProgress(1, rm.GetString("creating_new_pdf_document"));
            PdfDocument numberedIMP = new PdfDocument();
            numberedIMP.Version = pdfVersion;
            string engineversion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            numberedIMP.Info.Creator = "TicketNumerator " + engineversion;
            int thepagerange = _Range;
           


            //work out the number of pages we'll need to print based on the collation options.               
            worker.ReportProgress(1, rm.GetString("setting_collation_options"));
            // Single collated and uncollated both take the page count from calcpagecount, which
            // can also adjust the page range it hands back.
            if (this.singlecollated == true)
            { 
                PageRangeandCountStruct pageRangeandCount = calcfunctions.calcpagecount(this.ticketsperpage, thepagerange);
                _numberofpages = pageRangeandCount.pagecount;
                thepagerange = pageRangeandCount.pagerange;
            }

            // Repeating piles prints one sheet per number, so a range of 100 gives 100 sheets,
            // each carrying one number in every cell.
            if (repeatingpiles == true)
            { 
               
                _numberofpages = thepagerange;
            }

            if (uncollated == true)
            { 
                
                PageRangeandCountStruct pageRangeandCount = calcfunctions.calcpagecount(this.ticketsperpage, thepagerange);
                _numberofpages = pageRangeandCount.pagecount;
                thepagerange = pageRangeandCount.pagerange;
                
            }

            //how many numbers are we going to print (inc repeated piles)


            int numberofnumberstoprint = (_startnumber + _Range -1).ToString().Length;

            // A worked case for the padding below: start 1 and range 500 make the highest number
            // 500, three digits, so with sunkennoughts 7 prints as 007; it uses _Range, not the
            // adjusted page range.
            worker.ReportProgress(1, rm.GetString("setting_color"));
            //set up the font and stamp variables
            XSolidBrush fontcolourbrush = new XSolidBrush(
                new XColor { R = _color.R, G = _color.G, B = _color.B });


            // Both live outside the page loop: tempx is reset on each sheet, while
            // totalstampsperpage keeps counting across sheets and gives uncollated numbering its
            // running total.
            double tempx = 0;
            int totalstampsperpage = 0;


            //perform the numbering for each page
            for (int pagenumber = 0; pagenumber < _numberofpages; pagenumber++)
            {
                // The cast to decimal avoids integer division, which would report 0 until the end;
                // sheet 5 of 20 reports 25 percent.
                if (!isBackPage)
                    worker.ReportProgress((int)(((decimal)pagenumber / _numberofpages) * 100), rm.GetString("rendering_numbering_page") + (pagenumber + 1).ToString());
                else
                    worker.ReportProgress((int)(((decimal)pagenumber / _numberofpages) * 100), rm.GetString("rendering_numbering_reverse_page") + (pagenumber + 1).ToString());
                // In single collated mode this is the number of the first cell on this sheet, and
                // it grows by the sheet count for each further cell: 3 sheets of 4 cells starting
                // at 1 give 1 4 7 10, 2 5 8 11 and 3 6 9 12, so stacking the sheets in order and
                // cutting them gives piles in sequence.
                int currentpagenum = pagenumber+1;
                tempx = 0;
                int runningpagecount2 = 0;
                
                
                PdfPage page = new PdfPage();
                
                page.Width = _Printsheetwidth;
                page.Height = _Printsheetheight;
                numberedIMP.AddPage(page);
                // Backs with no template pass null and get plain sheets with numbers only.
                if (masterImposedFileName != null)
                {
                    // The imposed sheet is loaded from the same file for every page and drawn at
                    // the origin, filling the sheet it was made for.
                    XImage importedMASTERpage = XImage.FromFile(masterImposedFileName);

                    XGraphics gfx = XGraphics.FromPdfPage(page);
                    gfx.DrawImage(importedMASTERpage, 0, 0);
                    gfx.Dispose();
                }

                for (int horizontalcounter = 0; horizontalcounter < _horizcount; horizontalcounter++)
                {

                    int runningcount = 0;
                    double tempy = 0;
                    // Fronts with left-to-right flow, and backs with the opposite flow, start at
                    // column 0 and step right by ticket width plus gutter.
                    if (_leftRightFlow == true && !isBackPage || _leftRightFlow == false && isBackPage)
                    {
                        if (runningpagecount2 == 0) tempx = 0;
                        else tempx = tempx + ticketWidth + _leftToRightGutter;
                    }
                    // The other cases start at the last column and step left: 3 columns of width
                    // 100 with gutter 10 give x positions 220, 110, 0.
                    if (_leftRightFlow == false && !isBackPage || _leftRightFlow == true && isBackPage)
                    {
                        if (runningpagecount2 == 0) tempx = ticketWidth * (_horizcount - 1) + _leftToRightGutter * (_horizcount - 1);
                        else tempx = tempx - ticketWidth - _leftToRightGutter;
                    }
                                     
                    // Rows are filled inside each column, so cells are visited down the first
                    // column, then down the next, and the numbers run in that order.
                    for (int verticalcounter = 0; verticalcounter < _verticalcount; verticalcounter++)
                    {
                        if (runningcount == 0) tempy = 0;
                        else tempy = tempy + ticketheight + _gutter;

                        // Counts stamps within one cell; only the first stamp of a cell advances
                        // the uncollated count, so every stamp on a ticket prints the same number.
                        int localStampCount = 0; 
                         foreach (stamp stamptouse in theStamps)
                         {                      
                                if (localStampCount == 0)
                                    totalstampsperpage = totalstampsperpage + 1;

                                // The numbering mode picks one of these three arguments; see
                                // getNumber.
                                int number = getNumber(  pagenumber,currentpagenum, totalstampsperpage);
                                localStampCount++;

                                string formattedNumber = number.ToString();
                                // PadLeft leaves longer numbers alone, so nothing is ever cut off.
                                if (sunkennoughts)
                                {
                                    formattedNumber = formattedNumber.PadLeft(numberofnumberstoprint, '0');
                                }

                                // Each stamp keeps the chosen family and style but uses its own
                                // size.
                                XFont tempFont = new XFont(textforstamping.FontFamily.Name, stamptouse.FontSize, textforstamping.Style, editableFontOption);

                               
                                // The stamp's place inside the ticket, plus the cell's place in
                                // the grid, plus the centring offset of the grid on the sheet.
                                XPoint position = 
                                    new XPoint(stamptouse.xAsPoints + tempx + xoffset,
                                        stamptouse.yAsPoints + tempy + yoffset);

                                // A new XGraphics per stamp keeps each rotation from carrying over
                                // to the next stamp.
                                XGraphics gfx = XGraphics.FromPdfPage(page);
                                //rotate

                                gfx.RotateAtTransform(stamptouse.rotation, position);
                                // The stamp's own format sets how the text is aligned around the
                                // anchor point.
                                gfx.DrawString(_prefixstring + formattedNumber + _suffixstring, tempFont, fontcolourbrush, position,
                                    stamptouse.format);
                                gfx.Dispose();


                        }                       
                        runningcount++;
                        runningpagecount2++;  
                        // Moves to the next cell's single collated number, one full sheet count
                        // ahead.
                        currentpagenum = currentpagenum + _numberofpages;
                    }


                }
                // A test run stops after the first sheet; the numbers on it match that sheet in
                // the full job.
                if (onePageTest == true)
                    return numberedIMP;
            }

            return numberedIMP;


        }

        /// <summary>
        /// Works out the number for one cell: i is the zero-based sheet index, runningtotal is the
        /// cell's collated position and uncollatedCount is the running cell count across sheets. If
        /// more than one flag is set, the last matching line wins; if none is set, the result is 0.
        /// </summary>
        private int getNumber(int i, int runningtotal, int uncollatedCount)
        {
            int number = 0;

            //sum of running total added to startnumber and minus 1      
            if (singlecollated == true) number = runningtotal + _startnumber -1;
            // Every cell on a sheet gets the sheet's number: start 50 on sheet index 3 gives 53.
            if (repeatingpiles == true) number = startnumber-1 + i + 1;
            // Numbers run on across cells and sheets: with start 1 and 4 cells, the first sheet
            // gets 1 to 4 and the second 5 to 8.
            if (uncollated == true) number = startnumber + uncollatedCount - 1;
            
            return number;  
        }

        public void saveBitmapForDebug(masterTemplate masterpage)
        {

        }

        /// <summary>
        /// Draws the sheet preview into a new bitmap scaled to fit the picture box: a shadowed
        /// page, ticket outlines with a gradient fill, the template's info panel, marker crosses in
        /// place of stamps and preview crop marks. It uses the same offset routine as the PDF job,
        /// so the layout matches.
        /// </summary>
        public Bitmap drawBitmap(PictureBox sheetGraphic, masterTemplate masterpage, ArrayList arrayOfStamps)
        {
            //try to resize to the dimensions of pictureboxsheet
            //based on the widest dimensions

            //resize ratio

            float resizeRatio = 1;
            // The longer sheet side plus an 80-pixel margin is fitted to the matching box side: an
            // 842 by 595 sheet in a box 461 wide gives (842 + 80) / 461 = 2, so the sheet is drawn
            // 421 by 297.5. A square sheet leaves the ratio at 1.
            if (_Printsheetheight > _Printsheetwidth) resizeRatio = ((float)_Printsheetheight + 80) / (float) sheetGraphic.Height;
            if (_Printsheetwidth > _Printsheetheight) resizeRatio = ((float)_Printsheetwidth + 80) / (float) sheetGraphic.Width;

            float ticketWidth = (float)_Ticket.WidthAsPoints / resizeRatio;
            float ticketheight = (float)_Ticket.HeightAsPoints / resizeRatio;
            float gutter = (float)_gutter / resizeRatio;
            float leftToRightGutter = (float)_leftToRightGutter / resizeRatio;
            float printheight = (float)_Printsheetheight  / resizeRatio;
            float printwidth = (float)_Printsheetwidth / resizeRatio;
            float custoffr = (float)_customoffsetright / resizeRatio;
            float custofft = (float) _customoffsettop /resizeRatio;

            
             // A 1 by 1 bitmap stands in if the full-size one cannot be made.
             Bitmap bmp = new Bitmap(1, 1);
            try { 
                
                // A 20-pixel margin on every side gives room for the shadow and the crop marks.
                bmp = new Bitmap((int) (printwidth ) + 40 , (int) (printheight) + 40);
            }
            catch (IndexOutOfRangeException)
            {
            }
             


            using (Brush whiteBrush = new SolidBrush(Color.White))
            {
                using (Brush gradBrush = new SolidBrush(Color.FromArgb(40, Color.Black)))
                { 
                  using (Brush blackBrush = new SolidBrush(Color.Black))
                        
                    using (Graphics gg = Graphics.FromImage(bmp))
                    {
                        // The shadow is drawn 6 pixels down and right, and the white page drawn
                        // over it leaves only the offset edge showing.
                        try
                        {

                            //draw sheet edges
                            //draw shadow
                            gg.FillRectangle(gradBrush, 20 + 6, 20 + 6, printwidth, printheight);
                            //draw white space to cap the shadow
                            gg.FillRectangle(whiteBrush, 20, 20, printwidth, printheight);
                            //draw page outline
                            using (Pen outlinePen = new Pen(blackBrush))
                                gg.DrawRectangle(outlinePen, 20, 20, printwidth, printheight);

                        }
                        catch (IndexOutOfRangeException)
                        {
                            throw;
                        }
                    }
                }
            }



            //work out spaces
            float xoffset = (float)calcfunctions.calccentredoffsets(ticketWidth, _horizcount, printwidth, leftToRightGutter, custoffr);
            // The same offset routine as the PDF job, run on scaled values so the preview layout
            // matches the output.
            float yoffset = (float)calcfunctions.calccentredoffsets(ticketheight, _verticalcount, printheight, gutter, custofft);

            // Adds the 20-pixel page margin used when the sheet was drawn.
            float currentpagexoffset = xoffset + 20;
            float currentpageyoffset = yoffset + 20;
            float tempx = 0;
            int runningpagecount = 0;

            //work it out per ticket
            for (int horizontalcounter = 0; horizontalcounter < _horizcount; horizontalcounter++)
            {
                //refine x by calculation here

                int runningcount = 0;
                float tempy = 0;
                
                // The first column stays at 0 and each later one steps by ticket width plus
                // gutter; preview columns always run left to right.
                if (runningpagecount != 0) tempx = tempx + ticketWidth + leftToRightGutter;
                else runningpagecount = 0;
                

                for (int verticalcounter = 0; verticalcounter < _verticalcount; verticalcounter++)
                {

                    // The same stepping for rows within each column, using the row gutter.
                    if (runningcount != 0) tempy = tempy + ticketheight + gutter;
                    else runningcount = 0;


                    //create pen for borders

                    using (Pen blackPen = new Pen(Color.DarkGray))
                    {
                        // A new Graphics for each ticket; each one is disposed when its using
                        // block ends.
                        using (SolidBrush greyThing = new SolidBrush(Color.FromArgb(255, 255, 255, 255)))                    
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            g.SmoothingMode = SmoothingMode.AntiAlias;
                            float posX = tempx + currentpagexoffset;
                            float posY = tempy + currentpageyoffset;
                            System.Drawing.RectangleF ticketShape = new System.Drawing.RectangleF(posX, posY, ticketWidth, ticketheight);
                            // This wider rectangle only sets the extent of the gradient; the fill
                            // itself stays inside ticketShape, and an ArgumentException from the
                            // brush just leaves the ticket unfilled.
                            System.Drawing.RectangleF shadowShape = new System.Drawing.RectangleF(posX, posY, ticketWidth + 100, ticketheight + 100);
                            try
                            {
                                using (Brush gradBrush = new LinearGradientBrush(shadowShape, Color.LightGray, Color.White, 90f)) {
                                    g.FillRectangle(gradBrush, ticketShape);
                                }
                            }
                            catch (ArgumentException)
                            {
                            }
                            
                            
                                       
                            
                            // The info panel appears only when a template file is named.
                            if (masterpage.fileName != "") drawInfoPanel(g, masterpage , ticketShape, resizeRatio);
                                    
                            g.DrawRectangle(blackPen, posX, posY, ticketWidth, ticketheight);
                            // Stamp markers are placed relative to this ticket's rectangle, so
                            // every ticket shows the same marker layout.
                            drawStamps(g, ticketShape , arrayOfStamps, resizeRatio);
                            //now draw crops as necessary.
                            if (useCrops == true)
                                drawCropsonBitmap(g, currentpagexoffset, currentpageyoffset, ticketWidth, ticketheight, leftToRightGutter, gutter, resizeRatio);
            }                           }
                    // Only later rows step down; the first row of each column stays at the
                    // column's top.
                    runningcount++;


                }

                runningpagecount++;
            }
            return bmp;
        }

        /// <summary>
        /// Draws each stamp as four small crosses in a row, four font heights long, in place of
        /// real numbers. The fill comes from the saved colour setting, not the engine's color.
        /// </summary>
        private void drawStamps(Graphics formGraphics, RectangleF ticketArea, ArrayList arrayOfStamps, float resizeRatio)
        {
            SolidBrush fontcolourbrush = new SolidBrush(Properties.Settings.Default.colour);

            try
            {
                
                // Only rotations of 0, 90, 180 and 270 are drawn, and 180 is drawn like 0; any
                // other angle leaves no marker.
                foreach (stamp x in arrayOfStamps)
                {
                    float posX = ((float)x.xAsPoints / resizeRatio) + ticketArea.Left;
                    float posY = (float)x.yAsPoints / resizeRatio + ticketArea.Top;
                    // Font size 12 at ratio 2 gives a marker 6 high and 24 wide, made of four 6 by
                    // 6 crosses; Center alignment moves it 12 to the left and Far moves it 24.
                    float markerHeight = (x.FontSize / resizeRatio);
                    float markerWidth = (markerHeight) * 4;
                    float lineWidth = 2 / resizeRatio;

                    if (x.rotation == 0 | x.rotation == 180)
                    {
                        switch (x.format.Alignment)
                        {                          
                            case XStringAlignment.Center:
                                posX = posX - markerWidth/2;
                                break;
                            case XStringAlignment.Far:
                                posX = posX - markerWidth;
                                break;
                            default:
                                break;
                        }
                        // The marker sits above the anchor, as the text baseline would.
                        RectangleF rectLeft = new System.Drawing.RectangleF(posX, posY - markerHeight, markerWidth, markerHeight);
                        float quarterWidth = rectLeft.Width / 4;

                        drawX(formGraphics, new RectangleF(rectLeft.X, rectLeft.Y, quarterWidth, rectLeft.Height), fontcolourbrush, lineWidth);
                        drawX(formGraphics, new RectangleF(rectLeft.X + quarterWidth, rectLeft.Y, quarterWidth, rectLeft.Height), fontcolourbrush, lineWidth);
                        drawX(formGraphics, new RectangleF(rectLeft.X + (quarterWidth * 2), rectLeft.Y, quarterWidth, rectLeft.Height), fontcolourbrush, lineWidth);
                        drawX(formGraphics, new RectangleF(rectLeft.X + (quarterWidth * 3), rectLeft.Y, quarterWidth, rectLeft.Height), fontcolourbrush, lineWidth);

                    }

                    if (x.rotation == 270 |  x.rotation == 90)
                    {
                        switch (x.format.Alignment)
                        {
                            case XStringAlignment.Center:
                                posY = posY - markerWidth / 2;
                                break;
                            case XStringAlignment.Far:
                                posY = posY - markerWidth;
                                break;
                            default:
                                break;
                        }
                       
                        // Turned stamps swap the marker's width and height and shift along y,
                        // stacking the crosses vertically.
                        RectangleF rectLeft = new System.Drawing.RectangleF(posX, posY - markerHeight, markerHeight, markerWidth);
                        float quarterWidth = rectLeft.Height / 4;
                        drawX(formGraphics, new RectangleF(rectLeft.X, rectLeft.Y, rectLeft.Width, quarterWidth), fontcolourbrush, lineWidth);
                        drawX(formGraphics, new RectangleF(rectLeft.X, rectLeft.Y + quarterWidth, rectLeft.Width, quarterWidth), fontcolourbrush, lineWidth);
                        drawX(formGraphics, new RectangleF(rectLeft.X, rectLeft.Y + (quarterWidth * 2), rectLeft.Width, quarterWidth), fontcolourbrush, lineWidth);
                        drawX(formGraphics, new RectangleF(rectLeft.X, rectLeft.Y + (quarterWidth * 3), rectLeft.Width, quarterWidth), fontcolourbrush, lineWidth);

                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        private void drawCropsonBitmap(Graphics cropGraphics, float xoffset, float yoffset, float ticketwidth,
            float ticketheight, float leftToRightGutter, float topToBottomGutter, float resizeratio)
        {
            // Each mark begins this scaled gap away from the ticket edge and runs on by the scaled
            // distance, so halfDimension is where the mark ends.
            float mininum = 5.7f / resizeratio;
            float distance = 14.2f / resizeratio;

            float halfDimension = mininum + distance;

            // Top and bottom marks go at the left and right edge of each column; column i starts
            // at xoffset + i * (width + gutter).
            for (int i = 0; i < _horizcount; i++)
            {
                if (i == 0)
                {
                    drawCropBMP(cropGraphics, xoffset, yoffset - halfDimension, xoffset, yoffset - mininum);
                    drawCropBMP(cropGraphics, xoffset + ticketwidth, yoffset - halfDimension, xoffset + ticketwidth, yoffset - mininum);
                }
                else
                {
                    drawCropBMP(cropGraphics, xoffset + (ticketwidth * i) + (leftToRightGutter * i), yoffset - halfDimension, xoffset + (ticketwidth * i) + (leftToRightGutter * i), yoffset - mininum);
                    drawCropBMP(cropGraphics, xoffset + (ticketwidth * i) + (leftToRightGutter * i) + ticketwidth, yoffset - halfDimension, xoffset + (ticketwidth * i) + (leftToRightGutter * i) + ticketwidth, yoffset - mininum);
                }
                // The bottom edge of the last row: all row heights plus the gutters between them.
                float middlepoint = yoffset + (ticketheight * _verticalcount) + (topToBottomGutter * (_verticalcount - 1));
                if (i == 0)
                {
                    drawCropBMP(cropGraphics, xoffset, middlepoint + halfDimension, xoffset, middlepoint + mininum);
                    drawCropBMP(cropGraphics, xoffset + ticketwidth, middlepoint + halfDimension, xoffset + ticketwidth, middlepoint + mininum);
                }
                else
                {
                    drawCropBMP(cropGraphics, xoffset + (ticketwidth * i) + (leftToRightGutter * i), middlepoint + halfDimension, xoffset + (ticketwidth * i) + (leftToRightGutter * i), middlepoint + mininum);
                    drawCropBMP(cropGraphics, xoffset + (ticketwidth * i) + (leftToRightGutter * i) + ticketwidth, middlepoint + halfDimension, xoffset + (ticketwidth * i) + (leftToRightGutter * i) + ticketwidth, middlepoint + mininum);
                }

            }

            //now do it vertically

            for (int i = 0; i < _verticalcount; i++)
            {
                // Left and right marks go at the top and bottom edge of each row, mirroring the
                // column loop above.
                if (i == 0)
                {
                    drawCropBMP(cropGraphics, xoffset - mininum, yoffset, xoffset - halfDimension, yoffset);
                    drawCropBMP(cropGraphics, xoffset - mininum, yoffset + ticketheight, xoffset - halfDimension, yoffset + ticketheight);
                }
                else
                {
                    drawCropBMP(cropGraphics, xoffset - mininum, yoffset + (ticketheight * i) + (topToBottomGutter * i), xoffset - halfDimension, yoffset + (ticketheight * i) + (topToBottomGutter * i));
                    drawCropBMP(cropGraphics, xoffset - mininum, yoffset + (ticketheight * i) + (topToBottomGutter * i) + ticketheight, xoffset - halfDimension, yoffset + (ticketheight * i) + (topToBottomGutter * i) + ticketheight);
                }
                // The right edge of the last column, worked out the same way as the bottom edge
                // above.
                float middlepoint = xoffset + (ticketwidth * _horizcount) + (leftToRightGutter * (_horizcount - 1));
                if (i == 0)
                {
                    drawCropBMP(cropGraphics, middlepoint + mininum, yoffset, middlepoint + halfDimension, yoffset);
                    drawCropBMP(cropGraphics, middlepoint + mininum, yoffset + ticketheight, middlepoint + halfDimension, yoffset + ticketheight);
                 }
                else
                {
                    drawCropBMP(cropGraphics, middlepoint + mininum, yoffset + (ticketheight * i) + (topToBottomGutter * i), middlepoint + halfDimension, yoffset + (ticketheight * i) + (topToBottomGutter * i));
                    drawCropBMP(cropGraphics, middlepoint + mininum, yoffset + (ticketheight * i) + (topToBottomGutter * i) + ticketheight, middlepoint + halfDimension, yoffset + (ticketheight * i) + (topToBottomGutter * i) + ticketheight);
                }
            }

            // The Graphics passed in is disposed here, so the caller must not draw with it after
            // this call.
            cropGraphics.Dispose();
        }

        private void drawInfoPanel(Graphics formGraphics, masterTemplate masterPage, RectangleF ticketShape, float resizeRatio)
        {
            // The panel is inset 5 pixels inside the ticket, and its shadow copy sits 1 pixel
            // further down and right.
            System.Drawing.PointF bottomX = new PointF(ticketShape.Left, ticketShape.Top);
            System.Drawing.PointF bottomX2 = new PointF(bottomX.X + 5, bottomX.Y + 5);
            System.Drawing.PointF bottomX3 = new PointF(bottomX.X + 6, bottomX.Y + 6);

            System.Drawing.SizeF theSize = new SizeF(ticketShape.Width - 10, ticketShape.Height - 10);

            System.Drawing.RectangleF infoPanel = new RectangleF(bottomX2, theSize);
            System.Drawing.RectangleF infoPanelShadow = new RectangleF(bottomX3, theSize);


            //shadow shadow
            StringFormat format = new StringFormat();
            // Long file names are cut short with an ellipsis, and the text is centred both ways
            // inside the ticket.
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            
            using (Pen frontPen = new Pen(Color.White))
            {
                StringBuilder stringbuild = new StringBuilder();
                stringbuild.AppendLine(masterPage.fileName);
                if (masterPage.ImportedPages != null &&
                    masterPage.ImportedPages.Count > 0)
                {
                    // Page numbers are stored from 0 and shown from 1: stored pages 0 to 2 appear
                    // as 1 and 3.
                    string str = string.Format(rm.GetString("page_info"),
                        (masterPage.ImportedPages[0].PageNumber + 1).ToString(),
                        (masterPage.ImportedPages[masterPage.ImportedPages.Count - 1].PageNumber + 1).ToString());

                    stringbuild.AppendLine(str);
                }

                // The grey copy is drawn first, so the black text covers it and only the 1-pixel
                // offset shows as a shadow.
                formGraphics.DrawString(stringbuild.ToString(),
                    SystemFonts.DefaultFont,new SolidBrush(Color.DarkGray),infoPanelShadow , format);

                //text
                formGraphics.DrawString(stringbuild.ToString(),
                    SystemFonts.DefaultFont, new SolidBrush(Color.Black), infoPanel, format);

            }

        }

        private GraphicsPath DrawRoundRect( RectangleF rectangle, float radius)
        {
            float x = rectangle.X;
            float y = rectangle.Y;
            float width = rectangle.Width;
            float height = rectangle.Height;

            
            // Builds a closed outline with rounded corners, each corner drawn as a quarter arc
            // inside a square of side 2 * radius.
            GraphicsPath path = new GraphicsPath();
            path.AddLine(x + radius, y, x + width - (radius * 2), y);
            path.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            path.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
            path.AddArc(x + width - (radius * 2), y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            path.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
            path.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            path.AddLine(x, y + height - (radius * 2), x, y + radius);
            path.AddArc(x, y, radius * 2, radius * 2, 180, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Draws the two diagonals of the rectangle in the given brush colour and pen width.
        /// </summary>
        private void drawX(Graphics e, RectangleF rect, SolidBrush brush, float penwidth)
        {
            using (Pen p = new Pen(brush))
            {
                p.Width = penwidth;
                e.DrawLine(p, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
                e.DrawLine(p, rect.X + rect.Width, rect.Y, rect.X, rect.Y + rect.Height);
            }
        }

        /// <summary>
        /// Overlays a 40-pixel bar near the bottom of the bitmap with the front and back template
        /// names and page numbers. It reads ImportedPages[0] of both templates, so each must have
        /// at least one imported page.
        /// </summary>
        private void drawHud(int X, int Y, int width, int height, Bitmap bitmap)
        {
            int hudHeight = 40;

            using (Brush textHighlight = new SolidBrush(System.Drawing.Color.White))
            using (Brush numberColour = new SolidBrush(System.Drawing.Color.LightBlue))
            using (Brush hudBG = new SolidBrush(System.Drawing.Color.FromArgb(200, 39, 44, 53)))
            using (Font hudFont = SystemFonts.MessageBoxFont)
            using (Graphics gfx = Graphics.FromImage(bitmap))
            {
                try
                {
                    gfx.SmoothingMode = SmoothingMode.AntiAlias;
                    // The bar is inset 4 pixels from the left, right and bottom edges.
                    Rectangle hudBar = new Rectangle(X + 4, height - (hudHeight + 4), width - 8, hudHeight);
                    gfx.FillRectangle(hudBG, hudBar);
                    Rectangle frontLabels = new Rectangle(X + 6, height - (hudHeight + 4), 50, hudHeight);
                    StringBuilder labels = new StringBuilder();
                    labels.Append("Front:");
                    labels.AppendLine();
                    labels.Append("Back:");
                    labels.AppendLine();
                    Rectangle frontFiles = new Rectangle(frontLabels.Width + 10, height - (hudHeight + 4), hudBar.Width - frontLabels.Width - 100, hudHeight);
                    StringBuilder fileNames = new StringBuilder();
                    fileNames.AppendFormat("{0}", frontMasterPage.fileName);
                    fileNames.AppendLine();
                    fileNames.AppendFormat("{0}", backMasterPage.fileName);
                    fileNames.AppendLine();
                    Rectangle frontPage = new Rectangle((frontLabels.Width + frontFiles.Width + 10), height - (hudHeight + 4), 100, hudHeight);
                    StringBuilder pageNumbers = new StringBuilder();
                    pageNumbers.Append(frontMasterPage.ImportedPages[0].PageNumber.ToString());
                    pageNumbers.AppendLine();
                    pageNumbers.Append(backMasterPage.ImportedPages[0].PageNumber.ToString());
                    pageNumbers.AppendLine();
                    gfx.DrawString(labels.ToString(), hudFont, textHighlight, frontLabels);
                    gfx.DrawString(fileNames.ToString(), hudFont, numberColour, frontFiles);
                    gfx.DrawString(pageNumbers.ToString(), hudFont, numberColour, frontPage);


                }
                catch (Exception)
                {

                    throw;
                }
            }
        }


        #region PDFgeneratingstuff
        private void drawCrop(XGraphics xgraph, double x1, double y1, double x2, double y2)
        {
            // CMYK 0, 0, 0, 100 is black ink alone, so crop marks print on the black plate only,
            // at the width set by cropWeight.
            XPen cropline = new XPen(XColor.FromCmyk(0, 0, 0, 100), _cropWeight);
            xgraph.DrawLine(cropline, x1, y1, x2, y2);
        }

        /// <summary>
        /// Preview crop lines are thin grey at a fixed 0.5 width, whatever cropWeight is set to.
        /// </summary>
        private void drawCropBMP(Graphics gfx, float x1, float y1, float x2, float y2)
        {
            using (System.Drawing.Pen cropline = new Pen(Color.Gray, 0.5F))
                gfx.DrawLine(cropline, x1, y1, x2, y2);
        }
        
        public void calculateTrimmedSize(masterTemplate masterpage)
        {
            // Without a recorded page size there is nothing to subtract the bleed from, so the
            // ticket size is left as it was.
            if (_origpagewidth == 0 || _origpageheight == 0) return;
            // The size comes from the front template's bleed: a 300 by 200 page with left and
            // right bleed 10 and top and bottom bleed 5 gives a 280 by 190 ticket.
            _Ticket.WidthAsPoints = _origpagewidth - (frontMasterPage.Bleed.LeftAsPoints + frontMasterPage.Bleed.RightAsPoints);
            _Ticket.HeightAsPoints = _origpageheight - (frontMasterPage.Bleed.TopAsPoints + frontMasterPage.Bleed.BottomAsPoints);
            
            
        }
        /// <summary>
        /// Swaps the page dimensions.
        /// </summary>
        public void swapDimensions()
        {
            // The sheet's orientation changes and both notifications fire so bound fields re-read
            // the converted values; thePDFpagesize is left unchanged.
            double tempImagePrintWidth = _Printsheetwidth;
            _Printsheetwidth = _Printsheetheight;
            NotifyPropertyChanged("printsheetwidth");
            _Printsheetheight = tempImagePrintWidth;
            NotifyPropertyChanged("printsheetheight");
        }
        /// <summary>
        /// sets the size of the ticket and the trim 
        /// </summary>
        /// <param name="tempPageforInfo"></param>
        /// <param name="masterpage"></param>
        public void determineSizeAndTrim(PdfPage tempPageforInfo, masterTemplate masterpage, bool isFrontPage)
        {
            // The box list is rebuilt for each page: Auto first, then only the boxes with nonzero
            // area, in the order checked below.
            masterpage.selectableBoxesForList.Clear();
            masterpage.selectableBoxesForList.Add(TypeOfBox.Auto);
            
            
            // Every box is stored, even one with zero area, so applyBoundingToSize can still read
            // it; getSmallestRect skips zero-area boxes.
            masterpage.CropBox = getBoxIfValid(tempPageforInfo.CropBox ,TypeOfBox.CropBox, masterpage);
            masterpage.ArtBox = getBoxIfValid(tempPageforInfo.ArtBox, TypeOfBox.ArtBox, masterpage);
            masterpage.TrimBox = getBoxIfValid(tempPageforInfo.TrimBox, TypeOfBox.TrimBox, masterpage);
            masterpage.BleedBox = getBoxIfValid(tempPageforInfo.BleedBox, TypeOfBox.BleedBox, masterpage);
            masterpage.MediaBox = getBoxIfValid(tempPageforInfo.MediaBox, TypeOfBox.MediaBox, masterpage);
            masterpage.Rotation = tempPageforInfo.Rotate;

            // Recorded so that later changes of box or bleed can be measured against the untrimmed
            // page.
            _origpagewidth = tempPageforInfo.Width.Point;
            _origpageheight = tempPageforInfo.Height.Point;
           
            applyBoundingToSize(masterpage, isFrontPage, tempPageforInfo.Width, tempPageforInfo.Height);
            
        }

        private BoundingBox getBoxIfValid(PdfRectangle pdfRectangle, TypeOfBox box, masterTemplate masterpage)
        {
            // The rectangle keeps PDF page coordinates, where y is measured up from the bottom
            // edge; applyBoundingToSize relies on that.
            XRect theRect = pdfRectangle.ToXRect();
            double area = areaOfRectangle(theRect);
            RectangleF boxRect = new RectangleF((float)theRect.X, (float)theRect.Y, (float)theRect.Width, (float)theRect.Height);

            
            BoundingBox internalBox = new BoundingBox(box , area , boxRect);
            // A zero-area box is returned but not offered for selection.
            if (area == 0) return internalBox;

            //add to list
            masterpage.selectableBoxesForList.Add(box);
            

            return internalBox;

        }

        private double areaOfRectangle(XRect rect)
        {
         return rect.Width * rect.Height;
        }

        /// <summary>
        /// applies the selected crop or similar value to various properties.
        /// </summary>
        /// <param name="masterpage">masterpage to fetch box from</param>
        /// <param name="PageWidth">page width as returned from engine
        ///                         as fetched from actual pdf.</param>
        /// <param name="PageHeight">page height as returned
        ///                         as fetched from actual pdf</param>
        private void applyBoundingToSize(masterTemplate masterpage, bool isFrontPage, double PageWidth, double PageHeight)
        {

            // Auto resolves to the smallest nonzero box; a box kind with no case falls back to the
            // MediaBox.
            RectangleF rectTemp;
            switch (masterpage.SelectedBox.Box)
            {
                case TypeOfBox.Auto:
                    rectTemp = getSmallestRect(masterpage);
                    break;
                case TypeOfBox.CropBox:
                    rectTemp = masterpage.CropBox.Rect;
                    break;
                case TypeOfBox.ArtBox:
                    rectTemp = masterpage.ArtBox.Rect;
                    break;
                case TypeOfBox.TrimBox:
                    rectTemp = masterpage.TrimBox.Rect;
                    break;
                case TypeOfBox.BleedBox:
                    rectTemp = masterpage.BleedBox.Rect;
                    break;
                case TypeOfBox.MediaBox:
                    rectTemp = masterpage.MediaBox.Rect;
                    break;
                default:
                    rectTemp = masterpage.MediaBox.Rect;
                    break;
            } 
    

            //assignment functions depending on main or secondary
            bool reflectFlagState = _reflecttrimchange;
            // The flag is cleared so any PropertyChanged the bleed writes below raise does not
            // also run calculateTrimmedSize, and it is restored afterwards.
            _reflecttrimchange = false;
            // Only the front template sets the ticket size; a back template only gets its bleed.
            if (isFrontPage)
            {
                _Ticket.WidthAsPoints = rectTemp.Width;
                _Ticket.HeightAsPoints = rectTemp.Height;
            }
           
            // Bleed is the space between the chosen box and the page edges. On a 600 by 400 page
            // with the box at x 20, y 15, size 560 by 370, this gives left 20, right 20, bottom 15
            // and top 15.
            masterpage.Bleed.LeftAsPoints = rectTemp.Left;
            masterpage.Bleed.RightAsPoints =  PageWidth - rectTemp.Right;
            // Because y counts up from the bottom, the box's Top here is its lower edge, so it
            // gives the bottom bleed, and the page height minus the box's Bottom gives the top
            // bleed.
            masterpage.Bleed.BottomAsPoints = rectTemp.Top;
            masterpage.Bleed.TopAsPoints = PageHeight - rectTemp.Bottom;

            _reflecttrimchange = reflectFlagState;
            

        }

        private RectangleF getSmallestRect(masterTemplate masterpage)
        {
            List<BoundingBox> listOfBoxes = new List<BoundingBox>();

            //automatic is to add in the smallest box of those available
            if (masterpage.CropBox.Area != 0) listOfBoxes.Add(masterpage.CropBox);
            // Needs at least one box with nonzero area; with none, listOfBoxes[0] below throws.
            if (masterpage.ArtBox.Area != 0) listOfBoxes.Add(masterpage.ArtBox);
            if (masterpage.TrimBox.Area != 0) listOfBoxes.Add(masterpage.TrimBox);
            if (masterpage.BleedBox.Area != 0) listOfBoxes.Add(masterpage.BleedBox);
            if (masterpage.MediaBox.Area != 0) listOfBoxes.Add(masterpage.MediaBox);
          

            // List.Sort is not stable, so boxes of equal area can come out in any order.
            listOfBoxes.Sort(sortByArea);

            // Auto resolves to a real box here: SelectedBox.Box is overwritten with the smallest
            // one, so later calls use that box directly.
            masterpage.SelectedBox.Box = listOfBoxes[0].Box;

            return listOfBoxes[0].Rect;

        }

        private static int sortByArea(BoundingBox x, BoundingBox y)
        {
            // Orders boxes by area from smallest to largest.
            if (x.Area == y.Area) return 0;
            else
                return (x.Area < y.Area) ? -1 : 1;
        }


        /// <summary>
        /// Writes each box and its area to the console, followed by a separator line.
        /// </summary>
        private static void debugBoxesLister(List<BoundingBox> theBoxes)
        {
  
                    foreach (BoundingBox y in theBoxes)
                    {
                        Console.WriteLine("{0} , {1} , {2} ", y.ToString(), y.Area.ToString(), y.Box.ToString());
                    }
                    Console.WriteLine("_____");
                
        }



        /// <summary>
        /// Setting these writes the fields directly, with no notification; calculateTrimmedSize and
        /// the box-change handlers read them.
        /// </summary>
        public double OriginalPageWidth { get { return _origpagewidth; } set { _origpagewidth = value; } }
        public double OriginalPageHeight { get { return _origpageheight; } set { _origpageheight = value; } }


        /// <summary>
        /// Makes a one-page sheet with the given template page drawn into every grid cell. Each
        /// copy is shifted by the trim so the trimmed area lands on the cell, and clipped to the
        /// cell plus bleed, or up to half the gutter between neighbours. Crop marks are added when
        /// asked.
        /// </summary>
        private PdfDocument makeMasterPDF(double yoffset, double xoffset, double xticketWidth, double xticketheight,
            string fileforimporting, bool usecrops, double lefttrim, double righttrim, double toptrim, double bottomtrim,
            int pagenumber)
        {

            //we draw the file at the exact point rather than overlaying.

            #region setting up output pdf

            PdfDocument outPdf = new PdfDocument();
            // Uses the same version and sheet size as the numbered pages, so the master can be
            // drawn onto them at the origin.
            outPdf.Version = _pdfVersion;
            PdfPage page = new PdfPage();
            outPdf.AddPage(page);
            page.Width = _Printsheetwidth;
            page.Height = _Printsheetheight;
            #endregion


            #region draw marks on page

            // Crop marks leave a 5.7-point gap from the ticket edge and run on a further 14.2
            // points, the same geometry the preview scales.
            double mininum = 5.7;
            double distance = 14.2;
            double halfDimension = mininum + distance;

            #endregion




            #region import other file

            try
            {
                XPdfForm result = XPdfForm.FromFile(fileforimporting);
                // pagenumber counts from 0, while XPdfForm numbers pages from 1.
                result.PageNumber = pagenumber + 1;

                XSize size = result.Size;
                // Clips for 3 columns, xoffset 50, width 200, gutter 10, bleed 8.5: the first
                // spans 41.5 to 255, the middle one 255 to 465, the last 465 to 678.5, so
                // neighbouring clips meet in the middle of each gutter.
                for (int horizontalcounter = 0; horizontalcounter < _horizcount; horizontalcounter++)
                {

                    double tempx;
                    XRect cliprect = new XRect();
                    // A single column gets bleed on both sides; otherwise outer edges get bleed
                    // and inner edges get half the gutter.
                    if (horizontalcount == 1)
                    {
                        // Moving the drawn page left by the left trim puts its trimmed area at the
                        // cell's x.
                        tempx = xoffset - lefttrim;
                        cliprect.Width = xticketWidth + pagebleed * 2;
                        cliprect.X = xoffset - pagebleed;
                    }
                    else
                    {
                        if (horizontalcounter == 0)
                        {
                            tempx = xoffset - lefttrim;
                            cliprect.Width = xticketWidth + pagebleed + ( _leftToRightGutter / 2);
                            cliprect.X = xoffset - pagebleed;
                        }
                        else
                        {
                            if (horizontalcounter == _horizcount - 1)
                            {//last loop
                                tempx = xoffset + _leftToRightGutter * horizontalcounter + xticketWidth * horizontalcounter - lefttrim;
                                cliprect.Width = xticketWidth + pagebleed + (_leftToRightGutter / 2);
                                cliprect.X = tempx + lefttrim - (_leftToRightGutter / 2);
                            }
                            else
                            {
                                tempx = xoffset + _leftToRightGutter * horizontalcounter + xticketWidth * horizontalcounter - lefttrim;
                                cliprect.Width = xticketWidth + _leftToRightGutter;
                                cliprect.X = tempx + lefttrim - (_leftToRightGutter / 2);
                            }
                        }
                    }

                    // Rows follow the same rule as columns, using _gutter and the top trim;
                    // cliprect keeps the x and width set for this column.
                    for (int verticalcounter = 0; verticalcounter < _verticalcount; verticalcounter++)
                    {
                        double tempy;
                        if (verticalcount == 1)
                        {
                            tempy = yoffset - toptrim;
                            cliprect.Height = xticketheight + pagebleed * 2;
                            cliprect.Y = yoffset - pagebleed;
                        }
                        else
                        {
                            if (verticalcounter == 0)
                            {
                                tempy = yoffset - toptrim;
                                cliprect.Height = xticketheight + pagebleed + (_gutter / 2);
                                cliprect.Y = yoffset - pagebleed;
                            }
                            else
                            {
                                if (verticalcounter == _verticalcount - 1)
                                {//last loop
                                    tempy = yoffset + _gutter * verticalcounter + xticketheight * verticalcounter - toptrim;
                                    cliprect.Height = xticketheight + pagebleed + (_gutter / 2);
                                    cliprect.Y = tempy + toptrim - (_gutter / 2);
                                }
                                else
                                {
                                    tempy = yoffset + _gutter * verticalcounter + xticketheight * verticalcounter - toptrim;
                                    cliprect.Height = xticketheight + _gutter;
                                    cliprect.Y = tempy + toptrim - (_gutter / 2);
                                }
                            }
                        }
                        // A new XGraphics per cell, so each clip applies to one drawing only.
                        XGraphics backgroundGfx = XGraphics.FromPdfPage(page);
                        backgroundGfx.IntersectClip(cliprect);
                        // The whole template page is drawn at full size; the clip alone decides
                        // what stays visible.
                        backgroundGfx.DrawImage(result, tempx, tempy, size.Width, size.Height);
                        backgroundGfx.Dispose();
                    }




                    // The crop block sits inside the column loop, so the marks for the whole grid
                    // are drawn once for each column.
                    if (usecrops == true)
                    {
                        XGraphics fgroundGfx = XGraphics.FromPdfPage(page);
                    


                    for (int repeatcounter = 0; repeatcounter < _horizcount; repeatcounter++)
                        {
                            if (repeatcounter == 0)
                            {
                                //top line
                                drawCrop(fgroundGfx, xoffset, yoffset - halfDimension, xoffset, yoffset - mininum);
                                drawCrop(fgroundGfx, xoffset + xticketWidth, yoffset - halfDimension, xoffset + xticketWidth, yoffset - mininum);


                            }
                            else
                            {
                                drawCrop(fgroundGfx, xoffset + (xticketWidth * repeatcounter) + (_leftToRightGutter * repeatcounter), yoffset - halfDimension, xoffset + (xticketWidth * repeatcounter) + (_leftToRightGutter * repeatcounter), yoffset - mininum);
                                drawCrop(fgroundGfx, xoffset + (xticketWidth * repeatcounter) + (_leftToRightGutter * repeatcounter) + xticketWidth, yoffset - halfDimension, xoffset + (xticketWidth * repeatcounter) + (_leftToRightGutter * repeatcounter) + xticketWidth, yoffset - mininum);

                            }

                            // The bottom edge of the grid, where the lower marks begin.
                            double middlepoint = yoffset + (xticketheight * _verticalcount) + (_gutter * (_verticalcount - 1));
                            if (repeatcounter == 0)
                            {
                                drawCrop(fgroundGfx, xoffset, middlepoint + halfDimension, xoffset, middlepoint + mininum);
                                drawCrop(fgroundGfx, xoffset + xticketWidth, middlepoint + halfDimension, xoffset + xticketWidth, middlepoint + mininum);


                            }
                            else
                            {
                                drawCrop(fgroundGfx, xoffset + (xticketWidth * repeatcounter) + (_leftToRightGutter * repeatcounter), middlepoint + halfDimension, xoffset + (xticketWidth * repeatcounter) + (_leftToRightGutter * repeatcounter), middlepoint + mininum);
                                drawCrop(fgroundGfx, xoffset + (xticketWidth * repeatcounter) + (_leftToRightGutter * repeatcounter) + xticketWidth, middlepoint + halfDimension, xoffset + (xticketWidth * repeatcounter) + (_leftToRightGutter * repeatcounter) + xticketWidth, middlepoint + mininum);

                            }

                        }

                        //now do it vertically

                        for (int repeatcounter = 0; repeatcounter < _verticalcount; repeatcounter++)
                        {
                            // Left marks at the top and bottom of each row; the right-side marks
                            // start at the grid's right edge worked out below.
                            if (repeatcounter == 0)
                            {
                                drawCrop(fgroundGfx, xoffset - mininum, yoffset, xoffset - halfDimension, yoffset);
                                drawCrop(fgroundGfx, xoffset - mininum, yoffset + xticketheight, xoffset - halfDimension, yoffset + xticketheight);


                            }
                            else
                            {

                                drawCrop(fgroundGfx, xoffset - mininum, yoffset + (xticketheight * repeatcounter) + (_gutter * repeatcounter), xoffset - halfDimension, yoffset + (xticketheight * repeatcounter) + (_gutter * repeatcounter));
                                drawCrop(fgroundGfx, xoffset - mininum, yoffset + (xticketheight * repeatcounter) + (_gutter * repeatcounter) + xticketheight, xoffset - halfDimension, yoffset + (xticketheight * repeatcounter) + (_gutter * repeatcounter) + xticketheight);

                            }

                            double middlepoint = xoffset + (xticketWidth * _horizcount) + (_leftToRightGutter * (_horizcount - 1));
                            if (repeatcounter == 0)
                            {
                                drawCrop(fgroundGfx, middlepoint + mininum, yoffset, middlepoint + halfDimension, yoffset);
                                drawCrop(fgroundGfx, middlepoint + mininum, yoffset + xticketheight, middlepoint + halfDimension, yoffset + xticketheight);


                            }
                            else
                            {
                                drawCrop(fgroundGfx, middlepoint + mininum, yoffset + (xticketheight * repeatcounter) + (_gutter * repeatcounter), middlepoint + halfDimension, yoffset + (xticketheight * repeatcounter) + (_gutter * repeatcounter));
                                drawCrop(fgroundGfx, middlepoint + mininum, yoffset + (xticketheight * repeatcounter) + (_gutter * repeatcounter) + xticketheight, middlepoint + halfDimension, yoffset + (xticketheight * repeatcounter) + (_gutter * repeatcounter) + xticketheight);

                            }

                        }
                        fgroundGfx.Dispose();

                    }

                }

                #endregion


            }
            catch (System.IO.FileNotFoundException)
            {
                // A missing template file is reported to the user, and the sheet comes back blank,
                // without art or crop marks.
                MessageBox.Show(String.Format(rm.GetString("file_not_found_with_param"), fileforimporting), "", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            outPdf.Close();
            return outPdf;

        }
        #endregion PDFgeneratingstuff
        public void createStamp(double x, double y, int rotation, XStringFormat formatstring, int fontSize, ArrayList stampsarray)
        {
            try
            {
                // Adds a stamp with the given place, rotation, format and font size to the list
                // passed in; an exception while adding shows a localized message instead of being
                // rethrown.
                stampsarray.Add(new stamp { X= x, Y = y, rotation = rotation, format = formatstring, FontSize = fontSize});
            }
            catch (Exception)
            {
                MessageBox.Show(rm.GetString("valid_stamp_message"));
            }
        }

    }
}
