using System.Windows;

namespace BarrierConfigurator
{
    /// <summary>
    /// Точка входа программы: StartupUri в App.xaml открывает MainWindow.
    /// </summary>
    public partial class App : Application
    {
    }
}
