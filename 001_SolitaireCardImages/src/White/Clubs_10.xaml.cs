/*
 * White card face that GetFaces lists at suit 2, rank 10; InitializeComponent loads its drawing
 * from the paired XAML into this Viewbox.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.White {
	/// <summary>
	/// Interaction logic for Clubs_10.xaml
	/// </summary>
	public partial class Clubs_10 : Viewbox {
		public Clubs_10() {
			InitializeComponent();
		}
	}
}
