using System.Windows;
using System.Windows.Controls;


namespace Solitaire.CardImages.Backs
{
    /// <summary>
    /// Interaction logic for Back01.xaml
    /// </summary>
    public partial class Back01 : Viewbox
    {
        /// <summary>
        /// The XAML gives this Viewbox no child, so this back draws nothing of its own.
        /// </summary>
        public Back01()
        {
            InitializeComponent();
        }
    }
}
