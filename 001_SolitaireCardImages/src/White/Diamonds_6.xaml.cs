/*
 * Viewbox code-behind; InitializeComponent in the constructor builds the content from its XAML.
 */
namespace Solitaire.CardImages.White
{
	/// <summary>
	/// Diamonds_6.xaml 的交互逻辑
	/// </summary>
	public partial class Diamonds_6 : System.Windows.Controls.Viewbox
	{
		public Diamonds_6()
		{
			this.InitializeComponent();
		}
	}
}
