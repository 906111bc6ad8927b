/*
 * Builds a nested lookup from suit index and rank number to the Type of the matching Bordered card
 * face control. The outer dictionary has keys 0 to 3 for hearts, diamonds, clubs and spades, and
 * each inner dictionary has keys 1 to 13 by rank. It returns Types rather than control instances,
 * so no face is drawn here and a caller creates each control it shows from its Type. The key
 * layout matches the Simple and White GetCardFaces classes, so a caller can change card sets by
 * changing which class it asks.
 */
using System;
using System.Collections.Generic;

namespace CardImagesBordered
{
	public class GetCardFaces
	{
		/// <summary>
		/// A lookup outside these keys, such as cards[4] or cards[0][0], throws
		/// KeyNotFoundException from the Dictionary indexer, so callers must keep to suits 0–3 and
		/// ranks 1–13 or use TryGetValue.
		/// </summary>
		public static Dictionary<int, Dictionary<int, System.Type>> GetFaces()
		{
			// Each call builds a new dictionary and caches nothing, so every caller gets its own
			// map and may change it without affecting other callers.
			Dictionary<int, Dictionary<int, System.Type>> cards = new Dictionary<int, Dictionary<int, System.Type>>();

			//Hearts
			cards.Add(0, new Dictionary<int, System.Type>());
			// Rank keys follow face value: 1 maps to the _a type, 2 to 10 map to the numbered
			// types, and 11, 12 and 13 map to _j, _q and _k. Add throws on a repeated key, so each
			// rank can appear only once per suit.
			cards[0].Add(1, typeof(Solitaire.CardImages.Bordered.Hearts_a));
			cards[0].Add(2, typeof(Solitaire.CardImages.Bordered.Hearts_2));
			cards[0].Add(3, typeof(Solitaire.CardImages.Bordered.Hearts_3));
			cards[0].Add(4, typeof(Solitaire.CardImages.Bordered.Hearts_4));
			cards[0].Add(5, typeof(Solitaire.CardImages.Bordered.Hearts_5));
			cards[0].Add(6, typeof(Solitaire.CardImages.Bordered.Hearts_6));
			cards[0].Add(7, typeof(Solitaire.CardImages.Bordered.Hearts_7));
			cards[0].Add(8, typeof(Solitaire.CardImages.Bordered.Hearts_8));
			cards[0].Add(9, typeof(Solitaire.CardImages.Bordered.Hearts_9));
			cards[0].Add(10, typeof(Solitaire.CardImages.Bordered.Hearts_10));
			cards[0].Add(11, typeof(Solitaire.CardImages.Bordered.Hearts_j));
			cards[0].Add(12, typeof(Solitaire.CardImages.Bordered.Hearts_q));
			cards[0].Add(13, typeof(Solitaire.CardImages.Bordered.Hearts_k));

			//Diamonds
			cards.Add(1, new Dictionary<int, System.Type>());
			// Example: GetFaces()[1][10] resolves here to Bordered.Diamonds_10, the Viewbox whose
			// constructor is in its own file.
			cards[1].Add(1, typeof(Solitaire.CardImages.Bordered.Diamonds_a));
			cards[1].Add(2, typeof(Solitaire.CardImages.Bordered.Diamonds_2));
			cards[1].Add(3, typeof(Solitaire.CardImages.Bordered.Diamonds_3));
			cards[1].Add(4, typeof(Solitaire.CardImages.Bordered.Diamonds_4));
			cards[1].Add(5, typeof(Solitaire.CardImages.Bordered.Diamonds_5));
			cards[1].Add(6, typeof(Solitaire.CardImages.Bordered.Diamonds_6));
			cards[1].Add(7, typeof(Solitaire.CardImages.Bordered.Diamonds_7));
			cards[1].Add(8, typeof(Solitaire.CardImages.Bordered.Diamonds_8));
			cards[1].Add(9, typeof(Solitaire.CardImages.Bordered.Diamonds_9));
			cards[1].Add(10, typeof(Solitaire.CardImages.Bordered.Diamonds_10));
			cards[1].Add(11, typeof(Solitaire.CardImages.Bordered.Diamonds_j));
			cards[1].Add(12, typeof(Solitaire.CardImages.Bordered.Diamonds_q));
			cards[1].Add(13, typeof(Solitaire.CardImages.Bordered.Diamonds_k));

			//Clubs
			cards.Add(2, new Dictionary<int, System.Type>());
			cards[2].Add(1, typeof(Solitaire.CardImages.Bordered.Clubs_a));
			cards[2].Add(2, typeof(Solitaire.CardImages.Bordered.Clubs_2));
			cards[2].Add(3, typeof(Solitaire.CardImages.Bordered.Clubs_3));
			cards[2].Add(4, typeof(Solitaire.CardImages.Bordered.Clubs_4));
			cards[2].Add(5, typeof(Solitaire.CardImages.Bordered.Clubs_5));
			cards[2].Add(6, typeof(Solitaire.CardImages.Bordered.Clubs_6));
			cards[2].Add(7, typeof(Solitaire.CardImages.Bordered.Clubs_7));
			cards[2].Add(8, typeof(Solitaire.CardImages.Bordered.Clubs_8));
			cards[2].Add(9, typeof(Solitaire.CardImages.Bordered.Clubs_9));
			cards[2].Add(10, typeof(Solitaire.CardImages.Bordered.Clubs_10));
			cards[2].Add(11, typeof(Solitaire.CardImages.Bordered.Clubs_j));
			cards[2].Add(12, typeof(Solitaire.CardImages.Bordered.Clubs_q));
			cards[2].Add(13, typeof(Solitaire.CardImages.Bordered.Clubs_k));

			//Spades
			cards.Add(3, new Dictionary<int, System.Type>());
			cards[3].Add(1, typeof(Solitaire.CardImages.Bordered.Spades_a));
			cards[3].Add(2, typeof(Solitaire.CardImages.Bordered.Spades_2));
			cards[3].Add(3, typeof(Solitaire.CardImages.Bordered.Spades_3));
			cards[3].Add(4, typeof(Solitaire.CardImages.Bordered.Spades_4));
			cards[3].Add(5, typeof(Solitaire.CardImages.Bordered.Spades_5));
			cards[3].Add(6, typeof(Solitaire.CardImages.Bordered.Spades_6));
			cards[3].Add(7, typeof(Solitaire.CardImages.Bordered.Spades_7));
			cards[3].Add(8, typeof(Solitaire.CardImages.Bordered.Spades_8));
			cards[3].Add(9, typeof(Solitaire.CardImages.Bordered.Spades_9));
			cards[3].Add(10, typeof(Solitaire.CardImages.Bordered.Spades_10));
			cards[3].Add(11, typeof(Solitaire.CardImages.Bordered.Spades_j));
			cards[3].Add(12, typeof(Solitaire.CardImages.Bordered.Spades_q));
			cards[3].Add(13, typeof(Solitaire.CardImages.Bordered.Spades_k));

			// The result always holds 4 suits of 13 ranks each, 52 types in all.
			return cards;
		}
	}
}
