using System.Windows;

namespace Solitaire.Legacy
{
    /// <summary>
    /// What cards and stacks share: where they are on the board, their size, and the view that
    /// draws them.
    /// </summary>
    public abstract class PlayingCardObject
    {
        private Point _location;
        private Size _size;
        private bool _visible = true;
        private object _drawingObject;

        public Point Location
        {
            get { return _location; }
            set { _location = value; }
        }

        public Size Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public Rect Bounds
        {
            get { return new Rect(_location, _size); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>The view that draws this object.</summary>
        public object DrawingObject
        {
            get { return _drawingObject; }
            set { _drawingObject = value; }
        }
    }
}
