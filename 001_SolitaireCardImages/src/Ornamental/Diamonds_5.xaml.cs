/*
 * Ornamental card face as a Viewbox; its constructor runs InitializeComponent so the drawing
 * declared in the paired XAML is loaded and scaled to fit.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.Ornamental {
	/// <summary>
	/// Interaction logic for Diamonds_5.xaml
	/// </summary>
	public partial class Diamonds_5 : Viewbox {
		public Diamonds_5() {
			InitializeComponent();
		}
	}
}
