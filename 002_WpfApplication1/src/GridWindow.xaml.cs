using System.Windows;
using System.Windows.Controls;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for GridWindow.xaml
    /// </summary>
    public partial class GridWindow : Window
    {
        /// <summary>
        /// InitializeComponent loads the markup, which holds only an empty grid.
        /// </summary>
        public GridWindow()
        {
            InitializeComponent();
        }
    }
}
