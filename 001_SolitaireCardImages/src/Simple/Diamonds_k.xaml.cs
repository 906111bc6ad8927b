/*
 * Viewbox code-behind; InitializeComponent in the constructor loads the matching XAML layout.
 */
namespace Solitaire.CardImages.Simple
{
	/// <summary>
	/// Diamonds_k.xaml 的交互逻辑
	/// </summary>
	public partial class Diamonds_k : System.Windows.Controls.Viewbox
	{
		public Diamonds_k()
		{
			this.InitializeComponent();
		}
	}
}
