/*
 * Builds a two-level lookup table from suit and rank numbers to the Viewbox types in the
 * Ornamental namespace. GetFaces fills one inner dictionary per suit key, 0 to 3, and each holds
 * rank keys 1 to 13. It stores Type objects, so no card control is built here. A new table is
 * built on every call, so callers share no state through it.
 */
using System;
using System.Collections.Generic;
using Solitaire.CardImages.Ornamental;

namespace CardImagesOrnamental
{
	/// <summary>
	/// Holds only the static GetFaces builder and keeps no fields.
	/// </summary>
	public class GetCardFaces
	{
		/// <summary>
		/// Outer key is the suit index and inner key the rank, so cardFaces[2][11] gives
		/// typeof(Clubs_j). Any suit outside 0–3 or rank outside 1–13 has no entry. Dictionary.Add
		/// throws on a duplicate key, so each suit and rank may be added only once.
		/// </summary>
		public static Dictionary<int, Dictionary<int, Type>> GetFaces()
		{
			Dictionary<int, Dictionary<int, Type>> cardFaces;
			cardFaces = new Dictionary<int, Dictionary<int, Type>>();

			// Suit 0 maps ranks 1 to 13 to the Hearts types, with Hearts_a at 1 and Hearts_j,
			// Hearts_q and Hearts_k at 11, 12 and 13.
			cardFaces.Add(0, new Dictionary<int, Type>());
			cardFaces[0].Add(1, typeof(Hearts_a));
			cardFaces[0].Add(2, typeof(Hearts_2));
			cardFaces[0].Add(3, typeof(Hearts_3));
			cardFaces[0].Add(4, typeof(Hearts_4));
			cardFaces[0].Add(5, typeof(Hearts_5));
			cardFaces[0].Add(6, typeof(Hearts_6));
			cardFaces[0].Add(7, typeof(Hearts_7));
			cardFaces[0].Add(8, typeof(Hearts_8));
			cardFaces[0].Add(9, typeof(Hearts_9));
			cardFaces[0].Add(10, typeof(Hearts_10));
			cardFaces[0].Add(11, typeof(Hearts_j));
			cardFaces[0].Add(12, typeof(Hearts_q));
			cardFaces[0].Add(13, typeof(Hearts_k));

			// Suit 1 uses the same rank layout for the Diamonds types.
			cardFaces.Add(1, new Dictionary<int, Type>());
			cardFaces[1].Add(1, typeof(Diamonds_a));
			cardFaces[1].Add(2, typeof(Diamonds_2));
			cardFaces[1].Add(3, typeof(Diamonds_3));
			cardFaces[1].Add(4, typeof(Diamonds_4));
			cardFaces[1].Add(5, typeof(Diamonds_5));
			cardFaces[1].Add(6, typeof(Diamonds_6));
			cardFaces[1].Add(7, typeof(Diamonds_7));
			cardFaces[1].Add(8, typeof(Diamonds_8));
			cardFaces[1].Add(9, typeof(Diamonds_9));
			cardFaces[1].Add(10, typeof(Diamonds_10));
			cardFaces[1].Add(11, typeof(Diamonds_j));
			cardFaces[1].Add(12, typeof(Diamonds_q));
			cardFaces[1].Add(13, typeof(Diamonds_k));

			// Suit 2 uses the same rank layout for the Clubs types.
			cardFaces.Add(2, new Dictionary<int, Type>());
			cardFaces[2].Add(1, typeof(Clubs_a));
			cardFaces[2].Add(2, typeof(Clubs_2));
			cardFaces[2].Add(3, typeof(Clubs_3));
			cardFaces[2].Add(4, typeof(Clubs_4));
			cardFaces[2].Add(5, typeof(Clubs_5));
			cardFaces[2].Add(6, typeof(Clubs_6));
			cardFaces[2].Add(7, typeof(Clubs_7));
			cardFaces[2].Add(8, typeof(Clubs_8));
			cardFaces[2].Add(9, typeof(Clubs_9));
			cardFaces[2].Add(10, typeof(Clubs_10));
			cardFaces[2].Add(11, typeof(Clubs_j));
			cardFaces[2].Add(12, typeof(Clubs_q));
			cardFaces[2].Add(13, typeof(Clubs_k));

			// Suit 3 uses the same rank layout for the Spades types.
			cardFaces.Add(3, new Dictionary<int, Type>());
			cardFaces[3].Add(1, typeof(Spades_a));
			cardFaces[3].Add(2, typeof(Spades_2));
			cardFaces[3].Add(3, typeof(Spades_3));
			cardFaces[3].Add(4, typeof(Spades_4));
			cardFaces[3].Add(5, typeof(Spades_5));
			cardFaces[3].Add(6, typeof(Spades_6));
			cardFaces[3].Add(7, typeof(Spades_7));
			cardFaces[3].Add(8, typeof(Spades_8));
			cardFaces[3].Add(9, typeof(Spades_9));
			cardFaces[3].Add(10, typeof(Spades_10));
			cardFaces[3].Add(11, typeof(Spades_j));
			cardFaces[3].Add(12, typeof(Spades_q));
			cardFaces[3].Add(13, typeof(Spades_k));


			// The table holds 4 suits of 13 entries, 52 types in all.
			return cardFaces;
		}
	}
}
