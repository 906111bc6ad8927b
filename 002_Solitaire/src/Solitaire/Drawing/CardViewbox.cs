using System.Windows.Controls;
using Solitaire.Legacy;

namespace Solitaire.Drawing
{
    /// <summary>
    /// The view of one card on the board: it shows either the card's face or its back.
    /// </summary>
    class CardViewbox : Viewbox
    {
        private PlayingCard _card;
        private Viewbox _face;
        private Viewbox _back;

        internal CardViewbox(PlayingCard card, Viewbox face, Viewbox back)
        {
            _card = card;
            _face = face;
            _back = back;
            Child = card.IsFaceShowing ? _face : _back;
        }

        internal PlayingCard Card
        {
            get { return _card; }
            set { _card = value; }
        }

        /// <summary>Shows the back where the face was shown, and the other way round.</summary>
        internal void Flip()
        {
            Child = Child == _face ? _back : _face;
        }
    }
}
