namespace EntityServices.RT_Web_Api_Models
{
    /// <summary>
    /// Outcome of the startup and licence validation, as the licence server answers it.
    /// </summary>
    public class StartupResult
    {
        /// <summary>True when the program may go on starting.</summary>
        public bool Continue { get; set; }

        /// <summary>True when MessageToShow is to be shown to the user.</summary>
        public bool ShowMessage { get; set; }

        /// <summary>The message for the user.</summary>
        public string MessageToShow { get; set; }

        /// <summary>A licence key to store in the settings, when the server issued one.</summary>
        public string Key { get; set; }

        /// <summary>The licence the server granted.</summary>
        public RT_License License { get; set; }

        /// <summary>The company the licence belongs to.</summary>
        public CompanyResponse CompanyResponse { get; set; }

        /// <summary>Steps taken, for the log.</summary>
        public string Log { get; set; }
    }

    /// <summary>
    /// The licence granted to a workstation.
    /// </summary>
    public class RT_License
    {
        /// <summary>True when the database is reached directly on the LAN.</summary>
        public bool IsLAN { get; set; }

        /// <summary>Connection string of the database in a LAN setup.</summary>
        public string ConnectionString { get; set; }

        /// <summary>Base URL of the remote persistence server, when not on the LAN.</summary>
        public string RemoteBaseUrl { get; set; }

        /// <summary>Company code (0 = the first company with a code).</summary>
        public long CompanyCode { get; set; }

        /// <summary>Inventory group id (0 = find it by InventoryGroupName).</summary>
        public long InvGroupId { get; set; }

        /// <summary>Inventory group name, used when InvGroupId is 0.</summary>
        public string InventoryGroupName { get; set; }

        /// <summary>Name of the licensed workstation.</summary>
        public string WorkstationName { get; set; }
    }

    /// <summary>
    /// The company that a licence belongs to.
    /// </summary>
    public class CompanyResponse
    {
        /// <summary>Company id, the remote persistence identifier.</summary>
        public long CompanyId { get; set; }
    }
}
