/*
 * Viewbox code-behind; the constructor runs InitializeComponent so the paired XAML content is
 * built.
 */
namespace Solitaire.CardImages.Simple
{
	/// <summary>
	/// Diamonds_5.xaml 的交互逻辑
	/// </summary>
	public partial class Diamonds_5 : System.Windows.Controls.Viewbox
	{
		public Diamonds_5()
		{
			this.InitializeComponent();
		}
	}
}
