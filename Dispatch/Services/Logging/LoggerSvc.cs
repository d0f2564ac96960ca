/*
 * Formats each entry as an invariant-culture 24-hour timestamp, then file:member:line, then the
 * message, and writes it through the TextLogger base as an Info entry with no priority.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using Prism.Logging;

namespace Dispatch.Services.Logging
{
  /// <summary>
  /// Adapter that uses the <see cref="ILoggerSvc"/>
  /// </summary>
  [ExcludeFromCodeCoverage]
  internal class LoggerSvc : LoggerBase
  {
    #region Constructor.

    public LoggerSvc(TextWriter writer)
      : base(writer)
    {
    }
    #endregion

    #region Methods.

    protected override void Log(DateTime date, string path, string memberName, int lineNumber, string msg)
    {
      var finalMessage = $"{date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)} - {path}:{memberName}:{lineNumber} - {msg}";
      Log(finalMessage, Category.Info, Priority.None);
    }

    #endregion
  }
}
