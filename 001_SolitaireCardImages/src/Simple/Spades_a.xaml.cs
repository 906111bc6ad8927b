/*
 * Simple card face that GetFaces lists at suit 3, rank 1; InitializeComponent loads this Viewbox's
 * content from the matching XAML markup.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Solitaire.CardImages.Simple
{
	/// <summary>
	/// Interaction logic for Spades_a.xaml
	/// </summary>
	public partial class Spades_a : Viewbox
	{
		public Spades_a()
		{
			InitializeComponent();
		}
	}
}
