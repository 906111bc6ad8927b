using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Solitaire.Legacy;

namespace Solitaire.Drawing.Animation
{
    /// <summary>
    /// Queues card moves and plays them together as one storyboard on the playing canvas.
    /// </summary>
    class StoryboardMove
    {
        private static readonly Duration moveDuration = new Duration(TimeSpan.FromMilliseconds(300));

        private Canvas playingCanvas;
        /// <summary>The queued moves; a card queued again keeps only its latest move.</summary>
        private Dictionary<PlayingCard, MovingLocations> moves = new Dictionary<PlayingCard, MovingLocations>();

        internal event EventHandler StoryboardCompleted;

        internal StoryboardMove(Canvas PlayingCanvas)
        {
            playingCanvas = PlayingCanvas;
        }

        /// <summary>
        /// Queues the first card's move from one point to another. Every other card takes the same
        /// path, keeping its place relative to the first, so each ends at its own Location.
        /// </summary>
        internal void AddMovementToStoryboard(List<PlayingCard> cards, Point from, Point to)
        {
            Point first = cards[0].Location;
            foreach (PlayingCard card in cards)
            {
                Vector offset = card.Location - first;
                moves[card] = new MovingLocations(from + offset, to + offset);
            }
        }

        /// <summary>Plays every queued move, empties the queue, and tells when it has ended.</summary>
        internal void ExecuteStoryboard()
        {
            if (moves.Count == 0)
            {
                OnStoryboardCompleted();
                return;
            }

            Storyboard storyboard = new Storyboard();
            foreach (KeyValuePair<PlayingCard, MovingLocations> move in moves)
            {
                PlayingCard card = move.Key;
                UIElement view = (UIElement)card.DrawingObject;
                view.SetValue(Panel.ZIndexProperty, card.Stack.IndexOf(card));
                addAnimation(storyboard, view, Canvas.LeftProperty, move.Value.Starting.X, move.Value.Ending.X, card.Location.X);
                addAnimation(storyboard, view, Canvas.TopProperty, move.Value.Starting.Y, move.Value.Ending.Y, card.Location.Y);
            }
            moves.Clear();
            storyboard.Completed += delegate { OnStoryboardCompleted(); };
            storyboard.Begin(playingCanvas);
        }

        /// <summary>
        /// The card's place on the board is set as the property's value, and the animation stops at
        /// its end: the card then stays at that place, which later SetValue calls can change. The
        /// place differs from the move's end only when its stack laid its cards out again after
        /// the move was queued, as a discard fanning its last cards does.
        /// </summary>
        private static void addAnimation(Storyboard storyboard, UIElement view, DependencyProperty property, double from, double to, double place)
        {
            view.SetValue(property, place);
            DoubleAnimation animation = new DoubleAnimation(from, to, moveDuration, FillBehavior.Stop);
            Storyboard.SetTarget(animation, view);
            Storyboard.SetTargetProperty(animation, new PropertyPath(property));
            storyboard.Children.Add(animation);
        }

        private void OnStoryboardCompleted()
        {
            if (StoryboardCompleted != null)
                StoryboardCompleted(this, EventArgs.Empty);
        }
    }
}
