/*
 * Defines two change-notifying value holders for data binding. ActiveBox wraps a single TypeOfBox
 * value, and BoundingBox pairs a TypeOfBox with an area and a rectangle. Each setter raises
 * PropertyChanged only when the new value differs from the stored one. Any ArgumentException
 * thrown by a handler is swallowed.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace TicketNumerator
{
    public class ActiveBox : INotifyPropertyChanged
    {
        TypeOfBox box;

        public event PropertyChangedEventHandler PropertyChanged;

        void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                // An ArgumentException from a subscriber is discarded so the setter still
                // completes; by this point the field already holds the new value.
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
        /// The change is raised under the name "BoundingBox", so listeners must filter on that name
        /// rather than "Box".
        /// </summary>
        public TypeOfBox Box { get { return box; } set { if (value != this.box) { this.box = value; NotifyPropertyChanged("BoundingBox"); } } }

    }

    public class BoundingBox : INotifyPropertyChanged
    {
        TypeOfBox box;
        double area;
        RectangleF rect;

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


        public BoundingBox()
        {
        }

        /// <summary>
        /// Copies the three values through the getters without raising events, and the new object
        /// starts with no subscribers. A null source throws NullReferenceException.
        /// </summary>
        public BoundingBox(BoundingBox CopyBoxFrom)
        {
            this.box = CopyBoxFrom.Box;
            this.area = CopyBoxFrom.Area;
            this.rect = CopyBoxFrom.Rect;
        }

        public BoundingBox(TypeOfBox Box, double Area, RectangleF Rect)
        {
            this.area = Area;
            this.box = Box;
            this.rect = Rect;

        }

        /// <summary>
        /// Changes to Box, Area and Rect are announced under "TypeOfBox", "Area" and "Rect"
        /// respectively.
        /// </summary>
        public TypeOfBox Box { get { return box; } set { if (value != this.box) { this.box = value; NotifyPropertyChanged("TypeOfBox"); } } }

        public double Area { get { return area; } set { if (value != this.area) { this.area = value; NotifyPropertyChanged("Area"); } } }

        public RectangleF Rect { get { return rect; } set { if (value != this.rect) { this.rect = value; NotifyPropertyChanged("Rect"); } } }

        /// <summary>
        /// Shows only the box type, which is what a list or combo box bound to these objects
        /// displays.
        /// </summary>
        public override string ToString()
        {
            return this.Box.ToString();
        }
    }
}
