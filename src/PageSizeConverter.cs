/*
 * Maps each named PageSize value to a fixed width-by-height Size, so callers can turn a paper
 * choice into page dimensions with one lookup. The pairs follow the usual 72-per-inch point sizes:
 * Letter 612×792 is 8.5×11 inches and Legal 612×1008 is 8.5×14.
 */
using System;
using System.Drawing;

namespace TicketNumerator
{
    internal static class PageSizeConverter
    {
        /// <summary>
        /// Width comes first and height second. Most entries are portrait, with the larger height,
        /// but SRA4, GovernmentLetter, Ledger and Crown return a width larger than the height, so a
        /// caller cannot take orientation for granted from this result.
        /// </summary>
        public static Size ToSize(PageSize value)
        {
            switch (value)
            {
                // Custom has no size of its own here and returns the same 842×1190 pair as A3.
                case PageSize.Custom:
                    return new Size(842, 1190);
                case PageSize.A0:
                    return new Size(2380, 3368);
                case PageSize.A1:
                    return new Size(1684, 2380);
                case PageSize.A2:
                    return new Size(1190, 1684);
                case PageSize.A3:
                    return new Size(842, 1190);
                case PageSize.A4:
                    return new Size(595, 842);
                case PageSize.A5:
                    return new Size(420, 595);
                case PageSize.SRA3:
                    return new Size(905, 1274);
                case PageSize.SRA4:
                    return new Size(905, 637);
                case PageSize.RA2:
                    return new Size(1219, 1729);
                case PageSize.RA3:
                    return new Size(865, 1219);
                case PageSize.RA4:
                    return new Size(609, 865);
                case PageSize.RA5:
                    return new Size(343, 609);
                case PageSize.B0:
                    return new Size(2835, 4008);
                case PageSize.B1:
                    return new Size(2004, 2835);
                case PageSize.B2:
                    return new Size(1417, 2004);
                case PageSize.B3:
                    return new Size(1001, 1417);
                case PageSize.B4:
                    return new Size(729, 1032);
                case PageSize.B5:
                    return new Size(516, 729);
                case PageSize.Quarto:
                    return new Size(576, 720);
                case PageSize.Foolscap:
                    return new Size(576, 936);
                case PageSize.Executive:
                    return new Size(540, 720);
                case PageSize.GovernmentLetter:
                    return new Size(756, 576);
                case PageSize.Letter:
                    return new Size(612, 792);
                case PageSize.Legal:
                    return new Size(612, 1008);
                case PageSize.Ledger:
                    return new Size(1224, 792);
                case PageSize.Tabloid:
                    return new Size(792, 1224);
                case PageSize.Post:
                    return new Size(1126, 1386);
                case PageSize.Crown:
                    return new Size(1440, 1080);
                case PageSize.LargePost:
                    return new Size(1188, 1512);
                case PageSize.Demy:
                    return new Size(1260, 1584);
                case PageSize.Medium:
                    return new Size(1296, 1656);
                case PageSize.Royal:
                    return new Size(1440, 1800);
                case PageSize.Elephant:
                    return new Size(1565, 2016);
                case PageSize.DoubleDemy:
                    return new Size(1692, 2520);
                case PageSize.QuadDemy:
                    return new Size(2520, 3240);
                // STMT and Statement are separate enum members that return the identical 396×612
                // pair, which is 5.5×8.5 inches at 72 per inch.
                case PageSize.STMT:
                    return new Size(396, 612);
                case PageSize.Folio:
                    return new Size(612, 936);
                case PageSize.Statement:
                    return new Size(396, 612);
                case PageSize.Size10x14:
                    return new Size(720, 1008);
                // Any value without a case, such as an integer cast to PageSize outside the listed
                // members, throws ArgumentException with the parameter name "value" instead of
                // returning an empty Size.
                default:
                    throw new ArgumentException("Invalid PageSize.", "value");
            }
        }
    }
}
