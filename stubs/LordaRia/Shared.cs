// Stand-in for the outside host's shared services (LORVARA.LordaRia.Shared): the error handler a
// plug-in is given and the event through which it reports background work. The host is not here.
using System;

namespace LORVARA.LordaRia.Shared
{
    /// <summary>Takes the errors a plug-in catches.</summary>
    public interface IExceptionHandler
    {
        void Handle(Exception e);
    }

    /// <summary>A step of a background operation: its message and, on failure, the error.</summary>
    public class BaseBackgroundOpPerformedEventArgs : EventArgs
    {
        public string Message { get; set; }
        public Exception InnerException { get; set; }
    }

    /// <summary>The host's event for progress of background operations.</summary>
    public static class SharedEvents
    {
        public static event EventHandler<BaseBackgroundOpPerformedEventArgs> BackgroundOpPerformed;

        public static void OnBackgroundOpPerformed(object sender, BaseBackgroundOpPerformedEventArgs e)
        {
            BackgroundOpPerformed?.Invoke(sender, e);
        }
    }
}
