/*
 * Elevens runs a matching game on a three-by-three grid of tableaus that are filled from the deck.
 * Its match test, registered on the base class's _matchTest hook, accepts a pair whose numbers sum
 * to 11, or a Jack, a Queen and a King together.
 */
using Solitaire.Legacy;

namespace Solitaire.Rules
{
    [GameRule("Elevens", GameRuleType.Matching, Description = "Pairing game where the object is to select two cards add up to 11, or three face cards.")]
    public class Elevens : BaseGameRules
    {

        public Elevens()
            : base()
        {
            this._maxMoves = 500;
            this.GameType = GameType.Matching;

            this._matchTest += this.Elevens__matchTest;
        }

        public override void LayoutBoard(BoardLayout board)
        {
            // Places the deck at (330, 10) with a redeal count of 0 and
            // ClickOnDeckAction.NoAction, so clicking the deck does nothing.
            board.AddDeck(330, 10, 0, ClickOnDeckAction.NoAction);

            board.AddFountdation(330, 145, SelectableCard.NoSelectableCards);
            // Adds nine tableaus in three rows of three. r picks the column at x 10, 110 or 210,
            // and i picks the row at y 20, 165 or 310.
            for (int i = 0; i < 3; i++)
                for (int r = 0; r < 3; r++)
                {
                    var t = board.AddTableau(10 + 100 * r, 20 + 145 * i, SelectableCard.TopCardOnly);
                    t.EmptyAction = EmptyTableauAction.TopCardFromDeck;
                }
        }

        public override void DealCards()
        {
            // Fills only empty tableaus, one card each, while the deck lasts. On a fresh board all
            // nine get a card, and when some are occupied only the gaps are filled.
            for (int i = 0; i < 9; i++)
            {
                if (GameBoard.Tableaus[i].CardCount == 0 && GameBoard.Deck.CardCount > 0)
                {
                    PlayingCard card = GameBoard.Deck.LookTopCard();
                    card.IsFaceShowing = true;
                    MoveCardToStack(card, GameBoard.Tableaus[i], false, true);
                }
            }
        }

        private bool Elevens__matchTest(SelectedCardTracking selectedCards)
        {
            if (selectedCards.Count == 2)
            {
                // Adds the two cards' Number enum values, so for example cards whose Number casts
                // to 4 and 7 make a match.
                if ((int)((PlayingCard)selectedCards.SelectedCards[0]).Number +
                    (int)((PlayingCard)selectedCards.SelectedCards[1]).Number == 11)
                {
                    return true;
                }
            }
            else if (selectedCards.Count == 3)
            {
                // Three cards match only if a Jack, a Queen and a King are all among them. Any
                // count other than two or three returns false.
                bool hasK = false, hasQ = false, hasJ = false;
                foreach (PlayingCard c in selectedCards.SelectedCards)
                {
                    if (c.Number == CardNumbers.Jack) hasJ = true;
                    if (c.Number == CardNumbers.Queen) hasQ = true;
                    if (c.Number == CardNumbers.King) hasK = true;
                }
                if (hasJ && hasQ && hasK)
                    return true;
            }

            return false;
        }

    }
}
