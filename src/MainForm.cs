using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.RT_Web_Api_Models;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT_WebModule.ConfigForms;
using RT_WebModule.MessageClasses;
using RT_WebModule.ProductForms;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RT_WebModule
{
    /// <summary>
    /// Main form for the RT Web Module application that handles initialization, order management, and inventory synchronization.
    /// </summary>
    /// <remarks>
    /// This partial class is split across multiple files for better organization:
    /// - MainForm.cs: Core initialization, configuration, form lifecycle, tile handlers, message handling, and shared state
    /// - MainForm.OrderManagement.cs: Order pull timer, background worker, and web order tile handler
    /// - MainForm.InventorySync.cs: Quantity push timer
    /// - MainForm.ApiIntegration.cs: Test form tile handler and log file archival
    /// </remarks>
    public partial class MainForm : XtraForm
    {
        // System tray icon for minimized operation
        private NotifyIcon notifyIcon1;

        /// <summary>
        /// Utilities to check license directory and license for valid license
        /// </summary>
        /// <remarks>This stores the directory where the license file is located</remarks>
        private string _licenseDir;

        /// <summary>
        /// Result of the startup and license validation process
        /// </summary>
        /// <remarks>This controls the flow of the startup process</remarks>
        private StartupResult _startUpResult;

        /// <summary>
        /// Utilities to check license directory and license for valid license
        /// </summary>
        /// <remarks>This is the encryption key needed to use a license key</remarks>
        private const string EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";

        /// <summary>
        /// Utilities to check license directory and license for valid license
        /// </summary>
        /// <remarks>This is a flag to enable shutting down the application immediately when the app has ended without any user prompts</remarks>
        private bool _forceShutdownNoQuestionsAsked = false;

        /// <summary>
        /// Stores the license readed from the license file information
        /// </summary>
        private RT_License _license;

        /// <summary>
        /// Stores the company information returned by the startup process
        /// </summary>
        private CompanyResponse _companyResponse;

        /// <summary>
        /// Just before <see cref="PersistenceManager"/> is created,
        /// will set various properties in the Idea Blade <see cref="IdeaBladeConfig"/> based on key/values in a license file
        /// </summary>
        /// <remarks>
        /// If an <see cref="RT_License"/> file is found,
        /// will properly initialize the Idea Blade <see cref="IdeaBladeConfig"/> connection information to
        /// support RT2_5 cloud and LAN environments.
        /// </remarks>
        private IdeaBladeConfig _config;

        /// <summary>
        /// Assigned on the worker thread in bgwNewOrders_DoWork and read on the UI thread in
        /// bgwNewOrders_RunWorkerCompleted.
        /// </summary>
        private List<RT2_5.Models.Api2Cart_v1_1.Json.Order> _newOrders;

        // Set once the load event has finished so that minimize to tray becomes active
        private bool _loadDone = false;

        #region Constructor and Initialization

        /// <summary>
        /// The main form Main Menu
        /// </summary>
        public MainForm()
        {
            // watchFull times the whole constructor. spanPart is passed by ref to each Timing call
            // for the per-step times.
            Stopwatch watchFull = Stopwatch.StartNew();
            Stopwatch spanPart = Stopwatch.StartNew();

            string log = "Constructor Timing";
            this.InitializeComponent();
            // Tiles are disabled straight after they are created. Only a successful
            // LoadBehindLicence calls UIEnable, so after a failed load they stay disabled.
            this.UIDisable();
            log += LogLineUtil.Timing(Environment.NewLine + "Initialize Component", ref spanPart);
            // notifyIcon1
            notifyIcon1 = new NotifyIcon();
            // This must follow InitializeComponent, which loads the form icon from resources.
            notifyIcon1.Icon = this.IconOptions.Icon;
            notifyIcon1.MouseDoubleClick += notifyIcon1_MouseDoubleClick;
            notifyIcon1.BalloonTipShown += NotifyIcon1_BalloonTipShown;
            try
            {
                // The licence folder sits in the common application data folder and is shared by
                // all users. This path is later handed to RunStartupProcess.
                _licenseDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DaldaRix", "HeadOffice2_5", "Licenses");
                if (!Directory.Exists(_licenseDir))
                {
                    Directory.CreateDirectory(_licenseDir);
                }
            }
            catch (Exception exD)
            {
                // A failure only shows the message and construction continues. _licenseDir may be
                // null if building the path itself threw.
                XtraMessageBox.Show(exD.Message);
            }
            log += LogLineUtil.Timing(Environment.NewLine + "Check License Directory Exists", ref spanPart);
            // register the MessageClasses/MessageData.cs class type in the payload to the default messenger and subscribe to it
            // the delegate has the MainMessagePump method
            Messenger.Default.Register<MessageData>(this, MainMessagePump);

            // close time span stop watch
            spanPart.Stop();
            log += LogLineUtil.Timing(Environment.NewLine + "Full Process", ref watchFull, false);
            // The collected timings go to the trace log at level TRACE.
            LoggingService.Instance.LogTrace(nameof(MainForm), log, "TRACE");
        }


        // Event handler for notify icon double-click - restores the main form
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Show must come first because the Resize handler hid the form on minimize. Setting
            // Normal then raises Resize, which hides the tray icon.
            Show();
            WindowState = FormWindowState.Normal;
        }

        // Event handler called when the notify icon balloon tip is displayed
        private void NotifyIcon1_BalloonTipShown(object sender, EventArgs e)
        {
            notifyIcon1.BalloonTipTitle = this.Text;
        }

        // Event handler called when the form is resized - handles minimize to tray behavior
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Until the load has finished, minimizing keeps the form in the taskbar and the tray
            // icon stays hidden.
            if (_loadDone)
            {
                notifyIcon1.BalloonTipTitle = this.Text;
                notifyIcon1.Text = this.Text;
                if (WindowState == FormWindowState.Minimized)
                {
                    notifyIcon1.Visible = true;
                    // Once hidden, the form leaves the taskbar and can only be brought back by
                    // double-clicking the tray icon.
                    Hide();
                }
                else if (this.WindowState == FormWindowState.Normal)
                {
                    notifyIcon1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Runs the startup and license validation, initializes the persistence manager,
        /// loads the company, inventory group, workstation and permissions, then enables the UI and the timers.
        /// </summary>
        private async void MainForm_Load(object sender, EventArgs e)
        {
            Stopwatch spanPart = Stopwatch.StartNew();
            string log = "Load Event Timing";
            try
            {
                // The test tile is visible only when CheckIsDebug returns true. UIEnable later
                // enables it but never changes its visibility.
                tileTestForm.Visible = PmUtilities.CheckIsDebug();
                // RUN STARTUP PROCESS
                _startUpResult = await RT_CoreUi.Services.StartupValidation.RunStartupProcess(RT_WebModule.Properties.Settings.Default.RT_Web_Api_Uri, _licenseDir,
                                    Properties.Settings.Default.Key, EncryptionKey, true, false, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, GlobalPM.Instance.GetQueryStrategy());
                if (_startUpResult.ShowMessage)
                {
                    XtraMessageBox.Show(_startUpResult.MessageToShow);
                }
                if (!_startUpResult.Continue)
                {
                    // The flag is set before Application.Exit, which raises the closing events of
                    // the open forms.
                    _forceShutdownNoQuestionsAsked = true;
                    Application.Exit();
                    return;
                }
                // A key returned by the startup process is saved to the settings for the next
                // start. A blank key keeps the stored one.
                if (!string.IsNullOrWhiteSpace(_startUpResult.Key))
                {
                    Properties.Settings.Default.Key = _startUpResult.Key;
                    Properties.Settings.Default.Save();
                }
                log += LogLineUtil.Timing(Environment.NewLine + "StartupProcess", ref spanPart);
            }
            catch (Exception ex)
            {
                // After an exception here _startUpResult can be null. LoadBehindLicence still
                // runs, its first use of the null licence throws, and its catch shows the message
                // and exits.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, nameof(MainForm_Load), "MainForm.cs", 253);
            }
            // This runs after the await on the UI thread, which the control and timer calls in
            // LoadBehindLicence need.
            LoadBehindLicence(_startUpResult?.License, _startUpResult?.CompanyResponse, log, spanPart);
        }

        /// <summary>
        /// The rest of the load, on the licence and company that the startup validation handed on.
        /// </summary>
        internal void LoadBehindLicence(RT_License license, CompanyResponse companyResponse, string log, Stopwatch spanPart)
        {
            try
            {
                // CONTINUE INITIALIZATION BECAUSE LICENSE VALIDATED
                _license = license;
                // This must be assigned before InitializePersistanceManager, which reads
                // _companyResponse.CompanyId for non-LAN licences.
                _companyResponse = companyResponse;
                // Only a LAN licence passes its connection string. A non-empty RemoteBaseUrl takes
                // precedence over IsLAN inside the call.
                _startUpResult = InitializePersistanceManager(_license.IsLAN ? _license.ConnectionString : string.Empty, _license.IsLAN, _license.RemoteBaseUrl);
                if (!_startUpResult.Continue)
                {
                    // Applicaton.Exit() used so as to allow errors to be displayed by the Global UnhandledException Handler
                    _forceShutdownNoQuestionsAsked = true;
                    Application.Exit();
                    return;
                }
                // Archival runs only once the persistence manager is up, and its own errors are
                // logged rather than thrown.
                HandleLogFileArchival();
                // close time span stop watch
                log += LogLineUtil.Timing(Environment.NewLine + "PM Initialized", ref spanPart);
                // get company information
                //****************************************************************
                var pm = GlobalPM.Instance.PersistenceManager;
                var exCoreInfo = GlobalPM.Instance.ExCoreInfo;
                var logger = LoggingService.Instance;
                var qs = QueryStrategy.Normal;
                // Every lookup below uses this strategy: DataSourceThenCache when connected,
                // otherwise Normal.
                GlobalPM.Instance.CheckIsConnected();
                if (GlobalPM.Instance.IsConnected())
                    qs = QueryStrategy.DataSourceThenCache;
                CompanyInfo companyInfo;
                // A company code of 0 takes the first company with a code above 0. Any other value
                // must match exactly. A miss leaves companyInfo null.
                if (_license.CompanyCode == 0)
                {
                    using (CompanyInfoService cs = new CompanyInfoService())
                    {
                        GlobalPM.Instance.CheckIsConnected();
                        var query = new RdbQuery(typeof(CompanyInfo));
                        query.AddClause(CompanyInfoDataRow.CompanyCodeEntityColumn, EntityQueryOp.GT, 0);
                        companyInfo = cs.ToEntityList(pm, logger, query, qs, exCoreInfo.LoggingLevel)?.FirstOrDefault();
                    }
                }
                else
                {
                    using (CompanyInfoService cs = new CompanyInfoService())
                    {
                        GlobalPM.Instance.CheckIsConnected();
                        var query = new RdbQuery(typeof(CompanyInfo));
                        query.AddClause(CompanyInfoDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, _license.CompanyCode);
                        companyInfo = cs.ToEntityList(pm, logger, query, qs, exCoreInfo.LoggingLevel)?.FirstOrDefault();
                    }
                }
                // close time span stop watch
                log += LogLineUtil.Timing(Environment.NewLine + "Retrieve CompanyInfo", ref spanPart);
                GlobalPM.Instance.CompanyInfo = companyInfo;
                // The title also feeds the tray icon text and balloon title through the Resize
                // handler.
                this.Text = "RT Web Module - " + GlobalPM.Instance.CompanyName;
                //****************************************************************
                long invGroupId = _license.InvGroupId;
                InvGroup invGroup;
                // An id of 0 looks the group up by the licence's inventory group name instead.
                if (invGroupId == 0)
                {
                    using (InvGroupService invGroupService = new InvGroupService())
                    {
                        GlobalPM.Instance.CheckIsConnected();
                        var query = new RdbQuery(typeof(InvGroup));
                        query.AddClause(InvGroupDataRow.DisplayNameEntityColumn, EntityQueryOp.EQ, _license.InventoryGroupName);
                        invGroup = invGroupService.ToEntityList(pm, logger, query, qs, exCoreInfo.LoggingLevel)?.FirstOrDefault();
                    }
                }
                else
                {
                    using (InvGroupService invGroupService = new InvGroupService())
                    {
                        GlobalPM.Instance.CheckIsConnected();
                        var query = new RdbQuery(typeof(InvGroup));
                        query.AddClause(InvGroupDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                        invGroup = invGroupService.ToEntityList(pm, logger, query, qs, exCoreInfo.LoggingLevel)?.FirstOrDefault();
                    }
                }

                // Both a missing result and a null entity end the application.
                if (invGroup == null || invGroup.IsNullEntity)
                {
                    _startUpResult.Log += "\r\nNo InvGroupId was found";
                    _startUpResult.Continue = false;
                    _startUpResult.ShowMessage = true;
                    _startUpResult.MessageToShow = "No InvGroupId was found";
                    XtraMessageBox.Show(_startUpResult.MessageToShow);
                    _forceShutdownNoQuestionsAsked = true;
                    Application.Exit();
                    return;
                }
                GlobalPM.Instance.InvGroup = invGroup;
                //****************************************************************
                Workstation myWorkstation = EntityTools.GetWorkstationByWorkstationName(pm, _license.WorkstationName, GlobalPM.Instance.InvGroup.InvGroupId, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, exCoreInfo);
                if (myWorkstation == null || myWorkstation.IsNullEntity)
                {
                    _startUpResult.Log += "\r\nNo Workstation was found matching the licence information";
                    _startUpResult.Continue = false;
                    _startUpResult.ShowMessage = true;
                    _startUpResult.MessageToShow = "No Workstation was found matching the licence information";
                    XtraMessageBox.Show(_startUpResult.MessageToShow);
                    _forceShutdownNoQuestionsAsked = true;
                    Application.Exit();
                    return;
                }
                GlobalPM.Instance.Workstation = myWorkstation;

                // This is the first label of the company, or null when there is no company or no
                // labels.
                GlobalPM.Instance.CompanyLabel = GlobalPM.Instance.CompanyInfo?.CompanyLabels?.FirstOrDefault();
                // close time span stop watch
                log += LogLineUtil.Timing(Environment.NewLine + "Retrieve InvGroups", ref spanPart);
                //****************************************************************
                // load the AppPermissions together with their security group permissions into the cache
                using (AppPermissionService appPermissionService = new AppPermissionService())
                {
                    GlobalPM.Instance.CheckIsConnected();
                    var query = new RdbQuery(typeof(AppPermission));
                    query.AddSpan(EntityRelations.AppPermission_SecurityGroupPermission);
                    // Only the cache fill matters. The returned list is not used.
                    appPermissionService.ToEntityList(pm, logger, query, qs, GlobalPM.Instance.LoggingLevel);
                }
                // close time span stop watch
                log += LogLineUtil.Timing(Environment.NewLine + "Retrieve AppPermissions", ref spanPart);
                //****************************************************************
                var currentProvider = GlobalWM.Instance.ProviderName;
                log += $"{Environment.NewLine}Current Active WebStoreProvider: {currentProvider}";
                
                // close time span stop watch
                log += LogLineUtil.Timing(Environment.NewLine + "Load Active WebStoreProvider", ref spanPart, false);
                // CompanySettings must be set before ReceiptPrintUtil, which receives it along
                // with every value set above.
                GlobalPM.Instance.CompanySettings = EntityTools.GetCompanySettings(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.CompanyCode);
                ReceiptPrintUtil.Instance.LoadRequiredData(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyInfo, GlobalPM.Instance.CompanySettings, GlobalPM.Instance.InvGroup, GlobalPM.Instance.Workstation, GlobalPM.Instance.CompanyLabel, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                //****************************************************************
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, nameof(MainForm_Load), "MainForm.cs", 253);
                // The load did not end: the UI stays disabled and the timers are not started.
                XtraMessageBox.Show(ex.Message);
                _forceShutdownNoQuestionsAsked = true;
                Application.Exit();
                return;
            }


            // ENABLE UI
            UIEnable();// MAIN FORM UI ENABLE.
            // The timers start only after a full load. Each one stays off when its provider flag
            // is disabled.
            timerQtyUpdate_Start();
            timerOrders_Start();
            // This is set last, so tray minimizing becomes active only once everything above has
            // succeeded.
            _loadDone = true;
            LoggingService.Instance.LogTrace(nameof(MainForm), log, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Configures the Idea Blade connection settings from the license values and creates the persistence manager.
        /// </summary>
        /// <returns>
        /// A <see cref="StartupResult"/> whose Continue flag is false when the connection to the data server failed
        /// </returns>
        private StartupResult InitializePersistanceManager(string rdbKey = "", bool isLan = false, string remoteBaseUrl = "")
        {
            StartupResult result = new StartupResult();
            result.Log = "Entering InitializePersistanceManager";
            // Continue becomes false only on the connection failures handled below.
            result.Continue = true;
            GlobalPM pm = GlobalPM.Instance;
            _config = IdeaBlade.Util.IdeaBladeConfig.Instance;
            // IdeaBlade writes its log to the same folder that HandleLogFileArchival cleans.
            _config.Logging.LogFile = RT_WebModule.Properties.Settings.Default.LogFilePath;
            if (!string.IsNullOrWhiteSpace(remoteBaseUrl))
            {
                result.Log += $"{Environment.NewLine}Uses RemoteBaseUrl. RemotePersistenceEnabled = true";
                _config.Remoting.RemoteBaseUrl = remoteBaseUrl;
                _config.Remoting.RemotePersistenceEnabled = true;
                // An https base URL forces port 443. Any other scheme leaves the configured port.
                if (remoteBaseUrl.StartsWith("https"))
                {
                    _config.Remoting.ServerPort = 443;
                }
            }
            else if (isLan)
            {
                result.Log += $"{Environment.NewLine}IsLAN = true";
                _config.Remoting.RemoteBaseUrl = string.Empty;
                _config.Remoting.RemotePersistenceEnabled = false;
                _config.RdbKeys.FirstOrDefault().Connection = rdbKey;
            }

            try
            {
                // A LAN connection passes no identifier. Otherwise the company id from the startup
                // response is used, so _companyResponse must not be null.
                string identifiers = isLan ? string.Empty : _companyResponse.CompanyId.ToString();
                pm.PersistenceManager = new PersistenceManager(true, identifiers);
                pm.SetupRpcCompletedHandler();
                result.Log += $"{Environment.NewLine}PersistenceManager.IsConnected = {pm?.PersistenceManager.IsConnected}";
            }
            catch (PersistenceServerException exPsvr)
            {
                LoggingService.Instance.LogException(exPsvr, GlobalPM.Instance.ExCoreInfo, false, nameof(InitializePersistanceManager), "MainForm.cs", 297);
                TraceFns.WriteLineIf(true, exPsvr.Message);
                // Only this message text stops startup here. Other server errors and WebExceptions
                // fall through to the IsConnected check below.
                if (exPsvr.Message.Contains("SQL Server does not exist or access denied"))
                {
                    XtraMessageBox.Show(exPsvr.Message + Environment.NewLine + " If running in a LAN setup be sure Named Pipes are 'Enabled' on the server");
                    result.Continue = false;
                    return result;
                }
            }
            catch (System.Net.WebException exWeb)
            {
                LoggingService.Instance.LogException(exWeb, GlobalPM.Instance.ExCoreInfo, false, nameof(InitializePersistanceManager), "MainForm.cs", 309);
                TraceFns.WriteLineIf(true, exWeb.Message);
            }

            // A missing manager counts as not connected.
            if (pm.PersistenceManager?.IsConnected ?? false)
            {
                try
                {
                    // A trial query confirms the connection. On failure the manager is
                    // disconnected, but Continue stays true.
                    pm.PersistenceManager.GetEntities<CompanyInfo>(QueryStrategy.Normal);
                }
                catch (Exception exIpm)
                {
                    LoggingService.Instance.LogException(exIpm, GlobalPM.Instance.ExCoreInfo, false, nameof(InitializePersistanceManager), "MainForm.cs", 320);
                    TraceFns.WriteLineIf(true, exIpm.Message);
                    pm.PersistenceManager.Disconnect();
                }
            }
            else
            {
                LoggingService.Instance.LogTrace("PersistenceManager Failed To Connect", GlobalPM.Instance.LoggingLevel);
                XtraMessageBox.Show("Persistence Manager Failed To Connect");
                // The caller also calls Application.Exit when Continue is false.
                this.Close();
                result.Continue = false;
                return result;
            }
            LoggingService.Instance.LogTrace("PersistenceManager Initialized", GlobalPM.Instance.LoggingLevel);
            return result;
        }

        #endregion

        #region UI Management

        /// <summary>
        /// Called from the constructor.
        /// </summary>
        /// <remarks>Used as a safety measure before application has completely started up to not allow user input</remarks>
        private void UIDisable()
        {
            // This list of tiles must stay in step with UIEnable.
            tileViewIntegrations.Enabled = false;
            tileManageProducts.Enabled = false;
            tileManageWebOrders.Enabled = false;
            tileApiCallCount.Enabled = false;
            tileTestForm.Enabled = false;
        }

        /// <summary>
        /// Called from Form_Load after it completely started up. 
        /// </summary>
        /// <remarks> Used to restore menu controls from UIDisable</remarks>
        private void UIEnable()
        {
            tileViewIntegrations.Enabled = true;
            tileManageProducts.Enabled = true;
            tileManageWebOrders.Enabled = true;
            tileApiCallCount.Enabled = true;
            tileTestForm.Enabled = true;
        }

        private void btnApiCallCount_Click(object sender, EventArgs e)
        {

        }

        // Tile click handler wired in MainForm.Designer.cs
        private void tileViewIntegrations_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                var userOk = GlobalUtil.PromptCredentials("WEBORDER_EDIT_CONFIG");
                if (userOk)
                {
                    GlobalWM.Instance.LoadActiveWebStoreProvider();
                    using (ViewWebProvidersForm form = new ViewWebProvidersForm(IconOptions.Icon))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            // reload the provider settings and stop or restart the timers accordingly
                            GlobalWM.Instance.LoadActiveWebStoreProvider();
                            // Each timer stops if its feature was switched off, otherwise it is
                            // started. A timer that is already running keeps its old interval
                            // until its next tick restarts it.
                            if (timerQtyUpdate.Enabled && !GlobalWM.Instance.PushStoreQuantities)
                            {
                                timerQtyUpdate.Stop();
                            }
                            else
                            {
                                timerQtyUpdate_Start();
                            }
                            if (timerOrders.Enabled && !GlobalWM.Instance.PullWebOrders)
                            {
                                timerOrders.Stop();
                            }
                            else
                            {
                                timerOrders_Start();
                            }
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("This user does not have access to this function.");
                }
            }
            catch (Exception exeViewIntegrations)
            {
                LoggingService.Instance.LogException(exeViewIntegrations, GlobalPM.Instance.ExCoreInfo, false, nameof(tileViewIntegrations_ItemClick), "MainForm.cs", 506);
            }
        }

        /// <summary>
        /// Button to view products in the istore 
        /// </summary>
        private void tileManageProducts_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                var userOk = GlobalUtil.PromptCredentials("WEBORDER_MANAGE_WEB_PRODUCTS");
                if (userOk)
                {
                    // only the Api2Cart v1.1 provider has a product management form
                    if (!GlobalWM.Instance.IsApi2Cart && GlobalWM.Instance.IsApi2Cart_v1_1)
                    {
                        using (ManageProducsA2Cv1_1Form form = new ManageProducsA2Cv1_1Form(IconOptions.Icon))
                        {
                            form.ShowDialog();
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("This user does not have access to this function.");
                }
            }
            catch (Exception exeManageProduct)
            {
                LoggingService.Instance.LogException(exeManageProduct, GlobalPM.Instance.ExCoreInfo, false, nameof(tileManageProducts_ItemClick), "MainForm.cs", 544);
            }
        }

        /// <summary>
        /// Button to view API stats
        /// </summary>
        private void tileApiCallCount_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                // API stats open without a credential prompt.
                using (RT_WebModule.Prompts.ApiStatsForm form = new RT_WebModule.Prompts.ApiStatsForm(IconOptions.Icon))
                {
                    form.ShowDialog();
                }
            }
            catch (Exception exeApiStat)
            {
                LoggingService.Instance.LogException(exeApiStat, GlobalPM.Instance.ExCoreInfo, false, nameof(tileApiCallCount_ItemClick), "MainForm.cs", 594);
            }
        }

        /// <summary>
        /// Sets the message for progress panel and shows or hides it according to the message payload.
        /// </summary>
        /// <param name="messageData">Payload used to set the progress panel</param>
        public void MainMessagePump(MessageData messageData)
        {
            // A null payload is ignored. A blank caption or description keeps the previous text,
            // while ShowProgress sets the visibility on every message.
            if (messageData != null)
            {
                // show or hide the progress panel
                if (!string.IsNullOrWhiteSpace(messageData.ProgressCaption))
                {
                    this.progressPanel1.Caption = messageData.ProgressCaption;
                }
                if (!string.IsNullOrWhiteSpace(messageData.ProgressDescription))
                {
                    this.progressPanel1.Description = messageData.ProgressDescription;
                }
                if (messageData.ShowProgress)
                {
                    this.progressPanel1.Show();
                }
                else
                {
                    this.progressPanel1.Hide();
                }
            }
        }

        #endregion

    }
}
