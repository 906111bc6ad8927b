/*
 * Viewbox code-behind; InitializeComponent in the constructor builds its XAML content.
 */
namespace Solitaire.CardImages.Ornamental
{
	/// <summary>
	/// Hearts_3.xaml 的交互逻辑
	/// </summary>
	public partial class Hearts_3 : System.Windows.Controls.Viewbox
	{
		public Hearts_3()
		{
			this.InitializeComponent();
		}
	}
}
