/*
 * Bordered card face that GetFaces lists at suit 1, rank 10; InitializeComponent loads its drawing
 * from the paired XAML into this scaling Viewbox.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.Bordered {
	/// <summary>
	/// Interaction logic for Diamonds_10.xaml
	/// </summary>
	public partial class Diamonds_10 : Viewbox {
		public Diamonds_10() {
			InitializeComponent();
		}
	}
}
