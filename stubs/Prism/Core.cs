// Stand-in for Prism 6 Prism.Core: BindableBase, DelegateCommand, the logger facade and the
// event aggregator, with the members Dispatch calls.
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Prism.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Sets the field and raises PropertyChanged when the value changes.</summary>
        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
                return false;
            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

namespace Prism.Commands
{
    public class DelegateCommand : ICommand
    {
        private readonly Action m_execute;
        /// <summary>
        /// A null action is accepted here and fails only on Execute, while Prism's constructor
        /// throws ArgumentNullException.
        /// </summary>
        public DelegateCommand(Action executeMethod) { m_execute = executeMethod; }
        /// <summary>
        /// Handlers are dropped and CanExecute is always true here. In Prism a canExecute delegate
        /// decides, and RaiseCanExecuteChanged notifies the handlers.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) => true;
        public void Execute() => m_execute();
        void ICommand.Execute(object parameter) => Execute();
    }

    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> m_execute;
        public DelegateCommand(Action<T> executeMethod) { m_execute = executeMethod; }
        public event EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) => true;
        public void Execute(T parameter) => m_execute(parameter);
        void ICommand.Execute(object parameter) => Execute(parameter == null ? default(T) : (T)parameter);
    }
}

namespace Prism.Events
{
    /// <summary>The plug-in takes an aggregator by injection and publishes no events through it.</summary>
    public interface IEventAggregator
    {
    }

    public class EventAggregator : IEventAggregator
    {
    }
}

namespace Prism.Logging
{
    public enum Category { Debug, Exception, Info, Warn }

    public enum Priority { None, High, Medium, Low }

    public interface ILoggerFacade
    {
        void Log(string message, Category category, Priority priority);
    }

    /// <summary>Writes each entry as one line to a text writer.</summary>
    public class TextLogger : ILoggerFacade, IDisposable
    {
        private readonly TextWriter m_writer;

        public TextLogger(TextWriter writer)
        {
            m_writer = writer;
        }

        public void Log(string message, Category category, Priority priority)
        {
            m_writer.WriteLine($"{category.ToString().ToUpperInvariant()} ({priority}): {message}");
        }

        public void Dispose() => m_writer.Dispose();
    }
}
