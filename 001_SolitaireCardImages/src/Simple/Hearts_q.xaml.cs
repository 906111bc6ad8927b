/*
 * Viewbox code-behind whose constructor runs InitializeComponent on its XAML.
 */
namespace Solitaire.CardImages.Simple
{
	/// <summary>
	/// Hearts_q.xaml 的交互逻辑
	/// </summary>
	public partial class Hearts_q : System.Windows.Controls.Viewbox
	{
		public Hearts_q()
		{
			this.InitializeComponent();
		}
	}
}
