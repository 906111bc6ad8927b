/*
 * Viewbox code-behind; the constructor loads the matching XAML via InitializeComponent.
 */
namespace Solitaire.CardImages.Ornamental
{
	/// <summary>
	/// Hearts_8.xaml 的交互逻辑
	/// </summary>
	public partial class Hearts_8 : System.Windows.Controls.Viewbox
	{
		public Hearts_8()
		{
			this.InitializeComponent();
		}
	}
}
