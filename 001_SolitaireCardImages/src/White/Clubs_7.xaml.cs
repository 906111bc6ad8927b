/*
 * White face that GetFaces lists under suit 2, rank 7; the constructor runs InitializeComponent to
 * build the drawing from its XAML markup.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.White {
	/// <summary>
	/// Interaction logic for Clubs_7.xaml
	/// </summary>
	public partial class Clubs_7 : Viewbox {
		public Clubs_7() {
			InitializeComponent();
		}
	}
}
