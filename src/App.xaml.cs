using Serilog;
using System;
using System.Threading;
using System.Windows;

namespace NepalSambatToday
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        H.NotifyIcon.TaskbarIcon trayIcon;

        protected override void OnStartup(StartupEventArgs e)
        {

            // Only the first process to create the named mutex continues; any later launch shuts
            // down at once.
            if (this.SingleInstance())
            {

                base.OnStartup(e);

                Log.Logger = new LoggerConfiguration()
                    .WriteTo.File(System.IO.Path.Combine(AppContext.BaseDirectory, "NepalSambatToday.log"))
                    .CreateLogger();

                // The icon is declared as a resource in App.xaml, so it is looked up here instead
                // of being created in code.
                trayIcon = (H.NotifyIcon.TaskbarIcon)FindResource("NotifyIcon");
                // ForceCreate makes the icon appear in the tray even though no window hosts it.
                trayIcon.ForceCreate();
                trayIcon.MouseUp += NotifyIconOnMouseUp;

                // Marked as a background thread so it never keeps the process alive after
                // shutdown.
                Thread thread = new Thread(WaitForProcess)
                {
                    IsBackground = true,
                    Name = "NepalSambatToday background status watcher"
                };

                thread.Start();
            }
            else
            {

                this.Shutdown();
            }
        }
        private void NotifyIconOnMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Restores the main window from a minimised state after a left click; this handler does
            // not show a closed window again.
            if (e.ChangedButton == System.Windows.Input.MouseButton.Left && MainWindow != null)
            {
                MainWindow.WindowState = WindowState.Normal;
            }
        }
        private void notifyIcon1_MouseUp(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }
        protected override void OnExit(ExitEventArgs e)
        {
            // Disposing removes the icon from the tray when the app exits; a second launch never
            // created it.
            trayIcon?.Dispose();
            base.OnExit(e);
        }
        private static void WaitForProcess()
        {
            try
            {

            }
            catch (Exception)
            {
            }
        }
    }
}
