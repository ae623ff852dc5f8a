// Stand-in for Hardcodet's NotifyIcon for WPF, which the package registry does not serve.
// It keeps the assembly and namespace that MainWindow.xaml and the code name, and hands all
// the work on to its successor, H.NotifyIcon.Wpf.
namespace Hardcodet.Wpf.TaskbarNotification
{
    public class TaskbarIcon : H.NotifyIcon.TaskbarIcon
    {
    }
}
