/*
 * Simple face that GetFaces lists at suit 1, rank 11; InitializeComponent fills this Viewbox with
 * the drawing declared in the paired XAML file.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.Simple {
	/// <summary>
	/// Interaction logic for Diamonds_j.xaml
	/// </summary>
	public partial class Diamonds_j : Viewbox {
		public Diamonds_j() {
			InitializeComponent();
		}
	}
}
