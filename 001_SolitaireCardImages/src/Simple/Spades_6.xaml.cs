/*
 * Viewbox code-behind; the constructor builds its content from XAML via InitializeComponent.
 */
namespace Solitaire.CardImages.Simple
{
	/// <summary>
	/// Spades_6.xaml 的交互逻辑
	/// </summary>
	public partial class Spades_6 : System.Windows.Controls.Viewbox
	{
		public Spades_6()
		{
			this.InitializeComponent();
		}
	}
}
