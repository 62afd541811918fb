/*
 * Implements ICommand by passing Execute to a required delegate and CanExecute to an optional
 * predicate. CanExecuteChanged is wired to CommandManager.RequerySuggested, so WPF checks
 * CanExecute again when it suggests a requery, rather than on an event raised by this class.
 */
using System;
using System.Windows.Input;

namespace TALTANOR.Viewer.XMLCodesViewer
{
  // <summary>
  // Implements the relay command interface
  // </summary>
  public class RelayCommand : ICommand
  {
    private readonly Action<object> _execute;
    private readonly Predicate<object> _canExecute;
    
    public RelayCommand(Action<object> execute) : this(execute, null) { }
    
    public RelayCommand(Action<object> execute, Predicate<object> canExecute)
    {
      if (execute == null)
      {
        // Rejecting null here means Execute can always call the delegate without checking.
        throw new ArgumentNullException("execute");
      }

      _execute = execute;
      _canExecute = canExecute;
    }

    public bool CanExecute(object parameter)
    {
      // With no predicate the command is always enabled.
      return _canExecute == null || _canExecute(parameter);
    }

    public event EventHandler CanExecuteChanged
    {
      add { CommandManager.RequerySuggested += value; }
      remove { CommandManager.RequerySuggested -= value ; }

    }

    public void Execute(object parameter)
    {
      _execute(parameter);
    }
  }
}
