// Stand-in for IdeaBlade DevForce's configuration and trace helpers (IdeaBlade.Util).
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;

namespace IdeaBlade.Util
{
    /// <summary>
    /// Process-wide persistence settings. Data-source keys come from App.config &lt;connectionStrings&gt;;
    /// the first key is always "default".
    /// </summary>
    public sealed class IdeaBladeConfig
    {
        private static IdeaBladeConfig _instance;

        /// <summary>The loaded configuration.</summary>
        public static IdeaBladeConfig Instance => _instance ?? (_instance = new IdeaBladeConfig());

        private IdeaBladeConfig()
        {
            var keys = ConfigurationManager.ConnectionStrings.Cast<ConnectionStringSettings>()
                .Select(c => new RdbKey { Name = c.Name, Connection = c.ConnectionString }).ToList();
            var def = keys.FirstOrDefault(k => k.Name == "default") ?? new RdbKey { Name = "default" };
            keys.Remove(def);
            keys.Insert(0, def);
            RdbKeys = keys;
        }

        /// <summary>Logging settings.</summary>
        public LoggingInfo Logging { get; } = new LoggingInfo();

        /// <summary>Remote persistence settings (kept; the stand-in always talks to the database directly).</summary>
        public RemotingInfo Remoting { get; } = new RemotingInfo();

        /// <summary>The data-source keys, "default" first.</summary>
        public List<RdbKey> RdbKeys { get; }

        /// <summary>Logging settings.</summary>
        public class LoggingInfo
        {
            /// <summary>The log file path.</summary>
            public string LogFile { get; set; }
        }

        /// <summary>Remote persistence settings.</summary>
        public class RemotingInfo
        {
            /// <summary>The remote server's base URL.</summary>
            public string RemoteBaseUrl { get; set; }

            /// <summary>True when persistence goes through the remote server.</summary>
            public bool RemotePersistenceEnabled { get; set; }

            /// <summary>The remote server's port.</summary>
            public int ServerPort { get; set; }
        }
    }

    /// <summary>A named data source and its connection string.</summary>
    public class RdbKey
    {
        /// <summary>The key name.</summary>
        public string Name { get; set; }

        /// <summary>The Npgsql connection string.</summary>
        public string Connection { get; set; }
    }

    /// <summary>Trace helpers.</summary>
    public static class TraceFns
    {
        /// <summary>Writes the message to the trace listeners when the condition holds.</summary>
        public static void WriteLineIf(bool condition, string message)
        {
            Trace.WriteLineIf(condition, message);
        }
    }
}
