using System;

namespace TicketNumerator
{
    public class calcfunctions
    {

        #region converter_value

        /// <summary>
        /// Points per user unit: millimetres 2.8345, inches 72. Any other setting means points (1).
        /// </summary>
        static double conversionDouble()
        {
            if (Properties.Settings.Default.units == "Millimetres")
            {
                return 2.8345;
            }
            else
            {
                return (Properties.Settings.Default.units == "Inches" ? 72 : 1);
            }
        }

        #region conversions

        public static double convertUnit(double p)
        {
            double conv = conversionDouble();
            // Rounded to 4 places. 10 mm becomes 28.345 pt and converts back to exactly 10.
            return Math.Round(p * conv, 4);
        }

        public static double convertUnitBack(double p)
        {
            double conv = conversionDouble();
            return Math.Round(p / conv, 4);
        }
        #endregion
        #endregion

        /// <summary>
        /// Example: tickets 50 wide, 3 across, gutter 5 and print width 200 give gutters 10 and a
        /// row of 160, so the offset is 20 plus customoffset. A row wider than the print area gives
        /// a negative offset.
        /// </summary>
        public static double calccentredoffsets(double ticketdimension, int ticketaxisCount, double printDimension, double gutter, double customoffset)
        {
            //calculates row/col offsets to centre the cards on the page

            //number of gutters in the relevant axis
            int gutterCount = ticketaxisCount - 1;
            //total size of the gutters
            double gutterWidth = gutter * gutterCount;
            //width of all the cards side by side with gutter in between (total row width)
            double totalCardWidth = (ticketdimension * ticketaxisCount) + gutterWidth;
            //return the value, width of extra space divided by two (to center the group on the page)
            return ((printDimension - totalCardWidth) / 2) + customoffset;
        }

        /// <summary>
        /// ticketsperpage of 0 throws DivideByZeroException. Range 10 at 4 per page leaves
        /// remainder 2, so 2 is added: range 12, 3 pages; range 11 adds 1. A range of 8 stays 8 on
        /// 2 pages.
        /// </summary>
        public static PageRangeandCountStruct calcpagecount(int ticketsperpage, int range)
        {
            

            int extrapages;

            Math.DivRem(range, ticketsperpage, out extrapages);
            //to make sure division does not contain a fraction, ensuring an integer as a count


            //any remainder is padded up to a whole page:
            if (extrapages != 0)
            {
                extrapages = ticketsperpage - extrapages;
            }

            PageRangeandCountStruct p = new PageRangeandCountStruct()
            {
                pagerange = (range + extrapages)
            };
            p.pagecount = (p.pagerange / ticketsperpage);

            return p;
        }

        /// <summary>
        /// Scales by the longer ticket side, with width used when the sides are equal. The graphic
        /// side is reduced by 2 before dividing.
        /// </summary>
        static double resizeratio(double w, double h, double graphicw, double graphich)
        {


            //i want to find the greatest value out of:
            if (h > w)
            {
                //orientation of the ticket is now normalised, geometric H == graphic H after test (since h is greater if test)
                return ((h) / (graphich - 2));
            }
            else
            {
                //orientation of the ticket is now normalised, geometric W == graphic W after test (since w is greater if !test)
                return ((w) / (graphicw - 2));
            }
        }
    }

    class unitLabel : System.Windows.Forms.Label
    {

        public override string Text
        {
            get { return base.Text; }
            // Any assigned text is ignored. The label always shows the unit string read when it
            // was created, so later changes to the units setting don't reach existing labels.
            set {    base.Text = unitText; }
           	
        }
	
        string unitText = Properties.Settings.Default.unitstring;
    }
}
