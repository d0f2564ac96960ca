using System;
using System.IO;
using Advantech.AdamForm;
using NLog;

namespace Advantech.Adam
{
    /// <summary>
    /// Sets up logging from the NLog.config file beside the program; a missing or broken file
    /// throws, which the caller reports.
    /// </summary>
    public static class LoggerInitializer
    {
        public static void NLogInit()
        {
            string szConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NLog.config");
            LogManager.Setup().LoadConfigurationFromFile(szConfigFile, false);
        }
    }

    /// <summary>
    /// The program's logger contract on an NLog logger named after the class that logs.
    /// </summary>
    public class NLogAdapter : IMyLogger
    {
        private Logger m_logger;

        public NLogAdapter(Type i_type)
        {
            m_logger = LogManager.GetLogger(i_type.FullName);
        }

        public void Trace(string message) { m_logger.Trace(message); }

        public void Debug(string message) { m_logger.Debug(message); }

        public void Info(string message) { m_logger.Info(message); }

        public void Warn(string message) { m_logger.Warn(message); }

        public void Error(string message) { m_logger.Error(message); }

        public void Fatal(string message) { m_logger.Fatal(message); }
    }
}
