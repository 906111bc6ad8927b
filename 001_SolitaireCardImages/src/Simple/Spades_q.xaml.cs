/*
 * Viewbox code-behind; InitializeComponent in the constructor loads its paired markup.
 */
namespace Solitaire.CardImages.Simple
{
	/// <summary>
	/// Spades_q.xaml 的交互逻辑
	/// </summary>
	public partial class Spades_q : System.Windows.Controls.Viewbox
	{
		public Spades_q()
		{
			this.InitializeComponent();
		}
	}
}
