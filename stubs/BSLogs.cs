// Stand-in for the logging library, which can't be had here: it hands on to NLog, with one file
// target whose name is asked anew for each entry.
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using StandIns;
using System;
using System.IO;

namespace BSLogs
{
    public static class Logger
    {
        private static readonly NLog.Logger s_logger;

        static Logger()
        {
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(new FileTarget("file")
            {
                FileName = Layout.FromMethod(x => LogFileName()),
                Layout = "${longdate} ${level:uppercase=true} ${message} ${exception:format=tostring}",
            });
            LogManager.Configuration = config;
            s_logger = LogManager.GetLogger("SPD");
        }

        /// <summary>The log file; the program points it at its settings.</summary>
        public static Func<string> LogFileName { get; set; } = () => Path.Combine(StandInPaths.Folder(), "simplepacking.log");

        public static void Trace(string message) => s_logger.Trace(message);

        public static void Info(string message) => s_logger.Info(message);

        public static void Warning(string message) => s_logger.Warn(message);

        public static void Error(Exception exception) => s_logger.Error(exception, exception.Message);

        public static void Error(Exception exception, string message) => s_logger.Error(exception, message);
    }
}
