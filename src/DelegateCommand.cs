/*
 * Wraps delegates as a WPF ICommand for the tray menu. CanExecuteChanged is forwarded to
 * CommandManager.RequerySuggested, so WPF re-queries CanExecute on input and focus changes without
 * being told.
 */
using System;
using System.Windows.Input;

namespace NepalSambatToday
{
    public class DelegateCommand : ICommand
    {

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public Action CommandAction { get; set; }
        public Func<bool> CanExecuteFunc { get; set; }

        public void Execute(object parameter)
        {
            CommandAction();
        }

        public bool CanExecute(object parameter)
        {
            // A missing predicate means the command is always enabled.
            return CanExecuteFunc == null || CanExecuteFunc();
        }
    }
}
