/*
 * Ornamental card face; InitializeComponent in the constructor builds the drawing from the paired
 * XAML, which this Viewbox scales to its container.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.Ornamental {
	/// <summary>
	/// Interaction logic for Spades_2.xaml
	/// </summary>
	public partial class Spades_2 : Viewbox {
		public Spades_2() {
			InitializeComponent();
		}
	}
}
