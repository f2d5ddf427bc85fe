using System;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Interfaces
{
    /// <summary>
    /// Writes trace, info and exception lines to the program's log, filtered by logging level.
    /// </summary>
    public interface ILoggingService : IModelLogger
    {
        /// <summary>Writes a TRACE line naming its source when the logging level is TRACE.</summary>
        void LogTrace(string source, string message, string loggingLevel);

        /// <summary>Writes an INFO line when the logging level is TRACE, DEBUG or INFO.</summary>
        void LogInfo(string message, string loggingLevel);

        /// <summary>Writes an exception with the session's company, workstation and user.</summary>
        void LogException(Exception ex, ExCoreInfo exCoreInfo);

        /// <summary>Writes an exception; report adds the report request to the line.</summary>
        void LogException(Exception ex, ExCoreInfo exCoreInfo, bool report);

        /// <summary>Writes an exception with the method, file and line it was caught in.</summary>
        void LogException(Exception ex, ExCoreInfo exCoreInfo, bool report, string method, string file, int line);

        /// <summary>Writes an exception with its context given field by field, and the report's subject and body.</summary>
        void LogException(Exception ex, string loggingLevel, string company, string workstation, string user, bool report,
            string subject, string body, string reportKey, string reportListId);
    }

    /// <summary>
    /// The session details written with every exception.
    /// </summary>
    public class ExCoreInfo
    {
        public CompanyInfo Company { get; set; }
        public InvGroup InvGroup { get; set; }
        public Workstation Workstation { get; set; }
        public Employee Employee { get; set; }
        public string LoggingLevel { get; set; }
        public string ClickUpApiKey { get; set; }
        public string ClickUpListHO_Ex_List_Id { get; set; }
        public string ProgramName { get; set; }
        public string CostFormatString { get; set; }
        public string ProductVersion { get; set; }
    }
}
