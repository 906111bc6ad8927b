/*
 * Builds the same suit-then-rank lookup as the other GetCardFaces classes, but it points at the
 * controls in the Simple card set. Outer keys 0 to 3 stand for hearts, diamonds, clubs and spades,
 * and inner keys 1 to 13 are ranks. Each value is a Type and not a live control, so the caller
 * creates the Viewbox for each face it shows. Because the shape and keys match the Bordered and
 * White versions, code that reads one map can read any of them.
 */
using System;
using System.Collections.Generic;

namespace CardImagesSimple
{
	public class GetCardFaces
	{
		/// <summary>
		/// Keys outside suits 0–3 or ranks 1–13 are not present, so indexing with them throws
		/// KeyNotFoundException and TryGetValue returns false.
		/// </summary>
		public static Dictionary<int, Dictionary<int, System.Type>> GetFaces()
		{
			// A fresh dictionary is made on every call and nothing is kept between calls, so
			// changes a caller makes never reach later results.
			Dictionary<int, Dictionary<int, System.Type>> cards = new Dictionary<int, Dictionary<int, System.Type>>();

			//Hearts
			cards.Add(0, new Dictionary<int,System.Type>());
			// Inner keys are face values: 1 gives the _a type, 11, 12 and 13 give _j, _q and _k,
			// and the numbered types keep their own number. For example, GetFaces()[0][1] is
			// Simple.Hearts_a.
			cards[0].Add(1, typeof(Solitaire.CardImages.Simple.Hearts_a));
			cards[0].Add(2, typeof(Solitaire.CardImages.Simple.Hearts_2));
			cards[0].Add(3, typeof(Solitaire.CardImages.Simple.Hearts_3));
			cards[0].Add(4, typeof(Solitaire.CardImages.Simple.Hearts_4));
			cards[0].Add(5, typeof(Solitaire.CardImages.Simple.Hearts_5));
			cards[0].Add(6, typeof(Solitaire.CardImages.Simple.Hearts_6));
			cards[0].Add(7, typeof(Solitaire.CardImages.Simple.Hearts_7));
			cards[0].Add(8, typeof(Solitaire.CardImages.Simple.Hearts_8));
			cards[0].Add(9, typeof(Solitaire.CardImages.Simple.Hearts_9));
			cards[0].Add(10, typeof(Solitaire.CardImages.Simple.Hearts_10));
			cards[0].Add(11, typeof(Solitaire.CardImages.Simple.Hearts_j));
			cards[0].Add(12, typeof(Solitaire.CardImages.Simple.Hearts_q));
			cards[0].Add(13, typeof(Solitaire.CardImages.Simple.Hearts_k));

			//Diamonds
			cards.Add(1, new Dictionary<int, System.Type>());
			// Example: GetFaces()[1][11] resolves to Simple.Diamonds_j, whose constructor only
			// runs InitializeComponent.
			cards[1].Add(1, typeof(Solitaire.CardImages.Simple.Diamonds_a));
			cards[1].Add(2, typeof(Solitaire.CardImages.Simple.Diamonds_2));
			cards[1].Add(3, typeof(Solitaire.CardImages.Simple.Diamonds_3));
			cards[1].Add(4, typeof(Solitaire.CardImages.Simple.Diamonds_4));
			cards[1].Add(5, typeof(Solitaire.CardImages.Simple.Diamonds_5));
			cards[1].Add(6, typeof(Solitaire.CardImages.Simple.Diamonds_6));
			cards[1].Add(7, typeof(Solitaire.CardImages.Simple.Diamonds_7));
			cards[1].Add(8, typeof(Solitaire.CardImages.Simple.Diamonds_8));
			cards[1].Add(9, typeof(Solitaire.CardImages.Simple.Diamonds_9));
			cards[1].Add(10, typeof(Solitaire.CardImages.Simple.Diamonds_10));
			cards[1].Add(11, typeof(Solitaire.CardImages.Simple.Diamonds_j));
			cards[1].Add(12, typeof(Solitaire.CardImages.Simple.Diamonds_q));
			cards[1].Add(13, typeof(Solitaire.CardImages.Simple.Diamonds_k));

			//Clubs
			cards.Add(2, new Dictionary<int, System.Type>());
			// Add rejects a duplicate key with ArgumentException, so a rank listed twice in any
			// suit makes the whole call fail.
			cards[2].Add(1, typeof(Solitaire.CardImages.Simple.Clubs_a));
			cards[2].Add(2, typeof(Solitaire.CardImages.Simple.Clubs_2));
			cards[2].Add(3, typeof(Solitaire.CardImages.Simple.Clubs_3));
			cards[2].Add(4, typeof(Solitaire.CardImages.Simple.Clubs_4));
			cards[2].Add(5, typeof(Solitaire.CardImages.Simple.Clubs_5));
			cards[2].Add(6, typeof(Solitaire.CardImages.Simple.Clubs_6));
			cards[2].Add(7, typeof(Solitaire.CardImages.Simple.Clubs_7));
			cards[2].Add(8, typeof(Solitaire.CardImages.Simple.Clubs_8));
			cards[2].Add(9, typeof(Solitaire.CardImages.Simple.Clubs_9));
			cards[2].Add(10, typeof(Solitaire.CardImages.Simple.Clubs_10));
			cards[2].Add(11, typeof(Solitaire.CardImages.Simple.Clubs_j));
			cards[2].Add(12, typeof(Solitaire.CardImages.Simple.Clubs_q));
			cards[2].Add(13, typeof(Solitaire.CardImages.Simple.Clubs_k));

			//Spades
			cards.Add(3, new Dictionary<int, System.Type>());
			// GetFaces()[3][13] yields Simple.Spades_k, the highest rank in the highest suit key.
			cards[3].Add(1, typeof(Solitaire.CardImages.Simple.Spades_a));
			cards[3].Add(2, typeof(Solitaire.CardImages.Simple.Spades_2));
			cards[3].Add(3, typeof(Solitaire.CardImages.Simple.Spades_3));
			cards[3].Add(4, typeof(Solitaire.CardImages.Simple.Spades_4));
			cards[3].Add(5, typeof(Solitaire.CardImages.Simple.Spades_5));
			cards[3].Add(6, typeof(Solitaire.CardImages.Simple.Spades_6));
			cards[3].Add(7, typeof(Solitaire.CardImages.Simple.Spades_7));
			cards[3].Add(8, typeof(Solitaire.CardImages.Simple.Spades_8));
			cards[3].Add(9, typeof(Solitaire.CardImages.Simple.Spades_9));
			cards[3].Add(10, typeof(Solitaire.CardImages.Simple.Spades_10));
			cards[3].Add(11, typeof(Solitaire.CardImages.Simple.Spades_j));
			cards[3].Add(12, typeof(Solitaire.CardImages.Simple.Spades_q));
			cards[3].Add(13, typeof(Solitaire.CardImages.Simple.Spades_k));

			// Returns exactly 4 inner maps of 13 entries each, 52 face types in all.
			return cards;
		}
	}
}
