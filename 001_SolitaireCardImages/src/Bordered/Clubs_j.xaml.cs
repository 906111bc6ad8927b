/*
 * Viewbox code-behind; InitializeComponent in the constructor loads its XAML layout.
 */
namespace Solitaire.CardImages.Bordered
{
	/// <summary>
	/// Clubs_j.xaml 的交互逻辑
	/// </summary>
	public partial class Clubs_j : System.Windows.Controls.Viewbox
	{
		public Clubs_j()
		{
			this.InitializeComponent();
		}
	}
}
