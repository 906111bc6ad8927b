/*
 * Deck is the stack that cards are drawn from, and it adds a redeal count, a click action and a
 * draw count to PlayingStack. The constructor sets the first two from its arguments. DrawCount
 * starts at 1 and changes only through its setter, as Klondike does for its draw-three variant.
 */
using System.Windows;

namespace Solitaire.Legacy
{
    namespace StackTypeClasses
    {
        public class Deck : PlayingStack
        {
            private int _redealCount = -1;
            public int RedealCount
            {
                get { return _redealCount; }
                set { _redealCount = value; }
            }

            private ClickOnDeckAction _clickOnDeck = ClickOnDeckAction.MoveToDiscard;
            public ClickOnDeckAction ClickOnDeck
            {
                get { return _clickOnDeck; }
            }

            private int _drawCount = 1;
            public int DrawCount
            {
                get { return _drawCount; }
                set { _drawCount = value; }
            }

            internal Deck(int StackID, int x, int y, SelectableCard SelectableCard, int RedealCount,
                          ClickOnDeckAction ClickOnDeck)
                : base(StackID, new Point(x, y), SelectableCard)
            {
                _redealCount = RedealCount;
                _clickOnDeck = ClickOnDeck;
            }
        }
    }
}
