using System.Windows;
using System.Windows.Controls;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for ButtonStyleWindow.xaml
    /// </summary>
    public partial class ButtonStyleWindow : Window
    {
        /// <summary>
        /// InitializeComponent loads the markup and connects the named button.
        /// </summary>
        public ButtonStyleWindow()
        {
            InitializeComponent();
        }   }
}
