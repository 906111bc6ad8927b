/*
 * Viewbox code-behind; the constructor builds its content from the matching XAML via
 * InitializeComponent.
 */
namespace Solitaire.CardImages.Bordered
{
	/// <summary>
	/// Diamonds_j.xaml 的交互逻辑
	/// </summary>
	public partial class Diamonds_j : System.Windows.Controls.Viewbox
	{
		public Diamonds_j()
		{
			this.InitializeComponent();
		}
	}
}
