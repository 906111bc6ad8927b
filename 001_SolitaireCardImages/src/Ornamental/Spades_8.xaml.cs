/*
 * Viewbox code-behind; InitializeComponent in the constructor loads its paired XAML.
 */
namespace Solitaire.CardImages.Ornamental
{
	/// <summary>
	/// Spades_8.xaml 的交互逻辑
	/// </summary>
	public partial class Spades_8 : System.Windows.Controls.Viewbox
	{
		public Spades_8()
		{
			this.InitializeComponent();
		}
	}
}
