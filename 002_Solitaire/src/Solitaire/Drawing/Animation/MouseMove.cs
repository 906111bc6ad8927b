using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Solitaire.Legacy;

namespace Solitaire.Drawing.Animation
{
    /// <summary>
    /// Moves the views of dragged cards with the mouse, above every other card.
    /// </summary>
    class MouseMove
    {
        /// <summary>A z-index above that of any card in a stack.</summary>
        private const int aboveAllCards = 1000;

        private List<PlayingCard> movingCards;
        /// <summary>Each card's offset from the run's top-left corner.</summary>
        private List<Vector> offsets;

        internal bool HasMovingCards
        {
            get { return movingCards != null; }
        }

        internal void CreateMovingSurface(Rect bounds, List<PlayingCard> cards, Point topLeft)
        {
            movingCards = cards;
            offsets = new List<Vector>();
            for (int i = 0; i < cards.Count; i++)
            {
                offsets.Add(cards[i].Location - topLeft);
                ((UIElement)cards[i].DrawingObject).SetValue(Panel.ZIndexProperty, aboveAllCards + i);
            }
        }

        /// <summary>Places the cards so that the run's top-left corner is at the point.</summary>
        internal void positionMovingSurface(Point topLeft)
        {
            for (int i = 0; i < movingCards.Count; i++)
            {
                UIElement view = (UIElement)movingCards[i].DrawingObject;
                view.SetValue(Canvas.LeftProperty, topLeft.X + offsets[i].X);
                view.SetValue(Canvas.TopProperty, topLeft.Y + offsets[i].Y);
            }
        }

        /// <summary>Ends the drag; the views stay where they are.</summary>
        internal void DestroyMovingSurface()
        {
            movingCards = null;
            offsets = null;
        }
    }
}
