/*
 * Viewbox code-behind; the constructor loads its XAML through InitializeComponent.
 */
namespace Solitaire.CardImages.Simple
{
	/// <summary>
	/// Hearts_6.xaml 的交互逻辑
	/// </summary>
	public partial class Hearts_6 : System.Windows.Controls.Viewbox
	{
		public Hearts_6()
		{
			this.InitializeComponent();
		}
	}
}
