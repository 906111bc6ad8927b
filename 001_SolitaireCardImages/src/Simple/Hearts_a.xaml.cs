/*
 * Simple face that GetFaces lists under suit 0, rank 1; its constructor calls InitializeComponent,
 * which loads the XAML drawing that the Viewbox scales.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.Simple {
	/// <summary>
	/// Interaction logic for Hearts_a.xaml
	/// </summary>
	public partial class Hearts_a : Viewbox {
		public Hearts_a() {
			InitializeComponent();
		}
	}
}
