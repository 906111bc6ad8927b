/*
 * Klondike lays out a deck, a discard, four foundations that build up in suit from the Ace, and
 * seven tableaus that build down in alternating color. It then deals the staircase. Klondike3 and
 * Yukon differ only through the type checks in LayoutBoard and DealCards. Klondike3 draws three
 * cards from the deck, and Yukon deals 24 further face-up cards onto six columns.
 */
namespace Solitaire.Rules
{
    using System.Windows;
    using Solitaire.Legacy;
    using Solitaire.Legacy.StackTypeClasses;

    [GameRule("Klondike", GameRuleType.Klondike)]
    public class Klondike : BaseGameRules
    {
        public Klondike()
            : base()
        {
            // AceAboveKing is static on PlayingCard, so this setting applies to all cards, not
            // only to this game's.
            PlayingCard.AceAboveKing = false;
        }

        public override void LayoutBoard(BoardLayout board)
        {
            board.AddDeck(10, 10, -1, ClickOnDeckAction.MoveToDiscard);
            // Klondike3 inherits this layout unchanged except for this draw count of 3.
            if (this is Klondike3)
                this.GameBoard.Deck.DrawCount = 3;

            this._maxMoves = 10000;

            board.AddDiscard(110, 10, SelectableCard.TopCardOnly);
            board.Discard.DrawTiled = DrawTiledTypes.Right;
            board.Discard.DrawTiledCount = 4;
            board.Discard.DrawStack = false;
            for (int i = 0; i < 4; i++)
            {
                var f = board.AddFountdation(310 + 100 * i, 10, SelectableCard.TopCardOnly);
                f.DrawTiled = DrawTiledTypes.None;
                f.FirstCard = CardNumbers.Ace;
                f.FoundationBuildType = FoundationBuildType.UpInSuit;
                f.DrawStack = false;
            }

            for (int i = 0; i < 7; i++)
            {
                var t = board.AddTableau(10 + 100 * i, 200, SelectableCard.AnyFaceUpCard);
                t.DrawTiled = DrawTiledTypes.Down;
                t.BuildType = TableauBuildType.DownInAlternatingColor;
                t.EmptyAction = EmptyTableauAction.KingOnly;
                t.DrawStack = false;
            }
        }

        public override void DealCards()
        {
            // Pass i deals one card to each column from i to 6, and only the first card of the
            // pass, the one landing on column i, is face up. Column t therefore ends with t+1
            // cards with its top card showing, 28 cards in all.
            for (int i = 0; i < 7; i++)
            {
                bool first = true;
                for (int t = i; t < 7; t++)
                {
                    PlayingCard c = GameBoard.Deck.LookTopCard();
                    if (first)
                    {
                        c.IsFaceShowing = true;
                        first = false;
                    }

                    MoveCardToStack(c, GameBoard.Tableaus[t], false, true);
                }
            }

            // Yukon then adds four face-up cards to each of columns 1 to 6, which is 24 more
            // cards, while column 0 keeps its single card.
            if (this is Yukon)
                for (int i = 0; i < 4; i++)
                    for (int t = 1; t < 7; t++)
                    {
                        PlayingCard c = GameBoard.Deck.LookTopCard();
                        c.IsFaceShowing = true;
                        MoveCardToStack(c, GameBoard.Tableaus[t], false, true);
                    }
        }
    }

    [GameRule("Klondike (Draw 3)", GameRuleType.Klondike)]
    public class Klondike3 : Klondike
    {
        public Klondike3()
            : base()
        {
        }
    }

    [GameRule("Yukon", GameRuleType.Klondike)]
    public class Yukon : Klondike
    {
        public Yukon()
            : base()
        {
        }
    }
}
