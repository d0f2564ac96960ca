/*
 * Extends Prism's ILoggerFacade with Log overloads for a text, an object, an exception, or a text
 * with an exception. In each overload, the compiler fills the trailing defaulted parameters with
 * the caller's file path, member name and line.
 */
using System;
using System.Runtime.CompilerServices;
using Prism.Logging;

namespace Dispatch.Services.Logging
{
  /// <summary>
  /// Logging service: each entry carries the caller's file, member and line (see LoggerBase).
  /// </summary>
  public interface ILoggerSvc : ILoggerFacade
  {
    /// <summary>
    /// Passing any of the three caller arguments explicitly replaces the value the compiler would
    /// insert at the call site.
    /// </summary>
    void Log(string msg, [CallerFilePath] string path = "", [CallerMemberName] string memberName = "", [CallerLineNumber] int lineNumber = 0);
    void Log(object msg, [CallerFilePath] string path = "", [CallerMemberName] string memberName = "", [CallerLineNumber] int lineNumber = 0);
    void Log(string msg, Exception e, [CallerFilePath] string path = "", [CallerMemberName] string memberName = "", [CallerLineNumber] int lineNumber = 0);
    void Log(Exception e, [CallerFilePath] string path = "", [CallerMemberName] string memberName = "", [CallerLineNumber] int lineNumber = 0);
    void LogThenThrow(Exception e, [CallerFilePath] string path = "", [CallerMemberName] string memberName = "", [CallerLineNumber] int lineNumber = 0);
  }
}
