/*
 * Fills a card back's border with an embedded System.Drawing image, re-encoded as JPEG into a
 * memory stream and loaded as a WPF bitmap; on any failure it logs to debug output and uses a
 * plain AliceBlue fill.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace Solitaire.CardImages.Backs
{
    /// <summary>
    /// Interaction logic for Back02.xaml
    /// </summary>
    public partial class Back02 : Viewbox
    {
        public Back02()
        {
            InitializeComponent();
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();

                WPFSolitaire.Properties.Resources.Happy.Save(ms,
                                     System.Drawing.Imaging.ImageFormat.Jpeg);
                BitmapImage bi = new BitmapImage();

                // Save leaves the stream positioned at its end, so rewinding is needed or the
                // bitmap would read no data.
                ms.Position = 0;

                bi.BeginInit();

                bi.StreamSource = ms;
                bi.EndInit();
                Brush backGround = new ImageBrush(bi);
                this.brdWithBackground.Background = backGround;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("EX:" + ex);
                this.brdWithBackground.Background = new SolidColorBrush(System.Windows.Media.Colors.AliceBlue);
            }
        }
    }
}
