/*
 * Builds and maintains the WPF visuals for a solitaire layout on a supplied Canvas. Once Stacks is
 * assigned, SetupWorkingSurface clears the canvas and adds three things: a hidden overlay canvas,
 * a bordered area for each drawable stack, and a named viewbox for each card in those stacks,
 * which is stored on the card as its DrawingObject. Later calls such as SetCardPosition,
 * RedrawStack and RePlaceAllCards move those stored viewboxes to each card's Location, with
 * z-order taken from the card's index in its stack. Flip and highlight events raised through
 * PlayingCard are routed to the card's viewbox. SetupWorkingSurface, RedrawStack, SetCardBounds
 * and the flip handler hop onto the canvas dispatcher thread when called from another thread, and
 * SetCardBounds grows the canvas so every stack and its cards fit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Solitaire.Drawing.Animation;
using System.Windows.Resources;
using Solitaire.Legacy;

namespace Solitaire.Drawing
{
    class CardDrawingSurfaces
    {
        private static double height = 190.5;
        private static double width = 140.5;
        private static Size size = new Size(height, width);

        private static double stackHeight = 190.5;
        private static double stackWidth = 140.5;

        /// <summary>
        /// Static, so the counter is shared by all instances and never resets; each card name
        /// ("CARD0", "CARD1", ...) stays distinct across rebuilds, because RegisterName throws if a
        /// name is already registered in the same namescope.
        /// </summary>
        private static int cardCount = 0;

        private Canvas playingCanvas;
        private CardImagesViewbox cardImages;
        /// <summary>
        /// Overlay created during setup; redrawStackThreaded leaves alone any card whose viewbox is
        /// parented here, so a redraw does not snap it back.
        /// </summary>
        private Canvas movingCanvas;

        internal StoryboardMove AnimationStoryboard;
        internal MouseMove AnimationMouseMove;

        internal event EventHandler SlideEndedEvent;

        protected void OnSlideEnded()
        {
            SlideEndedEvent(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// Union of every stack's BoundsWithCards, rebuilt from Rect.Empty on each SetCardBounds
        /// call.
        /// </summary>
        private Rect _cardBounds = Rect.Empty;

        /// <summary>
        /// The handlers are attached to PlayingCard's static events, so this instance receives
        /// flips and highlights for every card, not just the cards on its own canvas.
        /// </summary>
        internal CardDrawingSurfaces(Canvas PlayingCanvas, CardImagesViewbox CardImages)
        {
            playingCanvas = PlayingCanvas;
            cardImages = CardImages;

            PlayingCard.CardFlipEvent += new EventHandler(PlayingCard_CardFlipEvent);
            PlayingCard.CardHighlightedEvent +=new EventHandler(PlayingCard_CardHighlightedEvent);
            playingCanvas.SizeChanged += new SizeChangedEventHandler(playingCanvas_SizeChanged);

            AnimationStoryboard = new StoryboardMove(playingCanvas);
            AnimationMouseMove = new MouseMove();
        }

        /// <summary>
        /// SetCardBoundsThreaded may set Width and Height and raise this event again, but it only
        /// resizes when the content is larger than the current size, so the second pass finds
        /// nothing to change.
        /// </summary>
        private void playingCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetCardBounds();
        }

        /// <summary>
        /// A shadow with zero depth and a blur of 10 spreads evenly around the card, so it reads as
        /// a glow; clearing the highlight removes whatever effect the viewbox had.
        /// </summary>
        private void PlayingCard_CardHighlightedEvent(object sender, EventArgs e)
        {
            PlayingCard Card = sender as PlayingCard;
            CardViewbox box = Card.DrawingObject as CardViewbox;
            if (Card.Highlighted)
            {
                DropShadowEffect glow = new DropShadowEffect();
                glow.ShadowDepth = 0;
                glow.BlurRadius = 10;
                box.Effect = glow;
            }
            else
            {
                box.Effect = null;
            }
        }

        private delegate void CardMethodDelegate(PlayingCard Card);
        /// <summary>
        /// Flips may be raised off the UI thread; Invoke blocks the caller until the viewbox has
        /// flipped.
        /// </summary>
        private void PlayingCard_CardFlipEvent(object sender, EventArgs e)
        {
            PlayingCard Card = sender as PlayingCard;
            if (playingCanvas.Dispatcher.CheckAccess())
            {
                FlipThreaded(Card);
            }
            else
            {
                playingCanvas.Dispatcher.Invoke(DispatcherPriority.Normal, new CardMethodDelegate(FlipThreaded), Card);
            }
        }

        private void FlipThreaded(PlayingCard card)
        {
            ((CardViewbox)card.DrawingObject).Flip();
        }
        
        private PlayingStack[] _stacks;
        internal PlayingStack[] Stacks
        {
            get
            {
                return _stacks;
            }
            set
            {
                _stacks = value;
            }
        }

        private Rect getStackRectangle(int stackType)
        {
            return new Rect(new Point(0, 0), new Size(stackWidth, stackHeight));
        }
        
        /// <summary>
        /// Needs Stacks assigned first, otherwise the threaded method returns without touching the
        /// canvas. The off-thread path waits for setup to finish.
        /// </summary>
        internal void SetupWorkingSurface()
        {
            if (playingCanvas.Dispatcher.CheckAccess())
            {
                SetupWorkingSurfaceThreaded();
            }
            else
            {
                playingCanvas.Dispatcher.Invoke(DispatcherPriority.Normal, new SetupWorkingSurfaceDelegate(SetupWorkingSurfaceThreaded));
            }
        }

        private delegate void SetupWorkingSurfaceDelegate();
        private void SetupWorkingSurfaceThreaded()
        {
            if (_stacks == null || _stacks.Length == 0)
                return;

            // Removes every previous visual, including the old overlay and card viewboxes, before
            // the layout is rebuilt.
            playingCanvas.Children.Clear();

            //The code below is where we set up the drawing surface for the cards on Screen
            movingCanvas = new Canvas();
            playingCanvas.Children.Add(movingCanvas);
            // Z-index 50 draws the overlay above cards, whose z-index is their position in their
            // stack, as long as a stack holds fewer than 50 cards.
            movingCanvas.SetValue(Panel.ZIndexProperty, 50);
            movingCanvas.SetValue(Canvas.TopProperty, (double)0);
            movingCanvas.SetValue(Canvas.LeftProperty, (double)0);
            movingCanvas.Width = 100;
            movingCanvas.Height = 100;
            movingCanvas.Visibility = Visibility.Hidden;

            for (int stackPosition = 0; stackPosition < _stacks.Length; stackPosition++)
            {
                // Stacks with DrawStack false get no border, and their cards get no viewbox here,
                // so those cards' DrawingObject is not set by this method.
                if (_stacks[stackPosition].DrawStack)
                {
                    Border border = new Border();
                    Canvas cardArea = new Canvas();
                    cardArea.Background = Brushes.Transparent;
                    border.Child = cardArea;

                    playingCanvas.Children.Add(border);

                    // The border is sized and placed from the stack's Bounds; card viewboxes are
                    // added to playingCanvas itself, not to the border, so they use canvas
                    // coordinates too.
                    Rect placingDimensions = _stacks[stackPosition].Bounds;

                    border.SetValue(Canvas.TopProperty, placingDimensions.Top);
                    border.SetValue(Canvas.LeftProperty, placingDimensions.Left);
                    border.SetValue(FrameworkElement.WidthProperty, placingDimensions.Width);
                    border.SetValue(FrameworkElement.HeightProperty, placingDimensions.Height);
                    cardArea.SetValue(Border.CornerRadiusProperty, new CornerRadius(4));
                    border.SetValue(Border.BorderBrushProperty, Brushes.DarkGreen);
                    border.SetValue(Border.BorderThicknessProperty, new Thickness(2));
                    border.SetValue(Border.CornerRadiusProperty, new CornerRadius(4));

                    int CardLength = _stacks[stackPosition].Cards.Count;
                    if (_stacks[stackPosition].DrawTiled == DrawTiledTypes.None)
                        CardLength = 0;

                    for (int cardNum = 0; cardNum < _stacks[stackPosition].Cards.Count; cardNum++)
                    {
                        PlayingCard Card = _stacks[stackPosition].Cards[cardNum];
                        Viewbox cardBox = cardImages.GetCard(Card);
                        playingCanvas.Children.Add(cardBox);

                        // Initial placement comes from the card's Bounds, while later moves use
                        // its Location.
                        cardBox.SetValue(Canvas.TopProperty, Card.Bounds.Top);
                        cardBox.SetValue(Canvas.LeftProperty, Card.Bounds.Left);
                        cardBox.SetValue(FrameworkElement.HeightProperty, Card.Bounds.Height);
                        cardBox.SetValue(FrameworkElement.WidthProperty, Card.Bounds.Width);

                        // Storing the viewbox on the card is what lets the flip, highlight and
                        // redraw code find it later; registering the name makes it findable by
                        // name in the canvas namescope.
                        Card.DrawingObject = cardBox;
                        cardBox.Name = String.Format("CARD{0}", cardCount++);
                        playingCanvas.RegisterName(cardBox.Name, cardBox);
                    }
                }
            }

            // Once every card is placed, the canvas is resized to fit the new layout.
            SetCardBounds();
        }

        /// <summary>
        /// No dispatcher check here, so callers must already be on the UI thread. Z-index equals
        /// the card's index in its stack, so the card at index 3 draws over the one at index 2.
        /// </summary>
        internal void SetCardPosition(PlayingCard card)
        {
            CardViewbox box = card.DrawingObject as CardViewbox;
            box.SetValue(Canvas.TopProperty, card.Location.Y);
            box.SetValue(Canvas.LeftProperty, card.Location.X);
            box.SetValue(Panel.ZIndexProperty, card.Stack.IndexOf(card));
        }

        internal void RePlaceAllCards(bool onlyChangedCards)
        {
            foreach (PlayingStack stack in _stacks)
            {
                foreach (PlayingCard card in stack.Cards)
                    redrawStackThreaded(stack, onlyChangedCards);
            }
        }

        private delegate void StackMethodDelegate(PlayingStack Stack);
        internal void RedrawStack(PlayingStack stack)
        {
            if (playingCanvas.Dispatcher.CheckAccess())
            {
                redrawStackThreaded(stack, false);
            }
            else
            {
                playingCanvas.Dispatcher.Invoke(DispatcherPriority.Normal, new RedrawStackDelegate(redrawStackThreaded), stack, true);
            }
        }

        private delegate void RedrawStackDelegate(PlayingStack Stack, bool OnlyChangedCards);
        /// <summary>
        /// With onlyChangedCards true, a card whose viewbox already sits at its Location, say
        /// (10,20) against (10,20), is skipped. Passing null to BeginAnimation first removes any
        /// running or held animation, because an animated value would otherwise override the
        /// SetValue calls that follow.
        /// </summary>
        private void redrawStackThreaded(PlayingStack stack, bool onlyChangedCards)
        {
            foreach (PlayingCard Card in stack.Cards)
            {
                CardViewbox CardViewbox = Card.DrawingObject as CardViewbox;
                double x = (double)CardViewbox.GetValue(Canvas.LeftProperty);
                double y = (double)CardViewbox.GetValue(Canvas.TopProperty);
                Point p = new Point(x, y);
                if (p != Card.Location || onlyChangedCards == false)
                {
                    if (CardViewbox.Parent != movingCanvas)
                    {
                        CardViewbox.BeginAnimation(Canvas.TopProperty, null);
                        CardViewbox.BeginAnimation(Canvas.LeftProperty, null);
                        CardViewbox.BeginAnimation(Panel.ZIndexProperty, null);
                        CardViewbox.SetValue(Canvas.TopProperty, Card.Location.Y);
                        CardViewbox.SetValue(Canvas.LeftProperty, Card.Location.X);
                        CardViewbox.SetValue(Panel.ZIndexProperty, Card.Stack.IndexOf(Card));
                    }
                }
            }
        }

        private delegate Size SetCardBoundsDelegate();
        /// <summary>
        /// Returns the canvas size that results; the off-thread path gets it back by casting
        /// Invoke's result.
        /// </summary>
        internal Size SetCardBounds()
        {
            if (playingCanvas.Dispatcher.CheckAccess())
            {
                return SetCardBoundsThreaded();
            }
            else
            {
                return (Size)playingCanvas.Dispatcher.Invoke(DispatcherPriority.Normal, new SetCardBoundsDelegate(SetCardBoundsThreaded));
            }
        }

        /// <summary>
        /// Example: if the stacks with their cards reach 800x600 on a canvas that is 640x480, the
        /// union is 800x600 and Width and Height are set to that. If everything already fits, the
        /// union equals the current size and the canvas is left alone, so this never shrinks it.
        /// </summary>
        private Size SetCardBoundsThreaded()
        {
            if (playingCanvas == null || _stacks == null)
                return Size.Empty;
            
            _cardBounds = Rect.Empty;
            foreach (PlayingStack stack in _stacks)
            {
                _cardBounds = Rect.Union(_cardBounds, stack.BoundsWithCards);
            }
            Rect currentPlayingArea = new Rect(0d, 0d, playingCanvas.ActualWidth, playingCanvas.ActualHeight);
            Size size = Rect.Union(_cardBounds, currentPlayingArea).Size;
            if (!Size.Equals(size, currentPlayingArea.Size))
            {
                playingCanvas.Width = size.Width;
                playingCanvas.Height = size.Height;
            }
            return size;
        }

        /// <summary>
        /// Removes every visual, including the overlay, so SetupWorkingSurface must run again
        /// before cards can be redrawn.
        /// </summary>
        internal void Clear()
        {
            playingCanvas.Children.Clear();
        }
    }
}
