using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Markup;
using Solitaire.CardImages.Backs;
using Solitaire.Legacy;

namespace Solitaire.Drawing
{
    /// <summary>
    /// Makes the view of each card from a set's face table: outer key the suit's value, inner key
    /// the rank's value.
    /// </summary>
    class CardImagesViewbox
    {
        private Dictionary<int, Dictionary<int, Type>> _faces;

        internal CardImagesViewbox(Dictionary<int, Dictionary<int, Type>> faces)
        {
            _faces = faces;
        }

        /// <summary>A new view for the card, with a new face and a new back.</summary>
        internal CardViewbox GetCard(PlayingCard card)
        {
            Viewbox face = (Viewbox)Activator.CreateInstance(_faces[(int)card.Suit][(int)card.Number]);
            // A face view with no code-behind has no constructor that loads its markup.
            ((IComponentConnector)face).InitializeComponent();
            return new CardViewbox(card, face, new Back02());
        }
    }
}
