/*
 * Ornamental face control whose constructor only runs InitializeComponent, which loads the Viewbox
 * content defined in the matching XAML markup.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.Ornamental {
	/// <summary>
	/// Interaction logic for Diamonds_k.xaml
	/// </summary>
	public partial class Diamonds_k : Viewbox {
		public Diamonds_k() {
			InitializeComponent();
		}
	}
}
