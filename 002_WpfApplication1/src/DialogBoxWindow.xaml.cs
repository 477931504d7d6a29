using System.Windows;
using System.Windows.Controls;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for DialogBoxWindow.xaml
    /// </summary>
    public partial class DialogBoxWindow : Window
    {
        /// <summary>
        /// InitializeComponent loads the markup, which holds only an empty grid.
        /// </summary>
        public DialogBoxWindow()
        {
            InitializeComponent();
        }
    }
}
