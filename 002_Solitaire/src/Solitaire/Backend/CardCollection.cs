using System;
using System.Collections.Generic;
using System.Collections;

namespace Solitaire.Backend
{
    /// <summary>
    /// A collection of <see cref="PlayingCard"/>s. 
    /// </summary>
    public class CardCollection
    {
        /// <summary>
        /// Index 0 is the bottom card and the last index is the top card.
        /// </summary>
        private ArrayList _cards;
        /// <summary>
        /// Create a new Card Collection
        /// </summary>
        public CardCollection()
	    {
		    _cards = new ArrayList();
	    }
        ///<summary>
        /// Gets the amount of cards in the collection
        /// </summary>
	    public int Count
	    {
		    get
		    {
			    return _cards.Count;
		    }
	    }
        /// <summary>
        /// Gets the card at the given position in the collection
        /// </summary>
        /// <param name="CardNumber"></param>
        /// <returns></returns>
	    public PlayingCard this[int CardNumber]
	    {
		    get
		    {
                return (PlayingCard)_cards[CardNumber];
		    }
	    }
        /// <summary>
        /// Push a new card on the top of the collection
        /// </summary>
        /// <param name="Card">Card to push</param>
        public void Push(PlayingCard Card)
        {
        	_cards.Add(Card);
        }
        /// <summary>
        /// Push the card onto the bottome of the card collection
        /// </summary>
        /// <param name="Card">The card to push</param>
        public void PushBottom(PlayingCard Card)
        {
            // Inserting at index 0 shifts every card already in the list.
            _cards.Insert(0, Card);
        }
        /// <summary>
        /// Retrive and remove the top card in the collection
        /// </summary>
        /// <returns>The card that was on the top of the collection</returns>
        public PlayingCard Pop()
        {
            PlayingCard tmpCard = this.Peek();
            // ArrayList.Remove takes the first equal entry from the bottom, so the same card held
            // twice would lose its lowest copy.
            _cards.Remove(tmpCard);
            return tmpCard;
        }
        /// <summary>
        /// Look at the top card of the collection, and return it.
        /// </summary>
        /// <returns>The card that is currently on the top of the card stack</returns>
        public PlayingCard Peek()
        {
            // Peek and Pop throw ArgumentOutOfRangeException on an empty collection, because the
            // index becomes -1.
            return (PlayingCard)_cards[_cards.Count - 1];
        }
        /// <summary>
        /// Remove a card from the collection
        /// </summary>
        /// <param name="Card"></param>
        /// <returns></returns>
        public bool Remove(PlayingCard Card)
        {
            _cards.Remove(Card);
            // Returns true when no copy of the card is left, which includes a card that was never
            // there.
            return (_cards.Contains(Card) == false);
        }
        /// <summary>
        /// Creates an enumerator for the Card collection
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            return _cards.GetEnumerator();
        }

    }
}
