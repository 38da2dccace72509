using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System;
namespace SelsaRen.Common.Updater.Logging
{
    /// <summary>
    /// Central logging class singleton
    /// </summary>
    public static class Logger
    {
        #region Fields

        static readonly int s_processID;

        static readonly object s_objLock = new object();

        const int MINIMUM_LOG_SIZE = 20 * 1024;
        const int DEFAULT_LOG_SIZE = 20 * 1024 * 1024;
        const int MAX_NO_OF_BACKUPS = 3;

        static int s_maxLogSize = DEFAULT_LOG_SIZE;
        static LoggingLevel s_loggingLevel = LoggingLevel.NoLogging;

        static string s_logFileName = "application.log";
        static string s_logFolder = System.Reflection.Assembly.GetExecutingAssembly().Location;
        static string s_fullPath;
        static string s_mutexName;

        #endregion

        #region API

        [DllImport("kernel32.dll")]
        static extern uint GetCurrentThreadId();

        #endregion

        #region Constructor

        /// <summary>
        /// Call the static logger configurator
        /// </summary>
        static Logger()
        {
            OnFileNameChanged();

            s_processID = Process.GetCurrentProcess().Id;
            LoggerConfigurator.ConfigureLogging();
        }

        #endregion

        #region Properties

        /// <summary>
        /// A class that wishes to communicate logging messages to the outside world can use this event. 
        /// A handler with the correct signature can receive the message for display in a log window.
        /// </summary>
        public static event MessageLoggedEventHandler MessageLogged;

        /// <summary>
        /// The physical file the logging messages are written to
        /// </summary>
        public static string LogFileName
        {
            get
            {
                lock (s_objLock)
                {
                    return s_logFileName;
                }
            }
            set
            {
                lock (s_objLock)
                {
                    s_logFileName = Path.GetFileName(value);
                    OnFileNameChanged();
                }
            }
        }

        /// <summary>
        /// Folder where the log is stored
        /// </summary>
        public static string LogFolder
        {
            get
            {
                lock (s_objLock)
                {
                    return s_logFolder;
                }
            }
            set
            {
                lock (s_objLock)
                {
                    var dir = new DirectoryInfo(value);

                    s_logFolder = dir.FullName;
                    OnFileNameChanged();
                }
            }
        }

        /// <summary>
        /// The maxium size for a log file in bytes
        /// </summary>
        public static int MaxLogSize
        {
            get
            {
                lock (s_objLock)
                {
                    return s_maxLogSize;
                }
            }
            set
            {
                lock (s_objLock)
                {
                    // 20 KB minimum before log rolls over
                    if (value < MINIMUM_LOG_SIZE)
                    {
                        throw new ArgumentException();
                    }

                    s_maxLogSize = value;
                }
            }
        }

        /// <summary>
        /// Logging level for messages from logger
        /// </summary>
        public static LoggingLevel Level
        {
            get
            {
                lock (s_objLock)
                {
                    return s_loggingLevel;
                }
            }
            set
            {
                lock (s_objLock)
                {
                    s_loggingLevel = value;
                }
            }
        }

        #endregion

        #region Methods

        [Conditional("DEBUG")]
        public static void Debug(string format, params object[] arguments)
        {
            LogMessage(LoggingLevel.Debug, format, arguments);
        }

        public static void Error(string format, params object[] arguments)
        {
            LogMessage(LoggingLevel.Error, format, arguments);
        }

        /// <summary>
        /// Writes the exceptions stack trace to file
        /// </summary>
        /// <param name="exception"></param>
        public static void Exception(Exception exception)
        {
            var message = GetExceptionMessage(exception);
            LogMessage(LoggingLevel.Error, message);
        }

        public static void Fatal(string format, params object[] arguments)
        {
            LogMessage(LoggingLevel.Fatal, format, arguments);
        }

        public static void Info(string format, params object[] arguments)
        {
            LogMessage(LoggingLevel.Information, format, arguments);
        }

        [Conditional("TRACE")]
        public static void Trace(string format, params object[] arguments)
        {
            LogMessage(LoggingLevel.Trace, format, arguments);
        }

        public static void Warning(string format, params object[] arguments)
        {
            LogMessage(LoggingLevel.Warning, format, arguments);
        }

        static Mutex CreateMutex()
        {
            bool createdNew;
            var mutex = new Mutex(false, s_mutexName, out createdNew);
            return mutex;
        }

        static string GetExceptionMessage(Exception exception)
        {
            using (var writer = new StringWriter())
            {
                writer.WriteLine("An exception occurred");

                using (var w = new IndentedTextWriter(writer, "\t"))
                {
                    w.WriteLine(exception.Message);
                    w.WriteLine("Type: {0}", exception.GetType());
                    WriteStackTrace(w, exception.StackTrace);

                    if (exception.InnerException != null)
                    {
                        w.Indent = 1;
                        WriteInnerException(w, exception.InnerException, 1);
                        w.Flush();
                    }
                    else
                    {
                        w.Flush();
                    }
                }

                return writer.ToString();
            }
        }

        static string GetLevelName(LoggingLevel level)
        {
            switch (level)
            {
                case LoggingLevel.Fatal:
                    return "FATAL";
                case LoggingLevel.Error:
                    return "ERROR";
                case LoggingLevel.Warning:
                    return "WARN";
                case LoggingLevel.Information:
                    return "INFO";
                case LoggingLevel.Debug:
                    return "DEBUG";
                case LoggingLevel.Trace:
                    return "TRACE";
            }

            return "*BAD*";
        }

        static string GetMutexName(string filePath)
        {
            var sha1 = new SHA1CryptoServiceProvider();
            var bytes = Encoding.Unicode.GetBytes(filePath.ToLower());
            var hash = sha1.ComputeHash(bytes);

            var sb = new StringBuilder(@"Global\Mutex_");

            foreach (var b in hash)
            {
                sb.AppendFormat("{0:X2}", b);
            }

            return sb.ToString();
        }

        static StreamWriter GetWriter(string filePath)
        {
            if (!Directory.Exists(s_logFolder))
            {
                Directory.CreateDirectory(s_logFolder);
            }

            var stream = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.Read);
            stream.Seek(0, SeekOrigin.End);

            var writer = new StreamWriter(stream);

            return writer;
        }

        /// <summary>
        /// Returns true if any level at or above the supplied level
        /// will cause a log event to occur
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        static bool IsEnabledFor(LoggingLevel level)
        {
            return level >= s_loggingLevel;
        }

        static void LogMessage(LoggingLevel level, string format, params object[] arguments)
        {
            lock (s_objLock)
            {
                if (IsEnabledFor(level))
                {
                    try
                    {
                        using (var mutex = CreateMutex())
                        {
                            try
                            {
                                mutex.WaitOne();
                            }
                            catch (AbandonedMutexException)
                            {
                            }

                            try
                            {
                                using (var writer = GetWriter(s_fullPath))
                                {
                                    // go to end of file
                                    writer.BaseStream.Seek(0, SeekOrigin.End);

                                    WriteHeader(writer, GetLevelName(level));
                                    WriteMessage(writer, format, arguments);
                                    writer.WriteLine();

                                    writer.Flush();

                                    if (writer.BaseStream.Length >= s_maxLogSize)
                                    {
                                        writer.Close();
                                        RolloverAllFiles();
                                    }
                                }
                            }
                            finally
                            {
                                mutex.ReleaseMutex();
                                mutex.Close();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Do nothing
                    }
                }

                if (arguments.Length > 0)
                {
                    OnMessageLogged(level, string.Format(format, arguments));
                }
                else
                {
                    OnMessageLogged(level, format);
                }
            }
        }

        static void OnFileNameChanged()
        {
            s_fullPath = Path.Combine(s_logFolder, s_logFileName);
            s_mutexName = GetMutexName(s_fullPath);
        }

        static void OnMessageLogged(LoggingLevel level, string message)
        {
            if (MessageLogged != null)
            {
                MessageLogged(level, message);
            }
        }

        static void RolloverAllFiles()
        {
            for (int i = MAX_NO_OF_BACKUPS; i > 0; i--)
            {
                string toFile = string.Format("{0}.{1}", s_fullPath, i);

                string fromFile;
                if (i == 1)
                {
                    fromFile = s_fullPath;
                }
                else
                {
                    fromFile = string.Format("{0}.{1}", s_fullPath, i - 1);
                }

                try
                {
                    if (File.Exists(toFile))
                    {
                        File.Delete(toFile);
                    }

                    File.Move(fromFile, toFile);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        static void WriteHeader(TextWriter writer, string level)
        {
            var now = DateTime.Now;

            writer.Write(now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            writer.Write(" {0, 6} {1, 6} {2}: ", s_processID, GetCurrentThreadId(), level);
        }

        static void WriteInnerException(IndentedTextWriter w, Exception exception, int i)
        {
            w.Indent = i;
            w.Write("Inner exception: ");
            w.WriteLine(exception.Message);
            w.WriteLine("Type: {0}", exception.GetType());
            WriteStackTrace(w, exception.StackTrace);

            if (exception.InnerException != null)
            {
                WriteInnerException(w, exception.InnerException, i + 1);
            }
        }

        /// <summary>
        /// Writes a message to the internal logger. This is a standard potentially
        /// formatted message as used by string.Format().
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="format"></param>
        /// <param name="arguments"></param>
        static void WriteMessage(TextWriter writer, string format, params object[] arguments)
        {
            if (arguments.Length == 0)
            {
                writer.Write(format);
                return;
            }

            writer.Write(format, arguments);
        }

        static void WriteStackTrace(IndentedTextWriter w, string stackTrace)
        {
            w.Indent += 1;
            w.WriteLine("Stack trace");

            if (string.IsNullOrEmpty(stackTrace))
            {
                return;
            }

            bool doneIndent = false;
            bool lastIsCR = false;

            foreach (char c in stackTrace)
            {
                switch (c)
                {
                    case '\n':
                    case '\r':
                        if (!lastIsCR)
                        {
                            doneIndent = true;
                        }
                        lastIsCR = true;
                        break;
                    default:
                        lastIsCR = false;
                        break;
                }

                if (lastIsCR)
                {
                    if (doneIndent)
                    {
                        w.WriteLine();
                        doneIndent = false;
                    }
                }
                else
                {
                    w.Write(c);
                }
            }

            w.WriteLine();
        }

        #endregion

        #region Event Handling

        public delegate void MessageLoggedEventHandler(LoggingLevel level, string message);

        #endregion
    }
}
