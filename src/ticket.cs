/*
 * Holds one ticket's size and its front and back stamp lists. Width and Height, like stamp
 * positions, are stored in points and shown in the current unit through calcfunctions. The
 * AsPoints properties set the raw value but raise the same Width and Height notifications.
 * XmlInclude lets XmlSerializer handle the stamp objects held in the untyped ArrayLists.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Xml.Serialization;

namespace TicketNumerator
{
    [XmlInclude(typeof(stamp))]
    public class ticket : INotifyPropertyChanged
    {
        private double _Width;
        private double _Height;
        private ArrayList _arrayofstamps = new ArrayList();
        private ArrayList _backarrayofstamps = new ArrayList();

        public event PropertyChangedEventHandler PropertyChanged;

        void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild a ticket when reading.
        /// </summary>
        public ticket() { }

        /// <summary>
        /// Width and Height here are taken as points, not user units. The caller's ArrayList
        /// becomes the front stamp list itself, so later changes through either reference show in
        /// both, and the back list starts empty.
        /// </summary>
        public ticket(double Width, double Height, ArrayList Numberofstamps)
        {
            _Width = Width;
            _Height = Height;
            _arrayofstamps = Numberofstamps;
        }

        public double Width
        {
            get { return calcfunctions.convertUnitBack(_Width); }
            set
            {
                // Equality is tested in display units. In inches, Width = 2 stores 144 points.
                if (value == Width) return;
                _Width = calcfunctions.convertUnit(value);
                NotifyPropertyChanged("Width");
            }
        }

        public double Height
        {
            get { return calcfunctions.convertUnitBack(_Height); }
            set
            {
                if (value == Height) return;
                _Height = calcfunctions.convertUnit(value);
                NotifyPropertyChanged("Height");
            }
        }

        public double WidthAsPoints
        {
            get { return _Width; }
            set
            {
                if (value == _Width) return;
                _Width = value;
                NotifyPropertyChanged("Width");
            }
        }
        public double HeightAsPoints
        {
            get { return _Height; }
            set
            {
                if (value == _Height) return;
                _Height = value;
                NotifyPropertyChanged("Height");
            }
        }

        public ArrayList arrayofstamps
        {
            get { return _arrayofstamps; }
            set
            {
                // ArrayList compares by reference, so assigning the same list object raises
                // nothing, while a different list with equal contents still notifies.
                if (value == arrayofstamps) return;
                _arrayofstamps = value;
                NotifyPropertyChanged("arrayofstamps");
            }
        }

        public ArrayList backarrayofstamps
        {
            get { return _backarrayofstamps; }
            set
            {
                if (value == backarrayofstamps) return;
                _backarrayofstamps = value;
                NotifyPropertyChanged("backarrayofstamps");
            }
        }
    }
}
