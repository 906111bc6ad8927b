/*
 * A value that carries a card together with the point where its move starts and the point where it
 * ends. The constructor and getters are internal, so only this assembly can build or read one.
 */
using System.Windows;

namespace Solitaire.Legacy
{
    public struct CardMoveEventArgs
    {
        private Point _originalLocation;
        private Point _finalLocation;
        private PlayingCard _cardToMove;

        internal Point OriginalLocation
        {
            get { return _originalLocation; }
        }

        internal Point FinalLocation
        {
            get { return _finalLocation; }
        }

        internal PlayingCard CardToMove
        {
            get { return _cardToMove; }
        }

        internal CardMoveEventArgs(Point OriginalLocation, Point FinalLocation, PlayingCard CardToMove)
        {
            _originalLocation = OriginalLocation;
            _finalLocation = FinalLocation;
            _cardToMove = CardToMove;
        }
    }
}
