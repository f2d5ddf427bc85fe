/*
 * Writes timestamped lines to a per-day file in a Logs folder under the current directory, through
 * one shared instance. Every public method ends in Write, which drops lines ranked below the
 * threshold and appends the rest under a lock. The ExCoreInfo overloads of LogException flatten
 * the session into separate fields and pass them to the field-by-field overload, which builds a
 * multi-line text and writes it at ERROR.
 */
using System;
using System.IO;
using EntityServices.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Writes the log to a daily file in the Logs folder of the working directory. Levels rank
    /// TRACE &lt; DEBUG &lt; INFO &lt; WARN &lt; ERROR; a line is written when its level ranks at or above the
    /// given logging level (an unknown level counts as INFO); exceptions are always written.
    /// </summary>
    public sealed class LoggingService : ILoggingService
    {
        /// <summary>
        /// The array index is the rank that Write compares, so the order of these names sets the
        /// filter.
        /// </summary>
        private static readonly string[] Levels = { "TRACE", "DEBUG", "INFO", "WARN", "ERROR" };
        private readonly object _sync = new object();
        private readonly string _folder = Path.Combine(Environment.CurrentDirectory, "Logs");

        public static LoggingService Instance { get; } = new LoggingService();

        private LoggingService()
        {
        }

        /// <summary>
        /// This is worked out on every write, so lines go to a new file once the date changes.
        /// </summary>
        private string LogFile => Path.Combine(_folder, $"RT_WebModule_{DateTime.Today:yyyyMMdd}.log");

        public void LogTrace(string message, string loggingLevel) => Write("TRACE", null, message, loggingLevel);

        public void LogTrace(string source, string message, string loggingLevel) => Write("TRACE", source, message, loggingLevel);

        public void LogInfo(string message, string loggingLevel) => Write("INFO", null, message, loggingLevel);

        public void LogException(Exception ex, ExCoreInfo exCoreInfo) => LogException(ex, exCoreInfo, false, null, null, 0);

        public void LogException(Exception ex, ExCoreInfo exCoreInfo, bool report) => LogException(ex, exCoreInfo, report, null, null, 0);

        public void LogException(Exception ex, ExCoreInfo exCoreInfo, bool report, string method, string file, int line)
        {
            // The location suffix is added only when a method is given; with no program name,
            // version or method the subject trims to empty and gets no line of its own.
            string where = method == null ? string.Empty : $" in {method} ({file}:{line})";
            LogException(ex, exCoreInfo?.LoggingLevel, exCoreInfo?.Company?.CompanyName, exCoreInfo?.Workstation?.WorkstationName,
                exCoreInfo?.Employee?.UserName, report, $"{exCoreInfo?.ProgramName} {exCoreInfo?.ProductVersion}{where}".Trim(), null, null, null);
        }

        public void LogException(Exception ex, string loggingLevel, string company, string workstation, string user, bool report,
            string subject, string body, string reportKey, string reportListId)
        {
            string text = $"Company: {company}, Workstation: {workstation}, User: {user}";
            if (!string.IsNullOrWhiteSpace(subject))
            {
                text += $"{Environment.NewLine}{(report ? "Report: " : string.Empty)}{subject}";
            }
            if (report && !string.IsNullOrWhiteSpace(body))
            {
                text += Environment.NewLine + body;
            }
            // Passing ERROR as the threshold lets ERROR (rank 4) pass every time, whatever the
            // caller's level.
            Write("ERROR", null, $"{text}{Environment.NewLine}{ex}", "ERROR");
        }

        private void Write(string level, string source, string message, string loggingLevel)
        {
            // Input is matched after trimming and upper-casing, so "debug " gives rank 1; null or
            // unknown input gives -1, which is read as INFO (rank 2). A TRACE line (rank 0) at
            // level DEBUG is therefore dropped.
            int wanted = Array.IndexOf(Levels, (loggingLevel ?? string.Empty).Trim().ToUpperInvariant());
            if (Array.IndexOf(Levels, level) < (wanted < 0 ? 2 : wanted))
            {
                return;
            }
            string line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}]{(source == null ? string.Empty : " " + source + ":")} {message}{Environment.NewLine}";
            try
            {
                // The lock stops threads from appending to the file at the same time, and the
                // folder is created again in case it was deleted.
                lock (_sync)
                {
                    Directory.CreateDirectory(_folder);
                    // I/O and access errors are swallowed, so a failed write never throws to the
                    // caller.
                    File.AppendAllText(LogFile, line);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
