/*
 * Lists held transactions in a master-detail grid and lets the user recover, print, preview or
 * void the focused one. The constructor restores the saved grid layout, Load starts a
 * BackgroundWorker whose DoWork fills the shared view model off the UI thread, and
 * RunWorkerCompleted binds the result and writes a timing log built up across those steps.
 * Recovering stores the reloaded transaction in ResultingTransaction and sets DialogResult to OK
 * for the caller. Voiding checks permission, confirms, refunds deposits, restocks allocated lines,
 * marks the transaction voided, saves everything in one batch under a checkpoint and then reloads
 * the list.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using EntityServices.Api2Cart_v1_1;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using POS2_5.Common;
using POS2_5.Prompts;
using POS2_5.TenderScreens;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.RpcClasses;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Forms;
using RT_CoreUi.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.HeldTransactionScreens
{
    /// <summary>
    /// Form that holds the ViewModel for the Held Transactions
    /// The ViewModel knows how to load and display the data
    /// </summary>
    public partial class HeldTransactions : XtraForm
    {
        /// <summary>
        /// Read once in the constructor and used only to choose how the saved grid layout is
        /// applied.
        /// </summary>
        private bool _canSeeCost;
        /// <summary>
        /// Shared by both threads: the worker fills it, while the UI thread binds it, removes
        /// voided rows from it and indexes into it for printing.
        /// </summary>
        private HeldTransactionsViewModel _vm;
        /// <summary>
        /// Taken at construction, so the final log entry measures from form creation until the grid
        /// is bound.
        /// </summary>
        private DateTime _startLoadTime;
        /// <summary>
        /// Timing log built up by the constructor, Load, DoWork (on the worker thread) and
        /// RunWorkerCompleted, then written in one trace call. Nothing resets it, so a reload after
        /// a void appends to the same text and logs all of it again.
        /// </summary>
        private string _logStringLoading;
        /// <summary>
        /// Set only by a successful recover; the caller reads it after this form returns
        /// DialogResult.OK.
        /// </summary>
        public Transaction ResultingTransaction { get; set; }

        public HeldTransactions()
        {
            _startLoadTime = DateTime.Now;
            _logStringLoading = "Held Transaction Load Timing";

            // Must run before LoadCustomLayout, because it creates gvHeldTransactions.
            InitializeComponent();

            _canSeeCost = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");

            _vm = new HeldTransactionsViewModel();

            _logStringLoading += $"{Environment.NewLine}Constructor Total Milliseconds: {DateTime.Now.Subtract(_startLoadTime).TotalMilliseconds}";

            LayoutsManager.LoadCustomLayout(GlobalPM.Instance.PersistenceManager, gvHeldTransactions, _canSeeCost, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        /// <summary>
        /// Returns at once; the grid stays empty behind the progress panel until the worker
        /// finishes.
        /// </summary>
        private void HeldTransactions_Load(object sender, EventArgs e)
        {
            var s = DateTime.Now;

            // Sizes the form with a factor of 0.9 for both dimensions.
            FormUtilities.SetFormRelativeSize(this, 0.9m, 0.9m);

            progressPanel1.Show();

            bgwLoadData.RunWorkerAsync();

            _logStringLoading += $"{Environment.NewLine}Load Event Total Milliseconds: {DateTime.Now.Subtract(s).TotalMilliseconds}";
        }

        /// <summary>
        /// Runs on a worker thread, so it touches only the view model and not the controls.
        /// </summary>
        private void bgwLoadData_DoWork(object sender, DoWorkEventArgs e)
        {
            var s = DateTime.Now;

            try
            {
                // Exceptions are logged and swallowed, so RunWorkerCompleted still runs and binds
                // whatever HeldTransactions holds at that point.
                _vm.LoadData();
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo, true);
            }

            _logStringLoading += $"{Environment.NewLine}BGW LoadData Total Milliseconds: {DateTime.Now.Subtract(s).TotalMilliseconds}";
        }

        /// <summary>
        /// Raised back on the UI thread, because the worker is started from UI event handlers; that
        /// makes it safe to rebind the grid and hide the progress panel here.
        /// </summary>
        private void bgwLoadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bsHeldTransactions.DataSource = _vm.HeldTransactions;

            gvHeldTransactions.RefreshData();

            progressPanel1.Hide();

            _logStringLoading += $"{Environment.NewLine}Full Load Time Total Milliseconds: {DateTime.Now.Subtract(_startLoadTime).TotalMilliseconds}";

            LoggingService.Instance.LogTrace("Message", _logStringLoading, GlobalPM.Instance.LoggingLevel);
        }

        private void gvHeldTransactions_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {

        }

        /// <summary>
        /// Only Held and Recalled rows can be recovered; any other status does nothing and shows no
        /// message.
        /// </summary>
        private void btnRecover_Click(object sender, EventArgs e)
        {
            try
            {
                var viewModel = gvHeldTransactions.GetFocusedRow();

                if (viewModel is HeldTransactionViewModel)
                {
                    var tvm = viewModel as HeldTransactionViewModel;
                    if (tvm.TransactionStatus.Equals("Held") || tvm.TransactionStatus.Equals("Recalled"))
                    {
                        // A Recalled row needs an explicit Yes first; any other answer leaves the
                        // form open.
                        if (tvm.TransactionStatus == "Recalled")
                        {
                            var s = "Receipt '" + tvm.TransactionNumber + "' has been recalled on another station. Recalling here could cause save issues. Do you want to recall anyway?";

                            if (XtraMessageBox.Show(s, "Confirm", MessageBoxButtons.YesNo) != DialogResult.Yes)
                                return;
                        }

                        var transaction = default(Transaction);
                        // Reloads the full transaction by Id through the service instead of using
                        // the grid's view model; the service is disposed straight after the fetch.
                        using (var s = new TransactionService())
                            transaction = s.GetById(GlobalPM.Instance.PersistenceManager, tvm.Id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        ResultingTransaction = transaction;

                        // Setting DialogResult on a form shown as a dialog closes it, handing
                        // ResultingTransaction back to the caller.
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns an empty reason when the company bypasses void reasons or when the prompt is
        /// cancelled. Cancelling does not stop the void, because the caller uses the value as it
        /// is.
        /// </summary>
        private string GetVoidedReason()
        {
            if (GlobalPM.Instance.CompanyInfo.BypassVoidReason)
                return string.Empty;

            using (var f = new ReasonPrompt())
            {
                if(f.ShowDialog() == DialogResult.OK)
                {
                    return f.ResultingReason;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns true only when the batch save reports Ok. The checkpoint is begun before any
        /// change so that a failed save or an exception can roll back the in-memory entity changes.
        /// Returning early (transaction not found, deposits not fully refunded, dialog cancelled)
        /// gives false before anything is saved.
        /// </summary>
        private bool VoidSalesOrder(HeldTransactionViewModel transactionVM)
        {
            LoggingService.Instance.LogInfo("VOID TRANSACTION", $"Starting Voiding Transaction Process: {transactionVM}", GlobalPM.Instance.LoggingLevel);

            var ci = GlobalPM.Instance.ExCoreInfo;

            GlobalPM.Instance.PersistenceManager.BeginCheckpoint();

            try
            {
                // Collects every entity changed here (stock records, audits, the transaction) so
                // that a single SaveEntitesSafely call saves them together.
                var pim = new EntityList<IdeaBlade.Persistence.Entity>();
                // Web quantity push requests, at most one per stock record id.
                List<WebQtyPushRequestParams> wqpList = new List<WebQtyPushRequestParams>();

                var transaction = EntityTools.GetTransactionById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), transactionVM.Id, LoggingService.Instance, ci);

                if (transaction == null || transaction.IsNullEntity)
                    return false;

                var payments = EntityTools.GetTransactionReceiptTenders(GlobalPM.Instance.PersistenceManager, transactionVM.Id, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, ci);
                // When deposits exist they must all be refunded through the dialog; a cancelled
                // dialog or any refund left open aborts the void.
                if(payments.Count > 0)
                {
                    var tmpPaymentVMs = new List<PaymentViewModel>();

                    // One-based position passed to each PaymentViewModel.
                    int count = 0;

                    foreach (var p in payments)
                    {
                        count += 1;
                        tmpPaymentVMs.Add(new PaymentViewModel(count, p));
                    }

                    using (var f = new VoidTransactionDeposits(transaction, tmpPaymentVMs, false))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            if (f.GetNonRefundedCount() > 0)
                                return false;
                        }
                        else
                            return false;
                    }
                }

                // Only allocated lines hold reserved stock. Grouping by ProductId merges
                // quantities so each stock record is updated once; for example lines of 2 and 3
                // for the same product give qty 5.
                var itemsToRestock = transaction.TransactionDetails.Where(x => x.IsAllocated).ToList();
                var grouped = itemsToRestock.GroupBy(x => x.ProductId);

                if (itemsToRestock.Count > 0)
                {
                    foreach(var g in grouped)
                    {
                        var tmpLine = g.FirstOrDefault();
                        int qty = g.Sum(x => x.Quantity);

                        if (tmpLine.IsAllocated)
                        {

                            // Skips non-inventory products; a line whose Product is null counts as
                            // inventory, because null != true.
                            if (tmpLine.Product?.IsNonInventory != true)
                            {
                                var qtyResult = EntityTools.GetInvStoreQty(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), tmpLine.ProductId, GlobalPM.Instance.InvGroupId);

                                // Both audits are created before the quantities change, so they
                                // record the prior StoreQuantity and prior AllocatedSalesOrderQty.
                                // The label is "Sales Order" when TransactionTypeId is 3 and
                                // "Sales" otherwise.
                                var audit = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId,
                                    GlobalPM.Instance.Workstation.WorkstationId, tmpLine.ProductId, null, qtyResult.Id, qty, qtyResult.StoreQuantity,
                                    true, 1L, GlobalPM.Instance.CurrentCashier.EmployeeId, 12L,
                                    transaction.TransactionTypeId == 3L ? "Sales Order" : "Sales", tmpLine.Cost, tmpLine.CatalogPrice,
                                    LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                audit.TransactionId = transaction.Id;

                                var allocatedAudit = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId,
                                    GlobalPM.Instance.Workstation.WorkstationId, tmpLine.ProductId, null, qtyResult.Id, qty, qtyResult.AllocatedSalesOrderQty,
                                    false, 7L, GlobalPM.Instance.CurrentCashier.EmployeeId, 12L,
                                    transaction.TransactionTypeId == 3L ? "Sales Order" : "Sales", tmpLine.Cost, tmpLine.CatalogPrice,
                                    LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                allocatedAudit.TransactionId = transaction.Id;

                                // Moves the voided quantity from allocated back to on-hand: with
                                // qty 5, StoreQuantity 10 and AllocatedSalesOrderQty 7 become 15
                                // and 2.
                                qtyResult.StoreQuantity = qtyResult.StoreQuantity + qty;
                                qtyResult.AllocatedSalesOrderQty = qtyResult.AllocatedSalesOrderQty - qty;
                                qtyResult.ModifyDate = DateTime.Now;

                                pim.Add(qtyResult);
                                pim.Add(audit);
                                pim.Add(allocatedAudit);

                                // Legacy web push applies only outside Api2Cart mode, when web
                                // orders are allowed and the product is a web item; the Find call
                                // stops duplicates for the same stock record.
                                if (!GlobalPM.Instance.IsApi2Cart_v1_1 && GlobalPM.Instance.CompanyInfo.WebOrderAllowed == true && tmpLine.Product?.IsWebItem == true)
                                {
                                    var existingWQP = wqpList.Find(x => x.InvStoreQtyId == qtyResult.Id);
                                    if (existingWQP == null)
                                    {
                                        wqpList.Add(new WebQtyPushRequestParams(qtyResult.InvGroupId, qtyResult.Id, qtyResult.ProductId));
                                    }
                                }
                            }
                        }
                    }

                    if(GlobalPM.Instance.IsApi2Cart_v1_1)
                    {
                        // Builds push requests from the stock changes gathered so far; the
                        // transaction is added to pim only later, below.
                        a2cUtilities.CreatePushRequests(GlobalPM.Instance.PersistenceManager, pim, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    }

                    if (!GlobalPM.Instance.IsApi2Cart_v1_1 && wqpList.Count() > 0) //Fire and Forget
                    {
                        // The returned value is not examined.
                        var r = WebQuantityPushRequestRPC.WebQtyPushRequests_CreateRPC(GlobalPM.Instance.PersistenceManager, wqpList, GlobalPM.Instance.CompanyCode);
                    }
                }


                transaction.VoidedBy = GlobalPM.Instance.CurrentCashier.EmployeeId;
                transaction.VoidedDate = DateTime.Now;
                transaction.IsVoided = true;
                // Shows the reason prompt at this point, after the stock changes are prepared and
                // before the save.
                transaction.VoidedReason = GetVoidedReason();
                transaction.TransactionStatus = "Voided";
                transaction.ModifiedBy = GlobalPM.Instance.CurrentCashier.EmployeeId;

                pim.Add(transaction);

                var resultLogic = GlobalPM.Instance.SaveEntitesSafely(pim, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                // Success needs both a SaveResult and Ok; a null SaveResult is treated as a
                // failure and rolled back.
                if(resultLogic.SaveResult != null && resultLogic.SaveResult.Ok)
                {
                    try
                    {
                        // Keeps the in-memory lists in step with the saved void. A failure here is
                        // only logged and the method still returns true, because the save has
                        // already succeeded.
                        _vm.HeldTransactions.Remove(transactionVM);
                        _vm.HeldTransactionEntities.Remove(transaction);
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                    }

                    LoggingService.Instance.LogInfo("VOID TRANSACTION", $"Save Result from Voiding Transaction: {resultLogic.SaveResult.SaveOperation}", GlobalPM.Instance.LoggingLevel);

                    return true;
                }
                else
                {
                    // SaveResult may be null on this branch, hence the null-conditional access.
                    LoggingService.Instance.LogInfo("VOID TRANSACTION", $"Save Result from Voiding Transaction: {resultLogic.SaveResult?.SaveOperation}.\r\nException:{resultLogic.SaveResult?.Exception?.Message}", GlobalPM.Instance.LoggingLevel);
                    GlobalPM.Instance.RollbackCheckpoint();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Logs without rethrowing, shows the message and rolls back, then falls through to
                // return false.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                XtraMessageBox.Show(ex.Message);
                GlobalPM.Instance.RollbackCheckpoint();
            }

            return false;
        }

        private void btnVoidHeldTransaction_Click(object sender, EventArgs e)
        {
            var viewModel = gvHeldTransactions.GetFocusedRow();

            if (viewModel is HeldTransactionViewModel)
            {
                var tvm = viewModel as HeldTransactionViewModel;
                // Overwritten on every path below; a cashier without the permission needs an
                // override whose ApprovedById is positive.
                var permFlag = true;

                if (GlobalPM.Instance.EmployeeHasPermission("VOID_HELD_TRANSACTION"))
                {
                    permFlag = true;
                }
                else
                {
                    using (var i = new SecurityOverridePrompt(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId, "VOID_HELD_TRANSACTION", false, LoggingService.Instance, GlobalPM.Instance.LoggingLevel))
                    {
                        if (i.ShowDialog() == DialogResult.OK)
                        {
                            permFlag = i.ApprovedById > 0;
                        }
                        else
                        {
                            permFlag = false;
                        }
                    }
                }

                // Only Held rows can be voided here; Recalled rows cannot, even though they can be
                // recovered.
                if (permFlag && tvm.TransactionStatus.Equals("Held"))
                {
                    using(var v = new ForceConfirmPrompt($"Are you sure you would like to void {tvm.TransactionNumber}?", "VOID"))
                    {
                        if(v.ShowDialog() == DialogResult.Yes)
                        {
                            if (VoidSalesOrder(tvm))
                            {
                                gvHeldTransactions.RefreshData();
                                progressPanel1.Show();
                                // Reloads the full list from the view model after a successful
                                // void; the progress panel hides again in RunWorkerCompleted.
                                bgwLoadData.RunWorkerAsync();
                            }
                            else
                            {
                                XtraMessageBox.Show("Void process was not completed!");
                            }
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking a row behaves exactly like the recover button.
        /// </summary>
        private void gvHeldTransactions_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                btnRecover?.PerformClick();
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Prints a customer copy of the focused row's receipt.
        /// </summary>
        private void PrintReceipt()
        {
            try
            {
                var rhI = gvHeldTransactions.FocusedRowHandle;
                if (rhI > -1)
                {
                    // Sorting by StartDate makes grid order differ from list order, so the row
                    // handle is mapped to its data source index; for example visible row 0 may be
                    // list index 3. Negative handles, such as no focused row, are skipped.
                    var index = gvHeldTransactions.GetDataSourceRowIndex(rhI);
                    // Valid because the grid is bound to _vm.HeldTransactions in
                    // RunWorkerCompleted.
                    if (index > -1 && index < _vm.HeldTransactions.Count)
                    {
                        var tmp = _vm.HeldTransactions[index];

                        ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, tmp.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same row lookup as PrintReceipt, but it opens a preview of the receipt instead of
        /// printing.
        /// </summary>
        private void PreviewReceipt()
        {
            try
            {
                var rhI = gvHeldTransactions.FocusedRowHandle;
                if (rhI > -1)
                {
                    var index = gvHeldTransactions.GetDataSourceRowIndex(rhI);
                    if (index > -1 && index < _vm.HeldTransactions.Count)
                    {
                        var tmp = _vm.HeldTransactions[index];

                        ReceiptPrintUtil.Instance.PreviewReceipt(GlobalPM.Instance.PersistenceManager, tmp.Id, GlobalPM.Instance.CompanyLabel);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            simpleButton1.Enabled = false;
            // Lets the disabled state repaint before the blocking print call. PrintReceipt catches
            // its own exceptions, so the button is always re-enabled.
            Application.DoEvents();

            PrintReceipt();

            simpleButton1.Enabled = true;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Same pattern as the print button, around the preview call.
            simpleButton2.Enabled = false;
            Application.DoEvents();

            PreviewReceipt();

            simpleButton2.Enabled = true;
        }

        private void HeldTransactions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the user's column layout under the grid control's name; the constructor
            // restores it when the form is next created.
            LayoutsManager.SaveCustomLayout(GlobalPM.Instance.PersistenceManager, gvHeldTransactions, gcHeldTransactions.Name, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }
    }
}
