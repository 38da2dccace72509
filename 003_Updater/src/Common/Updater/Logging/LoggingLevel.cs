using System;
namespace SelsaRen.Common.Updater.Logging
{
    /// <summary>
    /// An enumeration containing all the available logging levels
    /// </summary>
    public enum LoggingLevel
    {
        NoLogging = Int32.MaxValue,
        All = 0,
        Trace = 1,
        Debug = 2,
        Information = 3,
        Warning = 4,
        Error = 5,
        Fatal = 6
    }
}
