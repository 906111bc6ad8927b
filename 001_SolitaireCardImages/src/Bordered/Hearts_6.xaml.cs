/*
 * Bordered face that GetFaces lists under suit 0, rank 6; the constructor's InitializeComponent
 * call loads the XAML drawing, which the Viewbox scales to fit.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.Bordered {
	/// <summary>
	/// Interaction logic for Hearts_6.xaml
	/// </summary>
	public partial class Hearts_6 : Viewbox {
		public Hearts_6() {
			InitializeComponent();
		}
	}
}
