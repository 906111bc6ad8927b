using Solitaire.Legacy;
using Solitaire.Legacy.StackTypeClasses;

namespace Solitaire.Rules
{
	/// <summary>
	/// Summary description for Canfield.
	/// </summary>
	[GameRule("Canfield", GameRuleType.Canfield)]
	public class Canfield : BaseGameRules
	{
		public Canfield()
		{
			// This is a static setting, so creating this rule changes card ranking for every game
			// that runs in the same process.
			Solitaire.Legacy.PlayingCard.AceAboveKing = true;
		}

		/// <summary>
		/// Hooks the board up to the deck, disc, fan and tableaus.
		/// </summary>
		/// <param name="board"></param>
		public override void LayoutBoard(BoardLayout board)
		{
			// A RedealCount of -1 allows unlimited redeals; Storehouse then caps it at two.
			board.AddDeck(10,10,-1,ClickOnDeckAction.MoveToDiscard);
			//The Storehouse variant allows the deck to be redealt twice;
			//otherwise three cards are drawn per click.
			if (this is Storehouse)
				board.Deck.RedealCount = 2;
			else
				board.Deck.DrawCount = 3;

			board.AddDiscard(110,10, SelectableCard.TopCardOnly);
			board.Discard.DrawTiled = DrawTiledTypes.Right;
			board.Discard.DrawTiledCount = 1;

			for(int i = 0; i < 4; i++)
			{
				// Foundations sit 100 units apart starting at x = 310, so the four are at 310,
				// 410, 510 and 610.
				Foundation foundation = board.AddFountdation(310 + (100 * i),10, SelectableCard.AnyFaceUpCard);
				foundation.DrawTiled = DrawTiledTypes.None;
				foundation.FirstCard = CardNumbers.Ace;
				foundation.FoundationBuildType = FoundationBuildType.UpInSuit;
			}

			//The reserve of 13 cards; only its top card can be played.
			board.AddFan(110,175, SelectableCard.TopCardOnly); 
			board.Fan.DrawTiled = DrawTiledTypes.Down;
			for(int i = 0; i < 4; i++)
			{
				Tableau tableau = board.AddTableau(310 + (100 * i),175, SelectableCard.AnyFaceUpCard);
				tableau.DrawTiled = DrawTiledTypes.Down;
				tableau.BuildType = TableauBuildType.DownInSuit;
				tableau.EmptyAction = EmptyTableauAction.TopCardFromReserveAnyCard;
			}
		}

		/// <summary>
		/// Hook the cards up to the initial start point, 13 cards for the fan and 1 for
		/// each tableau.
		/// </summary>
		public override void DealCards()
		{
			if (this is Storehouse)
			{
				for(int i = 0; i < GameBoard.Deck.Cards.Count; i++)
				{
					PlayingCard card = GameBoard.Deck.Cards[i];
					// Storehouse starts every Two on the foundation that matches its suit index;
					// this assumes the suit values are 0 to 3.
					if (card.Number == CardNumbers.Two)
					{
						card.IsFaceShowing = true;
						MoveCardToStack(
							card, 
							GameBoard.Foundations[(int)card.Suit], 
							false, 
							false);
						// The card was removed from the deck list, so the index steps back to
						// check the card that moved into its place.
						i--;
						continue;
					}
				}
			}
			else
			{
				PlayingCard card = GameBoard.Deck.LookTopCard();
				card.IsFaceShowing = true;
				// Canfield's first card becomes the base rank for all four foundations, and its
				// tableaus switch to building down in alternating colour.
				MoveCardToStack(
					card, 
					GameBoard.Foundations[0], 
					false, 
					true);
				for(int i = 0; i < 4; i++)
				{
					GameBoard.Foundations[i].FirstCard = card.Number;
					GameBoard.Tableaus[i].BuildType = TableauBuildType.DownInAlternatingColor;
				}
			}

			for(int i = 0; i < 13; i++)
			{
				PlayingCard card = GameBoard.Deck.LookTopCard();
				card.IsFaceShowing = false;
				MoveCardToStack (card, GameBoard.Fan, false, true);
			}
			// Only the top card of the 13-card reserve is face up.
			GameBoard.Fan.LookTopCard().IsFaceShowing = true;

			for(int i = 0; i < 4; i++)
			{
				PlayingCard card = GameBoard.Deck.LookTopCard();
				card.IsFaceShowing = true;
				MoveCardToStack(
					card, 
					GameBoard.Tableaus[i], 
					false, 
					true);
			}
		}
	}
}
