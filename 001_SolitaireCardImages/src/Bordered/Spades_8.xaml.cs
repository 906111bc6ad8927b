/*
 * Viewbox code-behind whose constructor loads the paired XAML via InitializeComponent.
 */
namespace Solitaire.CardImages.Bordered
{
	/// <summary>
	/// Spades_8.xaml 的交互逻辑
	/// </summary>
	public partial class Spades_8 : System.Windows.Controls.Viewbox
	{
		public Spades_8()
		{
			this.InitializeComponent();
		}
	}
}
