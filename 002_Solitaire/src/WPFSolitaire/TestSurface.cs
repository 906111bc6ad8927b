/*
 * A test window that lays out the thirteen Hearts card images in a row and lets the user drag them
 * with the mouse. MouseDown hit-tests, climbs the visual tree to the enclosing CardViewbox and
 * captures the mouse. MouseMove drags that card, and MouseUp releases the capture, may flip the
 * card, and clears the selection. The three handlers share currentCard and offset, so only a card
 * picked by an earlier MouseDown moves. Pressing Alt toggles the menu.
 */
using Solitaire.Legacy;

namespace WPFSolitaire
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Solitaire.Drawing;

    /// <summary>
    /// Interaction logic for TestSurface.xaml
    /// </summary>
    public partial class TestSurface : Window
    {
        /// <summary>
        /// The card being dragged, or null when none is; MouseDown sets it and MouseUp clears it.
        /// </summary>
        CardViewbox currentCard = null;
        /// <summary>
        /// Pointer position inside the grabbed card at MouseDown. It is subtracted on every move so
        /// the same point of the card stays under the cursor.
        /// </summary>
        Point offset;

        public TestSurface()
        {
            InitializeComponent();
            try
            {
                CardImagesViewbox cardViewboxes = LoadImages.Load(typeof(CardImagesBordered.GetCardFaces));

                // (CardNumbers)(r + 1) gives enum values 1 to 13. Each card sits 50 units right of
                // the one before, from Left 50 to Left 650, all at Top 0.
                for (int r = 0; r < 13; r++)
                {
                    PlayingCard pc = new PlayingCard(CardSuits.Hearts, (CardNumbers)(r + 1));
                    var iv = cardViewboxes.GetCard(pc);
                    iv.SetValue(Canvas.TopProperty, (double)(0));
                    iv.SetValue(Canvas.LeftProperty, (double)50 * (r + 1));
                    mainCanvas.Children.Add(iv);
                }
            }
            catch (Exception ex)
            {
                // A failure while loading or placing images is shown in a message box rather than
                // stopping the window, so the handlers below are still attached.
                MessageBox.Show("EX:" + ex);
            }

            this.KeyDown += new KeyEventHandler(TestSurface_KeyDown);

            this.mainCanvas.MouseDown += new MouseButtonEventHandler(mainCanvas_MouseDown);

            // MouseMove is attached to the window, not the canvas, and positions are taken
            // relative to the window.
            this.MouseMove += this.mainCanvas_MouseMove;

            this.mainCanvas.MouseUp += new MouseButtonEventHandler(mainCanvas_MouseUp);
        }

        void mainCanvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (currentCard != null)
            {
                Trace.WriteLine("Release Mouse");
                this.mainCanvas.ReleaseMouseCapture();
                // Flips the card unless the right button is still held when the mouse is released.
                if (e.RightButton == MouseButtonState.Released)
                    currentCard.Flip();
                // Lowers the card from the drag level of 50 to 10, which still keeps it above
                // cards left at the default ZIndex.
                currentCard.SetValue(Panel.ZIndexProperty, 10);
            }
            currentCard = null;
        }

        void mainCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (currentCard != null)
            {
                // For example, for a card grabbed 20 across and 30 down, with the cursor at (300,
                // 200), the card is placed at Left 280 and Top 170.
                currentCard.SetValue(Canvas.TopProperty, e.GetPosition(this).Y - offset.Y);
                currentCard.SetValue(Canvas.LeftProperty, e.GetPosition(this).X - offset.X);
            }
        }

        void mainCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A click that hits nothing returns early. Otherwise the selection is reset before the
            // search.
            var result = VisualTreeHelper.HitTest(this, e.GetPosition(this));
            if (result == null)
                return;
            currentCard = null;
            // Starts from the parent of the hit visual and climbs until it finds a CardViewbox or
            // passes the root.
            DependencyObject dp = VisualTreeHelper.GetParent(result.VisualHit);
            while (dp != null)
            {
                if (dp is CardViewbox)
                {
                    currentCard = (CardViewbox)dp;
                    offset = e.GetPosition(currentCard);
                    // Raises the grabbed card to ZIndex 50 so it draws above the others while it
                    // is dragged.
                    currentCard.SetValue(Panel.ZIndexProperty, 50);
                    break;
                }
                dp = VisualTreeHelper.GetParent(dp);
            }

            if (currentCard != null)
            {
                Trace.WriteLine("Capture Mouse");
                // Capturing keeps MouseUp coming to the canvas even if the pointer leaves it
                // during the drag.
                this.mainCanvas.CaptureMouse();
            }
        }


        private void TestSurface_KeyDown(object sender, KeyEventArgs e)
        {
            // WPF reports Alt as Key.System, so pressing Alt shows or hides the main menu.
            if (e.Key == Key.System)
                if (this.mainMenu.Visibility == Visibility.Visible)
                    this.mainMenu.Visibility = Visibility.Collapsed;
                else
                    this.mainMenu.Visibility = Visibility.Visible;
        }

        protected void Exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sets a uniformly stretched ImageBrush as the window background, and reports any
        /// exception in a message box.
        /// </summary>
        private void loadBackground()
        {
            try
            {
                ImageBrush _imageBrush = new ImageBrush();
                _imageBrush.Stretch = Stretch.Uniform;

                BitmapImage bi = new BitmapImage();
                bi.BeginInit();
                bi.EndInit();
                _imageBrush.ImageSource = bi;

                this.Background = _imageBrush;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Problem loading background:" + ex);
            }
        }
    }
}
