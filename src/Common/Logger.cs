using System;
using System.Diagnostics;
using System.IO;

namespace Common
{
    /// <summary>
    /// How and where the tag/comment editor writes its log.
    /// </summary>
    public class LoggerInfo
    {
        public bool IsLoggingEnabled { get; set; }
        public string LoggerType { get; set; }
        public string LogLevel { get; set; }
        public string LogFileName { get; set; }
        public string LogMachineName { get; set; }
        public string LogApplicationName { get; set; }
    }

    /// <summary>
    /// The log settings used when the editor starts.
    /// </summary>
    public static class LoggerConfig
    {
        public static bool IsLoggingEnabled = true;
        public const string TYPE = "FILE";
        public const string LOGLEVEL = "ERROR";
        public static string FileName = Path.Combine(Path.GetTempPath(), "TCE.log");
        public static string MachineName = ".";
        public const string LogName = "TCE";
    }

    /// <summary>
    /// Writes errors to the log file named by LoggerInfo when logging is enabled, else to the trace.
    /// </summary>
    public class Logger
    {
        private static readonly Logger defaultLogger = new Logger();

        public static Logger Default
        {
            get { return defaultLogger; }
        }

        public static LoggerInfo LoggerInfo { get; set; }

        public void Log(Exception ex)
        {
            Write(string.Format("{0:u} {1}: {2}{3}{4}", DateTime.Now, LoggerInfo?.LogApplicationName, ex.Message, Environment.NewLine, ex.StackTrace));
        }

        /// <summary>
        /// Writes a message with its level (any level enumeration, such as the messenger's).
        /// </summary>
        public void Log<TLevel>(TLevel level, string message)
        {
            Write(string.Format("{0:u} {1} {2}: {3}", DateTime.Now, level, LoggerInfo?.LogApplicationName, message));
        }

        private void Write(string line)
        {
            if (LoggerInfo != null && LoggerInfo.IsLoggingEnabled && !string.IsNullOrEmpty(LoggerInfo.LogFileName))
            {
                try
                {
                    File.AppendAllText(LoggerInfo.LogFileName, line + Environment.NewLine);
                    return;
                }
                catch (IOException)
                {
                }
            }
            Trace.WriteLine(line);
        }
    }
}
