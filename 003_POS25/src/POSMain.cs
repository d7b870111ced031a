/*
 * Manages the POS main form's second monitor and the content of its central dock panel. Two
 * customer-facing windows (the classic CustomerFacingDisplay and Modern_PoleDisplay) are kept
 * mutually exclusive: showing one closes the other, and both are placed maximized on the first
 * non-primary screen. The many Set* methods share one pattern: each keeps a cached user control in
 * a field, recreates it only when it is null or disposed, wires its SendMessage event to
 * MainMessagePump at creation, docks it to fill dockPanel, and shows bar2. The sales-screen
 * methods first make sure the database connects and, where the workstation requires it, that the
 * cash drawer is open, and only then build the configured sales screen and log timings.
 */
#region Using Directives

using System;
using System.Linq;

#endregion

namespace POS2_5 {
    public partial class POSMain : DevExpress.XtraEditors.XtraForm {
        #region Second Monitor

        /// <summary>
        /// Show / Create secondary monitor display.
        /// </summary>
        private void CustomerFacingDisplay_Show()
        {
            // Every failure in here is logged and swallowed, so the caller never sees an exception
            // and the display may simply not appear.
            try
            {
                // The modern display is closed before anything else, even when second-screen
                // display is turned off for this workstation. This keeps the two customer-facing
                // windows from being open at the same time.
                if (_modern_PoleDisplay?.Visible ?? false)
                {
                    _modern_PoleDisplay?.Close(); // Disable if modern pole display operating.
                }

                // Nothing below runs unless the workstation setting enables the second screen, so
                // with it off this method only closes the modern display.
                if (GlobalPM.Instance.Workstation.EnableSecondScreenDisplay)
                {
                    System.Windows.Forms.Screen[] screens = System.Windows.Forms.Screen.AllScreens;
                    // A new window is built only when none exists yet or the last one was
                    // disposed, for example after the user closed it. Otherwise the existing
                    // instance is reused, together with the settings it was built with.
                    if (_customerFacingDisplay == null || _customerFacingDisplay.IsDisposed)
                    {
                        // With one monitor (or none reported) no window is created at all. There
                        // is no fallback to the primary screen.
                        if (screens != null && screens.Count() > 1)
                        {
                            // The first screen that is not the primary one is chosen. With three
                            // monitors, whichever non-primary screen comes first in AllScreens is
                            // used.
                            System.Windows.Forms.Screen secondScreen =
                                    screens.FirstOrDefault(i => i.Primary == false);

                            // Settings stay null if the service returns null, because of the ?.
                            // before FirstOrDefault. Only the first record for the company code is
                            // used.
                            RT2_5.Models.PoleDisplaySettings settings = null;

                            using (var service = new EntityServices.Services.PoleDisplaySettingsService())
                            {
                                settings = service
                                      .GetByCompanyCode(
                                          GlobalPM.Instance.PersistenceManager,
                                          GlobalPM.Instance.CompanyCode,
                                          EntityServices.Services.LoggingService.Instance,
                                          GlobalPM.Instance.GetQueryStrategy(),
                                          GlobalPM.Instance.ExCoreInfo.LoggingLevel)
                                      ?.FirstOrDefault();
                            }


                            // Manual start position is what makes Left/Top take effect. Placing
                            // the window at the second screen's top-left corner before maximizing
                            // makes it maximize on that screen rather than on the primary one.
                            _customerFacingDisplay = new PoleDisplay.CustomerFacingDisplay(settings);
                            _customerFacingDisplay.Left = secondScreen.Bounds.Left;
                            _customerFacingDisplay.Top = secondScreen.Bounds.Top;
                            _customerFacingDisplay.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                            _customerFacingDisplay.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                            _customerFacingDisplay.Show();
                        }
                    }
                    else
                    {
                        // Reuse path: an existing classic window is shown again, and a visible
                        // modern display is hidden first.
                        if (_modern_PoleDisplay?.Visible ?? false)
                        {
                            _modern_PoleDisplay?.Hide(); // Disable if modern pole display operating.
                        }

                        _customerFacingDisplay.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the global ExCoreInfo and not rethrown.
                EntityServices.Services.LoggingService.Instance.LogException(
                           ex,
                           GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Show / Create secondary monitor display: modern.
        /// </summary>
        private void ModernPoleDisplay_Show()
        {
            // Mirror of CustomerFacingDisplay_Show for the modern display, with the roles
            // reversed: the classic window is closed and the modern one is shown.
            try
            {
                // As with the classic display, nothing happens unless second-screen display is
                // enabled for the workstation.
                if (GlobalPM.Instance.Workstation.EnableSecondScreenDisplay)
                {
                    // A visible classic display is closed through CustomerFacingDisplay_Close
                    // before the modern one is shown, so the two are never on screen together.
                    if ( _customerFacingDisplay?.Visible ?? false)
                    {
                        this.CustomerFacingDisplay_Close();
                    }
                    
                    // Settings are loaded on every call, even when an existing window is reused
                    // below. They only reach a window when a new one is constructed.
                    RT2_5.Models.PoleDisplaySettings settings = null;

                    using (var service = new EntityServices.Services.PoleDisplaySettingsService())
                    {
                        settings = service
                              .GetByCompanyCode(
                                  GlobalPM.Instance.PersistenceManager,
                                  GlobalPM.Instance.CompanyCode,
                                  EntityServices.Services.LoggingService.Instance,
                                  GlobalPM.Instance.GetQueryStrategy(),
                                  GlobalPM.Instance.ExCoreInfo.LoggingLevel)
                              ?.FirstOrDefault();
                    }

                    // A new modern display is created only when none exists or the previous one
                    // was disposed.
                    if (_modern_PoleDisplay == null || _modern_PoleDisplay.IsDisposed )
                    {
                        // As above, a window is created only when more than one screen is
                        // reported, and it goes on the first non-primary screen.
                        System.Windows.Forms.Screen[] screens = System.Windows.Forms.Screen.AllScreens;
                        if (screens != null && screens.Count() > 1)
                        {
                            System.Windows.Forms.Screen secondScreen =
                                    screens.FirstOrDefault(i => i.Primary == false);

                            // Manual start position plus Left/Top set to the second screen's
                            // corner, then Maximized, puts the full-screen window on that monitor.
                            _modern_PoleDisplay = new Sales.Modern_PoleDisplay(settings);
                            _modern_PoleDisplay.Left = secondScreen.Bounds.Left;
                            _modern_PoleDisplay.Top = secondScreen.Bounds.Top;
                            _modern_PoleDisplay.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                            _modern_PoleDisplay.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                            _modern_PoleDisplay.Show();
                        }
                    }
                    else
                    {
                        // An existing instance that is hidden (for example by
                        // CustomerFacingDisplay_Show) is shown again. If it is already visible,
                        // nothing changes.
                        if (!_modern_PoleDisplay.Visible)
                        {
                            _modern_PoleDisplay.Show();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed settings lookup or window creation
                // leaves the POS running without a customer display.
                EntityServices.Services.LoggingService.Instance.LogException(
                            ex,
                            GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// This forwarder and the three below only pass calls to the classic display. They do
        /// nothing when it has never been created, and the modern display is not updated by them.
        /// </summary>
        private void CustomerFacingDisplay_SetTransactionNumber(String transactionNumber)
        {
            if (_customerFacingDisplay != null)
            { _customerFacingDisplay.SetTransactionNumber(transactionNumber); }
        }

        private void CustomerFacingDisplay_Reset(String transactionNumber)
        {
            if (_customerFacingDisplay != null)
            { _customerFacingDisplay.Reset(transactionNumber); }
        }

        private void CustomerFacingDisplay_AddItem(ViewModels.CartItemViewModel cartItemViewModel)
        {
            if (_customerFacingDisplay != null)
            { _customerFacingDisplay.AddItem(cartItemViewModel); }
        }

        private void CustomerFacingDisplay_ClearCustomer()
        {
            if (_customerFacingDisplay != null)
            { _customerFacingDisplay.ClearCustomer(); }
        }
        #endregion Second Monitor


        #region Loading User Controls
        /// <summary>
        /// Lazy-create-or-reuse pattern: SendMessage is wired only when a new instance is made, so
        /// a reused control never gets a second handler and never fires MainMessagePump twice per
        /// message.
        /// </summary>
        private void SetWorkOrders()
        {
            if (_ucManageWorkOrders == null || _ucManageWorkOrders.IsDisposed)
            {
                _ucManageWorkOrders = new UserControls.ManageWorkOrders();
                _ucManageWorkOrders.SendMessage += this.MainMessagePump;
            }

            // The control is added to dockPanel without clearing it here, so what else is left in
            // the panel depends on what the caller did before.
            _ucManageWorkOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            dockPanel.Controls.Add(_ucManageWorkOrders);
            bar2.Visible = true;
            barButtonWorkOrder.Checked = true;
        }

        /// <summary>
        /// Same pattern as SetWorkOrders, but the dashboard is built with this form's icon and
        /// look-and-feel.
        /// </summary>
        private void SetWorkOrderDashboard()
        {
            if (_ucWorkOrderDashboard == null || _ucWorkOrderDashboard.IsDisposed)
            {
                _ucWorkOrderDashboard = new WorkOrders.WorkOrderDashboard(this.IconOptions.Icon, this.LookAndFeel);
                _ucWorkOrderDashboard.SendMessage += this.MainMessagePump;
            }

            _ucWorkOrderDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            // BuildUI runs on every call, including when a cached instance is reused, so the
            // dashboard's UI is rebuilt each time it is shown.
            _ucWorkOrderDashboard.BuildUI();

            dockPanel.Controls.Add(_ucWorkOrderDashboard);
            bar2.Visible = true;
            barButtonWorkOrder.Checked = true;
        }

        /// <summary>
        /// Cached web order list: it is created once, wired to MainMessagePump, and reused until
        /// disposed.
        /// </summary>
        private void SetWebOrders()
        {
            if (_ucWebOrderListForm == null || _ucWebOrderListForm.IsDisposed)
            {
                _ucWebOrderListForm = new WebOrderForms.WebOrderListForm();
                _ucWebOrderListForm.SendMessage += this.MainMessagePump;
            }

            _ucWebOrderListForm.Dock = System.Windows.Forms.DockStyle.Fill;
            dockPanel.Controls.Add(_ucWebOrderListForm);
            bar2.Visible = true;
            barButtonWebOrders.Checked = true;
        }

        /// <summary>
        /// Same pattern as the other loaders, but no toolbar button is checked.
        /// </summary>
        private void SetManageDefective()
        {
            if (_ucManageDefective == null || _ucManageDefective.IsDisposed)
            {
                _ucManageDefective = new UserControls.ManageDamagedOrDefective();
                _ucManageDefective.SendMessage += this.MainMessagePump;
            }

            _ucManageDefective.Dock = System.Windows.Forms.DockStyle.Fill;
            dockPanel.Controls.Add(_ucManageDefective);
            bar2.Visible = true;
        }

        /// <summary>
        /// Re-entry flag for SetDashboardHome. It is only read and written on the UI thread.
        /// </summary>
        private bool _dashboardLoading = false;

        private void SetDashboardHome()
        {
            // This guard prevents re-entry while the dashboard is being docked; it is cleared once
            // it is docked.
            if (_dashboardLoading) return;
            _dashboardLoading = true;

            // ClearControls is called before docking, unlike most loaders here, which only add to
            // dockPanel.
            ClearControls();
            if (_ucDashboardHome == null || _ucDashboardHome.IsDisposed)
            {
                _ucDashboardHome = new DashboardClasses.DashboardHome();

                _ucDashboardHome.SendMessage += this.MainMessagePump;
            }

            _ucDashboardHome.Dock = System.Windows.Forms.DockStyle.Fill;
            dockPanel.Controls.Add(_ucDashboardHome);
            bar2.Visible = true;
            barButtonDashboard.Checked = true;
            _dashboardLoading = false;
        }

        /// <summary>
        /// The POS timeout is stopped while the modal quantity adjustment dialog is open, so the
        /// session does not time out while the user works in it.
        /// </summary>
        private void AdjustQuantities()
        {
            PosTimeoutStop();
            try
            {
                // The form gets the global inventory group id and is disposed by the using block
                // when it closes. Its dialog result is not acted on.
                using (var form = new Products.QuantityAdjustmentForm(
                    GlobalPM.Instance.InvGroupId))
                {
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    { }
                }
            }
            catch (Exception ex)
            {
                // The extra true argument is passed to LogException here, unlike the two-argument
                // calls elsewhere in this file.
                EntityServices.Services.LoggingService.Instance.LogException(
                                            ex,
                                            GlobalPM.Instance.ExCoreInfo,
                                            true);
            }
            // This sits after the catch, so the timeout restarts even when opening the dialog
            // threw.
            PosTimeoutStart();
        }

        /// <summary>
        /// Cached customer options control. Unlike most loaders here, it neither shows bar2 nor
        /// checks a button.
        /// </summary>
        private void SetCustomerOptions()
        {
            if (_ucCustomerOptions == null || _ucCustomerOptions.IsDisposed)
            {
                _ucCustomerOptions = new UserControls.CustomerOptions();
                _ucCustomerOptions.SendMessage += this.MainMessagePump;
            }

            _ucCustomerOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            dockPanel.Controls.Add(_ucCustomerOptions);
        }

        /// <summary>
        /// Starts the timer whose tick runs the notification queries. PauseNotificationQueries
        /// stops it, and the pair can be called repeatedly.
        /// </summary>
        private void StartNotificationQueries()
        {
            this.timerNotificationQueryInterval.Start();
        }

        private void PauseNotificationQueries()
        {
            this.timerNotificationQueryInterval.Stop();
        }

        /// <summary>
        /// A fresh Notifications dialog is created each time and disposed when it closes. Messages
        /// it sends during its modal lifetime go to MainMessagePump.
        /// </summary>
        private void SetNotifications()
        {
            using (var form = new UserControls.Notifications(this.IconOptions.Icon))
            {
                form.SendMessage += this.MainMessagePump;
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                { }
            }
        }

        /// <summary>
        /// Cached in-transit quantities view, wired once at creation and reused until disposed.
        /// </summary>
        private void SetViewInTransitQuantities()
        {
            if (_ucViewInTransitQuantities == null || _ucViewInTransitQuantities.IsDisposed)
            {
                _ucViewInTransitQuantities = new UserControls.ViewInTransitQuantities();
                _ucViewInTransitQuantities.SendMessage += this.MainMessagePump;
            }

            _ucViewInTransitQuantities.Dock = System.Windows.Forms.DockStyle.Fill;
            dockPanel.Controls.Add(_ucViewInTransitQuantities);
            // DoEvents handles pending window messages so the newly added control can lay out and
            // paint before bar2 is shown. Other queued input can also be processed at this point.
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
        }

        private void SetViewProductCatalog()
        {
            // The ProductListUsePaging setting chooses between two separately cached controls.
            // Each keeps its own field, so switching the setting leaves the other instance alive.
            if (GlobalPM.Instance.ProductListUsePaging)
            {
                if (_productListWrapper == null || _productListWrapper.IsDisposed)
                {
                    _productListWrapper = new Products.ProductListWrapper();
                    // The paged wrapper takes its ToggleVisibility delegate type from the Products
                    // namespace, while the unpaged catalog below uses a different
                    // ToggleUIVisibility type. Both point at this form's ToggleVisibility.
                    _productListWrapper.ToggleVisibility += new Products.ToggleUIVisibility(ToggleVisibility);
                    _productListWrapper.SendMessage += this.MainMessagePump;
                }

                _productListWrapper.Dock = System.Windows.Forms.DockStyle.Fill;

                dockPanel.Controls.Add(_productListWrapper);
            }
            else
            {
                if (_ucViewProductCatalog == null || _ucViewProductCatalog.IsDisposed)
                {
                    _ucViewProductCatalog = new UserControls.ViewProductCatalog();
                    _ucViewProductCatalog.ToggleVisibility += new ToggleUIVisibility(ToggleVisibility);
                    _ucViewProductCatalog.SendMessage += this.MainMessagePump;
                }

                _ucViewProductCatalog.Dock = System.Windows.Forms.DockStyle.Fill;

                dockPanel.Controls.Add(_ucViewProductCatalog);
            }
            // Shared by both branches: messages are pumped and bar2 is shown, whichever list was
            // docked.
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
        }

        /// <summary>
        /// The store inventory view also hooks ToggleVisibility, so it can ask the main form to
        /// change what is visible.
        /// </summary>
        private void SetViewStoreInventory()
        {
            if (_ucViewStoreInventory == null || _ucViewStoreInventory.IsDisposed)
            {
                _ucViewStoreInventory = new UserControls.AllProductsInStore();
                _ucViewStoreInventory.ToggleVisibility += new ToggleUIVisibility(ToggleVisibility);
                _ucViewStoreInventory.SendMessage += this.MainMessagePump;
            }

            _ucViewStoreInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            dockPanel.Controls.Add(_ucViewStoreInventory);
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
        }

        /// <summary>
        /// Unlike most loaders, this one is wrapped in try/catch, so a failure while constructing
        /// or docking timecard options is logged rather than thrown.
        /// </summary>
        private void SetTimecardOptions()
        {
            try
            {
                if (_ucTimecardOptions == null || _ucTimecardOptions.IsDisposed)
                {
                    _ucTimecardOptions = new UserControls.TimecardOptions();
                    _ucTimecardOptions.SendMessage += this.MainMessagePump;
                }

                _ucTimecardOptions.Dock = System.Windows.Forms.DockStyle.Fill;

                dockPanel.Controls.Add(_ucTimecardOptions);
                System.Windows.Forms.Application.DoEvents();
                bar2.Visible = true;
                barBtnTimecards.Checked = true;
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(
                            ex,
                            GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void SetClockInOrOut(Enums.POS_ScreenChangeEnums screenToReturnTo)
        {
            try
            {
                // A new ClockInOrOut each time: it loads the staff for the employee logged in now
                // and returns to the screen it is opened from.
                _ucClockInOrOut?.Dispose();
                // The new instance gets the screen to go back to afterwards. It is wired to
                // MainMessagePump and docked like the cached controls.
                _ucClockInOrOut = new UserControls.ClockInOrOut(screenToReturnTo);
                _ucClockInOrOut.SendMessage += this.MainMessagePump;

                _ucClockInOrOut.Dock = System.Windows.Forms.DockStyle.Fill;

                dockPanel.Controls.Add(_ucClockInOrOut);
                System.Windows.Forms.Application.DoEvents();
                bar2.Visible = true;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, which can leave the previous ClockInOrOut
                // disposed with nothing docked in its place.
                EntityServices.Services.LoggingService.Instance.LogException(
                            ex,
                            GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// The cached reporting control is reused until disposed.
        /// </summary>
        private void SetReportingBaseV2UserControl()
        {
            if (_ucReportingBaseV2 == null || _ucReportingBaseV2.IsDisposed)
            {
                _ucReportingBaseV2 = new Reporting.ReportingBaseUserControlV2();
                _ucReportingBaseV2.SendMessage += this.MainMessagePump;
            }

            _ucReportingBaseV2.Dock = System.Windows.Forms.DockStyle.Fill;
            // This loader clears dockPanel itself before adding, so the reporting control is the
            // only control in the panel afterwards.
            dockPanel.Controls.Clear();
            dockPanel.Controls.Add(_ucReportingBaseV2);
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
            btnReports.Checked = true;
        }


        /// <summary>
        /// Cached review-receiving control, using the same lazy-create-or-reuse pattern.
        /// </summary>
        private void SetReviewReceiving()
        {
            if (_ucReviewReceiving == null || _ucReviewReceiving.IsDisposed)
            {
                _ucReviewReceiving = new UserControls.ReviewReceiving();
                _ucReviewReceiving.SendMessage += this.MainMessagePump;
            }

            _ucReviewReceiving.Dock = System.Windows.Forms.DockStyle.Fill;

            dockPanel.Controls.Add(_ucReviewReceiving);
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
        }

        /// <summary>
        /// Inventory management is wired to both ToggleVisibility and MainMessagePump and checks
        /// its toolbar button.
        /// </summary>
        private void SetInventoryManagement()
        {
            if (_ucInventoryManagement == null || _ucInventoryManagement.IsDisposed)
            {
                _ucInventoryManagement = new UserControls.InventoryManagementOptions();
                _ucInventoryManagement.ToggleVisibility += new ToggleUIVisibility(ToggleVisibility);
                _ucInventoryManagement.SendMessage += this.MainMessagePump;
            }

            _ucInventoryManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            dockPanel.Controls.Add(_ucInventoryManagement);
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
            barBtnInventoryManagement.Checked = true;
        }

        /// <summary>
        /// Cached purchase order review control, wired to MainMessagePump once at creation.
        /// </summary>
        private void SetReviewPurchaseOrders()
        {
            if (_ucReviewPurchaseOrders == null || _ucReviewPurchaseOrders.IsDisposed)
            {
                _ucReviewPurchaseOrders = new UserControls.ReviewPurchaseOrders();
                _ucReviewPurchaseOrders.SendMessage += this.MainMessagePump;
            }

            _ucReviewPurchaseOrders.Dock = System.Windows.Forms.DockStyle.Fill;

            dockPanel.Controls.Add(_ucReviewPurchaseOrders);
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
        }

        /// <summary>
        /// Cached receiving options control, using the same pattern.
        /// </summary>
        private void SetReceivingOptions()
        {
            if (_ucReceivingOptions == null || _ucReceivingOptions.IsDisposed)
            {
                _ucReceivingOptions = new UserControls.ReceivingOptions();
                _ucReceivingOptions.SendMessage += this.MainMessagePump;
            }

            _ucReceivingOptions.Dock = System.Windows.Forms.DockStyle.Fill;

            dockPanel.Controls.Add(_ucReceivingOptions);
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
        }

        /// <summary>
        /// Cached store timecards control, using the same pattern.
        /// </summary>
        private void SetTimecards()
        {
            if (_ucTimecards == null || _ucTimecards.IsDisposed)
            {
                _ucTimecards = new UserControls.StoreTimecards();
                _ucTimecards.SendMessage += this.MainMessagePump;
            }

            _ucTimecards.Dock = System.Windows.Forms.DockStyle.Fill;

            dockPanel.Controls.Add(_ucTimecards);
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
        }

        /// <summary>
        /// Cached admin options control, using the same pattern.
        /// </summary>
        private void SetAdminOptions()
        {
            if (_ucAdminOptions == null || _ucAdminOptions.IsDisposed)
            {
                _ucAdminOptions = new UserControls.AdminOptions();
                _ucAdminOptions.SendMessage += this.MainMessagePump;
            }

            _ucAdminOptions.Dock = System.Windows.Forms.DockStyle.Fill;

            dockPanel.Controls.Add(_ucAdminOptions);
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
        }

        /// <summary>
        /// The transfer list is built with the form's icon and, unlike the other cached controls,
        /// has no SendMessage or ToggleVisibility handler attached here.
        /// </summary>
        private void SetTransferList()
        {
            if (_transferListUC == null || _transferListUC.IsDisposed)
            {
                _transferListUC = new Transfers.TransfersListWrapperUC(this.IconOptions.Icon);
            }

            _transferListUC.Dock = System.Windows.Forms.DockStyle.Fill;

            dockPanel.Controls.Add(_transferListUC);
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;       
        }

        /// <summary>
        /// The unpaged customer list. The true argument is passed to its constructor.
        /// </summary>
        private void SetCustomerList()
        {
            if (_ucCustomerList == null || _ucCustomerList.IsDisposed)
            {
                _ucCustomerList = new UserControls.CustomerList(true);
                _ucCustomerList.SendMessage += this.MainMessagePump;
            }

            _ucCustomerList.Dock = System.Windows.Forms.DockStyle.Fill;

            dockPanel.Controls.Add(_ucCustomerList);
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
            btnCustomers.Checked = true;
        }

        /// <summary>
        /// The paged customer list, built on its own CustomerListWrapper field. Both customer
        /// loaders check the same btnCustomers button.
        /// </summary>
        private void SetCustomerPagedList()
        {
            if (_ucCustomerPagedList == null || _ucCustomerPagedList.IsDisposed)
            {
                _ucCustomerPagedList = new Customers.CustomerListWrapper(true);
                _ucCustomerPagedList.SendMessage += this.MainMessagePump;
            }

            _ucCustomerPagedList.Dock = System.Windows.Forms.DockStyle.Fill;

            dockPanel.Controls.Add(_ucCustomerPagedList);
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
            btnCustomers.Checked = true;
        }

        /// <summary>
        /// The transaction list is a modal dialog, created fresh and disposed each time. The false
        /// argument goes to its constructor, and its result is not used.
        /// </summary>
        private void SetTransactionList()
        {
            using (var form = new Reporting.Forms.TransactionListForm(false))
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                { }
            }
        
        }

        /// <summary>
        /// Cached end-of-day options control, which checks btnEndOfDay.
        /// </summary>
        private void SetEndOfDayOptions()
        {
            if (_ucEndOfDayOptions == null || _ucEndOfDayOptions.IsDisposed)
            {
                _ucEndOfDayOptions = new UserControls.EndOfDayOptions();
                _ucEndOfDayOptions.SendMessage += this.MainMessagePump;
            }

            _ucEndOfDayOptions.Dock = System.Windows.Forms.DockStyle.Fill;

            dockPanel.Controls.Add(_ucEndOfDayOptions);
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
            btnEndOfDay.Checked = true;
        }

        /// <summary>
        /// The settings screen gets the form icon at construction and is reused until disposed.
        /// </summary>
        private void SetSettingsScreen()
        {
            if (_ucSettings == null || _ucSettings.IsDisposed)
            {
                _ucSettings = new UserControls.SettingsScreen(this.IconOptions.Icon);
                _ucSettings.SendMessage += this.MainMessagePump;
            }

            _ucSettings.Dock = System.Windows.Forms.DockStyle.Fill;

            dockPanel.Controls.Add(_ucSettings);
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
            barButtonSettings.Checked = true;
        }
        #endregion Loading User Controls

        #region Sales Screen
        /// <summary>
        /// Returns true only when the database is reachable and either the workstation does not
        /// require an open drawer, the stored state says the drawer is open, or the user completes
        /// the cash drawer count.
        /// </summary>
        private bool CheckDrawerIsOpen()
        {
            bool drawerIsOpen = true;
            try
            {
                // Loops for as long as the connection check fails. Each failure asks the user to
                // retry, and any answer but Yes ends the check with false.
                while (!EntityServices.Utilities.PmUtilities.IsConnected(
                    GlobalPM.Instance.PersistenceManager,
                    EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.LoggingLevel))
                {
                    string msg = "Could not connect to database. Do you want to retry?";
                    if (DevExpress.XtraEditors.XtraMessageBox.Show(msg, "Retry?", System.Windows.Forms.MessageBoxButtons.YesNo)
                        != System.Windows.Forms.DialogResult.Yes)
                    {
                        return false;
                    }
                }

                // When the workstation does not require an open drawer, drawerIsOpen keeps its
                // initial true and no lookup is made.
                if (GlobalPM.Instance.Workstation.DrawerMustBeOpen)
                {
                    // From here the drawer counts as closed until proven open, so a missing row or
                    // null entity leads to the count form.
                    drawerIsOpen = false;
                    var queryDate = new DateTime(2021, 01, 01);
                    using (var drawerIsOpenService = new EntityServices.Services.viewWorkstationDrawerIsOpenService())
                    {
                        RT2_5.Models.viewWorkstationDrawerIsOpen drawerIsOpenState
                                = drawerIsOpenService.GetById(GlobalPM.Instance.PersistenceManager,
                                                GlobalPM.Instance.Workstation.WorkstationId,
                                                EntityServices.Services.LoggingService.Instance,
                                                GlobalPM.Instance.GetQueryStrategy(),
                                                GlobalPM.Instance.LoggingLevel);

                        if (drawerIsOpenState != null &&
                            !drawerIsOpenState.IsNullEntity)
                        {
                            // A null DrawerIsOpen value becomes the type's default through
                            // GetValueOrDefault, which converts to false, so it is treated as
                            // closed.
                            drawerIsOpen = System.Convert.ToBoolean(drawerIsOpenState.DrawerIsOpen.GetValueOrDefault());
                        }
                    }

                    if (!drawerIsOpen)
                    {
                        // A closed drawer gives the user the chance to open it through the cash
                        // drawer count form. Only an OK result lets the sale continue.
                        using (var form = new Reporting.CashDrawerCountForm())
                        {
                            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                drawerIsOpen = true;
                            }
                            else
                            {
                                // When the count is cancelled, the user is told why and sent back
                                // to the main menu with bar2 visible before false is returned.
                                DevExpress.XtraEditors.XtraMessageBox.Show("Cash Drawer Must Be Open To Continue.");
                                this.SetMainMenu();
                                bar2.Visible = true;

                                drawerIsOpen = false;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(
                            ex,
                            GlobalPM.Instance.ExCoreInfo);
                drawerIsOpen = false;
            }

            // If an exception is caught, this returns false.
            return drawerIsOpen;
        }
        /// <summary>
        /// Gatekeeper for opening a sale: when CheckDrawerIsOpen fails nothing more happens here,
        /// because CheckDrawerIsOpen has already shown any messages.
        /// </summary>
        private void SetSalesScreen(Common.SalesScreenStartWrapper startWrapper)
        {
            DateTime methodStart = DateTime.Now;
            // The stopwatch and methodStart time the steps. methodStart is passed into the builder
            // so it can measure from the start of this call.
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            string logLine = "SetSalesScreen Timing:";

            if (!CheckDrawerIsOpen())
            { }
            else
            {
                // The drawer-check timing goes both into this method's log text and into the
                // global recall transaction log.
                logLine += EntityServices.LogLineUtil.Timing(System.Environment.NewLine + "---Check Cash Drawer Open", ref sw);
                GlobalPM.Instance.RecallTransactionLog_Add(EntityServices.LogLineUtil.Timing(
                                    "Check Cash Drawer Open", ref sw));


                // The workstation's ActiveSalesScreen chooses Classic, Modern or KioskSales. Each
                // builder returns text that is appended to the timing log. Any other value builds
                // no screen and only notes that in the log.
                if (GlobalPM.Instance.Workstation.ActiveSalesScreen == SalesScreenEnum.Classic)
                {
                    logLine += System.Environment.NewLine + "---" + this.BuildDefaultSalesScreen(startWrapper, methodStart);
                }
                else if (GlobalPM.Instance.Workstation.ActiveSalesScreen == SalesScreenEnum.Modern)
                {
                    logLine += System.Environment.NewLine + "---" + this.BuildModernSalesScreen(startWrapper, methodStart);
                }
                else if (GlobalPM.Instance.Workstation.ActiveSalesScreen == SalesScreenEnum.KioskSales)
                {
                    logLine += System.Environment.NewLine + "---" + this.BuildKioskSalesScreen(startWrapper, methodStart);
                }
                else
                {
                    logLine += System.Environment.NewLine + "---No Sales Screen Configured!!";
                }

                // The collected timings are written in one LogInfo entry at the workstation's
                // logging level, but only on the path where the drawer check passed.
                EntityServices.Services.LoggingService.Instance.LogInfo(logLine, GlobalPM.Instance.LoggingLevel);
            }
        }

        /// <summary>
        /// Same drawer gate and timing as SetSalesScreen, but this always builds the classic
        /// (default) sales screen, whatever ActiveSalesScreen is set to.
        /// </summary>
        private void SetSalesOrderScreen(Common.SalesScreenStartWrapper startWrapper)
        {
            DateTime methodStart = DateTime.Now;
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            // The log text starts with the same "SetSalesScreen Timing:" label, so entries from
            // both methods look alike in the log.
            string logLine = "SetSalesScreen Timing:";

            if (!CheckDrawerIsOpen())
            { }
            else
            {
                logLine += EntityServices.LogLineUtil.Timing(System.Environment.NewLine + "---Check Cash Drawer Open", ref sw);
                GlobalPM.Instance.RecallTransactionLog_Add(EntityServices.LogLineUtil.Timing(
                                    "Check Cash Drawer Open", ref sw));

                // There is no dispatch on ActiveSalesScreen here: BuildDefaultSalesScreen is
                // always used.
                logLine += System.Environment.NewLine +  "---" + this.BuildDefaultSalesScreen(startWrapper, methodStart);
                
                // As in SetSalesScreen, the timing line is logged only when the drawer check
                // passed.
                EntityServices.Services.LoggingService.Instance.LogInfo(logLine, GlobalPM.Instance.LoggingLevel);
            }
        }
        #endregion Sales Screen
    }
}
