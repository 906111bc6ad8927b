/*
 * Viewbox code-behind; the constructor loads its XAML via InitializeComponent.
 */
namespace Solitaire.CardImages.White
{
	/// <summary>
	/// Hearts_j.xaml 的交互逻辑
	/// </summary>
	public partial class Hearts_j : System.Windows.Controls.Viewbox
	{
		public Hearts_j()
		{
			this.InitializeComponent();
		}
	}
}
