using System.Windows;
using System.Windows.Controls;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for WrapPanelWindow.xaml
    /// </summary>
    public partial class WrapPanelWindow : Window
    {
        /// <summary>
        /// InitializeComponent loads the markup, which holds an empty wrap panel.
        /// </summary>
        public WrapPanelWindow()
        {
            InitializeComponent();
        }
    }
}
