/*
 * White card face that GetFaces lists at suit 1, rank 1; InitializeComponent fills this scaling
 * Viewbox with the drawing declared in the matching XAML.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.White
{
	/// <summary>
	/// Interaction logic for Diamonds_a.xaml
	/// </summary>
	public partial class Diamonds_a : Viewbox
	{
		public Diamonds_a()
		{
			InitializeComponent();
		}
	}
}
