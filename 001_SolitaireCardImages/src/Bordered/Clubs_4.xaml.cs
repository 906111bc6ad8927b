/*
 * Viewbox code-behind whose constructor calls InitializeComponent to load its XAML content.
 */
namespace Solitaire.CardImages.Bordered
{
	/// <summary>
	/// Clubs_4.xaml 的交互逻辑
	/// </summary>
	public partial class Clubs_4 : System.Windows.Controls.Viewbox
	{
		public Clubs_4()
		{
			this.InitializeComponent();
		}
	}
}
