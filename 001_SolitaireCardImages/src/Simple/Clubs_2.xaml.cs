/*
 * Simple card face that GetFaces lists at suit 2, rank 2; InitializeComponent loads its XAML
 * drawing into this scaling Viewbox.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.Simple {
	/// <summary>
	/// Interaction logic for Clubs_2.xaml
	/// </summary>
	public partial class Clubs_2 : Viewbox {
		public Clubs_2() {
			InitializeComponent();
		}
	}
}
