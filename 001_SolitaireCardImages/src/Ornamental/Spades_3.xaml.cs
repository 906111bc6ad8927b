/*
 * Viewbox code-behind; the constructor calls InitializeComponent to load its markup.
 */
namespace Solitaire.CardImages.Ornamental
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
