/*
 * Viewbox code-behind; the constructor loads its XAML through InitializeComponent.
 */
namespace Solitaire.CardImages.Ornamental
{
	/// <summary>
	/// Clubs_2.xaml 的交互逻辑
	/// </summary>
	public partial class Clubs_2 : System.Windows.Controls.Viewbox
	{
		public Clubs_2()
		{
			this.InitializeComponent();
		}
	}
}
