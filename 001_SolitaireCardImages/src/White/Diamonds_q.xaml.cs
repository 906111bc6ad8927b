/*
 * Viewbox code-behind; the constructor calls InitializeComponent so its paired XAML content is
 * loaded.
 */
namespace Solitaire.CardImages.White
{
	/// <summary>
	/// Diamonds_q.xaml 的交互逻辑
	/// </summary>
	public partial class Diamonds_q : System.Windows.Controls.Viewbox
	{
		public Diamonds_q()
		{
			this.InitializeComponent();
		}
	}
}
