/*
 * Maps a suit index and a rank number to the Type of the matching face control from the White card
 * set. The outer keys 0 to 3 are hearts, diamonds, clubs and spades in that order, and the inner
 * keys 1 to 13 are ranks. Returning Types lets the caller build a new Viewbox for each face it
 * shows instead of sharing one control. The layout is the same as in the Bordered and Simple
 * GetCardFaces classes, so callers can swap sets without changing their keys.
 */
using System;
using System.Collections.Generic;

namespace CardImagesWhite
{
	public class GetCardFaces
	{
		/// <summary>
		/// Indexing with a suit other than 0–3 or a rank other than 1–13 throws
		/// KeyNotFoundException, because those keys are never added.
		/// </summary>
		public static Dictionary<int, Dictionary<int, System.Type>> GetFaces()
		{
			// A new map is built on each call and nothing is cached, so a caller owns the result
			// and may change it freely.
			Dictionary<int, Dictionary<int, System.Type>> cards = new Dictionary<int, Dictionary<int, System.Type>>();

			//Hearts
			cards.Add(0, new Dictionary<int, System.Type>());
			// Rank keys are face values: 1 is the _a type, 2 to 10 are the numbered types, and 11,
			// 12 and 13 are _j, _q and _k. For example, GetFaces()[0][2] is White.Hearts_2.
			cards[0].Add(1, typeof(Solitaire.CardImages.White.Hearts_a));
			cards[0].Add(2, typeof(Solitaire.CardImages.White.Hearts_2));
			cards[0].Add(3, typeof(Solitaire.CardImages.White.Hearts_3));
			cards[0].Add(4, typeof(Solitaire.CardImages.White.Hearts_4));
			cards[0].Add(5, typeof(Solitaire.CardImages.White.Hearts_5));
			cards[0].Add(6, typeof(Solitaire.CardImages.White.Hearts_6));
			cards[0].Add(7, typeof(Solitaire.CardImages.White.Hearts_7));
			cards[0].Add(8, typeof(Solitaire.CardImages.White.Hearts_8));
			cards[0].Add(9, typeof(Solitaire.CardImages.White.Hearts_9));
			cards[0].Add(10, typeof(Solitaire.CardImages.White.Hearts_10));
			cards[0].Add(11, typeof(Solitaire.CardImages.White.Hearts_j));
			cards[0].Add(12, typeof(Solitaire.CardImages.White.Hearts_q));
			cards[0].Add(13, typeof(Solitaire.CardImages.White.Hearts_k));

			//Diamonds
			cards.Add(1, new Dictionary<int, System.Type>());
			// GetFaces()[1][1] resolves to White.Diamonds_a; Add throws ArgumentException if a
			// rank key is repeated, so each rank must appear only once.
			cards[1].Add(1, typeof(Solitaire.CardImages.White.Diamonds_a));
			cards[1].Add(2, typeof(Solitaire.CardImages.White.Diamonds_2));
			cards[1].Add(3, typeof(Solitaire.CardImages.White.Diamonds_3));
			cards[1].Add(4, typeof(Solitaire.CardImages.White.Diamonds_4));
			cards[1].Add(5, typeof(Solitaire.CardImages.White.Diamonds_5));
			cards[1].Add(6, typeof(Solitaire.CardImages.White.Diamonds_6));
			cards[1].Add(7, typeof(Solitaire.CardImages.White.Diamonds_7));
			cards[1].Add(8, typeof(Solitaire.CardImages.White.Diamonds_8));
			cards[1].Add(9, typeof(Solitaire.CardImages.White.Diamonds_9));
			cards[1].Add(10, typeof(Solitaire.CardImages.White.Diamonds_10));
			cards[1].Add(11, typeof(Solitaire.CardImages.White.Diamonds_j));
			cards[1].Add(12, typeof(Solitaire.CardImages.White.Diamonds_q));
			cards[1].Add(13, typeof(Solitaire.CardImages.White.Diamonds_k));

			//Clubs
			cards.Add(2, new Dictionary<int, System.Type>());
			// Example: GetFaces()[2][10] gives White.Clubs_10 and GetFaces()[2][7] gives
			// White.Clubs_7.
			cards[2].Add(1, typeof(Solitaire.CardImages.White.Clubs_a));
			cards[2].Add(2, typeof(Solitaire.CardImages.White.Clubs_2));
			cards[2].Add(3, typeof(Solitaire.CardImages.White.Clubs_3));
			cards[2].Add(4, typeof(Solitaire.CardImages.White.Clubs_4));
			cards[2].Add(5, typeof(Solitaire.CardImages.White.Clubs_5));
			cards[2].Add(6, typeof(Solitaire.CardImages.White.Clubs_6));
			cards[2].Add(7, typeof(Solitaire.CardImages.White.Clubs_7));
			cards[2].Add(8, typeof(Solitaire.CardImages.White.Clubs_8));
			cards[2].Add(9, typeof(Solitaire.CardImages.White.Clubs_9));
			cards[2].Add(10, typeof(Solitaire.CardImages.White.Clubs_10));
			cards[2].Add(11, typeof(Solitaire.CardImages.White.Clubs_j));
			cards[2].Add(12, typeof(Solitaire.CardImages.White.Clubs_q));
			cards[2].Add(13, typeof(Solitaire.CardImages.White.Clubs_k));

			//Spades
			cards.Add(3, new Dictionary<int, System.Type>());
			cards[3].Add(1, typeof(Solitaire.CardImages.White.Spades_a));
			cards[3].Add(2, typeof(Solitaire.CardImages.White.Spades_2));
			cards[3].Add(3, typeof(Solitaire.CardImages.White.Spades_3));
			cards[3].Add(4, typeof(Solitaire.CardImages.White.Spades_4));
			cards[3].Add(5, typeof(Solitaire.CardImages.White.Spades_5));
			cards[3].Add(6, typeof(Solitaire.CardImages.White.Spades_6));
			cards[3].Add(7, typeof(Solitaire.CardImages.White.Spades_7));
			cards[3].Add(8, typeof(Solitaire.CardImages.White.Spades_8));
			cards[3].Add(9, typeof(Solitaire.CardImages.White.Spades_9));
			cards[3].Add(10, typeof(Solitaire.CardImages.White.Spades_10));
			cards[3].Add(11, typeof(Solitaire.CardImages.White.Spades_j));
			cards[3].Add(12, typeof(Solitaire.CardImages.White.Spades_q));
			cards[3].Add(13, typeof(Solitaire.CardImages.White.Spades_k));

			// The map always holds 4 suits with 13 ranks each, 52 types in total.
			return cards;
		}
	}
}
