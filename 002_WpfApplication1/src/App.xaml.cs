using System.Windows;

namespace WpfApplication1
{
    public partial class App : System.Windows.Application
    {
    }
}
