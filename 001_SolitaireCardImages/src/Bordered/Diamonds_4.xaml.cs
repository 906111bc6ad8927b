/*
 * Viewbox code-behind; the constructor calls InitializeComponent to build the paired XAML content.
 */
namespace Solitaire.CardImages.Bordered
{
	/// <summary>
	/// Diamonds_4.xaml 的交互逻辑
	/// </summary>
	public partial class Diamonds_4 : System.Windows.Controls.Viewbox
	{
		public Diamonds_4()
		{
			this.InitializeComponent();
		}
	}
}
