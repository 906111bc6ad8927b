using System.Windows;

namespace Solitaire.Legacy
{
    /// <summary>
    /// A stack of cards on the board. Index 0 of Cards is the bottom card. Each card's UnderCard
    /// is the next card toward the top and its OverCard the next toward the bottom.
    /// </summary>
    public class PlayingStack : PlayingCardObject
    {
        /// <summary>How far each fanned card lies from the one below it.</summary>
        private const double TileStep = 20;

        private int _stackID;
        private CardCollection _cards = new CardCollection();
        private SelectableCard _selectableCard;
        private DrawTiledTypes _drawTiled = DrawTiledTypes.None;
        private int _drawTiledCount = 0;
        private bool _drawStack = true;

        /// <summary>Registered by a game to handle clicks on this stack itself.</summary>
        internal event ClickedStackHandler _clickedStack;

        public PlayingStack(int StackID, Point location, SelectableCard SelectableCard)
        {
            _stackID = StackID;
            _selectableCard = SelectableCard;
            Location = location;
            Size = PlayingCard.cardSize;
        }

        public int StackID
        {
            get { return _stackID; }
        }

        public CardCollection Cards
        {
            get { return _cards; }
        }

        public int CardCount
        {
            get { return _cards.Count; }
        }

        public SelectableCard SelectableCard
        {
            get { return _selectableCard; }
        }

        public DrawTiledTypes DrawTiled
        {
            get { return _drawTiled; }
            set { _drawTiled = value; }
        }

        /// <summary>Above 0, only this many top cards are fanned; 0 fans them all.</summary>
        public int DrawTiledCount
        {
            get { return _drawTiledCount; }
            set { _drawTiledCount = value; }
        }

        /// <summary>Whether the stack gets an outline and its cards get views.</summary>
        public bool DrawStack
        {
            get { return _drawStack; }
            set { _drawStack = value; }
        }

        /// <summary>The stack's own bounds together with those of all its cards.</summary>
        public Rect BoundsWithCards
        {
            get
            {
                Rect bounds = Bounds;
                foreach (PlayingCard card in _cards)
                    bounds.Union(card.Bounds);
                return bounds;
            }
        }

        internal bool HasClickedStackEvent
        {
            get { return _clickedStack != null; }
        }

        internal MoveStatus HandleClickedStackEvent()
        {
            return _clickedStack(this);
        }

        /// <summary>The position of the card in this stack, 0 at the bottom, or -1.</summary>
        public int IndexOf(PlayingCard card)
        {
            for (int i = 0; i < _cards.Count; i++)
                if (_cards[i] == card)
                    return i;
            return -1;
        }

        /// <summary>The top card, or null when the stack is empty.</summary>
        public PlayingCard LookTopCard()
        {
            if (_cards.Count == 0)
                return null;
            return _cards.Peek();
        }

        /// <summary>
        /// Takes the card out of the stack that still holds it, if any, and puts it on top of this
        /// one.
        /// </summary>
        internal void AddTopCard(PlayingCard card)
        {
            if (card.Stack != null && card.Stack.IndexOf(card) != -1)
                card.Stack.RemoveCard(card);

            PlayingCard top = LookTopCard();
            if (top != null)
                top.UnderCard = card;
            card.OverCard = top;
            card.UnderCard = null;
            _cards.Push(card);
            card.Stack = this;
            LayoutCards();
        }

        /// <summary>Removes the top card and returns it, unlinked.</summary>
        internal PlayingCard GetTopCard()
        {
            PlayingCard card = _cards.Pop();
            if (card.OverCard != null)
                card.OverCard.UnderCard = null;
            card.OverCard = null;
            LayoutCards();
            return card;
        }

        /// <summary>
        /// Takes a card out from any place in the stack and joins the cards on each side of it.
        /// The card's Stack is left as it was.
        /// </summary>
        internal void RemoveCard(PlayingCard card)
        {
            _cards.Remove(card);
            if (card.OverCard != null)
                card.OverCard.UnderCard = card.UnderCard;
            if (card.UnderCard != null)
                card.UnderCard.OverCard = card.OverCard;
            card.OverCard = null;
            card.UnderCard = null;
            LayoutCards();
        }

        /// <summary>Places every card at the stack's Location, or fanned from it.</summary>
        private void LayoutCards()
        {
            int firstTiled = 0;
            if (_drawTiledCount > 0 && _cards.Count > _drawTiledCount)
                firstTiled = _cards.Count - _drawTiledCount;

            for (int i = 0; i < _cards.Count; i++)
            {
                double step = i < firstTiled ? 0 : (i - firstTiled) * TileStep;
                if (_drawTiled == DrawTiledTypes.Right)
                    _cards[i].Location = new Point(Location.X + step, Location.Y);
                else if (_drawTiled == DrawTiledTypes.Down)
                    _cards[i].Location = new Point(Location.X, Location.Y + step);
                else
                    _cards[i].Location = Location;
            }
        }
    }
}
