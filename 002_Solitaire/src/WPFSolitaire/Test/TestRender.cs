/*
 * Fixes a Viewbox's height at 135, lays it out, renders it into a 96-DPI bitmap and writes that
 * bitmap as a PNG to a fixed path. Any file already at that path is replaced.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Diagnostics;
using System.IO;

namespace WPFSolitaire.Test
{
    class TestRender
    {
        internal static void RenderBitmap(Viewbox vb)
        {
            vb.Height = 135;
            Trace.WriteLine("WIDTH:" + vb.Height);
            // An infinite width lets the Viewbox take its width from its content's shape at the
            // fixed height.
            vb.Measure(new System.Windows.Size(double.PositiveInfinity, vb.Height));
            vb.Arrange(new Rect(vb.DesiredSize));

            RenderTargetBitmap rtb = new RenderTargetBitmap((int)vb.ActualWidth, (int)vb.ActualHeight, 96, 96, PixelFormats.Pbgra32);

            rtb.Render(vb);

            using (FileStream fs = new FileStream(@"C:/temp/sample.png", FileMode.Create))
            {
                PngBitmapEncoder png = new PngBitmapEncoder();
                png.Frames.Add(BitmapFrame.Create(rtb));
                png.Save(fs);
            }
        }
    }
}
