/*
 * Keeps one process-wide logger that appends XML LogEntry elements to a file. Level methods pass
 * their level and the caller's threshold to Write, which drops an entry when its rank is below the
 * threshold. Exception methods skip that filter, count the exception, flatten the inner exception
 * chain, and may show a message box or rethrow. All output goes through WriteEntry, which formats
 * the entry, then rotates the file when it is too large and appends under a lock.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    /// <summary>
    /// Writes the debug log (Debuglog.xml, one LogEntry element a line) in the log folder. A line is written when
    /// its level is at or above the logging level the caller passes (TRACE, DEBUG, INFO, WARN, ERROR); exceptions
    /// are always written and counted. When the file passes MaxLogBytes it is kept as Debuglog.bak{time}.xml.
    /// </summary>
    public class LoggingService : ILoggingService
    {
        /// <summary>
        /// 5 × 1024 × 1024 = 5,242,880 bytes. The size is checked before each append, so the file
        /// can go past this by one entry before it is rotated.
        /// </summary>
        private const long MaxLogBytes = 5 * 1024 * 1024;
        /// <summary>
        /// Lazy creates the single instance on the first read of Instance. Its default mode lets
        /// only one thread run the constructor.
        /// </summary>
        private static readonly Lazy<LoggingService> _instance = new Lazy<LoggingService>(() => new LoggingService());
        /// <summary>
        /// Serializes rotation and appending among threads that share the instance.
        /// </summary>
        private readonly object _fileLock = new object();
        /// <summary>
        /// Raised with Interlocked, because exceptions can be logged from several threads at once.
        /// </summary>
        private int _exceptionCount;

        public static LoggingService Instance { get { return _instance.Value; } }

        /// <summary>The folder of the log: appSettings "LogFilePath", else Logs under the current directory.</summary>
        public string LogFolder { get; set; }

        /// <summary>
        /// Recomputed on each read, so assigning LogFolder sends later entries to the new folder.
        /// </summary>
        public string LogFileName { get { return Path.Combine(LogFolder, "Debuglog.xml"); } }

        private LoggingService()
        {
            var path = ConfigurationManager.AppSettings["LogFilePath"];
            // The current directory is taken when the instance is first created. A later change of
            // directory does not move the log.
            LogFolder = string.IsNullOrWhiteSpace(path) ? Path.Combine(Environment.CurrentDirectory, "Logs") : path;
        }

        public int GetExceptionCount()
        {
            return _exceptionCount;
        }

        /// <summary>
        /// A smaller rank is more verbose. Null, blank and "ALL" give 0, which lets everything
        /// through. An unrecognized level gives 5, above ERROR. For example, with a threshold of
        /// "INFO" (2), TRACE (0) is dropped and WARN (3) is written.
        /// </summary>
        public static int LevelRank(string level)
        {
            switch ((level ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "TRACE": case "ALL": case "": return 0;
                case "DEBUG": return 1;
                case "INFO": return 2;
                case "WARN": case "WARNING": return 3;
                case "ERROR": return 4;
                default: return 5;
            }
        }

        public void LogTrace(string message, string loggingLevel)
        {
            Write("TRACE", loggingLevel, null, message);
        }

        public void LogTrace(string source, string message, string loggingLevel)
        {
            Write("TRACE", loggingLevel, source, message);
        }

        /// <summary>
        /// The elapsed time is folded into the text. For example, "Save" with 12 gives "Save 12
        /// ms".
        /// </summary>
        public void LogTrace(string source, string method, long elapsedMilliseconds, string loggingLevel)
        {
            Write("TRACE", loggingLevel, source, $"{method} {elapsedMilliseconds} ms");
        }

        public void LogDebug(string message, string level)
        {
            Write("DEBUG", level, null, message);
        }

        public void LogDebug(string source, string message, string level)
        {
            Write("DEBUG", level, source, message);
        }

        public void LogInfo(string message, string loggingLevel)
        {
            Write("INFO", loggingLevel, null, message);
        }

        public void LogInfo(string source, string message, string loggingLevel)
        {
            Write("INFO", loggingLevel, source, message);
        }

        public void LogInfo(string source, string method, double elapsedMilliseconds, string loggingLevel)
        {
            Write("INFO", loggingLevel, source, $"{method} {elapsedMilliseconds} ms");
        }

        public void LogWarning(string message, string loggingLevel)
        {
            Write("WARN", loggingLevel, null, message);
        }

        /// <summary>
        /// Logs an exception with the stack trace and the workstation it came from. showMessageBox shows the message
        /// to the user; reThrow or propogateException throws it on after logging.
        /// </summary>
        public void LogException(Exception ex, ExCoreInfo exCoreInfo, bool sendEmail = false, string methodName = null, string filePath = null,
            int lineNumber = 0, bool showMessageBox = false, bool reThrow = false, bool propogateException = false, string source = null,
            bool includeStackTrace = true, bool backgroundThread = false, bool shouldIAwaitForThisCall = false, bool showToast = false,
            bool shouldAlert = false, bool handled = true, bool canShowControlledExceptionMessage = false)
        {
            // Source takes precedence over methodName. The file and line are added when given, for
            // example "Save (Form1.cs:42)"; a lineNumber of 0 leaves out the ":42".
            var where = source ?? methodName;
            if (!string.IsNullOrEmpty(filePath))
                where += $" ({filePath}{(lineNumber > 0 ? ":" + lineNumber : string.Empty)})";
            LogException(ex, exCoreInfo?.ToString(), where, sendEmail, includeStackTrace);
            // A message box is shown only in an interactive process and only for a non-null
            // exception.
            if ((showMessageBox || shouldAlert || canShowControlledExceptionMessage) && ex != null && Environment.UserInteractive)
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Rethrows only after the entry is written and any message box has been closed.
            if ((reThrow || propogateException) && ex != null)
                throw ex;
        }

        /// <summary>
        /// The entry is written whatever loggingLevel says. The origin joins the three names with
        /// slashes, and null names leave empty parts, such as "//".
        /// </summary>
        public void LogException(Exception ex, string loggingLevel, string companyName = null, string workstationName = null, string userName = null,
            bool sendEmail = false)
        {
            LogException(ex, $"{companyName}/{workstationName}/{userName}", null, sendEmail, true);
        }

        private void LogException(Exception ex, string origin, string where, bool sendEmail, bool includeStackTrace)
        {
            // The count is raised before writing, so it still grows when the file cannot be
            // written.
            Interlocked.Increment(ref _exceptionCount);
            var sb = new StringBuilder();
            // Walks from the outer exception inward and adds the type, message and, optionally,
            // the stack trace of each one.
            for (var e = ex; e != null; e = e.InnerException)
            {
                sb.Append(e.GetType().FullName).Append(": ").AppendLine(e.Message);
                if (includeStackTrace && e.StackTrace != null)
                    sb.AppendLine(e.StackTrace);
            }
            WriteEntry("ERROR", where, sb.ToString(), origin, sendEmail);
        }

        private void Write(string entryLevel, string loggingLevel, string source, string message)
        {
            // Used only by the level methods, so an entry is skipped when its rank is below the
            // caller's threshold.
            if (LevelRank(entryLevel) < LevelRank(loggingLevel))
                return;
            WriteEntry(entryLevel, source, message, null, false);
        }

        private void WriteEntry(string level, string source, string message, string origin, bool sendEmail)
        {
            try
            {
                var sb = new StringBuilder();
                // Fragment output without a declaration makes each entry a standalone element. The
                // file as a whole is a run of elements, not one single-rooted XML document.
                using (var xw = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment }))
                {
                    xw.WriteStartElement("LogEntry");
                    xw.WriteAttributeString("Time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                    xw.WriteAttributeString("Level", level);
                    xw.WriteAttributeString("Thread", Thread.CurrentThread.ManagedThreadId.ToString());
                    if (!string.IsNullOrEmpty(source)) xw.WriteAttributeString("Source", source);
                    if (!string.IsNullOrEmpty(origin)) xw.WriteAttributeString("Origin", origin);
                    if (sendEmail) xw.WriteAttributeString("SendEmail", "true");
                    // WriteString escapes the message text, so markup characters in messages or
                    // stack traces cannot break the element.
                    xw.WriteString(message ?? string.Empty);
                    xw.WriteEndElement();
                }
                // The entry is built outside the lock. Only the directory check, rotation and
                // append are serialized.
                lock (_fileLock)
                {
                    Directory.CreateDirectory(LogFolder);
                    var file = new FileInfo(LogFileName);
                    // The old file is renamed with a timestamp to the second. The next append then
                    // starts a new Debuglog.xml.
                    if (file.Exists && file.Length > MaxLogBytes)
                        file.MoveTo(Path.Combine(LogFolder, $"Debuglog.bak{DateTime.Now:yyyyMMddHHmmss}.xml"));
                    File.AppendAllText(LogFileName, sb.ToString() + Environment.NewLine);
                }
            }
            catch (IOException)
            {
                // A log line that cannot be written must not stop the caller.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
