/*
 * Viewbox code-behind; the constructor runs InitializeComponent to load its XAML markup.
 */
namespace Solitaire.CardImages.Bordered
{
	/// <summary>
	/// Spades_3.xaml 的交互逻辑
	/// </summary>
	public partial class Spades_3 : System.Windows.Controls.Viewbox
	{
		public Spades_3()
		{
			this.InitializeComponent();
		}
	}
}
