/*
 * Viewbox code-behind; the constructor loads the paired XAML through InitializeComponent.
 */
namespace Solitaire.CardImages.Bordered
{
	/// <summary>
	/// Clubs_9.xaml 的交互逻辑
	/// </summary>
	public partial class Clubs_9 : System.Windows.Controls.Viewbox
	{
		public Clubs_9()
		{
			this.InitializeComponent();
		}
	}
}
