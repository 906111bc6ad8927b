/*
 * White face that GetFaces lists under suit 0, rank 2; its constructor calls InitializeComponent,
 * which loads the XAML drawing the Viewbox scales.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.White {
	/// <summary>
	/// Interaction logic for Hearts_2.xaml
	/// </summary>
	public partial class Hearts_2 : Viewbox {
		public Hearts_2() {
			InitializeComponent();
		}
	}
}
