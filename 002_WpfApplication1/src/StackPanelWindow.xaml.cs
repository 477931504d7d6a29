/*
 * Builds the stack panel window by loading its markup on construction.
 */
using System.Windows;
using System.Windows.Controls;


namespace WpfApplication1
{
    public partial class StackPanelWindow : System.Windows.Window
    {
        public StackPanelWindow()
        {
            InitializeComponent();
        }
    }
}
