/*
 * Turns log calls into timestamped entries carrying the caller's file, member and line, and passes
 * each to the abstract Log(DateTime, ...) that subclasses implement. Every public overload ends in
 * Log(string, ...), which writes under a lock shared by all instances; exceptions are first
 * flattened into text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Prism.Logging;

namespace Dispatch.Services.Logging
{
  /// <summary>
  /// Inheritable Base for creating an Adapter for <see cref="ILoggerSvc"/> using the <see cref="TextLogger"/>.
  /// </summary>
  [ExcludeFromCodeCoverage]
  public abstract class LoggerBase : TextLogger, ILoggerSvc
  {
    #region Fields.

    /// <summary>
    /// Simple locking object to prevent multi-threaded writes to the stream.
    /// </summary>
    private static readonly object LogLock = new object();
    #endregion

    #region Constructor.

    public LoggerBase(TextWriter writer) : base(writer)
    {
    }
    #endregion

    #region Methods.

    /// <summary>
    /// The caller-info defaults are filled in at the call site; only the file name without folder
    /// or extension is kept, so "C:\src\HttpRequestSvc.cs" logs as "HttpRequestSvc".
    /// </summary>
    public void Log(string msg, [CallerFilePath] string path = "",
      [CallerMemberName] string memberName = "",
      [CallerLineNumber] int lineNumber = 0)
    {
      lock (LogLock)
      {
        Log(DateTime.Now, Path.GetFileNameWithoutExtension(path),memberName, lineNumber, msg );
      }
    }

    public void Log(object msg, [CallerFilePath] string path = "",
      [CallerMemberName] string memberName = "",
      [CallerLineNumber] int lineNumber = 0)
    {
      // Null objects and objects whose text is empty or whitespace produce no entry.
      if (msg != null)
      {
        var str = msg.ToString();
        if (!string.IsNullOrWhiteSpace(str))
        {
          Log(str, path, memberName, lineNumber);
        }
      }
    }

    public void Log(string msg, Exception e, [CallerFilePath] string path = "",
      [CallerMemberName] string memberName = "",
      [CallerLineNumber] int lineNumber = 0)
    {
      // Locking here too keeps the message and the exception as consecutive entries; the lock is
      // reentrant, so the nested locks in the calls below do not block.
      lock (LogLock)
      {
        Log(msg,path,memberName,lineNumber);
        Log(e,path,memberName,lineNumber);
      }
    }

    public void Log(Exception e, [CallerFilePath] string path = "",
      [CallerMemberName] string memberName = "",
      [CallerLineNumber] int lineNumber = 0)
    {
      if (e == null)
      {
        return;
      }

      var sb = new StringBuilder();
      // The text lists type, message and stack trace, then the message and stack trace of the
      // first inner exception only; deeper inner exceptions are left out.
      sb.AppendLine(e.GetType().ToString());
      if (!string.IsNullOrWhiteSpace(e.Message))
      {
        sb.AppendLine(e.Message);
      }
      if (!string.IsNullOrWhiteSpace(e.StackTrace))
      {
        sb.AppendLine(e.StackTrace);
      }
      if (e.InnerException != null && !string.IsNullOrWhiteSpace(e.InnerException.Message))
      {
        sb.AppendLine(e.InnerException.Message);
      }
      if (e.InnerException != null && e.InnerException.StackTrace != null)
      {
        sb.AppendLine(e.InnerException.StackTrace);
      }

      Log(sb.ToString(), path, memberName, lineNumber);
    }


    public void LogThenThrow(Exception e, [CallerFilePath] string path = "",
      [CallerMemberName] string memberName = "",
      [CallerLineNumber] int lineNumber = 0)
    {
      Log(e, path, memberName, lineNumber);
      // Throws the same exception object after logging, so the caller still has to handle it.
      throw e;
    }

    /// <summary>
    /// Abstract function for performing the actual logging.
    /// </summary>
    protected abstract void Log(DateTime date, string path, string memberName, int lineNumber, string msg);
    #endregion
  }
}
