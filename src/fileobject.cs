/*
 * Holds a ticket job's layout and numbering settings as plain get/set properties over private
 * fields, with no logic or validation. Its shape suits XmlSerializer: a public parameterless
 * constructor, the font kept as an XmlFont, and the Color marked XmlIgnore. Values are stored
 * exactly as assigned, so units, ranges and consistency between them are left to the code that
 * fills and reads the object.
 */
using System.Drawing;
using PdfSharp;
using PdfSharp.Pdf;

namespace TicketNumerator
{
    public class fileobject
    {
        public double Printwidth
        {
            get { return printwidth; }
            set { printwidth = value; }
        }

        public double Printheight
        {
            get { return printheight; }
            set { printheight = value; }
        }

        public double Ticketwidth
        {
            get { return ticketwidth; }
            set { ticketwidth = value; }
        }

        public double Ticketheight
        {
            get { return ticketheight; }
            set { ticketheight = value; }
        }

        /// <summary>
        /// Horizontalcount, Verticalcount and Nup are stored independently; nothing here derives
        /// Nup from the two counts or keeps them in step.
        /// </summary>
        public int Horizontalcount
        {
            get { return horizontalcount; }
            set { horizontalcount = value; }
        }

        public int Verticalcount
        {
            get { return verticalcount; }
            set { verticalcount = value; }
        }

        public int Nup
        {
            get { return nup; }
            set { nup = value; }
        }

        public double Gutter
        {
            get { return gutter; }
            set { gutter = value; }
        }

        public int Startnumber
        {
            get { return startnumber; }
            set { startnumber = value; }
        }

        public int Ticketslength
        {
            get { return ticketslength; }
            set { ticketslength = value; }
        }

        public int Repeat
        {
            get { return repeat; }
            set { repeat = value; }
        }

        /// <summary>
        /// The array is stored by reference, so later changes a caller makes to its elements show
        /// through this property.
        /// </summary>
        public stamp[] Stamps
        {
            get { return stamps; }
            set { stamps = value; }
        }

        public int blank
        {
            get { return theblank; }
            set { theblank = value; }
        }

        public PageSize thePageSize
        {
            get { return thepagesize; }
            set { thepagesize = value; }
        }

        public PageOrientation theOrientation
        {
            get { return theorientation; }
            set { theorientation = value; }
        }

        public string prefixString
        {
            get { return theprefixstring; }
            set { theprefixstring = value; }
        }

        /// <summary>
        /// Units are kept as a free string; no dimension in this class is converted by it.
        /// </summary>
        public string theUnits
        {
            get { return sUnits; }
            set { sUnits = value; }
        }

        public bool sunkNoughts
        {
            get { return bsunkNoughts; }
            set { bsunkNoughts = value; }
        }

        public bool repeatPiles
        {
            get { return brepeatPiles; }
            set { brepeatPiles = value; }
        }
        /// <summary>
        /// The use flags and the frontMaster and backMaster templates are set separately; turning a
        /// flag on does not create or check a template.
        /// </summary>
        public bool useFrontMaster
        {
            get { return usefrontmaster; }
            set { usefrontmaster = value; }
        }

        public bool useBackMaster
        {
            get { return usebackmaster; }
            set { usebackmaster = value; }
        }
        public masterTemplate frontMaster
        {
            get { return frontmaster; }
            set { frontmaster = value; }
        }
        public masterTemplate backMaster
        {
            get { return backmaster; }
            set { backmaster = value; }
        }

        /// <summary>
        /// Stored as XmlFont so the font survives XML serialization; call ToFont to get a usable
        /// Font back.
        /// </summary>
        public XmlFont sysFont
        {
            get { return xFont; }
            set { xFont = value; }
        }

        /// <summary>
        /// Excluded from XML, so after a load theColour holds the default Color value until code
        /// sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Color theColour
        {
            get { return cColour; }
            set { cColour = value; }
        }
        /// <summary>
        /// Unset fields keep C# defaults: numbers 0, booleans false, strings and the Stamps array
        /// null.
        /// </summary>
        double printwidth;
        double printheight;
        double ticketwidth;
        double ticketheight;
        int horizontalcount;
        int verticalcount;
        int nup;
        double gutter;
        int startnumber;
        int ticketslength;
        int repeat;
        stamp[] stamps;
        int theblank;
        PageSize thepagesize;
        PageOrientation theorientation;
        string theprefixstring;

        string sUnits;
        bool bsunkNoughts;
        Color cColour;
        XmlFont xFont;
        bool brepeatPiles;
        masterTemplate frontmaster;
        masterTemplate backmaster;
        bool usefrontmaster;
        bool usebackmaster;
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances when
        /// reading.
        /// </summary>
        public fileobject()
        {
        }
        


    }
}
