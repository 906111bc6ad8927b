/*
 * Viewbox code-behind; InitializeComponent in the constructor loads its XAML layout.
 */
namespace Solitaire.CardImages.White
{
	/// <summary>
	/// Spades_9.xaml 的交互逻辑
	/// </summary>
	public partial class Spades_9 : System.Windows.Controls.Viewbox
	{
		public Spades_9()
		{
			this.InitializeComponent();
		}
	}
}
