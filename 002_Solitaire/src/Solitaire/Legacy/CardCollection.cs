/*
 * Keeps PlayingCard objects in an ArrayList whose last element is the top. Push, Peek and Pop work
 * at the top, PushBottom inserts at index 0, and the indexer counts from the bottom.
 */
using System;
using System.Collections;

namespace Solitaire.Legacy
{
    public class CardCollection
    {
        ArrayList _cards;

        public CardCollection()
        {
            _cards = new ArrayList();
        }

        public int Count
        {
            get { return _cards.Count; }
        }

        public PlayingCard this[int CardNumber]
        {
            get
            {
                return (PlayingCard)_cards[CardNumber];
            }
        }

        public void Push(PlayingCard Card)
        {
            _cards.Add(Card);
        }

        public void PushBottom(PlayingCard Card)
        {
            _cards.Insert(0, Card);
        }

        /// <summary>
        /// Gets the top card through Peek, so on an empty collection the index -1 throws
        /// ArgumentOutOfRangeException before anything is removed.
        /// </summary>
        public PlayingCard Pop()
        {
            PlayingCard c = Peek();
            _cards.Remove(c);
            return c;
        }

        public PlayingCard Peek()
        {
            return (PlayingCard)_cards[_cards.Count - 1];
        }

        /// <summary>
        /// Returns true only when no element equal to Card is left. With duplicates it removes one
        /// copy and returns false, and a card that was never present gives true.
        /// </summary>
        public Boolean Remove(PlayingCard Card)
        {
            _cards.Remove(Card);
            return (!_cards.Contains(Card));
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return _cards.GetEnumerator();
        }
    }
}
