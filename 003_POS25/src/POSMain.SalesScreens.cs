/*
 * Switches the main form's docked content between the sales, estimate, sales order, kiosk,
 * options, main menu and login screens, and routes requests from those screens to one of two
 * customer displays. Each screen method reuses its cached control unless it is null or disposed.
 * Otherwise it creates the control and subscribes MainMessagePump, plus UpdatePollDisplay and
 * ToggleVisibility for the sales-type screens. It then fills dockPanel with the control. The
 * recall methods load a transaction from a dialog or by id, choose the screen from the
 * workstation's ActiveSalesScreen or ActiveSalesOrderScreen setting (1 picks the newer control),
 * and may change and save the transaction type before building. UpdatePollDisplay usually closes
 * one display when it drives the other.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using POS2_5.Common;
using POS2_5.Enums;
using POS2_5.Kiosk;
using POS2_5.PoleDisplay;
using POS2_5.Sales;
using POS2_5.UserControls;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System.Collections.Generic;
using System.Linq;
using ApplicationException = System.ApplicationException;
using POS2_5.ViewModels;

namespace POS2_5
{
    public partial class POSMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set the estimate screen on the display.
        /// </summary>
        /// <param name="startWrapper">Start type and transaction</param>
        private void SetEstimateScreen(SalesScreenStartWrapper startWrapper)
        {
            // Estimates open in the same pivot sales control as sales; only the wrapper passed to
            // BuildDefaultSalesScreen differs.
            DateTime start001 = DateTime.Now;
            string timedLog = "SetEstimateScreen Timing:";

            // The builder's timing text is logged once here, as info, under a "---" prefix.
            timedLog += System.Environment.NewLine + "---" + BuildDefaultSalesScreen(startWrapper, start001);

            LoggingService.Instance.LogInfo(timedLog, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Docks the kiosk control. Only MainMessagePump is subscribed, so the kiosk raises no
        /// display or visibility requests. The timing text is returned to the caller, not logged
        /// here.
        /// </summary>
        private string BuildKioskSalesScreen(SalesScreenStartWrapper startWrapper, DateTime start001)
        {
            string logText = string.Empty;
            Stopwatch timeSpan = Stopwatch.StartNew();
            // Handlers are subscribed only when a control is created, so reusing the cached
            // control never adds a second subscription.
            if (_ucKiosk == null || _ucKiosk.IsDisposed)
            {
                // Hides the form's caption buttons while a full-screen sales control is shown.
                this.ControlBox = false;
                _ucKiosk = new KioskUI();
                _ucKiosk.SendMessage += MainMessagePump;
            }

            logText += LogLineUtil.Timing(System.Environment.NewLine + "---Build BuildKioskSalesScreen", ref timeSpan);
            // Fill docking makes the control take all of dockPanel's client area.
            _ucKiosk.Dock = DockStyle.Fill;
            dockPanel.Controls.Add(_ucKiosk);
            // bar2 is hidden on every sales-type screen; SetMainMenu shows it again.
            bar2.Visible = false;

            return logText;
        }

        /// <summary>
        /// Builds the newer sales control. The start wrapper reaches the control only when it is
        /// created; a reused control is not given the new wrapper. With the second screen enabled,
        /// it drives the modern pole display rather than the customer-facing display.
        /// </summary>
        private string BuildModernSalesScreen(SalesScreenStartWrapper startWrapper, DateTime start001)
        {
            string logText = string.Empty;
            Stopwatch timeSpan = Stopwatch.StartNew();
            if (_ucSimpleSales == null || _ucSimpleSales.IsDisposed)
            {
                this.ControlBox = false;
                _ucSimpleSales = new SalesScreen(startWrapper, this.IconOptions.Icon);
                _ucSimpleSales.SendMessage += MainMessagePump;
                _ucSimpleSales.UpdatePoleDisplay += UpdatePollDisplay;
                _ucSimpleSales.ToggleVisibility += ToggleVisibility;
            }

            // timeSpan is passed by ref so LogLineUtil.Timing works on this method's stopwatch.
            logText += LogLineUtil.Timing(System.Environment.NewLine + "---Build BuildSimpleSalesScreen", ref timeSpan);
            _ucSimpleSales.Dock = DockStyle.Fill;
            dockPanel.Controls.Add(_ucSimpleSales);
            // Runs after Dock and Add, so the control already has its docked size when its
            // splitters are adjusted.
            _ucSimpleSales.ResizeSplitters();
            bar2.Visible = false;

            // The default and sales order builders call SetSalesScreen on the customer-facing
            // display instead; this path opens the modern pole display.
            if (GlobalPM.Instance.Workstation.EnableSecondScreenDisplay)
            {
                ModernPoleDisplay_Show();
            }

            // The same text is written as a trace here and also returned.
            logText += LogLineUtil.Timing(System.Environment.NewLine + "SetSalesScreen", ref timeSpan, false);
            LoggingService.Instance.LogTrace("Message", logText, GlobalPM.Instance.LoggingLevel);

            return logText;
        }

        /// <summary>
        /// The estimate control is built from create params, whose TransactionId and StartType come
        /// from the recall paths below, rather than from a start wrapper.
        /// </summary>
        private string BuildModernEstimateScreen(SalesOrderCreateParams screenParams)
        {
            string logText = string.Empty;
            Stopwatch timeSpan = Stopwatch.StartNew();
            if (_ucEstimates == null || _ucEstimates.IsDisposed)
            {
                this.ControlBox = false;
                _ucEstimates = new EstimateScreen(screenParams, this.IconOptions.Icon);
                _ucEstimates.SendMessage += MainMessagePump;
                _ucEstimates.UpdatePoleDisplay += UpdatePollDisplay;
                _ucEstimates.ToggleVisibility += ToggleVisibility;
            }

            logText += LogLineUtil.Timing(System.Environment.NewLine + "---Build BuildEstimateScreen", ref timeSpan);
            _ucEstimates.Dock = DockStyle.Fill;
            dockPanel.Controls.Add(_ucEstimates);
            _ucEstimates.ResizeSplitters();

            bar2.Visible = false;

            logText += LogLineUtil.Timing(System.Environment.NewLine + "EstimateScreen", ref timeSpan, false);
            LoggingService.Instance.LogTrace("Message", logText, GlobalPM.Instance.LoggingLevel);

            return logText;
        }

        /// <summary>
        /// Dispatches display requests raised by the sales-type controls. The payload's expected
        /// type depends on the action, and most branches check it with "is" before casting.
        /// Customer-facing actions mostly end by closing the modern pole display, while
        /// ModernPoleDisplay_Show and ModernPoleDisplayRebuild close the customer-facing display.
        /// The two displays are therefore not normally left open together.
        /// </summary>
        private void UpdatePollDisplay(PoleDisplayActionEnums action, object payload)
        {
            switch (action)
            {
                // Opening the customer-facing display is paired with closing the modern one.
                case PoleDisplayActionEnums.CustomerFacingDisplay_Show:
                    CustomerFacingDisplay_Show();
                    ClearModernPoleDisplay();
                    break;

                case PoleDisplayActionEnums.CustomerFacingDisplay_Close:
                    CustomerFacingDisplay_Close();
                    break;

                case PoleDisplayActionEnums.CustomerFacingDisplaySetTotals:
                    CustomerFacingDisplay_Show();
                    // The payload is cast with "as", so a payload that is not PoleDisplayParams
                    // arrives as null.
                    CustomerFacingDisplaySetTotals(payload as PoleDisplayParams);

                    ClearModernPoleDisplay();
                    break;

                case PoleDisplayActionEnums.CustomerFacingDisplayRebuild:
                    // A payload of any other type does nothing: neither display is shown nor
                    // closed.
                    if (payload is List<CartItemViewModel>)
                    {
                        CustomerFacingDisplay_Show();
                        CustomerFacingDisplayRebuild(payload as List<CartItemViewModel>);

                        ClearModernPoleDisplay();
                    }
                    break;

                case PoleDisplayActionEnums.CustomerFacingDisplay_SetCustomer:
                    if (payload is Customer)
                    {
                        CustomerFacingDisplay_Show();
                        CustomerFacingDisplay_SetCustomer(payload as Customer);

                        ClearModernPoleDisplay();
                    }
                    break;

                case PoleDisplayActionEnums.CustomerFacingDisplay_SetCashier:
                    CustomerFacingDisplay_Show();
                    // The cashier comes from the global state, not from the payload.
                    CustomerFacingDisplay_SetCashier(GlobalPM.Instance.CurrentCashier);

                    ClearModernPoleDisplay();
                    break;

                case PoleDisplayActionEnums.CustomerFacingDisplay_ClearCustomer:
                    CustomerFacingDisplay_Show();
                    ClearModernPoleDisplay();
                    CustomerFacingDisplay_ClearCustomer();
                    break;

                case PoleDisplayActionEnums.CustomerFacingDisplay_Reset:
                    CustomerFacingDisplay_Show();
                    ClearModernPoleDisplay();

                    // A null payload is passed on as null rather than converted to text.
                    CustomerFacingDisplay_Reset(payload != null ? payload.ToString() : null);
                    break;

                case PoleDisplayActionEnums.CustomerFacingDisplay_SetInactiveScreen:
                    CustomerFacingDisplay_Show();
                    CustomerFacingDisplay_SetInactiveScreen();
                    ClearModernPoleDisplay();
                    break;

                // Both action values share one handler, and the payload is sent on as text through
                // ToString.
                case PoleDisplayActionEnums.UpdateTransNumber:
                case PoleDisplayActionEnums.CustomerFacingDisplay_SetTransactionNumber:
                    CustomerFacingDisplay_Show();

                    CustomerFacingDisplay_SetTransactionNumber(payload.ToString());
                    ClearModernPoleDisplay();
                    break;

                case PoleDisplayActionEnums.ModernPoleDisplay_Show:
                    // The modern display is shown before the customer-facing one is closed.
                    ModernPoleDisplay_Show();
                    CustomerFacingDisplay_Close();
                    break;
                case PoleDisplayActionEnums.ModernPoleDisplay_Close:
                    // The null-conditional call makes this a no-op when the modern display was
                    // never created.
                    _modern_PoleDisplay?.Close();
                    break;

                case PoleDisplayActionEnums.ModernPoleDisplayRebuild:
                    // Accepts either simple cart items or sales order cart items. The two type
                    // checks are separate ifs, so a payload of any other type leaves the list
                    // empty and the display is still rebuilt with zero items. For example, a list
                    // of three SimpleCartItemViewModel gives three display items, each carrying
                    // its item's Quantity.
                    try
                    {
                        List<PoleDisplayItemViewModel> displayParams = new List<PoleDisplayItemViewModel>();

                        if (payload is List<SimpleCartItemViewModel>)
                        {
                            List<SimpleCartItemViewModel> payoadItems = payload as List<SimpleCartItemViewModel>;
                            // ToList enumerates a copy of the payload list, not the list itself.
                            foreach (var cartItem in payoadItems.ToList())
                            {
                                PoleDisplayItemViewModel displayItem = new PoleDisplayItemViewModel(cartItem, cartItem.Quantity, true);
                                displayParams.Add(displayItem);
                            }
                        }
                        if (payload is List<SoCartItemViewModel>)
                        {
                            List<SoCartItemViewModel> payoadItems = payload as List<SoCartItemViewModel>;
                            foreach (var cartItem in payoadItems.ToList())
                            {
                                PoleDisplayItemViewModel displayItem =
                                    new PoleDisplayItemViewModel(cartItem, cartItem.Quantity, true);
                                displayParams.Add(displayItem);
                            }
                        }

                        // The display is shown before Rebuild so the null-conditional call has a
                        // window to act on when one is created.
                        ModernPoleDisplay_Show();
                        _modern_PoleDisplay?.Rebuild(displayParams);
                        CustomerFacingDisplay_Close();
                    }
                    catch (System.Exception ex)
                    {
                        // Any failure while converting or rebuilding is logged and the switch
                        // exits; the error does not reach the raising control.
                        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                    }
                    break;

                case PoleDisplayActionEnums.ModernPoleDisplaySetTotals:
                    // Unlike the customer-facing totals branch, this leaves the customer-facing
                    // display open.
                    if (payload is PoleDisplayParams)
                    {
                        ModernPoleDisplay_Show();
                        _modern_PoleDisplay?.SetTotals(payload as PoleDisplayParams);
                    }
                    break;

                case PoleDisplayActionEnums.ModernPoleDisplaySetCustomer:
                    // Any other payload, including null, clears the customer without showing the
                    // display first.
                    if (payload is Customer)
                    {
                        ModernPoleDisplay_Show();
                        _modern_PoleDisplay?.SetCustomer(payload as Customer);
                    }
                    else
                    {
                        _modern_PoleDisplay?.ClearCustomer();
                    }
                    break;

                case PoleDisplayActionEnums.ModernPoleDisplayClearCustomer:
                    ModernPoleDisplay_Show();
                    _modern_PoleDisplay?.ClearCustomer();
                    break;

                case PoleDisplayActionEnums.ModernPoleDisplayReset:
                    ModernPoleDisplay_Show();
                    // The payload is ignored; the display is reset with a new, default
                    // PoleDisplayParams.
                    _modern_PoleDisplay?.ResetPoleDisplay(new PoleDisplayParams());
                    break;

                case PoleDisplayActionEnums.ModernPoleDisplaySetTransactionNumber:
                    ModernPoleDisplay_Show();
                    _modern_PoleDisplay?.SetTransactionNumber(payload.ToString());
                    break;

                case PoleDisplayActionEnums.ModernPoleDisplaySetCashier:
                    ModernPoleDisplay_Show();

                    // Only the cashier's UserName is sent, whereas the customer-facing branch
                    // receives the whole cashier.
                    _modern_PoleDisplay?.SetCashier(GlobalPM.Instance.CurrentCashier.UserName);
                    break;

                case PoleDisplayActionEnums.ModernPoleDisplaySetCartItems:
                    // The display is shown before the type check, so a mismatched payload still
                    // opens it but adds nothing. Items are added or updated in place, unlike
                    // ModernPoleDisplayRebuild, which replaces the list.
                    ModernPoleDisplay_Show();
                    if (payload is List<SimpleCartItemViewModel>)
                    {
                        List<SimpleCartItemViewModel> payoadItems = payload as List<SimpleCartItemViewModel>;
                        List<PoleDisplayItemViewModel> displayItems = new List<PoleDisplayItemViewModel>();
                        foreach (SimpleCartItemViewModel displayItem in payoadItems)
                        {
                            displayItems.Add(new PoleDisplayItemViewModel(displayItem, displayItem.Quantity, true));
                        }
                        _modern_PoleDisplay?.AddOrUpdateItems(displayItems);
                    }

                    break;

                case PoleDisplayActionEnums.CustomerFacingDisplay_AddItem:
                    // This branch neither shows the customer-facing display nor closes the modern
                    // one.
                    if (payload is CartItemViewModel)
                    {
                        CustomerFacingDisplay_AddItem(payload as CartItemViewModel);
                    }
                    break;
            }
        }

        /// <summary>
        /// Closes the modern pole display only when it exists and is visible; "?? false" treats a
        /// missing display as not visible.
        /// </summary>
        private void ClearModernPoleDisplay()
        {
            //clear the modern pole display
            if (_modern_PoleDisplay?.Visible ?? false)
            {
                _modern_PoleDisplay?.Close();
            }
        }

        /// <summary>
        /// Builds the pivot sales control, which is used for both sales and estimates. Of the
        /// builders here, only this one passes a new start wrapper to a reused control, through
        /// Restart.
        /// </summary>
        private string BuildDefaultSalesScreen(SalesScreenStartWrapper startWrapper, DateTime start001)
        {
            // PERMANENT TIMING/SUPPORT CODE ==>
            string logText = string.Empty;
            Stopwatch timeSpan = Stopwatch.StartNew();
            if (_ucPivotSales == null || _ucPivotSales.IsDisposed)
            {
                this.ControlBox = false;
                _ucPivotSales = new PivotSalesScreen(startWrapper, this.IconOptions.Icon);
                _ucPivotSales.SendMessage += MainMessagePump;
                _ucPivotSales.UpdatePoleDisplay += UpdatePollDisplay;
                _ucPivotSales.ToggleVisibility += ToggleVisibility;
                // Called after all three handlers are subscribed, so the control starts with its
                // handlers in place.
                _ucPivotSales.EventsWiredUp();
            }
            else
            {
                // A reused control is restarted with the new start type and transaction instead of
                // being rebuilt.
                _ucPivotSales.Restart(startWrapper);
            }

            logText += LogLineUtil.Timing(System.Environment.NewLine + "---Build PivotSalesScreen", ref timeSpan);
            _ucPivotSales.Dock = DockStyle.Fill;
            dockPanel.Controls.Add(_ucPivotSales);
            bar2.Visible = false;

            if (GlobalPM.Instance.Workstation.EnableSecondScreenDisplay)
            {
                // Switches the customer-facing display to its sales layout, when that display
                // exists.
                _customerFacingDisplay?.SetSalesScreen();
            }
            logText += LogLineUtil.Timing(System.Environment.NewLine + "SetSalesScreen", ref timeSpan, false);
            // The same timing is also added to the global recall transaction log.
            GlobalPM.Instance.RecallTransactionLog_Add(LogLineUtil.Timing("SetSalesScreen", ref timeSpan, false));
            LoggingService.Instance.LogTrace("Message", logText, GlobalPM.Instance.LoggingLevel);
            // PERMANENT TIMING/SUPPORT CODE <==

            return logText;
        }

        /// <summary>
        /// Builds the sales order control from createParams. The second-screen call comes before
        /// ResizeSplitters here, unlike the modern sales builder.
        /// </summary>
        private string BuildSalesOrderScreen(SalesScreenStartWrapper startWrapper, SalesOrderCreateParams createParams)
        {
            // PERMANENT TIMING/SUPPORT CODE ==>
            string logText = string.Empty;
            Stopwatch timeSpan = Stopwatch.StartNew();
            if (_ucSalesOrder == null || _ucSalesOrder.IsDisposed)
            {
                this.ControlBox = false;
                // The control is created from createParams only; a reused control keeps what it
                // was created with.
                _ucSalesOrder = new SalesOrderScreen(createParams, this.IconOptions.Icon);
                _ucSalesOrder.SendMessage += MainMessagePump;
                _ucSalesOrder.UpdatePoleDisplay += UpdatePollDisplay;
                _ucSalesOrder.ToggleVisibility += ToggleVisibility;
            }

            logText += LogLineUtil.Timing(System.Environment.NewLine + "---Build SalesOrderScreen", ref timeSpan);
            _ucSalesOrder.Dock = DockStyle.Fill;
            dockPanel.Controls.Add(_ucSalesOrder);
            bar2.Visible = false;

            if (GlobalPM.Instance.Workstation.EnableSecondScreenDisplay)
            {
                _customerFacingDisplay?.SetSalesScreen();
            }

            // Splitters are adjusted after the control is docked and added.
            _ucSalesOrder.ResizeSplitters();
            logText += LogLineUtil.Timing(System.Environment.NewLine + "Set SalesOrderScreen", ref timeSpan, false);
            LoggingService.Instance.LogTrace("SalesOrderScreen", logText, GlobalPM.Instance.LoggingLevel);

            // PERMANENT TIMING/SUPPORT CODE <==

            return logText;
        }


        /// <summary>
        /// Lets a child screen hide or show the whole main form.
        /// </summary>
        private void ToggleVisibility(bool visible)
        {
            this.Visible = visible;
        }

        /// <summary>
        /// Shows the sales order options control and marks btnSalesOrders as checked.
        /// </summary>
        private void SetSalesOrderOptions()
        {
            if (_ucSalesOrderOptions == null || _ucSalesOrderOptions.IsDisposed)
            {
                _ucSalesOrderOptions = new SalesOrderOptions();
                _ucSalesOrderOptions.SendMessage += MainMessagePump;
            }

            _ucSalesOrderOptions.Dock = DockStyle.Fill;
            dockPanel.Controls.Add(_ucSalesOrderOptions);
            // Runs pending window messages, such as the new control's layout, before the button
            // state changes.
            System.Windows.Forms.Application.DoEvents();
            btnSalesOrders.Checked = true;
        }

        protected override void OnActivated(EventArgs e)
        {
            // The base call comes first so Activated subscribers run before owned forms are
            // raised.
            base.OnActivated(e);

            // Bring owned forms to front
            try
            {
                // Raises each visible owned form above the main form whenever the main form is
                // activated. Hidden owned forms are left alone.
                foreach (Form ownedForm in this.OwnedForms)
                {
                    if (ownedForm.Visible)
                    {
                        ownedForm.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here is logged and activation carries on.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Shows the sales order recall dialog. With OK, a returned transaction opens the classic
        /// sales order screen in recall mode; no transaction, null or a null entity, starts a new
        /// sales order through MainMessagePump. A cancelled dialog changes no screen. The
        /// second-screen refresh at the end runs whatever the result.
        /// </summary>
        private void SetSalesOrderRecall()
        {
            using (SalesOrderRecallForm recallForm = new SalesOrderRecallForm())
            {
                // The POS timeout is stopped before the modal dialog opens and is not restarted in
                // this method.
                PosTimeoutStop();
                if (recallForm.ShowDialog() == DialogResult.OK)
                {
                    // Restarting the stopwatch here means the elapsed time logged after
                    // SetSalesOrderScreen covers only clearing and building.
                    _recallSalesOrderTime.Restart();
                    ClearControls();

                    if (recallForm.ResultingTransaction != null && !recallForm.ResultingTransaction.IsNullEntity)
                    {
                        LoggingService.Instance.LogTrace("Recall Sales Order", "Start Recall Sales Order Process", GlobalPM.Instance.LoggingLevel);
                        SalesScreenStartWrapper startWrapper = new SalesScreenStartWrapper
                        {
                            StartType = SalesScreenStartEnum.SalesOrderRecall,
                            Transaction = recallForm.ResultingTransaction
                        };
                        SetSalesOrderScreen(startWrapper);
                        LoggingService.Instance.LogTrace("Recall Sales Order", LogLineUtil.Timing("Recall Sales Order", ref _recallSalesOrderTime), GlobalPM.Instance.LoggingLevel);
                    }
                    else
                    {
                        LoggingService.Instance.LogTrace("Create Sales Order", "Start Create Sales Order Process", GlobalPM.Instance.LoggingLevel);
                        MainMessagePump(POS_ScreenChangeEnums.SalesOrderCreate, null);
                    }
                }
            }
            if (GlobalPM.Instance.Workstation.EnableSecondScreenDisplay)
            {
                _customerFacingDisplay?.SetSalesScreen();
            }
        }

        /// <summary>
        /// Loads a transaction by id and opens it in the screen that matches its type and the
        /// workstation's screen settings. Completed or voided transactions are not opened; the user
        /// may preview the receipt, and the app then returns to the main menu.
        /// </summary>
        private void RecallCustomerTransaction(long transactionId)
        {
            try
            {
                var recalledTransaction = EntityTools.GetTransactionById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), transactionId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                // Compares the status text exactly, so only these two spellings block the recall.
                if (recalledTransaction.TransactionStatus == "Complete" || recalledTransaction.TransactionStatus == "Voided")
                {
                    if (XtraMessageBox.Show("This Transaction marked as : " + recalledTransaction.TransactionStatus + " and cannot be opened.\r\nWould you like to preview the receipt?",
                                             "Print Preview?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ReprintReceipt(recalledTransaction);
                    }
                    // The screen was cleared for the recall, so the app goes to the main menu
                    // whether or not the receipt was previewed.
                    MainMessagePump(POS_ScreenChangeEnums.MainMenu, null);
                    return;
                }
                // Estimates open in the modern estimate control when ActiveSalesOrderScreen is 1,
                // loaded by id, and otherwise in the pivot control through SetEstimateScreen.
                if (recalledTransaction.TransactionTypeId == (long)POS_TransactionTypeEnums.Estimate)
                {
                    if (GlobalPM.Instance.Workstation.ActiveSalesOrderScreen == 1)
                    {
                        SalesOrderCreateParams screenParams = new SalesOrderCreateParams
                        {
                            TransactionId = transactionId,
                            StartType = SalesScreenStartEnum.EstimateRecall
                        };
                        BuildModernEstimateScreen(screenParams);
                    }
                    else
                    {
                        SetEstimateScreen(new SalesScreenStartWrapper
                        {
                            StartType = SalesScreenStartEnum.EstimateRecall,
                            Transaction = recalledTransaction
                        });
                    }
                }
                else if (recalledTransaction.TransactionTypeId == (long)POS_TransactionTypeEnums.SalesOrder)
                {
                    // With setting 1, the modern sales order control receives both the wrapper and
                    // params built from the loaded transaction's Id.
                    if (GlobalPM.Instance.Workstation.ActiveSalesOrderScreen == 1)
                    {
                        SalesOrderCreateParams screenParams = new SalesOrderCreateParams
                        {
                            TransactionId = recalledTransaction.Id
                        };
                        BuildSalesOrderScreen(new SalesScreenStartWrapper
                        {
                            StartType = SalesScreenStartEnum.SalesOrderRecall,
                            Transaction = recalledTransaction
                        }, screenParams);

                    }
                    else
                    {
                        SetSalesOrderScreen(new SalesScreenStartWrapper
                        {
                            StartType = SalesScreenStartEnum.SalesOrderRecall,
                            Transaction = recalledTransaction
                        });
                    }
                }
                else
                {
                    // Any other type is opened as a sale. The choice uses ActiveSalesScreen, and
                    // the start type is still SalesOrderRecall.
                    if (GlobalPM.Instance.Workstation.ActiveSalesScreen == 1)
                    {
                        BuildModernSalesScreen(new SalesScreenStartWrapper
                        {
                            StartType = SalesScreenStartEnum.SalesOrderRecall,
                            Transaction = recalledTransaction
                        }, DateTime.Now);
                    }
                    else
                    {
                        LoggingService.Instance.LogTrace("Message", "Start Recall Sales Order Process", GlobalPM.Instance.LoggingLevel);
                        SetSalesScreen(new SalesScreenStartWrapper
                        {
                            StartType = SalesScreenStartEnum.SalesOrderRecall,
                            Transaction = recalledTransaction
                        });
                        // _recallSalesOrderTime is not restarted in this method, so the logged
                        // time runs from its last restart elsewhere.
                        LoggingService.Instance.LogTrace("Message", LogLineUtil.Timing("Recall Sales Order", ref _recallSalesOrderTime), GlobalPM.Instance.LoggingLevel);
                        if (GlobalPM.Instance.Workstation.EnableSecondScreenDisplay)
                        {
                            _customerFacingDisplay?.SetSalesScreen();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, including one while loading the transaction, is logged and no
                // screen is built.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Prints the transaction's receipt as a "Customer Copy" with the company label. Print
        /// errors are logged and not rethrown.
        /// </summary>
        private void ReprintReceipt(Transaction transaction)
        {
            try
            {
                ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, transaction.Id,
                                GlobalPM.Instance.CompanyLabel, "Customer Copy");
            }
            catch (System.Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Shows the estimate recall dialog. With OK and a returned transaction, the dialog's
        /// ActionType decides the result: convert to sales order, convert to sale, or reopen as an
        /// estimate. With OK and no transaction, a new estimate is started through MainMessagePump.
        /// The second-screen refresh at the end runs whatever the dialog result.
        /// </summary>
        private void SetEstimateRecall()
        {
            using (POS2_5.Sales.EstimateRecallForm recallForm = new POS2_5.Sales.EstimateRecallForm())
            {
                if (recallForm.ShowDialog() == DialogResult.OK)
                {
                    // The global recall timer and its log header are reset here;
                    // BuildDefaultSalesScreen adds its own timing to that log.
                    GlobalPM.Instance.RecallTransactionTimer.Restart();
                    GlobalPM.Instance.RecallTransactionLogString = "Recalling Estimate Timing";
                    _recallSalesOrderTime.Restart();
                    ClearControls();

                    if (recallForm.ResultingTransaction != null && !recallForm.ResultingTransaction.IsNullEntity)
                    {
                        if (recallForm.ActionType == SalesScreenStartEnum.EstimateConvertToSalesOrder)
                        {
                            if (GlobalPM.Instance.Workstation.ActiveSalesOrderScreen == 1)
                            {
                                // The modern order screen loads the transaction by id, so the type
                                // change is saved before the screen is built. The classic order
                                // screen changes the type itself as it opens.
                                recallForm.ResultingTransaction.TransactionTypeId = (long)POS_TransactionTypeEnums.SalesOrder;
                                // Saves the type change before the control is built, since the
                                // control loads the transaction by its Id.
                                GlobalPM.Instance.SaveChanges();
                                SalesOrderCreateParams screenParams = new SalesOrderCreateParams
                                {
                                    TransactionId = recallForm.ResultingTransaction.Id
                                };
                                BuildSalesOrderScreen(new SalesScreenStartWrapper
                                {
                                    StartType = recallForm.ActionType,
                                    Transaction = recallForm.ResultingTransaction,
                                }, screenParams);
                            }
                            else
                            {
                                SetSalesOrderScreen(new SalesScreenStartWrapper
                                {
                                    StartType = recallForm.ActionType,
                                    Transaction = recallForm.ResultingTransaction,
                                });
                            }
                        }
                        else if (recallForm.ActionType == SalesScreenStartEnum.EstimateConvertToSale)
                        {
                            // Both sale branches set the type to Sale and save it before building.
                            // They differ only in which sales control is built.
                            if (GlobalPM.Instance.Workstation.ActiveSalesScreen == 1)
                            {
                                recallForm.ResultingTransaction.TransactionTypeId = (long)POS_TransactionTypeEnums.Sale;
                                GlobalPM.Instance.SaveChanges();
                                BuildModernSalesScreen(new SalesScreenStartWrapper
                                {
                                    StartType = recallForm.ActionType,
                                    Transaction = recallForm.ResultingTransaction
                                }, DateTime.Now);
                            }
                            else
                            {
                                recallForm.ResultingTransaction.TransactionTypeId = (long)POS_TransactionTypeEnums.Sale;
                                GlobalPM.Instance.SaveChanges();
                                SetSalesScreen(new SalesScreenStartWrapper
                                {
                                    StartType = recallForm.ActionType,
                                    Transaction = recallForm.ResultingTransaction
                                });
                            }
                        }
                        else if (recallForm.ActionType == SalesScreenStartEnum.EstimateRecall && GlobalPM.Instance.Workstation.ActiveSalesOrderScreen == 1)
                        {
                            // Only a plain estimate recall with ActiveSalesOrderScreen set to 1
                            // reaches the modern estimate control. Any other action type falls
                            // through to SetEstimateScreen with that type as StartType.
                            SalesOrderCreateParams screenParams = new SalesOrderCreateParams
                            {
                                TransactionId = recallForm.ResultingTransaction.Id, StartType = recallForm.ActionType
                            };
                            BuildModernEstimateScreen(screenParams);
                        }
                        else
                        {
                            SetEstimateScreen(new SalesScreenStartWrapper
                            {
                                StartType = recallForm.ActionType,
                                Transaction = recallForm.ResultingTransaction
                            });
                        }
                        // Logs the time since the stopwatch was restarted after the dialog closed,
                        // for every action type.
                        LoggingService.Instance.LogTrace("Message", LogLineUtil.Timing("Recall Estimate", ref _recallSalesOrderTime), GlobalPM.Instance.LoggingLevel);
                    }
                    else MainMessagePump(POS_ScreenChangeEnums.EstimateCreate);
                }
            }
            // Refreshes the customer-facing display after any dialog result, including cancel.
            if (GlobalPM.Instance.Workstation.EnableSecondScreenDisplay)
            {
                _customerFacingDisplay?.SetSalesScreen();
            }
        }

        /// <summary>
        /// Shows the main menu control and makes bar2 visible again, after the sales screens hid
        /// it.
        /// </summary>
        private void SetMainMenu()
        {
            if (_ucMainMenu == null || _ucMainMenu.IsDisposed)
            {
                _ucMainMenu = new MainMenu();
                _ucMainMenu.SendMessage += MainMessagePump;
            }

            _ucMainMenu.Dock = DockStyle.Fill;
            dockPanel.Controls.Add(_ucMainMenu);
            // Runs pending window messages so the menu is laid out before bar2 appears.
            System.Windows.Forms.Application.DoEvents();
            bar2.Visible = true;
        }

        /// <summary>
        /// Sets the window title, adding the company name only when CompanyInfo exists and the name
        /// is not blank. It then shows the login control, created with the company code as text.
        /// </summary>
        private void SetLoginScreen()
        {
            string companyName = GlobalPM.Instance.CompanyInfo?.CompanyName;
            if (!string.IsNullOrWhiteSpace(companyName))
            {
                this.Text = $"RealTimePOS - {companyName}";
            }
            else
            {
                this.Text = "RealTimePOS";
            }

            if (_ucLogin == null || _ucLogin.IsDisposed)
            {
                _ucLogin = new Login(GlobalPM.Instance.CompanyCode.ToString());
                _ucLogin.SendMessage += MainMessagePump;
            }

            _ucLogin.Dock = DockStyle.Fill;
            dockPanel.Controls.Add(_ucLogin);
            System.Windows.Forms.Application.DoEvents();
        }

    }
}
