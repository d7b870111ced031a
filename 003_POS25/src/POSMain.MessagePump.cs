/*
 * Dispatches each screen change of the main POS form, and each update to the customer-facing or
 * modern pole display, through MainMessagePump, which takes a member of POS_ScreenChangeEnums plus
 * an optional payload whose expected type depends on that member. A shared _screenSwitchInProgress
 * flag drops a guarded request that arrives while another is still running. Display updates and
 * the login, logout and create requests bypass that flag. Loading runs the startup process and
 * then either exits or starts the startup worker. SuccessfulLogin loads session data into GlobalPM
 * and calls the pump again to reach the sales screen or main menu, while Logout clears that data
 * and calls the pump again for Login. Most cases that check a payload's type skip their work when
 * the type doesn't match.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Deployment.Application;
using System.Collections.Generic;
using DevExpress.XtraBars.Alerter;
using IdeaBlade.EntityServices;


namespace POS2_5
{
    public partial class POSMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Being async void, callers can't await it, and its exceptions go to the synchronization
        /// context rather than to the caller. It runs synchronously up to its only await, which is
        /// in Loading. So a nested call made inside a case completes before the outer case goes on,
        /// unless that nested call is Loading.
        /// </summary>
        private async void MainMessagePump(POS2_5.Enums.POS_ScreenChangeEnums nextScreen, object payload = null)
        {
            // Once _isExiting is true, set on the failed-startup path, every later request is
            // ignored.
            if(!_isExiting)
            {
                // The member's name drives the guard below. Prefixes group related members, so a
                // new CustomerFacingDisplay_ or Login member gets the same treatment with no
                // change here. Enum.GetName returns null for a value that is not a defined member,
                // so nextScreen has to be one.
                string state = Enum.GetName(typeof(POS2_5.Enums.POS_ScreenChangeEnums), nextScreen);

                // Display members are exempt from the guard, so a display can be updated while a
                // screen switch is running. For example, CustomerFacingDisplay_AddItem matches the
                // prefix, but RebuildPoleDisplay does not and stays guarded.
                bool screenSwitchIsCustomerDisplay = state.StartsWith("CustomerFacingDisplay_") || state.StartsWith("Modern_PoleDisplay");
                bool screenSwitchIsLogin = state.StartsWith("Login");
                bool screenSwitchIsLogout = state.StartsWith("Logout");
                // These two match by exact name, so EstimateConvertToSalesOrder and
                // SalesOrderOptions remain guarded.
                bool screenSwitchIsSalesOrderCreate = state.Equals("SalesOrderCreate");
                bool screenSwitchIsEstimateCreate = state.Equals("EstimateCreate");

                // For any other member, a request that arrives during a switch returns here and is
                // lost, not queued. Otherwise the request marks a switch as running until the flag
                // is cleared at the end of the method or earlier inside a case.
                if (!screenSwitchIsCustomerDisplay && !screenSwitchIsLogin && !screenSwitchIsSalesOrderCreate && !screenSwitchIsEstimateCreate && !screenSwitchIsLogout)
                {
                    if (this._screenSwitchInProgress)
                    {
                        return;
                    }

                    this._screenSwitchInProgress = true;
                }

                // Every request that gets past the guard is logged, exempt ones included; dropped
                // requests return before this point and leave no log entry.
                EntityServices.Services.LoggingService.Instance.LogInfo($"MainMessagePump Called with {nextScreen}"
                    , GlobalPM.Instance.LoggingLevel);

                POS2_5.Enums.POS_ScreenChangeEnums screen = nextScreen;

                switch (screen)
                {
                    // Loading is guarded, so the flag stays set across the await below, and
                    // guarded requests made during startup are dropped.
                    case POS2_5.Enums.POS_ScreenChangeEnums.Loading:
                        {
                            this.bar2.Visible = false;

                            // A new ValidationDisplay is created on each Loading request.
                            // Show(this) makes this form its owner, so the window stays above the
                            // form while startup runs.
                            _validationDisplay = new RT_CoreUi.Forms.ValidationDisplay();
                            _validationDisplay.Show(this);
                            _validationDisplay.BringToFront();


                            EntityServices.Services.LoggingService.Instance.LogInfo("Loading Application Information."
                                , GlobalPM.Instance.LoggingLevel);

                            // The await hands control back to the message loop. The rest of this
                            // case runs after the startup process completes, back on the UI thread
                            // where the call began.
                            _startUpResult = await RunStartupProcess();

                            EntityServices.Services.LoggingService.Instance.LogInfo($"StartupProcess Result Log: {_startUpResult.Log}"
                                , GlobalPM.Instance.LoggingLevel);

                            // The license goes to GlobalPM before the Continue check, so it is set
                            // even on the exit path.
                            GlobalPM.Instance.License = _startUpResult.License;

                            // On a failed startup, the message is shown only if ShowMessage asks
                            // for it. Setting _isExiting makes every later call return at once,
                            // and bypassCloseConfirmation is set before Application.Exit, as it is
                            // before every exit or restart in this method.
                            if(!_startUpResult.Continue)
                            {
                                if (_startUpResult.ShowMessage)
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(_startUpResult.MessageToShow);
                                }

                                _isExiting = true;
                                bypassCloseConfirmation = true;
                                Application.Exit();
                                return;
                            }


                            // A blank or missing key leaves the saved setting unchanged. A
                            // non-blank key replaces it and is persisted with Save.
                            if(!string.IsNullOrWhiteSpace(_startUpResult.Key))
                            {
                                POS2_5.Properties.Settings.Default.Key = _startUpResult.Key;
                                POS2_5.Properties.Settings.Default.Save();
                            }

                            // These fields keep the startup results for use by the rest of the
                            // form.
                            _license = _startUpResult.License;
                            _companyResponse = _startUpResult.CompanyResponse;
                            _workstationResponse = _startUpResult.WorkstationResponse;


                            EntityServices.Enums.CheckUpdateResultEnum result = default(EntityServices.Enums.CheckUpdateResultEnum);

                            // This only logs whether the company receives updates; a null response
                            // is logged instead of being read.
                            if (_companyResponse != null)
                            {
                                EntityServices.Services.LoggingService.Instance.LogInfo($"Company Receives Updates: {_companyResponse.ReceivesUpdates}", GlobalPM.Instance.LoggingLevel);
                            }
                            else
                            {
                                EntityServices.Services.LoggingService.Instance.LogInfo($"Company Response from API was null", GlobalPM.Instance.LoggingLevel);
                            }


                            // A result other than the enum's default shows the update prompt
                            // modally, then restarts the application and ends this process with
                            // exit code 0. Environment.Exit does not return, so the return after
                            // it is not reached.
                            if(result != default(EntityServices.Enums.CheckUpdateResultEnum))
                            {
                                using (POS2_5.Prompts.UpdateStatusPrompt updateStatusPrompt = new POS2_5.Prompts.UpdateStatusPrompt())
                                {
                                    updateStatusPrompt.ShowDialog();
                                    bypassCloseConfirmation = true;
                                    Application.Restart();
                                    Environment.Exit(0);
                                    return;
                                }

                            }
                            else
                            {
                                // Otherwise startup continues in bgwRunStartupProcess_DoWork,
                                // wired in InitializeComponent, which runs on a thread-pool
                                // thread.
                                bgwRunStartupProcess.RunWorkerAsync();
                            }
                        }
                        break;
                    // Login is exempt from the guard. The second screen is shown in its inactive
                    // state only when the workstation enables it; a null Workstation counts as not
                    // enabled through the ?. and == true test. Focus goes to the username box
                    // last, after any display window has been shown.
                    case POS2_5.Enums.POS_ScreenChangeEnums.Login:
                        this.bar2.Visible = false;
                        ClearControls();
                        this.SetLoginScreen();

                        if (GlobalPM.Instance.Workstation?.EnableSecondScreenDisplay == true)
                        {
                            this.CustomerFacingDisplay_Show();
                            this.CustomerFacingDisplay_SetInactiveScreen();
                        }

                        this._ucLogin.SetFocusUsername();
                        break;
                    // PosTimeoutStart is called on each return to the main menu, and the status
                    // bar is shown again.
                    case POS2_5.Enums.POS_ScreenChangeEnums.MainMenu:
                        ClearControls();
                        this.PosTimeoutStart();
                        this.bar2.Visible = true;
                        this.SetMainMenu();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.Sales:
                        ClearControls();
                        // Sales opens with a default SalesScreenStartWrapper, which has no
                        // StartType or reorder details set.
                        this.SetSalesScreen(new POS2_5.Common.SalesScreenStartWrapper());
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.Reports:
                        ClearControls();
                        this.SetReportingBaseV2UserControl();
                        break;
                    // ManagerMenu only clears the current screen and hides the status bar; it sets
                    // no new screen.
                    case POS2_5.Enums.POS_ScreenChangeEnums.ManagerMenu:
                        ClearControls();
                        this.bar2.Visible = false;
                        break;
                    // Close raises FormClosing, which is handled by POSMain_FormClosing as wired
                    // in InitializeComponent; the flag is set before the close so that handler
                    // sees it.
                    case POS2_5.Enums.POS_ScreenChangeEnums.ExitApp:
                        bypassCloseConfirmation = true;
                        this.Close();
                        break;
                    // Prepares the session after a login, in this order: check drive space, set
                    // the persistence order, confirm default products and department, load payment
                    // settings, show the workstation's display, start notifications, load lookup
                    // lists, and finally move on to the first screen.
                    case POS2_5.Enums.POS_ScreenChangeEnums.SuccessfulLogin:
                        {
                            ClearControls();

                            // The free drive space check runs before any session data is loaded.
                            EntityServices.Utilities.FileUtilities.CheckLowAvailableDriveSpace();

                            EntityServices.Services.LoggingService.Instance.LogTrace("POSMain", "Log In Successful"
                                , GlobalPM.Instance.LoggingLevel);

                            GlobalPM globalPM = GlobalPM.Instance;

                            // The default persistence order is logged before SetPersistenceOrder
                            // and the current one after it, so the log shows both sides of the
                            // change.
                            globalPM.LogDefaultPersistenceOrder(EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            globalPM.SetPersistenceOrder(EntityServices.Services.LoggingService.Instance);
                            globalPM.LogCurrentPersistenceOrder(EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                            // Tax rules are loaded only after the persistence order is set.
                            globalPM.GetInvGroupCategoryTaxRules();

                            // exCoreInfo and loggingService are read once and shared by the five
                            // Confirm calls that follow.
                            RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo = globalPM.ExCoreInfo;
                            EntityServices.Services.LoggingService loggingService = EntityServices.Services.LoggingService.Instance;

                            // These calls dereference globalPM.Employee, so the login must already
                            // have set the employee. ConfirmDefaultDepartment is the only one of
                            // the five that takes no employee id.
                            EntityServices.Utilities.TechnicianFunctions.ConfirmDefaultArPaymentProduct(globalPM.PersistenceManager
                                , globalPM.CompanyCode, globalPM.Employee.EmployeeId, globalPM.GetQueryStrategy()
                                , loggingService, exCoreInfo);

                            EntityServices.Utilities.TechnicianFunctions.ConfirmDefaultLaborProduct(globalPM.PersistenceManager,
                                globalPM.CompanyCode, globalPM.Employee.EmployeeId,
                                globalPM.GetQueryStrategy(), loggingService, exCoreInfo);

                            EntityServices.Utilities.TechnicianFunctions.ConfirmDefaultDepartment(globalPM.PersistenceManager,
                                globalPM.CompanyCode, globalPM.GetQueryStrategy(),
                                loggingService, exCoreInfo);

                            EntityServices.Utilities.TechnicianFunctions.ConfirmDefaultGiftCardProduct(globalPM.PersistenceManager,
                                globalPM.CompanyCode, globalPM.Employee.EmployeeId,
                                globalPM.GetQueryStrategy(), loggingService, exCoreInfo);

                            // Only the flash item's result is kept, stored in DefaultFlashItem.
                            globalPM.DefaultFlashItem = EntityServices.Utilities.TechnicianFunctions.ConfirmDefaultFlashItem(globalPM.PersistenceManager,
                                globalPM.CompanyCode, globalPM.Employee.EmployeeId,
                                globalPM.GetQueryStrategy(), loggingService, exCoreInfo);

                            // Credit and prepaid settings are loaded on every login, after the
                            // defaults are confirmed.
                            POS2_5.EpsClasses.DataCapClasses.DataCapParams.LoadCreditSettings();
                            POS2_5.EpsClasses.DataCapClasses.DataCapParams.LoadPrepaidSettings();

                            // Workstation is dereferenced here without ?., unlike in Login. A
                            // ModernPoleDisplay sales screen gets the pole display; any other type
                            // gets the classic customer display in its inactive state.
                            bool show_pole = GlobalPM.Instance.Workstation.ActiveSalesScreen == (long)POS2_5.Enums.POS_SaleScreenTypeEnums.ModernPoleDisplay;

                            if(show_pole)
                            {
                                this.ModernPoleDisplay_Show();
                            }
                            else
                            {
                                this.CustomerFacingDisplay_Show();
                                this.CustomerFacingDisplay_SetInactiveScreen();
                            }

                            // The worker starts only when notifications are enabled and it is not
                            // already running, because RunWorkerAsync throws on a busy
                            // BackgroundWorker. The query timer is stopped before the worker
                            // starts.
                            if (!bgwNotifications.IsBusy && GlobalPM.Instance.EnableNotifications)
                            {
                                timerNotificationQueryInterval.Stop();
                                bgwNotifications.RunWorkerAsync();
                            }
                            

                            globalPM.LoadEmployeeList();
                            globalPM.LoadDefaultPriceLevels();
                            globalPM.LoadDepartmentNames();
                            globalPM.LoadCustomerInfoConfiguration();

                            // The flag is cleared before the nested call below because Sales and
                            // MainMenu are guarded and would be dropped while it is still set.
                            this._screenSwitchInProgress = false;

                            this.PosTimeoutStart();

                            // timerUpdateCheck ticks every 3600000 ms, one hour, as set in
                            // InitializeComponent. UpdateCheckPause and UpdateCheckRestart stop
                            // and start it.
                            this.timerUpdateCheck.Start();


                            // SecurityGroup.SalesAfterLogin picks the first screen. The nested
                            // call runs synchronously, clears the flag at its own end, and returns
                            // here before the captions are set.
                            if (GlobalPM.Instance.Employee.SecurityGroup.SalesAfterLogin)
                            {
                                EntityServices.Services.LoggingService.Instance.LogTrace("SuccessfulLogin", "Login Successful, Going to Sales Screen"
                                , GlobalPM.Instance.LoggingLevel);

                                MainMessagePump(POS2_5.Enums.POS_ScreenChangeEnums.Sales, null);
                            }
                            else
                            {
                                MainMessagePump(POS2_5.Enums.POS_ScreenChangeEnums.MainMenu, null);
                                this.bar2.Visible = true;
                            }

                            // A null UserName or WorkstationName leaves its caption null through
                            // ?.ToUpper.
                            this.barUsername.Caption = GlobalPM.Instance.Employee.UserName?.ToUpper();
                            this.barWorkstation.Caption = GlobalPM.Instance.Workstation.WorkstationName?.ToUpper();

                        }
                        break;
                    // InvalidWorkstation and every other member whose case only breaks do nothing
                    // here. Guarded ones still set and then clear the flag, and while a switch is
                    // running they are dropped at the guard.
                    case POS2_5.Enums.POS_ScreenChangeEnums.InvalidWorkstation:
                        break;
                    // Logout is exempt from the guard, so it runs even during a switch. It stops
                    // the notification and timeout timers, clears the screen and status bar,
                    // resets the session fields, resets the workstation's display, and then goes
                    // to Login.
                    case POS2_5.Enums.POS_ScreenChangeEnums.Logout:

                        EntityServices.Services.LoggingService.Instance.LogTrace("POSMain", "Logging out User."
                                    , GlobalPM.Instance.LoggingLevel);

                        this.timerNotificationQueryInterval.Stop();

                        this.PosTimeoutStop();

                        this.ClearControls();

                        // Clear Bottom Bar
                        this.barUsername.Caption = String.Empty;
                        this.bar2.Visible = false;
                        

                        // Clear GlobalPM Working Variables
                        GlobalPM.Instance.Employee = null;
                        // EmployeePermissions is cleared in place rather than replaced, so every
                        // reference to that collection also sees it empty. MaxReturnValue goes to
                        // -1.
                        GlobalPM.Instance.EmployeePermissions.Clear();
                        GlobalPM.Instance.MaxReturnValue = -1;
                        GlobalPM.Instance.CurrentCashier = null;
                        GlobalPM.Instance.IsLoggedIn = false;


                        // Workstation stays loaded across logout and is dereferenced directly. The
                        // pole display, if it exists, is reset with its non-cash label; otherwise
                        // the classic display's cashier is set to null.
                        bool show_pole_logout = GlobalPM.Instance.Workstation.ActiveSalesScreen == (long)POS2_5.Enums.POS_SaleScreenTypeEnums.ModernPoleDisplay;

                        if(show_pole_logout)
                        {
                            _modern_PoleDisplay?.ResetPoleDisplay(new RT2_5.Models.Unmapped.PoleDisplayParams{ NonCashLabel = "Non Cash Total" });
                        }
                        else
                        {
                            this.CustomerFacingDisplay_SetCashier(null);
                        }
                        
                        // The flag is cleared here so the nested Login call, and anything it
                        // triggers, starts with no switch marked as running.
                        this._screenSwitchInProgress = false;
                        

                        EntityServices.Services.LoggingService.Instance.LogTrace("POSMain", "Log Out Successful"
                                , GlobalPM.Instance.LoggingLevel);

                        this.MainMessagePump(POS2_5.Enums.POS_ScreenChangeEnums.Login, null);
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.Customers:
                        ClearControls();

                        // CustomerListUsePaging chooses between the paged list and the full
                        // customer list.
                        if(GlobalPM.Instance.CustomerListUsePaging)
                        {
                            this.SetCustomerPagedList();
                        }
                        else
                        {
                            this.SetCustomerList();
                        }

                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.Settings:
                        ClearControls();
                        this.SetSettingsScreen();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.EndOfDayOptions:
                        ClearControls();
                        this.SetEndOfDayOptions();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.TransactionList:
                        // TransactionList, SalesOrderRecall, EstimateRecall, AdjustQuantities,
                        // DashboardHome and ShowPiTool don't call ClearControls first, so the
                        // current screen's controls stay in place when their method runs.
                        this.SetTransactionList();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.AdminOptions:
                        ClearControls();
                        this.SetAdminOptions();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.TransferList:
                        ClearControls();
                        this.SetTransferList();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ReceivingOptions:
                        ClearControls();
                        this.SetReceivingOptions();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.PurchaseOrderList:
                        ClearControls();
                        this.SetReviewPurchaseOrders();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.InventoryManagement:
                        ClearControls();
                        this.SetInventoryManagement();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ReviewReceiving:
                        ClearControls();
                        this.SetReviewReceiving();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.SalesOrderOptions:
                        ClearControls();
                        this.SetSalesOrderOptions();
                        break;
                    // SalesOrderCreate is exempt from the guard. On a ModernRT4 sales order
                    // screen, a SalesOrderCreateParams payload is passed to BuildSalesOrderScreen,
                    // and any other payload is replaced by new default params. Other screen types
                    // use SetSalesOrderScreen with the SalesOrderCreate start type and ignore the
                    // payload.
                    case POS2_5.Enums.POS_ScreenChangeEnums.SalesOrderCreate:
                        ClearControls();


                        if (GlobalPM.Instance.Workstation.ActiveSalesOrderScreen == (long)POS2_5.Enums.POS_SaleScreenTypeEnums.ModernRT4)
                        {
                            POS2_5.Sales.SalesOrderCreateParams salesOrderCreateParams = new POS2_5.Sales.SalesOrderCreateParams();

                            if(payload != null && payload is POS2_5.Sales.SalesOrderCreateParams)
                            {
                                salesOrderCreateParams = (POS2_5.Sales.SalesOrderCreateParams)payload;
                            }

                            this.BuildSalesOrderScreen(new POS2_5.Common.SalesScreenStartWrapper(), salesOrderCreateParams);
                            salesOrderCreateParams = null;
                        }
                        else
                        {
                            this.SetSalesOrderScreen(new POS2_5.Common.SalesScreenStartWrapper() { StartType = POS2_5.Enums.SalesScreenStartEnum.SalesOrderCreate });
                        }

                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.SalesOrderRecall:
                        this.SetSalesOrderRecall();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ClockInOrOut_ReturnToSales:
                        {
                            ClearControls();
                            // The argument is the screen to return to after clocking in or out:
                            // Sales here, TimecardOptions in the next case.
                            this.SetClockInOrOut(POS2_5.Enums.POS_ScreenChangeEnums.Sales);
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ClockInOrOut_ReturnToTimecardOptions:
                        {
                            this.ClearControls();
                            this.SetClockInOrOut(POS2_5.Enums.POS_ScreenChangeEnums.TimecardOptions);
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ManageTimecards:
                        this.ClearControls();
                        this.SetTimecards();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.TimecardOptions:
                        this.ClearControls();
                        this.SetTimecardOptions();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ViewStoreInventory:
                        ClearControls();
                        this.SetViewStoreInventory();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ViewProductCatalog:
                        ClearControls();
                        this.SetViewProductCatalog();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ViewInTransitQuantities:
                        ClearControls();
                        this.SetViewInTransitQuantities();
                        break;
                    // Decrements the unread count shown on the notifications button. At 0 nothing
                    // is decremented and only the caption and white icon are reset. Example: 3
                    // becomes 2, with caption UNREAD NOTIFICATIONS :2 and the alarm icon; 1
                    // becomes 0, with caption NOTIFICATIONS and alarm_white.
                    case POS2_5.Enums.POS_ScreenChangeEnums.DecrementNotificationCountByOne:
                        {
                            if(_unreadCount == 0)
                            {
                                barButtonNotifications.Caption = "NOTIFICATIONS";
                                barButtonNotifications.ImageOptions.Image = POS2_5.Properties.Resources.alarm_white;
                            }
                            else
                            {
                                _unreadCount = _unreadCount - 1;

                                barButtonNotifications.Caption = _unreadCount <= 0 ? "NOTIFICATIONS" : $"UNREAD NOTIFICATIONS :{_unreadCount}";
                                barButtonNotifications.ImageOptions.Image = _unreadCount != 0 ? POS2_5.Properties.Resources.alarm : POS2_5.Properties.Resources.alarm_white;
                            }
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.Notifications:
                        // The query timer stays stopped while SetNotifications runs and is started
                        // again once it returns.
                        this.timerNotificationQueryInterval.Stop();
                        // The flag is cleared before the dialog opens, so the count updates that
                        // it sends through MainMessagePump are not dropped as a screen switch.
                        this._screenSwitchInProgress = false;
                        this.SetNotifications();
                        this.timerNotificationQueryInterval.Start();
                        break;
                    // Pausing or starting notification queries, like pausing or restarting the
                    // update check, is a guarded request, so it is dropped while a screen switch
                    // is running.
                    case POS2_5.Enums.POS_ScreenChangeEnums.PauseNotificationQueries:
                        this.PauseNotificationQueries();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.StartNotificationQueries:
                        this.StartNotificationQueries();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerCompaniesList:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerOptions:
                        this.ClearControls();
                        this.SetCustomerOptions();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.AdjustQuantities:
                        this.AdjustQuantities();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.Dashboard:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.DashboardHome:
                        this.SetDashboardHome();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ManageDefectiveProducts:
                        this.ClearControls();
                        this.SetManageDefective();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.WebOrders:
                        this.ClearControls();
                        this.SetWebOrders();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.WorkOrders:
                        this.ClearControls();
                        this.SetWorkOrders();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.SendWorkOrderToSales:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.RebuildPoleDisplay:
                        // Both displays are disposed, not closed (the toolkit's dialog that asks
                        // for this holds them disabled), and the workstation's one is built again.
                        _customerFacingDisplay?.Dispose();
                        _modern_PoleDisplay?.Dispose();
                        // Only the display matching ActiveSalesScreen is shown again. The classic
                        // display is shown without setting its inactive screen, unlike at login.
                        if (GlobalPM.Instance.Workstation.ActiveSalesScreen == (long)POS2_5.Enums.POS_SaleScreenTypeEnums.ModernPoleDisplay)
                        {
                            this.ModernPoleDisplay_Show();
                        }
                        else
                        {
                            this.CustomerFacingDisplay_Show();
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_SetCustomer:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_ClearCustomer:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_AddItem:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_Reset:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_SetTransactionNumber:
                        // A PoleDisplayParams payload goes to the modern pole display when either
                        // the sales screen or the sales order screen uses it, and otherwise does
                        // nothing. Any other payload, including null, goes to the classic display,
                        // which is shown after the alternate pole display is cleared. The number
                        // passed is payload?.ToString(), so a null payload sends null.
                        if (payload is RT2_5.Models.Unmapped.PoleDisplayParams)
                        {
                            var pole_params = payload as RT2_5.Models.Unmapped.PoleDisplayParams;

                            if (GlobalPM.Instance.Workstation.ActiveSalesScreen == (long)POS2_5.Enums.POS_SaleScreenTypeEnums.ModernPoleDisplay 
                                || GlobalPM.Instance.Workstation.ActiveSalesOrderScreen == (long)POS2_5.Enums.POS_SaleScreenTypeEnums.ModernPoleDisplay)
                            {
                                _modern_PoleDisplay?.SetTransactionNumber(pole_params?.TransactionNumber?.ToString());
                            }

                            pole_params = null;
                        }
                        else
                        {
                            this.ClearAltPoleDisplay();
                            this.CustomerFacingDisplay_Show();

                            this.CustomerFacingDisplay_SetTransactionNumber(payload?.ToString());
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_RebuildDisplay:
                        // A List<CartItemViewModel> rebuilds the classic display and a
                        // List<SimpleCartItemViewModel> rebuilds the modern pole display; any
                        // other payload is ignored.
                        if (payload is List<POS2_5.ViewModels.CartItemViewModel>)
                        {
                            this.CustomerFacingDisplay_Show();
                            this.CustomerFacingDisplayRebuild(payload as List<POS2_5.ViewModels.CartItemViewModel>);
                        }
                        else if(payload is List<POS2_5.ViewModels.SimpleCartItemViewModel>)
                        {
                            //Rebuilding the Modern pole Display

                            try
                            {
                                var items = payload as List<POS2_5.ViewModels.SimpleCartItemViewModel>;

                                List<POS2_5.ViewModels.PoleDisplayItemViewModel> viewmodels = new List<ViewModels.PoleDisplayItemViewModel>();

                                // Each simple item becomes a PoleDisplayItemViewModel with its own
                                // Quantity and true as the third argument. ToList makes a copy, so
                                // the loop does not enumerate the caller's list directly.
                                foreach (var item in items.ToList())
                                {
                                    var model = new ViewModels.PoleDisplayItemViewModel(item, item.Quantity, true);
                                    viewmodels.Add(model);
                                    model = null;
                                }

                                this.ModernPoleDisplay_Show();

                                _modern_PoleDisplay?.Rebuild(viewmodels);

                                items = null;
                                viewmodels = null;
                            }
                            catch(System.Exception ex)
                            {
                                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo
                                    , true, "MainMessagePump", @"C:\RT2_5 Dev\RT2_5-BETA\POS2_5\POSMain.cs"
                                    , 939);
                            }
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_Close:
                        this.CustomerFacingDisplay_Close();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_Show:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_AddRange:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_AddActivity:
                        // Only a string payload adds a single activity; AddActivities needs a
                        // List<string>.
                        if (payload is string)
                        {
                            this.CustomerFacingDisplay_AddActivity(payload?.ToString());
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_AddActivities:
                        if (payload is List<string>)
                        {
                            this.CustomerFacingDisplay_AddActivities(payload as List<string>);
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.PreLoadProductImages:
                        // A preload that arrives while the image worker is still busy with an
                        // earlier one is dropped, because RunWorkerAsync throws on a busy
                        // BackgroundWorker and the running worker keeps its list.
                        if (payload is List<string> && !bgwSpeedMenuImages.IsBusy)
                        {
                            _productImageUrls = payload as List<string>;
                            bgwSpeedMenuImages.RunWorkerAsync();
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_SetInactiveScreen:
                        this.CustomerFacingDisplay_SetInactiveScreen();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_SetSalesScreen:
                        // RT4 sets the classic display's sales screen and ModernPoleDisplay shows
                        // the pole display; any other sales screen type leaves the displays as
                        // they are.
                        if (GlobalPM.Instance.Workstation.ActiveSalesScreen == (long)POS2_5.Enums.POS_SaleScreenTypeEnums.RT4)
                        {
                            this.CustomerFacingDisplay_SetSalesScreen();
                        }
                        else if(GlobalPM.Instance.Workstation.ActiveSalesScreen == (long)POS2_5.Enums.POS_SaleScreenTypeEnums.ModernPoleDisplay)
                        {
                            this.ModernPoleDisplay_Show();
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_ResetToSales:
                        // For the pole display, ResetToSales closes the classic display and resets
                        // the pole display with its non-cash label, the same reset used at logout.
                        if (GlobalPM.Instance.Workstation.ActiveSalesScreen == (long)POS2_5.Enums.POS_SaleScreenTypeEnums.RT4)
                        {
                            this.CustomerFacingDisplay_SetSalesScreen();
                        }
                        else if(GlobalPM.Instance.Workstation.ActiveSalesScreen == (long)POS2_5.Enums.POS_SaleScreenTypeEnums.ModernPoleDisplay)
                        {
                            this.CustomerFacingDisplay_Close();
                            _modern_PoleDisplay?.ResetPoleDisplay(new RT2_5.Models.Unmapped.PoleDisplayParams { NonCashLabel = "Non Cash Total" });
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_SetExchangeScreen:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_SetExchangePaid:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_SetCashier:
                        // Only an Employee payload is passed on, so this case never sets the
                        // cashier to null the way Logout does.
                        if (payload is RT2_5.Models.Employee)
                        {
                            this.CustomerFacingDisplay_SetCashier(payload as RT2_5.Models.Employee);
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.SendSOToWO:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.SendWOToSO:
                        this.ClearControls();

                        if (payload is RT2_5.Models.WorkOrder)
                        {
                            var wo = payload as RT2_5.Models.WorkOrder;

                            // A work order with no TransactionId is put on a new sales order first.
                            if (wo.TransactionId == null)
                            {
                                POS2_5.Utilities.WorkOrderUtils.CreateSalesOrderForWorkOrder(wo);
                            }
                            // This is checked again rather than with else, so an id set by
                            // CreateSalesOrderForWorkOrder is picked up; if the id is still null,
                            // no screen is set. The transaction is loaded by that id and opened
                            // with the SalesOrderRecall start type.
                            if (wo.TransactionId != null)
                            {
                                RT2_5.Models.Transaction transaction = EntityServices.Utilities.EntityTools.GetTransactionById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy()
                                    , (long)wo.TransactionId, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                
                                this.SetSalesOrderScreen(new POS2_5.Common.SalesScreenStartWrapper() { StartType = POS2_5.Enums.SalesScreenStartEnum.SalesOrderRecall, Transaction = transaction});
                                transaction = null;
                            }

                            this._screenSwitchInProgress = false;
                            wo = null;
                        }

                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.EstimateCreate:
                        {
                            ClearControls();

                            // EstimateCreate is exempt from the guard. When ActiveSalesOrderScreen
                            // is ModernRT4, the modern estimate screen is built with new default
                            // params; otherwise the sales screen opens with the EstimateCreate
                            // start type.
                            if (GlobalPM.Instance.Workstation.ActiveSalesOrderScreen == (long)POS2_5.Enums.POS_SaleScreenTypeEnums.ModernRT4)
                            {
                                this.BuildModernEstimateScreen(new POS2_5.Sales.SalesOrderCreateParams());
                            }
                            else
                            {
                                this.SetSalesScreen(new POS2_5.Common.SalesScreenStartWrapper() { StartType = POS2_5.Enums.SalesScreenStartEnum.EstimateCreate });
                            }

                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.EstimateRecall:
                        this.SetEstimateRecall();
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.EstimateConvertToSale:
                        // In both branches, the transaction's type id is set to 1 and saved
                        // through GlobalPM.SaveChanges before the screen opens. The branch is
                        // picked by ActiveSalesScreen, whereas the sales order cases check
                        // ActiveSalesOrderScreen. The modern screen also receives the current
                        // local time.
                        if (payload is RT2_5.Models.Transaction)
                        {
                            var tran = payload as RT2_5.Models.Transaction;

                            this.ClearControls();

                            if (GlobalPM.Instance.Workstation.ActiveSalesScreen == (long)POS2_5.Enums.POS_SaleScreenTypeEnums.ModernRT4)
                            {
                                tran.TransactionTypeId = 1;
                                GlobalPM.Instance.SaveChanges();

                                this.BuildModernSalesScreen(new POS2_5.Common.SalesScreenStartWrapper() { StartType = POS2_5.Enums.SalesScreenStartEnum.EstimateConvertToSale, Transaction = tran}, System.DateTime.Now);
                            }
                            else
                            {
                                tran.TransactionTypeId = 1;
                                GlobalPM.Instance.SaveChanges();

                                this.SetSalesScreen(new POS2_5.Common.SalesScreenStartWrapper() { StartType = POS2_5.Enums.SalesScreenStartEnum.EstimateConvertToSale, Transaction = tran });
                            }

                            tran = null;

                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.UpdateCheckPause:
                        {
                            this.timerUpdateCheck.Stop();
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.UpdateCheckRestart:
                        {
                            this.timerUpdateCheck.Start();
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.WorkOrdersDashboard:
                        {
                            this.ClearControls();
                            this.SetWorkOrderDashboard();
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ShowPiTool:
                        {
                            this.ShowPiTool();
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ReorderReceipt:
                        // The customer record's Re-Order: a new sale with the receipt's lines.
                        if (payload is EntityServices.ViewModels.TransactionViewModel)
                        {
                            ClearControls();
                            // The receipt's TransactionDetails become ReorderDetails on a new
                            // SalesScreenStartWrapper, with no StartType set.
                            this.SetSalesScreen(new POS2_5.Common.SalesScreenStartWrapper() { ReorderDetails = (payload as EntityServices.ViewModels.TransactionViewModel).TransactionDetails });
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.LoadTransactionFromCustomerRecord:
                        long transactionId;
                        // Accepts any payload whose ToString parses as a long, such as 42L or
                        // "42". Null, non-numeric text, and ids of 0 or less are ignored, and the
                        // screen is cleared only for a positive id.
                        if (long.TryParse(payload?.ToString(), out transactionId))
                        {
                            if (transactionId > 0)
                            {
                                this.ClearControls();
                                // The flag is cleared before the recall, which may switch to the
                                // main menu itself; that guarded call would otherwise be dropped.
                                this._screenSwitchInProgress = false;
                                this.RecallCustomerTransaction(transactionId);
                            }
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ReorderItem:
                        // The customer record's Re-Order Item: a new sale with one of the item.
                        if (payload is POS2_5.ViewModels.FlatTransactionHistoryViewModel)
                        {
                            ClearControls();
                            // The single detail carries the history row's ProductId and a Quantity
                            // of 1.
                            this.SetSalesScreen(new POS2_5.Common.SalesScreenStartWrapper() { ReorderDetails = new List<EntityServices.ViewModels.TransactionDetailViewModel>
                                { new EntityServices.ViewModels.TransactionDetailViewModel() { ProductId = (payload as POS2_5.ViewModels.FlatTransactionHistoryViewModel).ProductId, Quantity = 1 } } });
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.SelectCustomerOnReceipt:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.WOList_ReturnToSales:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.CustomerFacingDisplay_SetTotals:
                        // A PoleDisplayParams payload shows the modern pole display and passes on
                        // its totals, whatever sales screen type is active.
                        if (payload is RT2_5.Models.Unmapped.PoleDisplayParams)
                        {
                            this.ModernPoleDisplay_Show();
                            _modern_PoleDisplay?.SetTotals(payload as RT2_5.Models.Unmapped.PoleDisplayParams);
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.KIOSK_ShowAdminScreen:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.BeginCheckpoint:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.RollbackCheckpoint:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.HideParent:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ShowParent:
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.ShowAlert:
                        // AlertInfo is the DevExpress.XtraBars.Alerter type imported above; only a
                        // payload of that type is shown.
                        if (payload is AlertInfo)
                        {
                            this.ShowAlert(payload as AlertInfo);
                        }
                        break;
                    case POS2_5.Enums.POS_ScreenChangeEnums.EstimateConvertToSalesOrder:
                        if (payload is RT2_5.Models.Transaction)
                        {
                            var tran = payload as RT2_5.Models.Transaction;

                            this.ClearControls();

                            if (GlobalPM.Instance.Workstation.ActiveSalesOrderScreen == (long)POS2_5.Enums.POS_SaleScreenTypeEnums.ModernRT4)
                            {
                                // The ModernRT4 path converts and saves the transaction here;
                                // the classic sales screen changes its type as it opens.
                                tran.TransactionTypeId = 3;
                                GlobalPM.Instance.SaveChanges();

                                // The params carry the converted transaction's Id, and the same
                                // transaction object is passed in the start wrapper.
                                var salesOrderCreateParams = new POS2_5.Sales.SalesOrderCreateParams()
                                {
                                    TransactionId = tran.Id
                                };

                                this.BuildSalesOrderScreen(new POS2_5.Common.SalesScreenStartWrapper() { StartType = POS2_5.Enums.SalesScreenStartEnum.EstimateConvertToSalesOrder, Transaction = tran }, salesOrderCreateParams);
                                salesOrderCreateParams = null;
                            }
                            else
                            {
                                this.SetSalesScreen(new POS2_5.Common.SalesScreenStartWrapper() { StartType = POS2_5.Enums.SalesScreenStartEnum.EstimateConvertToSalesOrder, Transaction = tran });
                            }

                            tran = null;
                        }
                        break;
                    default:
                        break;
                }

                // Guarded members and the login, logout and create members clear the flag here.
                // Display updates leave it as it was, so a display update made during a switch
                // does not end that switch's guard.
                if (!screenSwitchIsCustomerDisplay)
                {
                    this._screenSwitchInProgress = false;
                }
            }
            else
            {
                // Once the form is exiting, every request returns here without effect.
                return;
            }

        }
    }
}
