/*
 * Viewbox code-behind whose constructor runs InitializeComponent on the paired XAML.
 */
namespace Solitaire.CardImages.White
{
	/// <summary>
	/// Spades_4.xaml 的交互逻辑
	/// </summary>
	public partial class Spades_4 : System.Windows.Controls.Viewbox
	{
		public Spades_4()
		{
			this.InitializeComponent();
		}
	}
}
