/*
 * Holds four bleed margins, each kept in one field and exposed two ways. Left, Right, Top and
 * Bottom pass values through calcfunctions.convertUnit on set and convertUnitBack on get. The
 * AsPoints properties read and write the field directly. Both forms of a side raise
 * PropertyChanged under the same name, so bound views refresh whichever is used.
 * ArgumentExceptions from handlers are swallowed.
 */
using System;
using System.ComponentModel;


namespace TicketNumerator
{
    public class bleedArray : INotifyPropertyChanged
    {
        double _left;
        double _right;
        double _top;
        double _bottom;

        public event PropertyChangedEventHandler PropertyChanged;

        void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                try
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
                }
                catch (ArgumentException)
                {
                }
            }
        }
        /// <summary>
        /// The setter compares the incoming value with the getter's converted-back value, not with
        /// the raw field. A value that matches after that round trip stores nothing and raises no
        /// event.
        /// </summary>
        public double Left
        {
            get { return calcfunctions.convertUnitBack(this._left); }
            set
            {
                if (value != Left)
                {
                    this._left = calcfunctions.convertUnit(value);
                    NotifyPropertyChanged("Left");
                }
            }
        }

        public double Right
        {
            get { return calcfunctions.convertUnitBack(this._right); }
            set
            {
                if (value != Right)
                {
                    this._right = calcfunctions.convertUnit(value);
                    NotifyPropertyChanged("Right");
                }
            }
        }

        public double Top
        {
            get { return calcfunctions.convertUnitBack(this._top); }
            set
            {
                if (value != Top)
                {
                    this._top = calcfunctions.convertUnit(value);
                    NotifyPropertyChanged("Top");
                }
            }
        }

        public double Bottom
        {
            get { return calcfunctions.convertUnitBack(this._bottom); }
            set
            {
                if (value != Bottom)
                {
                    this._bottom = calcfunctions.convertUnit(value);
                    NotifyPropertyChanged("Bottom");
                }
            }
        }

        /// <summary>
        /// Writes the raw field with no conversion. It notifies under "Left", the name the
        /// converted property uses, because both views change together.
        /// </summary>
        public double LeftAsPoints
        {
            get { return _left; }
            set
            {
                if (value != this._left)
                {
                    this._left = value;
                    NotifyPropertyChanged("Left");
                }
            }
        }

        public double RightAsPoints
        {
            get { return _right; }
            set
            {
                if (value != this._right)
                {
                    this._right = value;
                    NotifyPropertyChanged("Right");
                }
            }
        }

        public double TopAsPoints
        {
            get { return _top; }
            set
            {
                if (value != this._top)
                {
                    this._top = value;
                    NotifyPropertyChanged("Top");
                }
            }
        }

        public double BottomAsPoints
        {
            get { return _bottom; }
            set
            {
                if (value != this._bottom)
                {
                    this._bottom = value;
                    NotifyPropertyChanged("Bottom");
                }
            }
        }
    }
}
