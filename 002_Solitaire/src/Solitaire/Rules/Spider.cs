/*
 * Spider builds a one-suit deck from clubs, lays out eight foundations and ten tableaus that build
 * down in suit, and deals the ten columns. Clicking the deck goes through the custom _clickedStack
 * handler, which deals one face-up card to each column. After each move, the _finalizeMove hook
 * scans the columns and moves any face-up thirteen-card run that ends in an Ace on top to the
 * first empty foundation.
 */
using System.Collections.Generic;
using Solitaire.Legacy;

namespace Solitaire.Rules
{
    [GameRule("Spider (1 Suit - Easy)", GameRuleType.Spider, Description = "")]
    public class Spider : BaseGameRules
    {
        public Spider()
            : base()
        {
            PlayingCard.AceAboveKing = false;
        }

        public override PreparedDeck BuildDeck()
        {
            CreateDeck deck = new CreateDeck();
            // Every card comes from AddCards(CardStripe.Clubs), called eight times, so the deck
            // has one suit only.
            for (int i = 0; i < 8; i++)
                deck.AddCards(CardStripe.Clubs);

            return deck.GetCards();
        }

        public override void LayoutBoard(BoardLayout board)
        {
            // ClickOnDeckAction.Custom, together with the handler attached on the next line, lets
            // Deck__clickedStack decide what a deck click does.
            board.AddDeck(10, 10, -1, ClickOnDeckAction.Custom);
            board.Deck._clickedStack += this.Deck__clickedStack;
            // i runs from 2, so the eight foundations sit at x 210 to 910 and the left of the row
            // stays free for the deck.
            for (int i = 2; i < 10; i++)
            {
                var f = board.AddFountdation(10 + 100 * i, 10, SelectableCard.NoSelectableCards);
                f.DrawStack = false;
            }

            for (int i = 0; i < 10; i++)
            {
                var t = board.AddTableau(10 + 100 * i, 150, SelectableCard.AnyFaceUpCardInNumericSuitDown);
                t.BuildType = TableauBuildType.DownInSuit;
                t.DrawTiled = DrawTiledTypes.Down;
                t.EmptyAction = EmptyTableauAction.TopCardFromReserveAnyCard;
            }

            // Hooks the completed-run check, Spider__finalizeMove, into the base class's move
            // finalization.
            this._finalizeMove += this.Spider__finalizeMove;
        }

        public override void DealCards()
        {
            // Five rows over ten columns deal 50 cards, face down except the last row's last
            // six; the loop below adds a face-up sixth card to the first four, giving 54 dealt.
            for (int r = 0; r < 5; r++)
                for (int t = 0; t < 10; t++)
                {
                    var c = GameBoard.Deck.LookTopCard();
                    c.IsFaceShowing = false;
                    if (r == 4 && t >= 4)
                        c.IsFaceShowing = true;

                    this.MoveCardToStack(c, GameBoard.Tableaus[t], false, true);
                }

            for (int t = 0; t < 4; t++)
            {
                var c = GameBoard.Deck.LookTopCard();
                c.IsFaceShowing = true;
                MoveCardToStack(c, GameBoard.Tableaus[t], false, true);

            }
        }

        /// <summary>
        /// Looks at each tableau whose top card is an Ace and that holds at least 13 cards. From
        /// the Ace it follows OverCard links up to 12 times, and each step must pass IsOneLower and
        /// reach a face-up card. If all 12 steps pass, the 13 collected cards go one by one, Ace
        /// first, to the first empty foundation of the eight.
        /// </summary>
        void Spider__finalizeMove()
        {
            foreach (var t in GameBoard.Tableaus)
            {
                if (t.LookTopCard() != null && 
                     t.LookTopCard().Number == CardNumbers.Ace)
                {
                    // Fewer than 13 cards cannot hold a full run.
                    if (t.CardCount < 13)
                        continue;

                    bool aSuit = true;
                    List<PlayingCard> cl = new List<PlayingCard>();
                    PlayingCard c = t.LookTopCard();
                    for (int r = 0; r < 12; r++)
                    {
                        if (c.IsOneLower(c.OverCard) &&
                             c.OverCard.IsFaceShowing)
                        {
                            cl.Add(c);
                            c = c.OverCard;
                        }
                        else
                        {
                            aSuit = false;
                            break;
                        }
                    }
                    // Adds the card the walk stopped on. When every step passed, this is the
                    // thirteenth card of the run.
                    cl.Add(c);
                    if (aSuit)
                    {
                        PlayingStack foundation = null;
                        for (int r = 0; r < 8; r++)
                            if (GameBoard.Foundations[r].CardCount == 0)
                            {
                                foundation = GameBoard.Foundations[r];
                                break;
                            }

                        foreach (PlayingCard tc in cl)
                            MoveCardToStack(tc, foundation, true, true);
                    }
                }
            }
        }

        /// <summary>
        /// Deals one face-up card to each of the ten tableaus from left to right, stops early if
        /// the deck runs out, and reports the click as ValidMoveEnd.
        /// </summary>
        MoveStatus Deck__clickedStack(PlayingStack stack)
        {
            for (int i = 0; i < 10 && GameBoard.Deck.Cards.Count > 0; i++)
            {
                GameBoard.Deck.LookTopCard().IsFaceShowing = true;
                this.MoveCardToStack(GameBoard.Deck.LookTopCard(), GameBoard.Tableaus[i],
                                     false, false);
            }

            return MoveStatus.ValidMoveEnd;
        }

    }
}
