/*
 * Gathers the stacks of one game as its layout code adds them, giving each stack a StackID equal
 * to its place in one shared list, so IDs follow the order of adding. AddDeck also moves every
 * shuffled card onto the new deck. Stacks stays null until a deck exists. The list properties hand
 * out new arrays, so changing those arrays leaves the layout as it was.
 */
using System.Collections.Generic;

using Solitaire.Legacy.StackTypeClasses;

namespace Solitaire.Legacy
{
    /// <summary>
    /// The stacks of a game, as its LayoutBoard adds them. The deck takes every card.
    /// </summary>
    public class BoardLayout
    {
        private PlayingCard[] _cards;
        private Deck _deck;
        private Discard _discard;
        private Fan _fan;
        private List<Foundation> _foundations = new List<Foundation>();
        private List<Tableau> _tableaus = new List<Tableau>();
        /// <summary>Every stack in the order added; drawn and hit-tested in that order.</summary>
        private List<PlayingStack> _stacks = new List<PlayingStack>();

        public BoardLayout(PlayingCard[] shuffled)
        {
            // The array is kept as given and is read only when AddDeck runs.
            _cards = shuffled;
        }

        public Deck Deck
        {
            get { return _deck; }
        }

        public Discard Discard
        {
            get { return _discard; }
        }

        public Fan Fan
        {
            get { return _fan; }
        }

        public Foundation[] Foundations
        {
            get { return _foundations.ToArray(); }
        }

        public Tableau[] Tableaus
        {
            get { return _tableaus.ToArray(); }
        }

        /// <summary>Every stack, or null while there is no deck.</summary>
        public PlayingStack[] Stacks
        {
            // Before AddDeck has run, callers get null rather than an empty array, even if other
            // stacks were already added.
            get { return _deck == null ? null : _stacks.ToArray(); }
        }

        public Deck AddDeck(int x, int y, int redealCount, ClickOnDeckAction clickOnDeck)
        {
            // The ID is the stack count before adding: a deck added first gets 0, and a discard
            // added next gets 1.
            _deck = new Deck(_stacks.Count, x, y, SelectableCard.NoSelectableCards, redealCount, clickOnDeck);
            _stacks.Add(_deck);
            // Cards go on in array order, so the array's last card ends on top of the deck.
            foreach (PlayingCard card in _cards)
                _deck.AddTopCard(card);
            return _deck;
        }

        public Discard AddDiscard(int x, int y, SelectableCard selectableCard)
        {
            _discard = new Discard(_stacks.Count, x, y, selectableCard);
            _stacks.Add(_discard);
            return _discard;
        }

        public Fan AddFan(int x, int y, SelectableCard selectableCard)
        {
            _fan = new Fan(_stacks.Count, x, y, selectableCard);
            _stacks.Add(_fan);
            return _fan;
        }

        public Foundation AddFountdation(int x, int y, SelectableCard selectableCard)
        {
            Foundation foundation = new Foundation(_stacks.Count, x, y, selectableCard);
            // Each foundation is kept both here and in the list of all stacks.
            _foundations.Add(foundation);
            _stacks.Add(foundation);
            return foundation;
        }

        public Tableau AddTableau(int x, int y, SelectableCard selectableCard)
        {
            Tableau tableau = new Tableau(_stacks.Count, x, y, selectableCard);
            _tableaus.Add(tableau);
            _stacks.Add(tableau);
            return tableau;
        }
    }
}
