using System.Windows;
using System.Windows.Controls;

namespace WPFSolitaire
{
    /// <summary>
    /// Interaction logic for TestControl.xaml
    /// </summary>
    public partial class TestControl : UserControl
    {
        /// <summary>
        /// The XAML declares no content, so this control shows nothing.
        /// </summary>
        public TestControl()
        {
            InitializeComponent();
        }
    }
}
