/*
 * Loads the events window's markup and reports the pointer entering a button through a modal
 * message box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for EventsWindow.xaml
    /// </summary>
    public partial class EventsWindow : Window
    {
        public EventsWindow()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Blocks until the user dismisses the box.
        /// </summary>
        private void Button1_MouseEnter(object sender, MouseEventArgs e)
        {
            MessageBox.Show("MouseEnter on button1");
        }
    }
}
