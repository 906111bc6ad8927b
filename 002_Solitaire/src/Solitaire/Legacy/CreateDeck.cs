using System;
using System.Collections;

namespace Solitaire.Legacy {
	/// <summary>
	/// Provides a means of creating the card decks used in the game.
	/// </summary>
	public class CreateDeck {
		private ArrayList _cards = new ArrayList();

		/// <summary>
		/// Create an instance of the CreateDeck class.
		/// </summary>
		public CreateDeck() {}

		/// <summary>
		/// Creates a standard deck of 52 playing cards.
		/// </summary>
		/// <returns>CreateDeck</returns>
		public static CreateDeck CreateStandardDeck() {
			CreateDeck Deck = new CreateDeck();
			// Builds through AddCards, so a standard deck holds 4 suits of 13 cards, 52 in all.
			Deck.AddCards(CardStripe.StandardDeck);
			return Deck;
		}

		/// <summary>
		/// Adds the cards of the indicated card stripe.
		/// </summary>
		public void AddCards(CardStripe Stripe) {
			int SuitID, NumberID;
			PlayingCard PlayingCard;
			if (Stripe == CardStripe.StandardDeck) {
				// Suit IDs 0 to 3 and number IDs 1 to 13 are cast straight to the enums, so those
				// enum values must cover these ranges.
				for (SuitID = 0; SuitID < 4; SuitID++) {
					for (NumberID = 1; NumberID <= 13; NumberID++) {
						if (Stripe == CardStripe.StandardDeck) {
							PlayingCard = new PlayingCard((CardSuits)SuitID, (CardNumbers)NumberID);
							_cards.Add(PlayingCard);
						}
					}
				}
			} else if (Stripe == CardStripe.Clubs) {
				//*Adding a single suit of cards
				for (NumberID = 1; NumberID <= 13; NumberID++) {
					PlayingCard = new PlayingCard(CardSuits.Clubs, (CardNumbers)NumberID);
					_cards.Add(PlayingCard);
				}
			} else {
				// Any stripe other than StandardDeck or Clubs is rejected.
				throw new ArgumentException("Only standard deck is supported at this time.");
			}
		}

		/// <summary>
		/// Adds an individual card.
		/// </summary>
		public void AddIndividualCard(CardSuits Suit, CardNumbers Number) {
			PlayingCard PlayingCard = new PlayingCard(Suit, Number);
			// No duplicate check, so a card already in the deck can be added again.
			_cards.Add(PlayingCard);
		}

		/// <summary>
		/// Gets the cards in the deck.
		/// </summary>
		/// <returns>Cards in a prepared deck.</returns>
		public PreparedDeck GetCards() {
			// Copies the list into a typed PlayingCard array, so later additions to this builder
			// do not change a deck already handed out.
			return new PreparedDeck((PlayingCard[])_cards.ToArray(typeof(PlayingCard)));
		}
	}
}
