/*
 * At startup, builds the service provider and opens the main window with it.
 */
using System.Windows;

namespace Ralrotix.Desktop;

public partial class App : System.Windows.Application
{
    protected override void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);
        new MainWindow(Services.Build()).Show();
    }
}
