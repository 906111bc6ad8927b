using System.Collections.Generic;
using System.Windows;
using Solitaire.Legacy;

namespace Solitaire.Drawing
{
    /// <summary>
    /// The cards dragged with the mouse, and where the top-left corner of the run is now.
    /// </summary>
    class MovingCards
    {
        private List<PlayingCard> _cards;
        private Point _location;

        internal MovingCards(List<PlayingCard> cards, Point location, Size size)
        {
            _cards = cards;
            _location = location;
        }

        internal List<PlayingCard> Cards
        {
            get { return _cards; }
        }

        internal Point Location
        {
            get { return _location; }
            set { _location = value; }
        }
    }
}
