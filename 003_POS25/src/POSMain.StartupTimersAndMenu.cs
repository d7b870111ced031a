/*
 * Runs the main POS window. The constructor creates and connects the shared persistence manager,
 * and Load hands control to MainMessagePump. RunStartupProcess asks the licence service for a
 * StartupResult; bgwRunStartupProcess then loads the InvGroup and the workstation before the modal
 * loading screen and the login. Toolbar clicks send every screen change through MainMessagePump,
 * while ClearControls empties dockPanel and unchecks the toolbar before a new screen goes in.
 * Timers drive the idle logout, the notification poll and the update check, and BackgroundWorkers
 * write their results to the shared GlobalPM instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Newtonsoft.Json;
using POS2_5.BackgroundDataHandlers;
using POS2_5.Common;
using POS2_5.Enums;
using POS2_5.Kiosk;
using POS2_5.PoleDisplay;
using POS2_5.Properties;
using POS2_5.Sales;
using POS2_5.UserControls;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using RT_CoreUi.AWS;

namespace POS2_5
{
    public partial class POSMain : XtraForm
    {
        #region Controls

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Host for the current screen: ClearControls empties it, and the timeout tick checks which
        /// sales screen it contains.
        /// </summary>
        private System.Windows.Forms.Panel dockPanel;
        private BarManager barManager1;
        private Bar bar1;
        private Bar bar2;
        private Bar bar3;
        private BarButtonItem barBtnSales;
        private BarCheckItem btnSalesOrders;
        private BarCheckItem barButtonWorkOrder;
        private BarCheckItem btnCustomers;
        private BarCheckItem btnReports;
        private BarCheckItem barBtnInventoryManagement;
        private BarCheckItem barButtonDashboard;
        private BarCheckItem barBtnTimecards;
        private BarCheckItem barButtonWebOrders;
        private BarCheckItem barButtonSettings;
        private BarCheckItem btnEndOfDay;
        private BarButtonItem btnLogout;
        private BarButtonItem btnAbout;
        private BarStaticItem barWorkstation;
        private BarStaticItem barUsername;
        private BarButtonItem barButtonNotifications;
        /// <summary>
        /// Shown after a click on the update button finds that an update is required.
        /// </summary>
        private BarStaticItem barRequiredUpdate;
        /// <summary>
        /// Shows the idle countdown, but only while the timeout runs and the company uses POS
        /// timeouts.
        /// </summary>
        private BarStaticItem barTimeoutCountdown;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem btnSales;
        private BarStaticItem barStaticItem1;
        private BarStaticItem barStaticItem2;
        private BarButtonItem btnShowNetworkStatus;
        private BarButtonItem btnAdmin;
        private BarHeaderItem barNotificationDisplay;
        private BarButtonItem barUpdateAvailable;
        private BarStaticItem barNetworkConfiguration;
        /// <summary>
        /// Stopped while a notification query runs; the query's completion restarts it only while a
        /// user is logged in.
        /// </summary>
        private System.Windows.Forms.Timer timerNotificationQueryInterval;
        private System.Windows.Forms.Timer timerUpdateCheck;
        /// <summary>
        /// Its Interval is the allowed idle time before timerPosTimeout_Tick acts.
        /// </summary>
        private System.Windows.Forms.Timer timerPosTimeout;
        private System.Windows.Forms.Timer timerPosCountdown;
        /// <summary>
        /// Fills GlobalPM's product image cache from _productImageUrls.
        /// </summary>
        private BackgroundWorker bgwSpeedMenuImages;
        private BackgroundWorker bgwNotifications;
        private BackgroundWorker bgwRunStartupProcess;
        private BackgroundWorker bgwSetClientData;
        private AlertControl alertControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.Html.HtmlTemplate htmlNormal;
        private DevExpress.Utils.Html.HtmlTemplate htmlPink;

        #endregion

        #region Screens

        private Login _ucLogin;
        private MainMenu _ucMainMenu;
        private PivotSalesScreen _ucPivotSales;
        /// <summary>
        /// ClearControls disposes the sales, sales-order and estimate screens; the other screen
        /// fields are only removed from dockPanel and still refer to their controls.
        /// </summary>
        private SalesScreen _ucSimpleSales;
        private SalesOrderScreen _ucSalesOrder;
        private EstimateScreen _ucEstimates;
        private KioskUI _ucKiosk;
        private SalesOrderOptions _ucSalesOrderOptions;
        private UserControls.ManageWorkOrders _ucManageWorkOrders;
        private WorkOrders.WorkOrderDashboard _ucWorkOrderDashboard;
        private WebOrderForms.WebOrderListForm _ucWebOrderListForm;
        private UserControls.ManageDamagedOrDefective _ucManageDefective;
        private DashboardClasses.DashboardHome _ucDashboardHome;
        private UserControls.CustomerOptions _ucCustomerOptions;
        private UserControls.ViewInTransitQuantities _ucViewInTransitQuantities;
        private Products.ProductListWrapper _productListWrapper;
        private UserControls.ViewProductCatalog _ucViewProductCatalog;
        private UserControls.AllProductsInStore _ucViewStoreInventory;
        private UserControls.TimecardOptions _ucTimecardOptions;
        private UserControls.ClockInOrOut _ucClockInOrOut;
        private Reporting.ReportingBaseUserControlV2 _ucReportingBaseV2;
        private UserControls.ReviewReceiving _ucReviewReceiving;
        private UserControls.InventoryManagementOptions _ucInventoryManagement;
        private UserControls.ReviewPurchaseOrders _ucReviewPurchaseOrders;
        private UserControls.ReceivingOptions _ucReceivingOptions;
        private UserControls.StoreTimecards _ucTimecards;
        private UserControls.AdminOptions _ucAdminOptions;
        private Transfers.TransfersListWrapperUC _transferListUC;
        private UserControls.CustomerList _ucCustomerList;
        private Customers.CustomerListWrapper _ucCustomerPagedList;
        private UserControls.EndOfDayOptions _ucEndOfDayOptions;
        private UserControls.SettingsScreen _ucSettings;
        private CustomerFacingDisplay _customerFacingDisplay;
        private Modern_PoleDisplay _modern_PoleDisplay;
        private RT_CoreUi.Forms.ValidationDisplay _validationDisplay;

        #endregion

        #region State

        private StartupResult _startUpResult;
        /// <summary>
        /// bgwRunStartupProcess_DoWork reads _license and _workstationResponse on the worker
        /// thread, so both must be set before that worker starts; _companyResponse supplies
        /// ReceivesUpdates to the update check.
        /// </summary>
        private RT_License _license;
        private LicenseCompanyResponse _companyResponse;
        private LicenseWorkstationResponse _workstationResponse;
        /// <summary>
        /// Set once closing is confirmed; this flag, or bypassCloseConfirmation, skips the exit
        /// question in POSMain_FormClosing.
        /// </summary>
        private bool _isExiting = false;
        private bool bypassCloseConfirmation = false;
        private bool _screenSwitchInProgress = false;
        private bool _formIsMinimized = false;
        /// <summary>
        /// Last unread count from the notification query; a value of 0 or less shows the plain
        /// caption.
        /// </summary>
        private int _unreadCount = 0;
        /// <summary>
        /// URLs that bgwSpeedMenuImages caches; the list starts empty.
        /// </summary>
        private List<string> _productImageUrls = new List<string>();
        private Stopwatch _recallSalesOrderTime = new Stopwatch();
        /// <summary>
        /// Start time and length of the current idle period, both set together by PosTimeoutStart.
        /// </summary>
        private DateTime _timeoutStart;
        private TimeSpan _timeoutDuration;

        #endregion

        /// <summary>
        /// Builds the window over a new persistence manager, connected to the data store that the
        /// configuration names (config is IdeaBladeConfig.Instance, which Connect reads). The
        /// manager goes to GlobalPM; a failed connection reaches GlobalPM's error handler, and the
        /// saves and queries later try to connect again.
        /// </summary>
        public POSMain(IdeaBladeConfig config)
        {
            InitializeComponent();

            // The manager is published on GlobalPM before Connect, so the shared instance already
            // holds it even when Connect fails.
            PersistenceManager persistenceManager = new PersistenceManager();
            persistenceManager.PersistenceServerError += GlobalPM.Instance.PersistenceManager_PersistenceServerError;
            GlobalPM.Instance.PersistenceManager = persistenceManager;

            try
            {
                // Only a PersistenceServerException is caught and logged; any other exception from
                // Connect leaves the constructor and the window is not built.
                persistenceManager.Connect();
            }
            catch (PersistenceServerException ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void POSMain_Load(object sender, EventArgs e)
        {
            // Load only sends the Loading screen change to MainMessagePump and does nothing else.
            MainMessagePump(POS_ScreenChangeEnums.Loading, null);
        }

        /// <summary>
        /// Asks the licence service, at the address the LicenseServiceUrl setting names, whether this
        /// workstation may run. Only an answer that validates the licence lets startup continue; a
        /// refusal, an unreadable answer or a service that cannot be reached stops it with a message.
        /// </summary>
        private async Task<StartupResult> RunStartupProcess()
        {
            // The result starts as a stop with a message. Every path that misses the success
            // branch below, including the catch, therefore stops startup and shows MessageToShow.
            StartupResult result = new StartupResult { Continue = false, ShowMessage = true };
            string url = Settings.Default.LicenseServiceUrl;
            // Log collects a trace of the call: first the URL, then the status and validity line,
            // or the exception message.
            result.Log = $"Licence service: {url}";

            try
            {
                // The JSON body carries the Key setting, the machine name and the application's
                // product version, under the property names Key, MachineName and ProductVersion.
                string request = JsonConvert.SerializeObject(new
                {
                    Key = Settings.Default.Key,
                    MachineName = Environment.MachineName,
                    ProductVersion = Application.ProductVersion
                });

                // Each using disposes the client, the content and the response when the block
                // ends, even when it throws; a connection failure or timeout from PostAsync ends
                // in the catch below.
                using (HttpClient client = new HttpClient())
                using (StringContent content = new StringContent(request, Encoding.UTF8, "application/json"))
                using (HttpResponseMessage response = await client.PostAsync(url, content))
                {
                    // The body is read for every status code, so a refusal that has a JSON body
                    // still yields its Message.
                    string body = await response.Content.ReadAsStringAsync();
                    // An empty or whitespace body gives a null answer without parsing. A body that
                    // is not valid JSON for LicenseResponse throws and lands in the catch, which
                    // reports the service as unreachable.
                    LicenseResponse answer = string.IsNullOrWhiteSpace(body) ? null : JsonConvert.DeserializeObject<LicenseResponse>(body);
                    // For example, a 403 with {"Valid":false} appends "Status: 403, Valid: False";
                    // a null answer also logs Valid: False.
                    result.Log += $"{Environment.NewLine}Status: {(int)response.StatusCode}, Valid: {answer?.Valid ?? false}";

                    // All four conditions must hold: a 2xx status, a parsed answer, Valid set and
                    // a License object. A 200 with Valid true but no License still goes to the
                    // refusal branch.
                    if (response.IsSuccessStatusCode && answer != null && answer.Valid && answer.License != null)
                    {
                        // Continue lets startup go on; the License, Key, Company and Workstation
                        // parts are copied onto the result for the caller.
                        result.Continue = true;
                        result.ShowMessage = false;
                        result.License = answer.License;
                        result.Key = answer.Key;
                        result.CompanyResponse = answer.Company;
                        result.WorkstationResponse = answer.Workstation;
                    }
                    else
                    {
                        // The service's own Message is shown when it has one; otherwise the fixed
                        // refusal text is used.
                        result.MessageToShow = string.IsNullOrWhiteSpace(answer?.Message)
                            ? "The licence for this workstation was refused."
                            : answer.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the call, the read or the parse lands here. Startup stays
                // stopped with this message, and the exception text is added to Log and logged.
                result.MessageToShow = "The licence service could not be reached, so the licence could not be validated.";
                result.Log += $"{Environment.NewLine}{ex.Message}";
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

            return result;
        }

        /// <summary>
        /// Runs after a validated licence: loads the store and the workstation that the licence
        /// service named, so the preload and the login have them.
        /// </summary>
        private void bgwRunStartupProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread; a null _license or _workstationResponse throws here
            // and reaches RunWorkerCompleted as e.Error. IsLAN is copied from the licence before
            // any query runs.
            GlobalPM globalPM = GlobalPM.Instance;
            globalPM.IsLAN = _license.IsLAN;

            // Reconnects when the constructor's Connect failed; an exception here also arrives in
            // RunWorkerCompleted as e.Error.
            if (!globalPM.PersistenceManager.IsConnected)
            {
                globalPM.PersistenceManager.Connect();
            }

            // Finds the InvGroup whose id the licence service gave for this workstation.
            // RunWorkerCompleted checks the result for null or the null entity.
            RdbQuery invGroupQuery = new RdbQuery(typeof(InvGroup));
            invGroupQuery.AddClause(InvGroupDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, _workstationResponse.InvGroupId);
            globalPM.InvGroup = globalPM.GetEntity<InvGroup>(invGroupQuery);

            // RunWorkerCompleted then reads GlobalPM.Instance.Workstation to see whether a
            // workstation was found.
            POSQuickRefreshCacheDataUtil.LoadWorkstation(globalPM, _workstationResponse.WorkstationName);
        }

        /// <summary>
        /// With the store and workstation found, the loading screen preloads the caches and the
        /// login screen follows; otherwise the application closes with a message.
        /// </summary>
        private void bgwRunStartupProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The validation display is closed first on every outcome, before any message box or
            // the loading screen appears.
            _validationDisplay?.Close();

            if (e.Error != null)
            {
                LoggingService.Instance.LogException(e.Error, GlobalPM.Instance.ExCoreInfo, false);
            }

            Workstation workstation = GlobalPM.Instance.Workstation;
            // Any single failure exits: a worker exception, no workstation, or no InvGroup. For
            // example, a workstation name with no matching record shows the not-set-up message and
            // sends ExitApp.
            if (e.Error != null || workstation == null || workstation.IsNullEntity
                || GlobalPM.Instance.InvGroup == null || GlobalPM.Instance.InvGroup.IsNullEntity)
            {
                // _workstationResponse may be null when the worker failed on it, so the name is
                // read with ?. and the message then shows a blank name.
                XtraMessageBox.Show($"Workstation {_workstationResponse?.WorkstationName} is not set up for this store.");
                MainMessagePump(POS_ScreenChangeEnums.ExitApp, null);
                return;
            }

            // The loading screen is modal, and its SendMessage events are routed into
            // MainMessagePump while it runs; the using disposes it on both paths below.
            using (POS_LoadingScreen loadingScreen = new POS_LoadingScreen(_license))
            {
                loadingScreen.SendMessage += MainMessagePump;
                // Any result other than OK, including a closed or cancelled dialog, counts as a
                // failed load and exits.
                if (loadingScreen.ShowDialog(this) != DialogResult.OK)
                {
                    XtraMessageBox.Show("The store's data could not be loaded.");
                    MainMessagePump(POS_ScreenChangeEnums.ExitApp, null);
                    return;
                }
            }

            // Login is reached only after the licence, the InvGroup, the workstation and the
            // loading screen have all succeeded.
            MainMessagePump(POS_ScreenChangeEnums.Login, null);
        }

        /// <summary>
        /// Nothing in the program starts this worker.
        /// </summary>
        private void bgwSetClientData_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Removes the current screen and clears the checked state of the toolbar buttons; each Set
        /// method adds its screen and checks its own button.
        /// </summary>
        private void ClearControls()
        {
            // Controls.Clear only removes the current screen from dockPanel.
            dockPanel.Controls.Clear();
            // The Modern sales, sales-order and estimate screens take their parameters when they are made, so a
            // cleared one is not shown again; each holds or abandons its sale as it is left.
            _ucSimpleSales?.Dispose();
            _ucSalesOrder?.Dispose();
            _ucEstimates?.Dispose();

            // Only the BarCheckItem buttons carry a checked state; barBtnSales, btnLogout and the
            // other BarButtonItems are left as they are.
            btnSalesOrders.Checked = false;
            barButtonWorkOrder.Checked = false;
            btnCustomers.Checked = false;
            btnReports.Checked = false;
            barBtnInventoryManagement.Checked = false;
            barButtonDashboard.Checked = false;
            barBtnTimecards.Checked = false;
            barButtonWebOrders.Checked = false;
            barButtonSettings.Checked = false;
            btnEndOfDay.Checked = false;
        }

        private void POSMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question is skipped when bypassCloseConfirmation is set or an exit is already
            // under way. Answering No cancels the close and leaves both displays open.
            if (!bypassCloseConfirmation && !_isExiting)
            {
                if (XtraMessageBox.Show("Are you sure you want to exit?", "Exit", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // _isExiting is set before the displays close, so a later FormClosing during the same
            // exit does not ask again.
            _isExiting = true;
            // Both customer-facing windows close with the form; each call is skipped when its
            // display was never created.
            this.CustomerFacingDisplay_Close();
            _modern_PoleDisplay?.Close();
            LoggingService.Instance.LogTrace("POSMain", "Application Closing", GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Trace only: logs the dock style whenever the main menu bar is docked somewhere new.
        /// </summary>
        private void bar2_DockChanged(object sender, EventArgs e)
        {
            LoggingService.Instance.LogTrace("POSMain", $"Main menu docked: {bar2.DockStyle}", GlobalPM.Instance.LoggingLevel);
        }

        #region Customer Facing Display

        /// <summary>
        /// Each wrapper below forwards to _customerFacingDisplay only when one exists, so callers
        /// can update the display without checking whether it was created.
        /// </summary>
        private void CustomerFacingDisplay_Close()
        {
            if (_customerFacingDisplay != null)
            { _customerFacingDisplay.Close(); }
        }

        private void CustomerFacingDisplay_SetInactiveScreen()
        {
            if (_customerFacingDisplay != null)
            { _customerFacingDisplay.SetInactiveScreen(); }
        }

        private void CustomerFacingDisplay_SetSalesScreen()
        {
            if (_customerFacingDisplay != null)
            { _customerFacingDisplay.SetSalesScreen(); }
        }

        private void CustomerFacingDisplay_SetCashier(Employee employee)
        {
            if (_customerFacingDisplay != null)
            { _customerFacingDisplay.SetCashier(employee); }
        }

        private void CustomerFacingDisplay_SetCustomer(Customer customer)
        {
            if (_customerFacingDisplay != null)
            { _customerFacingDisplay.SetCustomer(customer); }
        }

        private void CustomerFacingDisplay_AddActivity(string activity)
        {
            if (_customerFacingDisplay != null)
            { _customerFacingDisplay.AddActivity(activity); }
        }

        private void CustomerFacingDisplay_AddActivities(List<string> activities)
        {
            if (_customerFacingDisplay != null)
            { _customerFacingDisplay.AddActivities(activities); }
        }

        private void CustomerFacingDisplayRebuild(List<CartItemViewModel> cartItems)
        {
            if (_customerFacingDisplay != null)
            { _customerFacingDisplay.RebuildDisplay(cartItems); }
        }

        private void CustomerFacingDisplaySetTotals(PoleDisplayParams input)
        {
            if (_customerFacingDisplay != null)
            { _customerFacingDisplay.SetTotals(input); }
        }

        /// <summary>
        /// The alternative display is the modern pole display; it is closed when the classic
        /// customer display takes over.
        /// </summary>
        private void ClearAltPoleDisplay()
        {
            ClearModernPoleDisplay();
        }

        #endregion

        #region POS Timeout

        /// <summary>
        /// (Re)starts the idle timeout; one interval of timerPosTimeout is the allowed idle time,
        /// counted down on the status bar when the company uses POS timeouts.
        /// </summary>
        private void PosTimeoutStart()
        {
            // Stop before Start restarts the interval from zero, so each call grants a full idle
            // period; for example, an Interval of 300000 ms gives a five-minute _timeoutDuration.
            timerPosTimeout.Stop();
            _timeoutStart = DateTime.Now;
            _timeoutDuration = TimeSpan.FromMilliseconds(timerPosTimeout.Interval);
            timerPosTimeout.Start();
            // The countdown item is visible only when CompanyInfo exists and UsePosTimeout is
            // true; a null CompanyInfo hides it, although timerPosCountdown still starts.
            barTimeoutCountdown.Visibility = (GlobalPM.Instance.CompanyInfo?.UsePosTimeout ?? false) ? BarItemVisibility.Always : BarItemVisibility.Never;
            timerPosCountdown.Start();
        }

        /// <summary>
        /// Stops both timers and hides the countdown; nothing restarts them until PosTimeoutStart
        /// is called.
        /// </summary>
        private void PosTimeoutStop()
        {
            timerPosTimeout.Stop();
            timerPosCountdown.Stop();
            barTimeoutCountdown.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// When the company uses POS timeouts, an open sales screen handles its cart first; the
        /// session is then logged out unless the screen's timeout action is to do nothing.
        /// </summary>
        private void timerPosTimeout_Tick(object sender, EventArgs e)
        {
            // Without POS timeouts the tick returns without stopping the timer, so it fires again
            // every interval and checks the setting each time.
            if (!(GlobalPM.Instance.CompanyInfo?.UsePosTimeout ?? false))
            {
                return;
            }

            // Stopped before the screen is asked, so the timer cannot fire again while the screen
            // handles its cart.
            PosTimeoutStop();

            // Logout is the default, so any screen other than the two sales screens, or no screen,
            // is logged out.
            bool logout = true;
            // A sales screen is asked only when it is the one in dockPanel; an instance that
            // exists but is not shown is ignored. Its ContinueOn decides the outcome: true logs
            // out, false restarts a full idle period.
            if (_ucSimpleSales != null && dockPanel.Controls.Contains(_ucSimpleSales))
            {
                logout = _ucSimpleSales.TimeoutTriggered().ContinueOn;
            }
            else if (_ucSalesOrder != null && dockPanel.Controls.Contains(_ucSalesOrder))
            {
                logout = _ucSalesOrder.TimeoutTriggered().ContinueOn;
            }

            if (logout)
            {
                MainMessagePump(POS_ScreenChangeEnums.Logout, null);
            }
            else
            {
                PosTimeoutStart();
            }
        }

        #endregion

        #region Notifications

        private void timerNotificationQueryInterval_Tick(object sender, EventArgs e)
        {
            // A tick starts a query only when none is running and notifications are enabled. The
            // interval timer is stopped so no tick fires during the query, and RunWorkerCompleted
            // restarts it.
            if (!bgwNotifications.IsBusy && GlobalPM.Instance.EnableNotifications)
            {
                timerNotificationQueryInterval.Stop();
                bgwNotifications.RunWorkerAsync();
            }
        }

        private void bgwNotifications_DoWork(object sender, DoWorkEventArgs e)
        {
            // QueryInProgress is set on the worker thread before GetData; the count is read from
            // NotificationDataHandler.DataItem when the worker completes.
            NotificationDataHandler.QueryInProgress = true;
            NotificationDataHandler.GetData();
        }

        /// <summary>
        /// Shows the unread count on the status bar the same way DecrementNotificationCountByOne
        /// does, and starts the next query interval.
        /// </summary>
        private void bgwNotifications_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // For example, a DataItem of 3 gives "UNREAD NOTIFICATIONS :3" with the alarm image; 0
            // or a negative count gives "NOTIFICATIONS" with alarm_white.
            _unreadCount = NotificationDataHandler.DataItem;
            barButtonNotifications.Caption = _unreadCount <= 0 ? "NOTIFICATIONS" : $"UNREAD NOTIFICATIONS :{_unreadCount}";
            barButtonNotifications.ImageOptions.Image = _unreadCount > 0 ? POS2_5.Properties.Resources.alarm : POS2_5.Properties.Resources.alarm_white;

            // Polling continues only while logged in; after logout the timer stays stopped once
            // the current query finishes.
            if (GlobalPM.Instance.IsLoggedIn)
            {
                timerNotificationQueryInterval.Start();
            }
        }

        #endregion

        #region Product Images

        /// <summary>
        /// Loads the speed menu images sent by the loading screen into the shared image cache, so
        /// the menus do not fetch them while they are built.
        /// </summary>
        private void bgwSpeedMenuImages_DoWork(object sender, DoWorkEventArgs e)
        {
            // ToList takes a copy, so a change to _productImageUrls during the loop does not break
            // it; a null list gives no work.
            foreach (string url in _productImageUrls?.ToList() ?? new List<string>())
            {
                try
                {
                    // Images already in the shared cache are not fetched again, so repeated runs
                    // only add URLs that are new.
                    if (GlobalPM.Instance.ProductImages.ContainsKey(url))
                    {
                        continue;
                    }

                    System.Drawing.Image img = AWSImageTools.GetImageFromUrl(url);
                    // A null image is not cached, so that URL is tried again on the next run.
                    if (img != null)
                    {
                        GlobalPM.Instance.ProductImages[url] = new ProductImageTempViewModel(img);
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one URL is logged and the loop moves on to the next URL.
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                }
            }
        }

        private void bgwSpeedMenuImages_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Trace only: records how many product images the shared cache holds after the run.
            LoggingService.Instance.LogTrace("Preload", $"Product Images Cached: {GlobalPM.Instance.ProductImages.Count}", GlobalPM.Instance.LoggingLevel);
        }

        #endregion

        #region Updates

        /// <summary>
        /// Checks for a program update in the background for companies that receive updates, and
        /// shows the update button and alert when one is found.
        /// </summary>
        private void timerUpdateCheck_Tick(object sender, EventArgs e)
        {
            // When there is no company response, ReceivesUpdates counts as false for the check.
            CheckUpdateResultEnum result = GlobalPM.Instance.CheckForUpdateOnly(_companyResponse?.ReceivesUpdates ?? false,
                GlobalPM.Instance.CompanyName, GlobalPM.Instance.WorkstationName, GlobalPM.Instance.Username,
                false, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

            // Only UpdateAvailable changes the screen; any other result leaves the button and the
            // alert as they were.
            if (result == CheckUpdateResultEnum.UpdateAvailable)
            {
                barUpdateAvailable.Visibility = BarItemVisibility.Always;
                ShowAlert(new AlertInfo("Update Available", "An update is available. Click Update Available to install it.") { Tag = "UpdateWarn" });
            }
        }

        private void barUpdateAvailable_ItemClick(object sender, ItemClickEventArgs e)
        {
            CheckUpdateResultEnum result = GlobalPM.Instance.CheckForUpdates(_companyResponse?.ReceivesUpdates ?? false,
                GlobalPM.Instance.CompanyName, GlobalPM.Instance.WorkstationName, GlobalPM.Instance.Username,
                true, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

            // For example, UpdateAvailable gives only the message, UpdateRequired gives the
            // required-update label and the message, and UpToDate gives neither.
            if (result == CheckUpdateResultEnum.UpdateRequired)
            {
                barRequiredUpdate.Visibility = BarItemVisibility.Always;
            }

            if (result != CheckUpdateResultEnum.UpToDate)
            {
                XtraMessageBox.Show("The update will be installed the next time the program is launched.");
            }
        }

        #endregion

        /// <summary>
        /// Shows the program information: version, company, store, workstation and network state.
        /// </summary>
        private void ShowPiTool()
        {
            GlobalPM globalPM = GlobalPM.Instance;
            string info = $"RealTimePOS {globalPM.ExCoreInfo.ProductVersion}"
                + $"{Environment.NewLine}Company: {globalPM.CompanyName} ({globalPM.CompanyCode})"
                + $"{Environment.NewLine}Store: {globalPM.InvGroupName}"
                + $"{Environment.NewLine}Workstation: {globalPM.WorkstationName}"
                + $"{Environment.NewLine}Network: {globalPM.NetworkState}"
                + $"{Environment.NewLine}Copyright © 2007-{DateTime.Now.Year}";
            XtraMessageBox.Show(info, "About");
        }

        #region Toolbar

        /// <summary>
        /// Each toolbar handler only sends its screen change to MainMessagePump with no payload,
        /// and the switch itself happens there; note that barBtnReceiving opens InventoryManagement
        /// and btnAbout sends ShowPiTool.
        /// </summary>
        private void barBtnSales_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.Sales, null);
        }

        private void btnSalesOrders_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.SalesOrderOptions, null);
        }

        private void barButtonWorkOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.WorkOrders, null);
        }

        private void btnCustomers_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.Customers, null);
        }

        private void btnReports_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.Reports, null);
        }

        private void barBtnReceiving_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.InventoryManagement, null);
        }

        private void barButtonDashboard_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.DashboardHome, null);
        }

        private void barBtnTimecards_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.TimecardOptions, null);
        }

        private void barButtonWebOrders_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.WebOrders, null);
        }

        private void barButtonSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.Settings, null);
        }

        private void btnEndOfDay_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.EndOfDayOptions, null);
        }

        private void btnLogout_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.Logout, null);
        }

        private void btnAdmin_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.AdminOptions, null);
        }

        private void barButtonNotifications_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.Notifications, null);
        }

        private void btnAbout_Click(object sender, ItemClickEventArgs e)
        {
            MainMessagePump(POS_ScreenChangeEnums.ShowPiTool, null);
        }

        #endregion
    }
}
