using System;
using System.Collections;
using System.Collections.Generic;

namespace Solitaire.Legacy
{
    /// <summary>
    /// This represents a card that is playable in Solitaire.
    /// </summary>
    public class PlayingCard : PlayingCardObject
    {
        CardSuits _suit;
        CardNumbers _number;
        bool _isFaceShowing = false;
        bool _highlighted;
        /// <summary>
        /// Shared by every card: when true, IsOneHigher and IsOneLower let Ace follow King, so the
        /// ranks wrap round.
        /// </summary>
        private static bool _aceAboveKing = false;
        public static bool AceAboveKing
        {
            get { return _aceAboveKing; }
            set { _aceAboveKing = value; }
        }
        private bool _canMove = false;
        private bool _canFlip = false;
        private PlayingCard _underCard, _overCard;
        private PlayingStack _stack;
        /// <summary>
        /// The size of each card
        /// </summary>
        internal static System.Windows.Size cardSize = new System.Windows.Size(90, 130);
        /// <summary>
        /// Create a new PlayingCard
        /// </summary>
        /// <param name="Suite">Cards Suite</param>
        /// <param name="Number">Cards Number</param>
        public PlayingCard(CardSuits Suite, CardNumbers Number)
        {
            _suit = Suite;
            _number = Number;
            // Size is a struct, so each card gets its own copy of cardSize. A later change to
            // cardSize affects only cards created after it.
            Size = cardSize;
        }
        public CardSuits Suit
        {
            get
            {
                return this._suit;
            }
        }
        public CardNumbers Number
        {
            get { return _number; }
            set { _number = value; }
        }
        public bool IsFaceShowing
        {
            get { return _isFaceShowing; }
            set 
            {
                // CardFlipEvent is raised only on a real change, after the field is updated.
                // Setting the same value again raises nothing.
                if (_isFaceShowing != value)
                {
                    _isFaceShowing = value;
                    OnCardFlip(this);
                }
            }
        }
        public bool CanMove
        {
            get { return _canMove; }
            set { _canMove = value; }
        }
        public bool CanFlip
        {
            get { return _canFlip; }
            set { _canFlip = value; }
        }
        public bool IsBlack
        {
            get
            {
                // Only Clubs and Spades count as black. IsRed is simply the opposite, so every
                // other suit counts as red.
                if (_suit == CardSuits.Clubs || _suit == CardSuits.Spades)
                    return true;
                else
                    return false;
            }
        }

        public bool IsRed
        {
            get
             {
                return !IsBlack;
            }
        }
        public bool Highlighted
        {
            get
            {
                return _highlighted;
            }
            set
            {
                if (_highlighted != value)
                {
                    _highlighted = value;
                    // Raised after the field changes, so handlers see the new Highlighted value.
                    OnCardHighlighted(this);
                }
            }
        }
        public PlayingCard UnderCard
        {
            get { return this._underCard; }
            set { _underCard = value; }
        }
        public PlayingCard OverCard
        {
            get { return this._overCard; }
            set { _overCard = value; }
        }

        public override string ToString()
        {
            return base.ToString() + ": "+this._number.ToString()+":"+this.Suit.ToString();
        }
        /// <summary>
        /// Is this card the top card in the Stack
        /// </summary>
        public bool IsTopCard
        {
            get 
            {
                // The card must belong to a stack; with no stack this throws a
                // NullReferenceException.
                return _stack.LookTopCard() == this; 
            }
        }
        /// <summary>
        /// The stack that this card is in 
        /// </summary>
        public PlayingStack Stack
        {
            get { return _stack; }
            set { _stack = value; }
        }
        /// <summary>
        /// Move this card, and any cards above this card to the new card stack.
        /// By calling this function, this card and any cards above it will be moved and "attached" to 
        /// the <see cref="PlayingStack">PlayingStack</see> passed in.
        /// </summary>
        /// <param name="NewStack">The new CardStack to move this card to</param>
        /// <param name="FlipNextCard">If True, the next card's visible status is set to true</param>
        internal void MoveCards(PlayingStack NewStack, bool FlipNextCard)
        {
            // The original stack is kept so the card now on top of it can be flipped once the move
            // is done.
            PlayingStack Old = this.Stack;
            //Move the cards from Upper to Bottom


            if (this.UnderCard == null)
            {
                // With no UnderCard, only this card is added to the new stack.
                NewStack.AddTopCard(this);
            }
            else
            {
                //Need to in reverted order...
                Stack vStack = new Stack();

                // Cards are taken off the old stack's top until this card is reached, so this card
                // must be in its Stack for the loop to end. Example: the old stack holds K (this),
                // then Q, then J on top. The pops give J, Q, K, and popping vStack back gives K,
                // Q, J, so K lands first and J stays on top.
                PlayingCard card;
                do
                {
                    card = Stack.GetTopCard();
                    vStack.Push(card);
                }
                while (card != this);

                // vStack holds at least this card, so this loop always runs at least once.
                do
                {
                    card = (PlayingCard)vStack.Pop();
                    NewStack.AddTopCard(card);
                }
                while (vStack.Count > 0);

            }

            // Nothing is flipped when the old stack is now empty.
            PlayingCard TopCard = Old.LookTopCard();
            if (FlipNextCard == true && TopCard != null)
                TopCard.IsFaceShowing = true;
        }
        public bool IsSameSuite(PlayingCard OtherCard)
        {
            if (OtherCard == null)
                return false;
            else
                return (Suit == OtherCard.Suit);
        }
        public bool IsSameColor(PlayingCard OtherCard)
        {
            if (OtherCard == null)
                return false;
            else
                return this.IsBlack == OtherCard.IsBlack;
        }
        public bool IsOneHigher(PlayingCard OtherCard)
        {
            if (OtherCard == null)
                return false;
            else
            {
                // Otherwise the enum values must differ by exactly 1, so the ranks rely on
                // CardNumbers values being consecutive.
                if (OtherCard.Number == CardNumbers.King && Number == CardNumbers.Ace && _aceAboveKing)
                    return true;
                else
                    return ((Convert.ToInt32(this.Number) - Convert.ToInt32(OtherCard.Number)) == 1);
            }
        }
        public bool IsOneLower(PlayingCard OtherCard)
        {
            if (OtherCard == null)
                return false;
            else
            {
                // This mirrors IsOneHigher: with AceAboveKing, King is one lower than Ace.
                if (OtherCard.Number == CardNumbers.Ace && Number == CardNumbers.King && _aceAboveKing)
                    return true;
                else
                    return ((Convert.ToInt32(this.Number)-Convert.ToInt32(OtherCard.Number))==-1);
            }
        }
        
        /// <summary>
        /// This event is raised when the cards IsFaceShowing value is changed.
        /// </summary>
        public static event EventHandler CardFlipEvent;
        /// <summary>
        /// The events are static, so one handler receives every card's changes. The sender is the
        /// card itself.
        /// </summary>
        private static void OnCardFlip(PlayingCard Card)
        {
            if (CardFlipEvent != null)
                CardFlipEvent(Card, EventArgs.Empty);
        }
        /// <summary>
        /// This event is raised when the Highllighted tag is changed.
        /// </summary>
        public static event EventHandler CardHighlightedEvent;
        private static void OnCardHighlighted(PlayingCard Card)
        {
            if (CardHighlightedEvent != null)
                CardHighlightedEvent(Card, EventArgs.Empty);
        }
    }
}
