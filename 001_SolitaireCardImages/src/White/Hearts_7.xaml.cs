/*
 * White face that GetFaces lists at suit 0, rank 7; InitializeComponent loads this Viewbox's
 * content from the paired XAML markup.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.White {
	/// <summary>
	/// Interaction logic for Hearts_7.xaml
	/// </summary>
	public partial class Hearts_7 : Viewbox {
		public Hearts_7() {
			InitializeComponent();
		}
	}
}
