/*
 * Viewbox code-behind; the constructor calls InitializeComponent to build its paired XAML content.
 */
namespace Solitaire.CardImages.Simple
{
	/// <summary>
	/// Diamonds_10.xaml 的交互逻辑
	/// </summary>
	public partial class Diamonds_10 : System.Windows.Controls.Viewbox
	{
		public Diamonds_10()
		{
			this.InitializeComponent();
		}
	}
}
