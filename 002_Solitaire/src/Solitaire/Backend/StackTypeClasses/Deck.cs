using System;
using System.Windows;

namespace Solitaire.Backend.StackTypeClasses
{
    [Serializable()]
    public class Deck : PlayingStack
    {
        /// <summary>
        /// Gets and sets the redeal count.
        /// </summary>
        public int RedealCount
        {
            get { return _redealCount; }
            set { _redealCount = value; }
        }
        /// <summary>
        /// Gets an action that will by carried out when the deck is clicked
        /// </summary>
        public ClickOnDeckAction ClickOnDeck
        {
            get { return _clickOnDeck; }
        }
        public int DrawCount
        {
            get { return _drawCount; }
            set { _drawCount = value; }
        }

        /// <summary>
        /// -1 allows unlimited turnovers of the discard back into the deck, and 0 allows none.
        /// DrawCount 1 deals one card per click. ClickOnDeck can only be set through the
        /// constructor.
        /// </summary>
        private int _redealCount = -1;
        private ClickOnDeckAction _clickOnDeck = ClickOnDeckAction.MoveToDiscard;
        private int _drawCount = 1;
        internal Deck(int StackID, int x, int y, SelectableCard SelectableCard, int RedealCount, ClickOnDeckAction ClickOnDeck)
            : base(StackID, new Point(x, y), SelectableCard)
        {
            _redealCount = RedealCount;
            _clickOnDeck = ClickOnDeck;
        }
    }
}
