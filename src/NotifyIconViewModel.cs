/*
 * Supplies the tray icon's menu commands. Each getter builds a fresh DelegateCommand whose
 * predicate reads Application.Current.MainWindow. WPF re-queries these predicates through
 * CommandManager, so show is enabled only while no main window exists, and hide and restore only
 * while one does.
 */
using System.Windows;
using System.Windows.Input;

namespace NepalSambatToday
{
    public class NotifyIconViewModel
    {
        public ICommand ShowWindowCommand
        {
            get
            {
                return new DelegateCommand
                {
                    CanExecuteFunc = () => Application.Current.MainWindow == null,
                    CommandAction = () =>
                    {
                        // WPF clears MainWindow when that window closes, so a new one is shown.
                        Application.Current.MainWindow = new MainWindow();
                        Application.Current.MainWindow.Show();
                    }
                };
            }
        }

        public ICommand HideWindowCommand
        {
            get
            {
                return new DelegateCommand
                {
                    CommandAction = () => Application.Current.MainWindow.Close(),
                    CanExecuteFunc = () => Application.Current.MainWindow != null
                };
            }
        }

        public ICommand ExitApplicationCommand
        {
            get
            {
                // With no predicate, exit is always enabled. Shutdown raises Exit, where the
                // single-instance mutex is disposed.
                return new DelegateCommand { CommandAction = () => Application.Current.Shutdown() };
            }
        }

        public ICommand MaximizeApplicationCommand
        {
            get
            {
                return new DelegateCommand
                {
                    CommandAction = () =>
                    {
                        // Despite the command's name, this sets the window to Normal rather than
                        // maximized, which also undoes MinimizeWindow.
                        Application.Current.MainWindow.WindowState = WindowState.Normal;
                    },
                    CanExecuteFunc = () => Application.Current.MainWindow != null
                };

            }
        }
    }
}
