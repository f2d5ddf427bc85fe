/*
 * Holds one shared session for the desktop client: the IdeaBlade PersistenceManager, the signed-in
 * employee, workstation, company and inventory group. It also provides helpers that connect, save,
 * order saves by entity relations and check for ClickOnce updates. Quantity pushes start in
 * StartRpcCall_Quantity, which reads unprocessed push requests into a queue, then
 * RunRpcPage_Quantity sends up to ten segments per asynchronous server call, and
 * PersistenceManager_InvokeServerMethodCompleted marks and saves the requests that succeeded and
 * sends the next page. Order pulls use the same completion handler and are told apart by the Guid
 * passed as user state. SetupRpcCompletedHandler must run after PersistenceManager is set and
 * before any asynchronous call, or completions go unhandled here.
 */
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using EntityServices.Api2Cart_v1_1.Models;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Interfaces;
using RT2_5.Models.RpcClasses;
using RT2_5.Models.Unmapped;
using RT_WebModule.MessageClasses;
using RT_WebModule.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Deployment.Application;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Resources;
using System.Runtime.Remoting.Messaging;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Windows.Forms;
using Form = RT2_5.Models.Unmapped.Form;

namespace RT_WebModule
{
    public sealed class GlobalPM
    {
        /// <summary>
        /// Lazy&lt;T&gt; built with a factory defaults to thread-safe execution-and-publication
        /// mode, so the private constructor runs exactly once, on the first read of Instance.
        /// </summary>
        static readonly Lazy<GlobalPM> lazy = new Lazy<GlobalPM>(() => new GlobalPM());
        /// <summary>
        /// Kept from CheckForUpdates so that ad_UpdateCompleted can unsubscribe its handlers from
        /// the same deployment object.
        /// </summary>
        ApplicationDeployment _appDeployment;
        /// <summary>
        /// Guids of quantity push calls still awaiting completion. While this list is non-empty,
        /// StartRpcCall_Quantity only appends new requests to the queue instead of starting a push.
        /// </summary>
        private List<Guid> _webPushGuids = new List<Guid>();
        /// <summary>
        /// Guids of order pulls in flight; StartRpcCall_Orders starts a new pull only when this
        /// list is empty, so at most one pull runs at a time.
        /// </summary>
        private List<Guid> _webOrderGuids = new List<Guid>();
        /// <summary>
        /// Queue of segments waiting to be sent, oldest first. RunRpcPage_Quantity removes pages
        /// from its front, and the top-up branch of StartRpcCall_Quantity appends to it.
        /// </summary>
        private List<a2cPushRequestData> _webPushRequests;
        /// <summary>
        /// Segments sent in the most recent page. The completion handler looks up success Guids
        /// here, and the top-up branch leaves out their requests so they are not queued twice.
        /// </summary>
        private List<a2cPushRequestData> _webPushCurrentPage;
        private static Guid _inventoryGuid = Guid.NewGuid();
        /// <summary>
        /// API calls reported by completed server calls; reset by SetupRpcCompletedHandler and
        /// added into WebTotalApiCalls.
        /// </summary>
        private int _apiCallsFromRPC;
        /// <summary>
        /// Running totals reported by GetApiStats. Both are reset by SetupRpcCompletedHandler and
        /// raised by CountOrderPull; WebEntitiesUpdated also rises by one for each quantity request
        /// marked processed.
        /// </summary>
        public int WebEntitiesCreated;
        public int WebEntitiesUpdated;
        /// <summary>
        /// Not assigned within this class; GetApiStats reports it, and an unset value prints as
        /// empty text.
        /// </summary>
        public DateTime? LastQtyTick;
        /// <summary>
        /// Set each time a quantity push call completes, whether or not it returned a result.
        /// </summary>
        public DateTime? LastQtySync;
        /// <summary>
        /// Restarted when a page is sent and stopped in the completion handler; its Elapsed becomes
        /// that page's SyncDuration.
        /// </summary>
        private Stopwatch _qtySyncStart;
        /// <summary>
        /// Timing history of recent pushes, trimmed from the front so it holds at most 100 entries
        /// after each completion; it feeds the average in GetApiStats.
        /// </summary>
        private List<WebQtySyncDataViewModel> _qtySyncData;
        public DateTime? LastOrderTick;
        public DateTime? LastOrderSync;
        /// <summary>
        /// Maximum number of segments sent in one server call.
        /// </summary>
        private int _webPushPageSize = 10;

        public static GlobalPM Instance { get { return lazy.Value; } }

        #region [Startup, Company Info & Version]
        /// <summary>
        /// Captured once, when Instance is first read.
        /// </summary>
        public DateTime StartUpTime { get; }

        public string CurrencySymbol { get; }
        /// <summary>
        /// Private, so the only instance comes through Instance. CurrencySymbol is read from the
        /// culture of the thread that first touches Instance, and the product version is resolved
        /// once here through GetProductVersion.
        /// </summary>
        private GlobalPM()
        {
            this.StartUpTime = DateTime.Now;
            this.CurrencySymbol = NumberFormatInfo.CurrentInfo.CurrencySymbol;
            this.Forms = new List<Form>();
            this.ProductVersion = GetProductVersion();
            EmployeePermissions = new List<string>();
        }

        public List<Form> Forms { get; set; }

        public bool UseNonEnglishLang { get; set; }

        /// <summary>
        /// Forms act as a cache of every form's labels. They are reloaded when the list is null,
        /// empty or starts with null, or when getFresh is true. Otherwise the cached list is reused
        /// whatever lang is passed, so a language change needs getFresh. The match on formName is
        /// ordinal and case-sensitive, and null is returned when no form has that name.
        /// </summary>
        internal Form GetLanguagePackForForm(CultureInfo lang, string formName,
            ILoggingService logger, bool getFresh = false)
        {
            if (this.Forms?.FirstOrDefault() == null || getFresh == true)
            {
                this.Forms = EntityServices.Utilities.LanguageService.GetLanguageLabels(lang.Name, logger, this.ExCoreInfo);
            }
            return this.Forms.FirstOrDefault(i => i.Name.Equals(formName));
        }

        public CompanySettings CompanySettings { get; internal set; }

        public CompanyLabel CompanyLabel { get; set; }

        public PersistenceManager PersistenceManager { get; set; }

        public QueryStrategy ActiveQueryStrategy { get; set; } = QueryStrategy.Normal;

        public Employee Employee { get; internal set; }

        public Workstation Workstation { get; internal set; }

        public CompanyInfo CompanyInfo { get; internal set; }

        public InvGroup InvGroup { get; internal set; }

        public string OperatingVersion { get; internal set; }

        /// <summary>
        /// Builds a .NET currency format specifier. CostDecimalPlaces of 4 gives "C4", which shows
        /// 4 decimals. With no CompanyInfo or a null value it is just "C", which uses the culture's
        /// default decimal count.
        /// </summary>
        public string CostFormatString
        {
            get => $"C{this.CompanyInfo?.CostDecimalPlaces}";
        }

        public bool IsLoggedIn { get; internal set; }

        /// <summary>
        /// Delegates to PmUtilities with the shared logger and a fresh ExCoreInfo snapshot.
        /// </summary>
        public bool IsConnected()
        {
            return PmUtilities.IsConnected(
                this.PersistenceManager,
                LoggingService.Instance,
                this.ExCoreInfo);
        }

        /// <summary>
        /// Loops until connected or until the user declines. Each failed check shows a modal Yes/No
        /// box: Yes checks again and No returns false. It does not return while the user keeps
        /// choosing Yes and the connection stays down.
        /// </summary>
        public bool IsConnectedWithRetry()
        {
            while (true)
            {
                if (!IsConnected())
                {
                    string message = "Could not connect to the database. Do you want to retry?";
                    if (XtraMessageBox.Show(
                        message,
                        "Retry?",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                        continue;

                    return false;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// Returns a progress text, or null when reconnecting throws. After a Connect call that
        /// does not throw, the connection is not checked again, so the text records only the steps
        /// taken, not whether the reconnect took effect.
        /// </summary>
        public string CheckIsConnected()
        {
            // Check PM Connection
            var returnMessage = "Checking PM Connection";
            if (!GlobalPM.Instance.ConnectedToPM())
            {
                returnMessage += Environment.NewLine + $"Server not connected.";
                try
                {
                    returnMessage += Environment.NewLine + $"Attempting to reconnect.";
                    Instance.PersistenceManager.Connect();
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, this.ExCoreInfo);
                    return null;
                }
            }
            return returnMessage;
        }

        public bool AllowWOM { get; internal set; }

        /// <summary>
        /// Falls back to 0 when no company is loaded; the name properties below fall back to empty
        /// text in the same way.
        /// </summary>
        public long CompanyCode { get => this.CompanyInfo?.CompanyCode ?? 0; }

        public string CompanyName { get => this.CompanyInfo?.CompanyName ?? string.Empty; }

        public long InvGroupId { get => this.InvGroup?.InvGroupId ?? 0; }

        public string InvGroupName { get => this.InvGroup?.DisplayName ?? string.Empty; }

        public string WorkstationName { get => this.Workstation?.WorkstationName ?? string.Empty; }

        public string Username { get => this.Employee?.UserName ?? string.Empty; }

        public string UserLayoutsDirectory { get; internal set; }

        public bool UserIsInactive { get; set; }

        public string NetworkState { get; internal set; }

        /// <summary>
        /// Returns the stored strategy, which is Normal unless a caller has changed
        /// ActiveQueryStrategy; CheckQueryStrategy does not update it.
        /// </summary>
        internal QueryStrategy GetQueryStrategy()
        {
            return this.ActiveQueryStrategy;
        }

        /// <summary>
        /// Returns DataSourceThenCache only when a PersistenceManager exists, its "default" data
        /// source key exists or Connect runs without throwing, and NetworkIsOk is true. A missing
        /// manager, a bad network state or any exception gives Normal, and exceptions are logged,
        /// not thrown. The result is returned, not stored.
        /// </summary>
        public QueryStrategy CheckQueryStrategy()
        {
            try
            {
                if (GlobalPM.Instance.PersistenceManager == null)
                    return QueryStrategy.Normal;

                bool isCon = GlobalPM.Instance.PersistenceManager.CheckDataSourceKey("default") == DataSourceKeyStatus.Exists;
                if (!isCon)
                {
                    // The connection is not checked again after connecting. A Connect that throws
                    // lands in the catch blocks, and the method returns Normal.
                    GlobalPM.Instance.PersistenceManager.Connect();
                }

                return GlobalPM.Instance.NetworkIsOk() ? QueryStrategy.DataSourceThenCache : QueryStrategy.Normal;
            }
            catch (PersistenceServerException ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            return QueryStrategy.Normal;
        }

        public bool IsLAN { get; set; }

        /// <summary>
        /// Maps NetworkState with case-sensitive matches: "ONLINE" gives true, "LAN ONLY" follows
        /// IsLAN, and "OFFLINE", null or any other text gives false.
        /// </summary>
        public bool NetworkIsOk()
        {
            switch (GlobalPM.Instance.NetworkState)
            {
                case "ONLINE":
                    return true;
                case "LAN ONLY":
                    return GlobalPM.Instance.IsLAN;
                case "OFFLINE":
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Performs the Save Actions.
        /// </summary>
        /// <param name="logger">The Logger Service being used</param>
        /// <param name="loggingLevel">The logging level being used.</param>
        public SaveResultWrapper SaveEntitiesSafely(ILoggingService logger, string loggingLevel)
        {
            // Saves every pending change through SaveChanges(3). A failed reconnect here is only
            // logged, and the save is still attempted. The returned wrapper's SaveResult stays
            // null when SaveChanges returns null or throws.
            logger.LogInfo("Entering SaveEntitiesSafely", loggingLevel);
            SaveResultWrapper osrw = new SaveResultWrapper();
            // Check Pm connection 
            if (!GlobalPM.Instance.PersistenceManager.IsConnected)
            {
                try
                {
                    GlobalPM.Instance.PersistenceManager.Connect();
                    logger.LogInfo("Persistence Manager is Connected", loggingLevel);
                }
                catch (PersistenceServerException psex)
                {
                    logger.LogInfo("Persistence Manager Connection Failed", loggingLevel);
                    logger.LogException(psex, GlobalPM.Instance.ExCoreInfo);
                }
                catch (Exception ex)
                {
                    logger.LogInfo("Persistence Manager Connection Failed", loggingLevel);
                    logger.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                }
            }
            try
            {
                // SaveChanges catches PersistenceManagerSaveException itself, retries connection
                // failures and can return null, so a failed save comes back here as a SaveResult
                // or null. Other exception types pass to the caller.
                osrw.SaveResult = GlobalPM.Instance.SaveChanges(3); // Save Entites
            }
            catch (PersistenceManagerSaveException psex)
            {
                // ConnectionLostDurringSave only reflects whether any network interface is up at
                // the moment of failure, not the cause of the exception.
                if (NetworkInterface.GetIsNetworkAvailable() == false)
                {
                    osrw.ConnectionLostDurringSave = true;
                }
                // Dereferences CompanyInfo, Workstation and Employee without null checks, so this
                // path expects a signed-in session.
                logger.LogException(
                            psex,
                            loggingLevel,
                            GlobalPM.Instance.CompanyInfo.CompanyName,
                            GlobalPM.Instance.Workstation.WorkstationName,
                            GlobalPM.Instance.Employee.UserName,
                            true,
                            GlobalPM.Instance.CompanyInfo.CompanyName + " HeadOffice 2.5 Exception",
                            $"Exception:{psex.Message} \r\n StackTrace{psex.StackTrace}",
                            string.Empty,
                            string.Empty);
                // RejectChanges is called on the whole PersistenceManager, so the pending changes
                // it holds are discarded, not only those of the failed save.
                GlobalPM.Instance.PersistenceManager.RejectChanges();
                logger.LogInfo($"Save failed Rejecting changes, Exception: {psex.Message}.", loggingLevel);
            }
            return osrw;
        }
        public SaveResultWrapper SaveEntitesSafely(EntityList<Entity> entites, ILoggingService logger, string loggingLevel)
        {
            // Saves only the given entities, straight through
            // PersistenceManager.SaveChanges(list), without the retry of SaveChanges(int).
            // Detached entities are attached first. The list is then reduced to one entity per
            // primary key, in Added or Modified state, that is not a null entity.
            logger.LogInfo("Entering SaveEntitiesSafely", loggingLevel);
            SaveResultWrapper osrw = new SaveResultWrapper();
            // Check Pm connection 
            if (!GlobalPM.Instance.PersistenceManager.IsConnected)
            {
                try
                {
                    GlobalPM.Instance.PersistenceManager.Connect();
                    logger.LogInfo("Persistence Manager is Connected", loggingLevel);
                }
                catch (PersistenceServerException psex)
                {
                    logger.LogInfo("Persistence Manager Connection Failed", loggingLevel);
                    logger.LogException(psex, GlobalPM.Instance.ExCoreInfo);
                }
                catch (Exception ex)
                {
                    logger.LogInfo("Persistence Manager Connection Failed", loggingLevel);
                    logger.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                }
            }
            try
            {
                // The is var pattern always matches. Attaching detached entities here gives them a
                // tracked row state before the Added/Modified filter below; null items are
                // skipped.
                if (entites?.ToList()?.Where(i => i?.RowState == System.Data.DataRowState.Detached) is var adds)
                {
                    foreach (var itm in adds)
                    {
                        if (itm != null)
                            GlobalPM.Instance.PersistenceManager.AddEntity(itm);
                    }
                }
                // Counts the input as given, duplicates included, so this count can differ from
                // the filtered count logged below.
                logger.LogInfo($"PreSave Check, Saving: {entites.Count()} Entites", loggingLevel);
                var primaryKeys = entites.Select(s => s.PrimaryKey).ToList();
                string displayText = $"Primarykeys:";
                foreach (var key in primaryKeys)
                {
                    displayText += $"{Environment.NewLine}{key}";
                }
                // Keeps the first entity for each primary key: keys A, A, B give two entities, the
                // first A and the B.
                var distinctEntities = entites.GroupBy(g => g.PrimaryKey).Select(s => s.FirstOrDefault()).ToList();
                var saveList = new EntityList<Entity>();
                // Unchanged and Deleted rows are dropped, so deletions passed in this list are not
                // saved by this call.
                saveList.AddRange(distinctEntities.Where(w => w.RowState == System.Data.DataRowState.Added
                                    || w.RowState == System.Data.DataRowState.Modified).ToList());
                var filteredList = saveList.Where(w => w != null && !w.IsNullEntity).ToList();
                logger.LogInfo($"PreSave Check, Filtered Save List Count {filteredList.Count}", loggingLevel);
                var sr = GlobalPM.Instance.PersistenceManager.SaveChanges(filteredList);
                logger.LogInfo("PostSave Check, No Exception", loggingLevel);
                osrw.SaveResult = sr;
                logger.LogInfo("PostSave Check, SRW Updated", loggingLevel);
            }
            catch (PersistenceManagerSaveException psex)
            {
                // Diagnostic only: counts the original input by runtime type, duplicates included,
                // and logs the counts at trace level before the exception is logged.
                var typeCounts = entites.GroupBy(g => g.GetType()).ToDictionary(x => x.Key, y => y.Count());
                string text = "Type Counts in Save List:";
                foreach (var item in typeCounts)
                {
                    text += $"{Environment.NewLine}{item.Key}: {item.Value}";
                }
                logger.LogTrace(text, loggingLevel);
                if (NetworkInterface.GetIsNetworkAvailable() == false)
                {
                    osrw.ConnectionLostDurringSave = true;
                }
                
                logger.LogException(
                            psex,
                            loggingLevel,
                            GlobalPM.Instance.CompanyInfo.CompanyName,
                            GlobalPM.Instance.Workstation.WorkstationName,
                            GlobalPM.Instance.Employee.UserName,
                            true,
                            GlobalPM.Instance.CompanyInfo.CompanyName + " HeadOffice 2.5 Exception",
                            $"Exception:{psex.Message} \r\n StackTrace{psex.StackTrace}",
                            string.Empty,
                            string.Empty);
                GlobalPM.Instance.PersistenceManager.RejectChanges();
                logger.LogInfo($"Save failed Rejecting changes, Exception: {psex.Message}.", loggingLevel);
            }
            return osrw;
        }

        /// <summary>
        /// Returns false when no network interface is available or the manager is null; otherwise
        /// true only when the default data source key exists.
        /// </summary>
        public bool ConnectedToPM()
        {
            return NetworkInterface.GetIsNetworkAvailable()
                ? GlobalPM.Instance.PersistenceManager?.CheckDataSourceKey() == DataSourceKeyStatus.Exists
                : false;
        }
        #endregion

        #region [SetUp PM]

        #endregion

        #region [Employee Permissions]
        public List<string> EmployeePermissions { get; set; }
        /// <summary>
        /// Requires Employee to be set. Replaces the whole list with the Display text of each
        /// permission returned for that employee.
        /// </summary>
        public void RetrieveEmployeePermissions()
        {
            var results = EntityTools.GetEmployeePerms(GlobalPM.Instance.PersistenceManager,
                GlobalPM.Instance.GetQueryStrategy(), this.Employee.EmployeeId);
            this.EmployeePermissions = results.Select(s => s.Display).ToList();
        }

        /// <summary>
        /// Exact, case-sensitive match after trimming only the argument: " Admin " matches a stored
        /// "Admin" but not "admin". A null argument throws.
        /// </summary>
        public bool EmployeeHasPermission(string permission)
        {
            return this.EmployeePermissions.Contains(permission.Trim());
        }
        #endregion

        #region Persistence Order Methods
        /// <summary>
        /// Read-only: logs the order currently in DefaultSaveOptions without changing it.
        /// </summary>
        public void LogCurrentPersistenceOrder(ILoggingService logger, string loggingLevel)
        {
            try
            {
                var persistOrder = GlobalPM.Instance.PersistenceManager.DefaultSaveOptions.PersistenceOrder;
                string typeList = $"Current Persistence Order:";
                foreach (var item in persistOrder)
                {
                    typeList += $"{Environment.NewLine}Type: {item}";
                }
                logger.LogTrace(typeList, loggingLevel);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Besides logging, this assigns the library's default order to DefaultSaveOptions,
        /// replacing any order set by SetPersistenceOrder.
        /// </summary>
        public void LogDefaultPersistenceOrder(ILoggingService logger, string loggingLevel)
        {
            try
            {
                var defaultOrder = GlobalPM.Instance.PersistenceManager.DefaultSaveOptions.GetDefaultPersistenceOrder(GlobalPM.Instance.PersistenceManager);
                GlobalPM.Instance.PersistenceManager.DefaultSaveOptions.PersistenceOrder = defaultOrder;
                string typeList = $"Default Persistence Order:";
                foreach (var item in defaultOrder)
                {
                    typeList += $"{Environment.NewLine}Type: {item}";
                }
                logger.LogTrace(typeList, loggingLevel);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Replaces the save order with the relation-sorted order. If sorting fails,
        /// GetEntityRelationsTopoSort logs the error and returns an empty list, and that empty list
        /// is what gets assigned.
        /// </summary>
        public void SetPersistenceOrder(ILoggingService logger)
        {
            try
            {
                var sortedOrder = GetEntityRelationsTopoSort(logger);
                this.PersistenceManager.DefaultSaveOptions.PersistenceOrder = sortedOrder;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, ExCoreInfo);
            }
        }
        /// <summary>
        /// Logs the sorted order without applying it; the logging level comes from the workstation
        /// and may be null.
        /// </summary>
        public void LogEntityRelationsTopoSort(ILoggingService logger)
        {
            try
            {
                var sortedOrder = GetEntityRelationsTopoSort(logger);
                string typeList = $"Sorted Persistence Order:";
                foreach (var item in sortedOrder)
                {
                    typeList += $"{Environment.NewLine}Type: {item}";
                }
                logger.LogTrace(typeList, this.ExCoreInfo.LoggingLevel);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, ExCoreInfo);
            }
        }
        /// <summary>
        /// Topologically sorts the entity types by their relations, so types come out in dependency
        /// order. Any failure is logged and an empty list is returned; no exception is thrown.
        /// </summary>
        public List<Type> GetEntityRelationsTopoSort(ILoggingService logger)
        {
            var sortedOrder = new List<Type>();
            try
            {
                var allrelations = EntityRelation.GetEntityRelations();
                sortedOrder = IdeaBlade.Persistence.EntityRelationsTopoSort.Sort(allrelations).ToList();

            }
            catch (Exception ex)
            {
                logger.LogException(ex, ExCoreInfo);
            }
            return sortedOrder;
        }
        #endregion

        #region { Network Deployment - Auto Updates }
        /// <summary>
        /// Checks for program updates, must be a deployed  program to work.
        /// </summary>
        /// <param name="allowUpdate">Is the company license allowed to recieve updates.</param>
        /// <param name="logger">The <see cref="ILoggingService"/>, required to record logs.</param>
        /// <param name="loggingLevel">The logging level (Eg: INFO, Error).</param>
        /// <returns>True when an update is found, otherwise; returns false.</returns>
        public bool CheckForUpdates(bool allowUpdate, String companyName, String workstationName, String userName, ILoggingService logger, string loggingLevel)
        {
            // Returns true when an update is found, including when starting its download throws
            // DeploymentDownloadException or TrustNotGrantedException; true means an update
            // exists, not that it was installed. Returns false when updates are not allowed, the
            // app is not network deployed, no update exists or the check fails. companyName,
            // workstationName and userName are used only when logging check failures.
            logger.LogInfo("Starting Check For Updates", loggingLevel);
            if (allowUpdate)
            {
                logger.LogInfo("Checking For Updates", loggingLevel);
                UpdateCheckInfo info = null;

                // IsNetworkDeployed is false when the program is not running as a ClickOnce
                // install, for example when started from a build folder.
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    this._appDeployment = ApplicationDeployment.CurrentDeployment;

                    try
                    {
                        //Workaround for updating offline...
                        ApplicationIdentity id =
                            new ApplicationIdentity(_appDeployment.UpdatedApplicationFullName);
                        // Creates a trust with an unrestricted permission set for the identity of
                        // the updated application. Because Persist is set, the trust is stored in
                        // the user's application trusts before the check runs.
                        PermissionSet ps = new PermissionSet(PermissionState.Unrestricted);
                        ApplicationTrust trust = new ApplicationTrust(id) { DefaultGrantSet = new PolicyStatement(ps), IsApplicationTrustedToRun = true, Persist = true };
                        ApplicationSecurityManager.UserApplicationTrusts.Add(trust);

                        // Contacts the update location. The download, deployment and operation
                        // exceptions it can raise are caught by the outer handlers below, and each
                        // returns false.
                        info = _appDeployment.CheckForDetailedUpdate();

                        if (info.UpdateAvailable)
                        {
                            string message = "Update Found. The update will be installed the next time the program is launched."
                                            + $"{Environment.NewLine}Current Version: {_appDeployment.CurrentVersion}"
                                            + $"{Environment.NewLine}Update Version: {info.AvailableVersion}";
                            logger.LogInfo(message, loggingLevel);
                            try
                            {
                                logger.LogInfo("Downloading Update", loggingLevel);
                                // Handlers are attached just before the download starts and
                                // detached in ad_UpdateCompleted; the current and available
                                // versions are kept in the Update_ properties.
                                _appDeployment.UpdateProgressChanged += new DeploymentProgressChangedEventHandler(ad_UpdateProgressChanged);
                                _appDeployment.UpdateCompleted += new System.ComponentModel.AsyncCompletedEventHandler(ad_UpdateCompleted);
                                this.Update_CurrentVersion = _appDeployment.CurrentVersion;
                                this.Update_UpdatedVersion = info.AvailableVersion;
                                // UpdateAsync returns at once; progress and completion arrive
                                // through the two handlers.
                                _appDeployment.UpdateAsync();
                                return true;
                            }
                            catch (DeploymentDownloadException dde)
                            {
                                // Cancels the asynchronous download before the failure is logged.
                                _appDeployment.UpdateAsyncCancel();
                                String ex = "Cannot install the latest version of the application. " +
                                            "\n\nPlease check your network connection, or try again later. Error: " + dde.Message;
                                logger.LogInfo("ProgramUpdate - " + ex, loggingLevel);
                                return true;
                            }
                            catch (TrustNotGrantedException trustEx)
                            {
                                _appDeployment.UpdateAsyncCancel();
                                String ex = "User does not have permission to install this update. Error: " + trustEx.Message;
                                logger.LogInfo("ProgramUpdate - " + ex, loggingLevel);
                                return true;
                            }
                        }
                        else
                        {
                            logger.LogInfo("No Update Found.", loggingLevel);
                            return false;
                        }
                    }
                    catch (DeploymentDownloadException dde)
                    {
                        String ex = "The new version of the application cannot be downloaded at this time. " +
                                    "\n\nPlease check your network connection, or try again later. Error: " + dde.Message;
                        // Check failures are logged as exceptions with the caller's company,
                        // workstation and user names, and return false.
                        logger.LogException(dde, loggingLevel, companyName, workstationName, userName, false, "", "", "", "");
                        return false;
                    }
                    catch (InvalidDeploymentException ide)
                    {
                        String ex = "Cannot check for a new version of the application. " +
                                    "The ClickOnce deployment is corrupt. Please redeploy the application and try again. Error: " + ide.Message;
                        logger.LogException(ide, loggingLevel, companyName, workstationName, userName, false, "", "", "", "");
                        return false;
                    }
                    catch (InvalidOperationException ioe)
                    {
                        String ex = "This application cannot be updated. It is likely not a ClickOnce application. Error: " + ioe.Message;
                        logger.LogException(ioe, loggingLevel, companyName, workstationName, userName, false, "", "", "", "");
                        return false;
                    }
                    catch (Exception ex)
                    {
                        String exceptionMessage = "This application cannot be updated. Unexpected error found. Error Type: " + ex.GetType()?.ToString() + ". Error Message: " + ex.Message;
                        logger.LogException(ex, loggingLevel, companyName, workstationName, userName, false, "", "", "", "");
                        return false;
                    }
                }
                else
                {
                    logger.LogInfo("Application is not Network Deployed. Cannot Update.", loggingLevel);
                    return false;
                }
            }
            else
            {
                logger.LogInfo("Company is not eligable for updates.", loggingLevel);
                return false;
            }
        }

        /// <summary>
        /// The Percentage of the Update that has downloaded.
        /// </summary>
        public int UpdatePercentageComplete { get; set; }

        /// <summary>
        /// How many Bytes are in the update.
        /// </summary>
        public long UpdateBytesTotal { get; set; }

        /// <summary>
        /// How many Bytes have been downloaded..
        /// </summary>
        public long UpdateBytesComplete { get; set; }

        /// <summary>
        /// Is the Update complete and ready.
        /// </summary>
        public bool IsUpdateComplete = false;

        /// <summary>
        /// The current program version.
        /// </summary>
        public Version Update_CurrentVersion { get; set; }

        /// <summary>
        /// The Version Number that will be updated to.
        /// </summary>
        public Version Update_UpdatedVersion { get; set; }

        /// <summary>
        /// Copies the download progress into the public properties. Nothing here raises change
        /// notification, so readers have to poll them.
        /// </summary>
        void ad_UpdateProgressChanged(object sender, DeploymentProgressChangedEventArgs e)
        {
            UpdatePercentageComplete = e.ProgressPercentage;
            UpdateBytesTotal = e.BytesTotal;
            UpdateBytesComplete = e.BytesCompleted;
        }

        /// <summary>
        /// This handler removes both event handlers once the update has ended.
        /// </summary>
        void ad_UpdateCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Set on every completion, including cancellation or error; the event arguments are
            // not inspected.
            this.IsUpdateComplete = true;
            if (_appDeployment != null)
            {
                // Removing with new delegate instances works because delegates compare equal when
                // they have the same target and method.
                _appDeployment.UpdateProgressChanged -= new DeploymentProgressChangedEventHandler(ad_UpdateProgressChanged);
                _appDeployment.UpdateCompleted -= new System.ComponentModel.AsyncCompletedEventHandler(ad_UpdateCompleted);
            }
        }

        /// <summary>
        /// Set once in the constructor from GetProductVersion.
        /// </summary>
        public string ProductVersion { get; set; }
        #endregion

        #region [Login Exception Code]
        /// <summary>
        /// Returns the current ExCoreInfo.
        /// </summary>
        public ExCoreInfo ExCoreInfo
        {
            // A new object is built on every read, so each one is a snapshot: later changes to
            // Employee or Workstation do not reach an instance already taken. LoggingLevel here
            // can be null, unlike the LoggingLevel property, which falls back to "TRACE".
            get
            {
                return new ExCoreInfo()
                {
                    Company = this.CompanyInfo,
                    InvGroup = this.InvGroup,
                    Workstation = this.Workstation,
                    Employee = this.Employee,
                    LoggingLevel = this.Workstation?.LoggingLevel,
                    ClickUpApiKey = String.Empty,
                    ClickUpListHO_Ex_List_Id = string.Empty,
                    ProgramName = "Head Office 2.5",
                    CostFormatString = this.CostFormatString,
                    ProductVersion = this.ProductVersion
                };
            }
        }
        #endregion [Login Exception Code]

        /// <summary>
        /// On a save exception that IsConnectionException recognises, the save is retried up to
        /// attemptCount more times, and the retry's result is returned.
        /// </summary>
        internal SaveResult SaveChanges(int attemptCount = 3)
        {
            // Reconnects first when ConnectedToPM is false; if Connect throws, the error is logged
            // and null is returned without saving. With the default of 3, repeated connection
            // failures call SaveChanges(2), (1) and (0), four attempts in all, and the last
            // attempt's SaveResult from its exception is returned. Exceptions other than
            // PersistenceManagerSaveException pass to the caller.
            SaveResult sr = null;
            var logMessage = "Entering GlobalPM.Instance.SaveChanges()";
            try
            {
                if (!GlobalPM.Instance.ConnectedToPM())
                {
                    logMessage += Environment.NewLine + $"Server not connected.";
                    try
                    {
                        logMessage += Environment.NewLine + $"Attempting to reconnect.";
                        Instance.PersistenceManager.Connect();
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Instance.LogException(ex, Instance.ExCoreInfo);
                        return null;
                    }
                }
                // Saves every pending change in the manager's cache, not a chosen list.
                sr = Instance.PersistenceManager.SaveChanges();
                logMessage += $"{Environment.NewLine}SaveResult.SaveOperation: {sr?.SaveOperation}";
                if (sr?.Exception != null)
                {
                    logMessage += $"{Environment.NewLine}Exception: {sr.Exception}";
                }
                // Logged at info level whether or not the result carries an exception.
                LoggingService.Instance.LogInfo(logMessage, Instance.ExCoreInfo.LoggingLevel);
                return sr;
            }
            catch (PersistenceManagerSaveException pex)
            {
                // Kept so that the caller still gets the failed SaveResult when no retry follows.
                sr = pex.SaveResult;
                LoggingService.Instance.LogException(pex, Instance.ExCoreInfo, true);
                // Only the two connection messages trigger a retry; any other save failure returns
                // at once.
                if (IsConnectionException(pex) && attemptCount > 0)
                {
                    sr = SaveChanges(attemptCount - 1);
                }
            }
            return sr;
        }

        /// <summary>
        /// For a ClickOnce install, returns the deployed version with " ALPHA" and/or " BETA"
        /// appended when the update location contains "-ALPHA" or "-BETA"; both are added if both
        /// appear. Otherwise returns the ProductVersion stored in the executing assembly's file.
        /// </summary>
        private string GetProductVersion()
        {
            string returner = string.Empty;
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;
                returner = ad.CurrentVersion.ToString();
                string updatePath = ad.UpdateLocation.OriginalString;
                if (updatePath.Contains("-ALPHA")) returner += " ALPHA";
                if (updatePath.Contains("-BETA")) returner += " BETA";
            }
            else
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
                returner = fileVersionInfo.ProductVersion;
            }
            return returner;
        }

        /// <summary>
        /// Compares case-sensitive English text in the top-level message only; inner exceptions and
        /// messages in other languages do not match.
        /// </summary>
        private bool IsConnectionException(Exception ex)
        {
            string exMsg = ex.Message;
            if (exMsg.Contains("There was no endpoint listening at"))
            {
                return true;
            }
            else if (exMsg.Contains("The request was aborted"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Connects when the manager reports it is not connected, then returns whether the default
        /// data source key exists. A null manager gives false without a connect attempt, and any
        /// exception is logged and gives false.
        /// </summary>
        internal bool CheckDbConnectivity()
        {
            try
            {
                using (viewCheckServerConnectionService service = new viewCheckServerConnectionService())
                {
                    if (this.PersistenceManager?.IsConnected == false)
                    {
                        this.PersistenceManager.Connect();
                    }

                    return this.PersistenceManager?.CheckDataSourceKey() == DataSourceKeyStatus.Exists;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, this.ExCoreInfo);
                return false;
            }
        }

        #region [Quantity Methods]
        /// <summary>
        /// Queries with CacheOnly, so only the InvStoreQty entities already in the cache are
        /// removed; the data source is not touched.
        /// </summary>
        public void RemoveQuantitiesFromCache()
        {
            try
            {
                PersistenceManager.RemoveEntities(PersistenceManager.GetEntities<InvStoreQty>(QueryStrategy.CacheOnly));
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, this.ExCoreInfo);
            }
        }

        /// <summary>
        /// Starts a checkpoint on the shared manager; it pairs with RollbackCheckpoint below.
        /// </summary>
        public void BeginCheckpoint()
        {
            Instance.PersistenceManager.BeginCheckpoint();
        }
        public void RollbackCheckpoint()
        {
            // Does nothing when no checkpoint is active, so it can be called unconditionally.
            if (Instance.PersistenceManager.IsCheckpointing)
            {
                Instance.PersistenceManager.RollbackCheckpoint();
            }
        }
        #endregion

        #region [Web Code]
        /// <summary>
        /// Falls back to "TRACE" when the workstation has no level or only whitespace.
        /// </summary>
        public string LoggingLevel { get => string.IsNullOrWhiteSpace(this.Workstation?.LoggingLevel) ? "TRACE" : this.Workstation.LoggingLevel; }

        /// <summary>
        /// Adds the calls recorded per cart credential, the calls reported by server methods since
        /// SetupRpcCompletedHandler, and the carried-over count.
        /// </summary>
        public int WebTotalApiCalls =>
             GlobalWM.Instance.CartCreds.Sum(s => s.TotalApiCalls) + _apiCallsFromRPC + GlobalWM.Instance.CarryoverApiCalls;

        /// <summary>
        /// Subscribes the completion handler and zeroes the web counters. Each call adds another
        /// subscription, so calling it twice makes every completion run twice.
        /// </summary>
        public void SetupRpcCompletedHandler()
        {
            PersistenceManager.InvokeServerMethodCompleted += PersistenceManager_InvokeServerMethodCompleted;
            _apiCallsFromRPC = 0;
            WebEntitiesCreated = 0;
            WebEntitiesUpdated = 0;
        }

        public void CreateQtyPushRequests(List<a2cQtyAdjustAmount> pushValues)
        {
            string logMessage = "CreateQtyPushRequests Logging:";
            // Synchronous server call. The result is only logged, and the push queue is left
            // unchanged.
            var returnValue = Instance.PersistenceManager.InvokeServerMethod(
                RT2_5.Models.RpcClasses.WebQtyPushRPC.CreatePushRequestRPC, pushValues);
            if (returnValue != null)
            {
                a2cRpcResult res = (a2cRpcResult)returnValue;
                logMessage += $"{Environment.NewLine}IsContinue: {res.IsContinue}";
                logMessage += $"{Environment.NewLine}EntitiesCreated: {res.EntitiesCreated}";
            }
            LoggingService.Instance.LogTrace(
                nameof(GlobalPM),
                logMessage,
                this.LoggingLevel);
        }

        /// <summary>
        /// With no push in flight, the queue is rebuilt from the data source and the first page is
        /// sent. While a push is running, newer requests are only appended to the queue, and the
        /// completion handler sends them in later pages.
        /// </summary>
        public void StartRpcCall_Quantity()
        {
            if (this._webPushGuids.Count == 0)
            {
                if(this._webPushRequests == null)
                    this._webPushRequests = new List<a2cPushRequestData>();
                // Items left over from a push that ended early are read again below.
                this._webPushRequests.Clear();

                if(this._qtySyncData == null)
                    this._qtySyncData = new List<WebQtySyncDataViewModel>();

                using (A2Cv1_1_PushRequestsService service = new A2Cv1_1_PushRequestsService())
                {
                    var pushRequests = service.SearchBy(
                        PersistenceManager,
                        new A2Cv1_1_PushRequestsSearchDTO()
                        {
                            IsProcessed = false,
                            CartValid = true,
                            ProviderSelected = true
                        },
                        LoggingService.Instance,
                        QueryStrategy.DataSourceThenCache,
                        this.LoggingLevel);

                    var processList = new List<A2Cv1_1_PushRequests>();
                    // Requests are ordered by CreateDate and grouped per product and inventory
                    // group; a null search result gives no groups.
                    var groupedRequests = pushRequests?.OrderBy(o => o.CreateDate).GroupBy(g => (g.ProductId, g.InvGroupId))?.ToList() ?? new List<IGrouping<(long, long), A2Cv1_1_PushRequests>>();
                    foreach (var seg in groupedRequests)
                    {
                        // Each group is cut into runs of consecutive requests that share
                        // SetQtyNotNull. When a run of sets starts after earlier runs, those
                        // earlier runs go to processList instead of the queue. Example: adjust,
                        // adjust, set, adjust queues [set] and [adjust] and marks the two adjusts
                        // processed; set, set, adjust queues [set, set] and [adjust].
                        List<List<A2Cv1_1_PushRequests>> innerList = new List<List<A2Cv1_1_PushRequests>>();
                        foreach (var itm in seg)
                        {
                            if(innerList.Count == 0 
                                || innerList.Last()?.Last()?.SetQtyNotNull != itm.SetQtyNotNull)
                            {
                                if (innerList.Count > 0 && itm.SetQtyNotNull)
                                {
                                    processList.AddRange(innerList.SelectMany(s => s.ToList())?.ToList());
                                    innerList.Clear();
                                }
                                innerList.Add(new List<A2Cv1_1_PushRequests>());
                            }
                            innerList.Last().Add(itm);
                        }
                        foreach (var inner in innerList)
                        {
                            this._webPushRequests.Add(new a2cPushRequestData(inner));
                        }
                    }

                    if (processList.Count > 0)
                    {
                        // Requests set aside above are marked processed without being pushed. The
                        // parameterless SaveChanges saves every pending change in the cache, not
                        // only these.
                        processList.ForEach(f => f.IsProcessed = true);
                        this.PersistenceManager.SaveChanges();
                    }
                }
                // Sends the first page; later pages follow from the completion handler.
                this.RunRpcPage_Quantity();
            }
            else
            {
                if(this._webPushRequests == null)
                    this._webPushRequests = new List<a2cPushRequestData>();

                if(this._qtySyncData == null)
                    this._qtySyncData = new List<WebQtySyncDataViewModel>();

                using (A2Cv1_1_PushRequestsService service = new A2Cv1_1_PushRequestsService())
                {
                    // Starts the search at the newest CreateDate already queued, raised to
                    // DateUtility.MinCompareDate when lower. With an empty queue, Max returns
                    // null, the comparison is false for null, and MinCreateDate is passed as null.
                    DateTime? newWebPushRequestsMaxDate = this._webPushRequests.Max(m => m.MaxCreateDate);
                    var minDate = DateUtility.MinCompareDate;
                    if(newWebPushRequestsMaxDate < minDate)
                        newWebPushRequestsMaxDate = DateUtility.MinCompareDate;

                    var pushRequests = service.SearchBy(
                        PersistenceManager,
                        new A2Cv1_1_PushRequestsSearchDTO()
                        {
                            IsProcessed = false,
                            CartValid = true,
                            ProviderSelected = true,
                            MinCreateDate = newWebPushRequestsMaxDate
                        },
                        LoggingService.Instance,
                        QueryStrategy.DataSourceThenCache,
                        this.LoggingLevel);

                    // Requests already queued or in the page being pushed are left out, so they
                    // are not pushed twice. SetQtyNotNull is part of the group key, so set and
                    // adjust requests for the same product and group are never merged into one segment.
                    var queued = this._webPushRequests.Concat(this._webPushCurrentPage).SelectMany(s => s.PushRequests).ToList();
                    var groupedRequests = pushRequests?.Where(w => !queued.Contains(w)).OrderBy(o => o.CreateDate).GroupBy(g => (g.ProductId, g.InvGroupId, g.SetQtyNotNull))?.ToList();
                    foreach (var seg in groupedRequests)
                    {
                        var first = seg.FirstOrDefault();
                        var list = seg.ToList();
                        a2cPushRequestData existingData = null;
                        // Only adjustments merge into an already queued segment for the same
                        // product and group whose SetQty is null or 0; a set request always
                        // becomes a new segment.
                        if (first.SetQtyNotNull == false)
                        {
                            existingData = this._webPushRequests.FirstOrDefault(
                                f => f.ProductId.Equals(first.ProductId) &&
                                    f.InvGroupId.Equals(first.InvGroupId) &&
                                    (f.SetQty == null || f.SetQty == 0));
                        }

                        // Appending works because the segment is still queued, and its adjust
                        // request is built only when RunRpcPage_Quantity sends it.
                        if (existingData != null)
                        {
                            existingData.PushRequests.AddRange(list);
                        }
                        else
                        {
                            this._webPushRequests.Add(new a2cPushRequestData(list));
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// Starts an order pull only when none is in flight. The Guid identifies its completion,
        /// which removes the Guid and sends the same status message with false.
        /// </summary>
        public void StartRpcCall_Orders()
        {
            if (this._webOrderGuids.Count == 0)
            {
                Messenger.Default.Send(new MessageData(MessageEnum.QtyPushStatus, "Start Pull of Orders", true));
                Guid g = Guid.NewGuid();
                this._webOrderGuids.Add(g);
                Instance.PersistenceManager.InvokeServerMethodAsync(WebOrderRPC.PullOrdersRPC, g);
            }
        }

        /// <summary>
        /// Resets the current page, then moves up to _webPushPageSize segments from the front of
        /// the queue into it; with no top-ups, 23 queued gives pages of 10, 10 and 3. With an empty
        /// queue nothing is sent and no Guid is added, so the next StartRpcCall_Quantity rebuilds
        /// the queue.
        /// </summary>
        private void RunRpcPage_Quantity()
        {
            this._webPushCurrentPage = new List<a2cPushRequestData>();
            string sendingMessage = $"Syncing Quantities. Count To Push: {this._webPushRequests?.Count ?? 0}";
            if (this._webPushRequests?.Count > 0)
            {
                int pageSize = this._webPushRequests.Count() > this._webPushPageSize ? this._webPushPageSize
                                        : this._webPushRequests.Count();
                this._webPushCurrentPage = this._webPushRequests.Take(pageSize).ToList();
                this._webPushRequests.RemoveRange(0, pageSize);
            }

            if (this._webPushCurrentPage?.Count > 0)
            {
                Messenger.Default.Send(new MessageData(MessageEnum.QtyPushStatus, sendingMessage, true));
                List<a2cQtyAdjustAmount> pushRequests = new List<a2cQtyAdjustAmount>();
                foreach (var request in this._webPushCurrentPage)
                {
                    pushRequests.Add(request.GetAdjustRequest());
                }
                if (pushRequests?.Count > 0)
                {
                    var g = Guid.NewGuid();
                    this._webPushGuids.Add(g);
                    this._qtySyncStart = Stopwatch.StartNew();

                    // Groups the page's adjust requests by ProductId, so segments for one product
                    // in different inventory groups reach the server under one key.
                    var inventoryQueList = pushRequests.GroupBy(p => p.ProductId)
                            .ToDictionary(x => x.Key, y => y.ToList());

                    Instance.PersistenceManager.InvokeServerMethodAsync(
                        RT2_5.Models.RpcClasses.WebQtyPushRPC.PushQtyRpc,
                        g,
                        new object[] {
                            inventoryQueList
                        });
                }
            }
        }

        /// <summary>
        /// Only calls whose user state is a Guid are handled. Push and order Guids are told apart
        /// by the list that holds them, and other calls are ignored. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        private void PersistenceManager_InvokeServerMethodCompleted(object sender, InvokeServerMethodCompletedEventArgs e)
        {
            try
            {
                if (e.UserState?.GetType() == typeof(Guid))
                {
                    Guid g = (Guid)e.UserState;
                    if (this._webPushGuids.Contains(g))
                    {
                        try
                        {
                            this.LastQtySync = DateTime.Now;
                            this._qtySyncStart.Stop();
                            var rawResult = e.Result;
                            // With a null result, nothing is marked or saved and no further page
                            // is sent; once the Guid is removed, the next StartRpcCall_Quantity
                            // rebuilds the queue.
                            if (rawResult != null)
                            {
                                EntityList<Entity> updatedEntities = new EntityList<Entity>();
                                a2cRpcResult result = (a2cRpcResult)rawResult;
                                this._apiCallsFromRPC += result.TotalApiCalls;
                                // Each success item is the Guid of a segment in the current page,
                                // and every request in that segment is marked processed.
                                // WebEntitiesUpdated rises once per request, before the duplicate
                                // check.
                                foreach (var item in result.SuccessItems)
                                {
                                    var existingData = this._webPushCurrentPage.FirstOrDefault(f => f.Guid.Equals(item));
                                    if (existingData?.PushRequests?.Count > 0)
                                    {
                                        foreach (var req in existingData.PushRequests)
                                        {
                                            req.IsProcessed = true;
                                            this.WebEntitiesUpdated += 1;
                                            if (!updatedEntities.Contains(req))
                                            {
                                                updatedEntities.Add(req);
                                            }
                                        }
                                    }
                                }
                                // RecordCount stores the page's API call count, so the average in
                                // GetApiStats is milliseconds per API call.
                                this._qtySyncData.Add(new WebQtySyncDataViewModel()
                                {
                                    RecordCount = result.TotalApiCalls,
                                    SyncDuration = this._qtySyncStart.Elapsed
                                });
                                if (this._qtySyncData.Count > 100)
                                {
                                    this._qtySyncData.RemoveRange(0, 1);
                                }

                                if (updatedEntities.Count > 0)
                                {
                                    // Saves only the marked requests, directly through the
                                    // manager. A failure is caught below, and in that case the
                                    // next page is not sent.
                                    Instance.PersistenceManager.SaveChanges(updatedEntities);
                                }

                                // Sending the next page adds its Guid before this one is removed
                                // below, so _webPushGuids does not empty between pages, and
                                // StartRpcCall_Quantity keeps topping up the queue instead of
                                // restarting.
                                if (this._webPushRequests.Count > 0)
                                {
                                    this.RunRpcPage_Quantity();
                                }
                                else
                                {
                                    Messenger.Default.Send(new MessageData(MessageEnum.QtyPushStatus, "Pushing Quantities", false));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggingService.Instance.LogException(ex, Instance.ExCoreInfo);
                        }
                        // Removed even after an exception, so a failed completion does not block
                        // later pushes.
                        this._webPushGuids.Remove(g);
                    }
                    else if (this._webOrderGuids.Contains(g))
                    {
                        try
                        {
                            // A null result still records the sync time in CountOrderPull.
                            this.CountOrderPull((a2cRpcResult)e.Result);
                            Messenger.Default.Send(new MessageData(MessageEnum.QtyPushStatus, "Start Pull of Orders", false));
                        }
                        catch (Exception ex)
                        {
                            LoggingService.Instance.LogException(ex, Instance.ExCoreInfo);
                        }
                        this._webOrderGuids.Remove(g);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Records an order pull's time, API calls and entities for the API stats.
        /// </summary>
        internal void CountOrderPull(a2cRpcResult result)
        {
            // The sync time is recorded even when result is null; the counters change only for a
            // non-null result.
            this.LastOrderSync = DateTime.Now;
            if (result != null)
            {
                this._apiCallsFromRPC += result.TotalApiCalls;
                this.WebEntitiesCreated += result.EntitiesCreated;
                this.WebEntitiesUpdated += result.EntitiesUpdated;
            }
        }

        /// <summary>
        /// Totals over the stored history of at most 100 entries; 0 when no history exists.
        /// </summary>
        private int _qtySync_RecordCount => this._qtySyncData?.Sum(s => s.RecordCount) ?? 0;

        private double _qtySync_Milliseconds => this._qtySyncData?.Sum(s => s.SyncDuration.TotalMilliseconds) ?? 0;

        /// <summary>
        /// Example: pages of 200 ms with 4 calls and 100 ms with 1 call give 300 / 5 = 60 ms per
        /// call; the result is 0 when no calls were recorded.
        /// </summary>
        private double _qtySync_Average =>
                    _qtySync_RecordCount > 0 ? (_qtySync_Milliseconds / _qtySync_RecordCount) : 0;

        #endregion
        /// <summary>
        /// Builds the lines shown as API stats; the first carries id 0 and the rest 1. Unset dates
        /// print as empty text, and the queue count leaves out the page in flight.
        /// </summary>
        public List<GeneralLookupViewModel> GetApiStats()
        {
            List<GeneralLookupViewModel> messages = new List<GeneralLookupViewModel>();

            messages.Add(new GeneralLookupViewModel(0L,
                $"Total API Calls This Run Of The Program: {this.WebTotalApiCalls}"));
            messages.Add(new GeneralLookupViewModel(1L,
                $"Last Quantity Tick: {this.LastQtyTick}"));
            messages.Add(new GeneralLookupViewModel(1L,
                $"Last Quantity Sync: {this.LastQtySync}"));
            messages.Add(new GeneralLookupViewModel(1L,
                $"Average Qty Sync Time: {this._qtySync_Average} Milliseconds"));
            messages.Add(new GeneralLookupViewModel(1L,
                $"Quantities To Sync: {this._webPushRequests?.Count ?? 0}"));
            messages.Add(new GeneralLookupViewModel(1L,
                $"Last Order Tick: {this.LastOrderTick}"));
            messages.Add(new GeneralLookupViewModel(1L,
                $"Last Order Sync: {this.LastOrderSync}"));
            messages.Add(new GeneralLookupViewModel(1L,
                $"Total Entities Created From API Calls: {this.WebEntitiesCreated}"));
            messages.Add(new GeneralLookupViewModel(1L,
                $"Total Entities Updated From API Calls: {this.WebEntitiesUpdated}"));
            return messages;
        }
    }
}
