/*
 * Viewbox code-behind whose constructor runs InitializeComponent to load its XAML.
 */
namespace Solitaire.CardImages.Ornamental
{
	/// <summary>
	/// Clubs_7.xaml 的交互逻辑
	/// </summary>
	public partial class Clubs_7 : System.Windows.Controls.Viewbox
	{
		public Clubs_7()
		{
			this.InitializeComponent();
		}
	}
}
