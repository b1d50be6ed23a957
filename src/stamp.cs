/*
 * Describes one number stamp placed on a ticket: its position, rotation, font size and text
 * alignment. Position is stored in points and exposed through X and Y in the chosen unit via
 * calcfunctions, which multiplies by 2.8345 for millimetres or 72 for inches and rounds to four
 * decimals. xAsPoints and yAsPoints reach the same fields without conversion or notification. The
 * unit setting is read on every access, so changing the unit changes what X reports for the same
 * stored point.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using PdfSharp.Drawing;


namespace TicketNumerator
{
    [XmlInclude(typeof(stamp))]
    public class stamp : INotifyPropertyChanged
    {
        private System.Resources.ResourceManager rm;
        private XStringFormat _sFormat;
        private double _X;
        private double _Y;
        /// <summary>
        /// The default font size truncates the point size of the font in the settings, so 10.5
        /// points becomes 10.
        /// </summary>
        private int _fontSize = (int)Properties.Settings.Default.theFont.SizeInPoints;
        private int _rotation;
        private double ixunits;
        private double iyunits;

        public event PropertyChangedEventHandler PropertyChanged;


        void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public stamp() { rm = new System.Resources.ResourceManager("TicketNumerator.Resources.strings", GetType().Assembly); }
        public XStringFormat format
        {
            get { return _sFormat; }
            set
            {
                if (value == _sFormat) return;
                _sFormat = value;
                NotifyPropertyChanged("format");
            }
        }

        /// <summary>
        /// Reads _sFormat.Alignment, so format must be set before ToString or DisplayString is
        /// called; an unlisted alignment falls back to the centre label.
        /// </summary>
        string alignmentname()
        {
            switch (_sFormat.Alignment)
            {
                case XStringAlignment.Near:
                    return rm.GetString("Left");
                case XStringAlignment.Center:
                    return rm.GetString("Centre");
                case XStringAlignment.Far:
                    return rm.GetString("Right");
                default:
                    return rm.GetString("Centre");
            }
        }

        public double X
        {
            get { return calcfunctions.convertUnitBack(_X); }
            set
            {
                // Compares against the converted value, so assigning the number already shown does
                // nothing. In millimetres, X = 10 stores 28.345 points and reads back as 28.345 /
                // 2.8345 = 10.
                if (value == X) return;
                _X = calcfunctions.convertUnit(value);
                NotifyPropertyChanged("X");
            }
        }

        public double Y
        {
            get { return calcfunctions.convertUnitBack(_Y); }
            set
            {
                if (value == Y) return;
                _Y = calcfunctions.convertUnit(value);
                NotifyPropertyChanged("Y");
            }
        }

        public double xAsPoints
        {
            get { return _X; }
            set { _X = value; }
        }
        public double yAsPoints
        {
            get { return _Y; }
            set { _Y = value; }
        }

        public int rotation
        {
            get { return _rotation; }
            set
            {
                if (value == _rotation) return;

                _rotation = value;
                NotifyPropertyChanged("rotation");
            }
        }

        public int FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        public override string ToString()
        {
            return X.ToString() + " , " + Y.ToString() + " | Rotate: " + rotation.ToString() + "° | " + alignmentname() + " | " + FontSize.ToString() + " pts";
        }

        /// <summary>
        /// Gives the same text as ToString except that the rotation has no "Rotate:" label.
        /// </summary>
        public string DisplayString
        {
            get
            {
                return X.ToString() + " , " + Y.ToString() + " | " + rotation.ToString() + "° | " + alignmentname() + " | " + FontSize.ToString() + " pts";
            }
        }

        /// <summary>
        /// xunits and yunits are plain stored values with no unit conversion and no change
        /// notification.
        /// </summary>
        public double xunits
        {
            get { return ixunits; }
            set { ixunits = value; }
        }
        public double yunits
        {
            get { return iyunits; }
            set { iyunits = value; }
        }
    }
}
