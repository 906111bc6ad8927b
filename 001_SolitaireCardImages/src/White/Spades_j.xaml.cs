/*
 * Viewbox code-behind; the constructor builds its XAML content through InitializeComponent.
 */
namespace Solitaire.CardImages.White
{
	/// <summary>
	/// Spades_j.xaml 的交互逻辑
	/// </summary>
	public partial class Spades_j : System.Windows.Controls.Viewbox
	{
		public Spades_j()
		{
			this.InitializeComponent();
		}
	}
}
