using System.Reflection;
using System.IO;
using System;
namespace SelsaRen.Common.Updater.Logging
{
    /// <summary>
    /// Configures the logger on first use
    /// </summary>
    public class LoggerConfigurator
    {
        /// <summary>
        /// Configures the logger with a fixed file name, folder and level
        /// </summary>
        public static void ConfigureLogging()
        {
            Logger.LogFileName = Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location) + ".log";
		    Logger.LogFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"SelsaRen\Common");
            Logger.Level = LoggingLevel.Information;
            Logger.Info("Logger configured: {0} {1}", Logger.LogFileName, Logger.LogFolder);
        }
    }
}
