using System.Windows;
using System.Windows.Controls;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for DockPanelWindow.xaml
    /// </summary>
    public partial class DockPanelWindow : Window
    {
        /// <summary>
        /// InitializeComponent loads the markup and connects the named dock panel.
        /// </summary>
        public DockPanelWindow()
        {
            InitializeComponent();
        }
    }
}
