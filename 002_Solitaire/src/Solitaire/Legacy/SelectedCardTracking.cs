/*
 * Keeps the selected cards in the order chosen and turns their highlights on and off with them. A
 * card is highlighted only when both HighlightCards and the caller's flag are true.
 */
using System.Collections;

namespace Solitaire.Legacy
{
    /// <summary>
    /// The cards the player has selected, in the order selected, with their highlights.
    /// </summary>
    public class SelectedCardTracking
    {
        private ArrayList _selectedCards = new ArrayList();
        private bool _highlightCards = true;

        public ArrayList SelectedCards
        {
            get { return _selectedCards; }
        }

        public int Count
        {
            get { return _selectedCards.Count; }
        }

        /// <summary>The first card selected, or null when none is.</summary>
        public PlayingCard FirstCard
        {
            get { return _selectedCards.Count == 0 ? null : (PlayingCard)_selectedCards[0]; }
        }

        public bool HighlightCards
        {
            get { return _highlightCards; }
            set { _highlightCards = value; }
        }

        public void AddSelectedCard(PlayingCard card, bool highlight)
        {
            // A card that is added twice is listed twice.
            _selectedCards.Add(card);
            if (_highlightCards && highlight)
                card.Highlighted = true;
        }

        public void RemoveSelectedCard(PlayingCard card)
        {
            // Only the first listing is removed, but the highlight goes off even if the card is
            // still listed.
            _selectedCards.Remove(card);
            card.Highlighted = false;
        }

        public void ClearSelectedCards()
        {
            // Every listed card's highlight is turned off before the list empties, whether or not
            // it was set.
            foreach (PlayingCard card in _selectedCards)
                card.Highlighted = false;
            _selectedCards.Clear();
        }
    }
}
