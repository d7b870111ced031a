/*
 * Runs the tender step for a sales order. It checks the server connection, the customer and the
 * cart, optionally re-applies promotions, saves the transaction and links serial numbers to detail
 * rows. It then opens either a refund dialog for overpaid deposits or the sales-order tender
 * dialog. The dialog result picks the ending: OK applies commissions, sets the chosen status and
 * saves; No prints a receipt and hands off to the hold button; anything else only recalculates
 * totals. A running text log and stopwatches record each step, and the finally block restores the
 * screen on every exit, early returns included.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EntityServices;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using POS2_5.Sales;
using POS2_5.Services;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using POS2_5.WorkOrders;
using RT_CoreUi.Forms;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using EntityServices.Models;
using EntityServices.Services;

namespace POS2_5.Sales
{
    public partial class SalesOrderScreen : DevExpress.XtraEditors.XtraUserControl
    {
        #region btnTender_Click

        /// <summary>
        /// Async void event handler: any exception is caught and logged below rather than rethrown,
        /// so the user only sees the message boxes already shown along the way.
        /// </summary>
        private async void btnTender_Click(object sender, EventArgs e)
        {
            // Times the whole handler; it is stopped and its total is appended to the log in the
            // finally block.
            var watch = new Stopwatch();
            watch.Start();
            // Multi-line trace text; each step appends a line or a timing, and it is written once
            // in the finally block.
            var log = "Tender Clicked";
            try
            {
                // The connection check comes before the UI is disabled; returning here still runs
                // the finally block, which re-enables the UI anyway.
                if (!GlobalPM.Instance.ConnectedToPM())
                {
                    XtraMessageBox.Show("Error Connecting to Server, wait a moment and try again, " + "if the issue persists please contact Northwind Support", "Connection Issue", MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                    return;
                }
                // From here every return leaves the UI disabled only until the finally block
                // re-enables it.
                EnableUI(false);
                // A null customer and a customer with a null code are both rejected.
                if (_vm.SelectedCustomer?.CustomerCode == null)
                {
                    XtraMessageBox.Show("A Sales Order must have a Customer.");
                    return;
                }
                // A null cart list counts as empty.
                if ((_vm.CartItems?.Count ?? 0) == 0)
                {
                    // An empty cart with payments on it means deposits are still held and may need
                    // refunding.
                    if (_transaction.TotalPayments > 0)
                    {
                        if (XtraMessageBox.Show("All items have been removed from this transaction but there are deposits remaining! " + "\r\nRefund deposits now?", "Existing Deposits",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Overpayment is measured against the total plus the cash advantage
                            // amount. Example: Total 0, CashAdvantageAmt 0, TotalPayments 50 gives
                            // an overpayment of 50.
                            var transactionTotalAfterCa = _transaction.Total + _transaction.CashAdvantageAmt;
                            // If payments do not exceed that total, execution leaves this block
                            // and continues to the promotion check and save with an empty cart.
                            if (_transaction.TotalPayments > transactionTotalAfterCa)
                            {
                                // The refund amount is passed as a negative number; with the
                                // example above it is 0 - 50 = -50.
                                var returnTotal = 0 - (_transaction.TotalPayments - transactionTotalAfterCa);
                                using var refundTender = new Modern_RefundTenders(_transaction, null, returnTotal);
                                // The dialog's button reads "Continue" because a confirmation
                                // question follows it.
                                refundTender.SetCompleteButtonText("Continue");
                                var refundResult = refundTender.ShowDialog();
                                if (refundResult == DialogResult.OK)
                                {
                                    //confirm
                                    var message = "Do you want to abandon this sales order?" +
                                                  Environment.NewLine +
                                                  "Yes - abandon this transaction" +
                                                  Environment.NewLine +
                                                  "No - return to sales";
                                    var response = XtraMessageBox.Show(message, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (response == DialogResult.Yes)
                                    {
                                        // Abandon first, then clear the screen for the next sale.
                                        AbandonTransaction();
                                        ResetForNext();
                                    }
                                }
                                // Returns whether or not the refund was completed or the order
                                // abandoned.
                                return;
                            }
                        }
                        else
                        {
                            // Declining the refund stops the tender without changing anything.
                            return;
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show("There are no items on this transaction", "No Items", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // DoEvents pumps the message loop so the progress panel repaints while this
                // handler keeps the UI thread busy.
                progressStatus.Description = CheckingCartForPromos;
                log += Environment.NewLine + CheckingCartForPromos;
                progressStatus.Show();
                Application.DoEvents();
                //Check Promotions at end if enabled.
                if (GlobalPM.Instance.CompanySettings.EnablePromotions &&
                    GlobalPM.Instance.CompanyInfo.AllowPromotionsOnSalesOrders)
                {
                    // Runs only when both the company setting and the company info flag allow
                    // promotions; totals are recalculated afterwards so the save below carries the
                    // discounted amounts.
                    await CheckCartForPromotions_Consolidated();
                    RecalculateTotals(true);
                }

                progressStatus.Description = StartingTenderProcess;
                log += Environment.NewLine + StartingTenderProcess;
                Application.DoEvents();
                

                // Set before the save so the stored row carries the sales order type.
                _transaction.TransactionTypeId = 3; //Sales Order
                log +=
                    $"{Environment.NewLine}Saving Transaction: {_transaction.TransactionNumber} Status: {_transaction.TransactionStatus}";

                progressStatus.Description = SavingTransaction;
                // The header UDF text boxes are copied onto the transaction here so the save
                // includes them.
                _transaction.HeaderUdf1 = txtHeaderUDF1.Text;
                _transaction.HeaderUdf2 = txtHeaderUDF2.Text;
                Application.DoEvents();
                // Saves with the current status unchanged; the final status is assigned only after
                // the tender dialog.
                var saveResult = await SaveTransactionAsync(_transaction.TransactionStatus);
                // On a failed save, shows the general message, then any exception and any warning,
                // writes an audit entry and stops.
                if (!saveResult.ContinueOn)
                {
                    log += $"{Environment.NewLine}{TransactionWasNotSaved}";
                    XtraMessageBox.Show(TransactionWasNotSaved);
                    if (saveResult.Exception != null)
                    {
                        XtraMessageBox.Show("Exception on Save:" + saveResult.Exception?.Message,
                                            "Save Exception", MessageBoxButtons.OK,
                                            MessageBoxIcon.Hand);
                    }

                    if (saveResult.Warn)
                    {
                        XtraMessageBox.Show(saveResult.WarningMessage ?? "", "Save Warning", MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                    }
                    CreateTransactionAudit("Failed to save transaction!!!", true, false);
                    return;
                }
                //Process Serial Number Enabled Items;
                var shoCartList =
                    (_vm?.CartItems?.Where(w => w.SerialNumber != null &&
                                               !w.SerialNumber.IsNullEntity).ToList() ?? []);
                // Points each cart item's serial number at the Id of its first transaction detail,
                // or at null if it has none.
                foreach (var item in shoCartList)
                {
                    var td = item.TransactionDetails.FirstOrDefault();
                    item.SerialNumber.TransactionDetailId = td?.Id;
                }



                // Serial numbers are not prompted for here, and skipping entry is allowed.
                var options = new SerialNumberEntryOptions(_icon) { PromptToEnter = false, AllowSkipEntry = true };
                // A null detail collection is passed on as null rather than an empty list.
                var allSns = SerialNumberUtility.ProcessEnableSN_Tender((_transaction.TransactionDetails)?.ToList(), options);
                if (allSns?.Count > 0)
                {

                    foreach (var item in _transaction.TransactionDetails.ToList())
                    {
                        // Takes the first serial number with the same InventoryMasterId, and only
                        // for details whose TransactionDetailId is 0.
                        var sn = allSns.FirstOrDefault(w => w.InventoryMasterId == item.InventoryMasterId && item.TransactionDetailId == 0);
                        if (sn != null && !sn.IsNullEntity)
                        {
                            item.SerialNumber = sn.SerialNumber;
                            // Marked sold only if the status at this point is exactly "Complete"
                            // (case-sensitive), which is the status from before the tender.
                            sn.IsSold = _transaction.TransactionStatus.Equals("Complete");
                            sn.TransactionDetailId = item.Id;
                        }
                    }
                }


                // A negative total means money is owed back; a cash refund tender is created, the
                // screen resets only if it succeeds, and the tender ends either way.
                if (_vm.Total < 0)
                {
                    var changeTender = CreateCashRefundTender(_vm.Total);
                    if (!changeTender)
                    {
                        log += $"{Environment.NewLine}Change Tender Was not created";
                    }
                    else
                    {
                        ResetForNext();
                    }
                    return;
                }

                // Stays 0 unless the customer has loyalty enabled; the lookup time is logged.
                var prevPoints = 0;
                if (_vm.SelectedCustomer?.RtLoyaltyEnabled ?? false)
                {
                    var rewardWatch = Stopwatch.StartNew();
                    prevPoints = await GetTotalLoyaltyPoints();
                    log += $"{Environment.NewLine}{LogLineUtil.Timing("GetTotalLoyaltyPoints", rewardWatch.Elapsed)}";
                }
                // Both counts are passed to the tender receipt dialog.
                var closedOrdersCount = _vm.WorkOrders.Count();
                var openOrdersCount = _vm.WorkOrders.Count(c => c.WorkOrderStatus.Equals("OPEN"));
                // Defaults to Cancel, so any path that never shows a dialog falls through to the
                // final recalculation.
                DialogResult result = DialogResult.Cancel;
                var status = _transaction.TransactionStatus;

                // Same overpayment rule as the empty-cart path. Example: Total 80,
                // CashAdvantageAmt 0, TotalPayments 100 gives returnTotal -20, so the refund
                // dialog replaces the normal tender.
                var transactionTotalAfterCashAdvance = _transaction.Total + _transaction.CashAdvantageAmt;
                if (_transaction.TotalPayments > transactionTotalAfterCashAdvance)
                {
                    var returnTotal = 0 - (_transaction.TotalPayments - transactionTotalAfterCashAdvance);
                    using var refundTender = new Modern_RefundTenders(_transaction, null, returnTotal);
                    refundTender.SetCompleteButtonText("Continue");
                    result = refundTender.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        //confirm
                        var message = "Do you want to complete this sales order?" +
                                      Environment.NewLine +
                                      "Yes - complete this transaction" +
                                      Environment.NewLine +
                                      "No - place this transaction on hold" +
                                      Environment.NewLine +
                                      "Cancel - return to processing this transaction";
                        var response = XtraMessageBox.Show(message, "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        // Yes and No both leave result as OK, so the OK branch saves the order as
                        // Complete or Held; Cancel or closing the box turns result into Cancel.
                        switch (response)
                        {
                            case DialogResult.Yes:
                                status = "Complete";
                                break;
                            case DialogResult.No:
                                status = "Held";
                                break;
                            default:
                                result = DialogResult.Cancel;
                                break;
                        }
                    }

                }
                else
                {
                    // The dialog's status is read even after a cancel but is only applied in the
                    // OK branch.
                    using var tender = new SoTenderReceipt(_transaction, closedOrdersCount, openOrdersCount, prevPoints);
                    result = tender.ShowDialog();
                    status = tender.TransactionStatusNew;
                }


                if (result == DialogResult.OK)
                {
                    var complateWatch = Stopwatch.StartNew();
                    var bl = new EntityList<Entity>();
                    //Check Commissions - This must be done before complete and prior to save for caching employee info
                    log += $"{Environment.NewLine}Checking Spiffs and Commissions";
                    // Commissions are processed by ref before the status changes, and their
                    // results join the save list.
                    var comResult = CommissionSpiffUtility.ProcessComplete(ref _transaction);
                    log += LogLineUtil.Timing($"{Environment.NewLine}Process Spiffs and Commissions", ref complateWatch);
                    log += comResult.Log;
                    if (comResult.ResultList.Count > 0)
                    {
                        bl.AddRange(comResult.ResultList);
                    }

                    log += LogLineUtil.Timing($"{Environment.NewLine}Spiffs and Commissions Results added to Save List",
                                              ref complateWatch);


                    // The status comes from the dialog or the confirmation above; EndDate is
                    // stamped only when it is "Complete".
                    _transaction.TransactionStatus = status;
                    if (status.Equals("Complete"))
                    {
                        _transaction.EndDate = DateTime.Now;
                    }
                    _transaction.ModifiedBy = GlobalPM.Instance.Employee.EmployeeId;
                    bl.Add(_transaction);

                    log += LogLineUtil.Timing($"{Environment.NewLine}Transaction Marked Complete", ref complateWatch);

                    // Saves through the global persistence manager; the null-conditional keeps
                    // logging safe if no result comes back.
                    var save = GlobalPM.Instance.SaveChanges(3);
                    log += LogLineUtil.Timing($"{Environment.NewLine}Save", ref complateWatch);
                    log += $"{Environment.NewLine}Save Transactiion Result: {save?.SaveOperation}";
                    // The screen is cleared for the next sale only after the save.
                    ResetForNext();
                    log += LogLineUtil.Timing($"{Environment.NewLine}Reset For Next", ref complateWatch);

                }
                else if (result == DialogResult.No)
                {
                    //Hold
                    var fullWatch = Stopwatch.StartNew();
                    // Hold path: times each step separately and the whole path overall.
                    var subWatch = Stopwatch.StartNew();
                    var log2 = "TenderForm Exit, Place On Hold";
                    // Totals are recalculated before printing so the receipt shows current
                    // amounts.
                    RecalculateTotals(false);
                    
                    log2 += LogLineUtil.Timing($"{Environment.NewLine}Recalc Totals", ref subWatch);
                    PrintReceipt();
                    log2 += LogLineUtil.Timing($"{Environment.NewLine}Print Receipt", ref subWatch);

                    // The UI must be enabled first, because PerformClick raises Click only on an
                    // enabled button.
                    EnableUI(true);
                    log2 += LogLineUtil.Timing($"{Environment.NewLine}Enable UI", ref subWatch);

                    // The hold itself is done by the hold button's own click handler.
                    btnHold.PerformClick();

                    log2 += LogLineUtil.Timing($"{Environment.NewLine}Hold Perform Click", ref subWatch);
                    log2 += LogLineUtil.Timing($"{Environment.NewLine}Full Process", ref fullWatch, false);
                }
                else
                {
                    // On cancel the transaction stays as it was saved earlier; only the totals are
                    // refreshed.
                    RecalculateTotals(false);
                }

            }
            catch (Exception ex)
            {
                // The exception is logged with the global core info, and the finally block still
                // restores the screen.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                watch.Stop();
                log += LogLineUtil.Timing($"{Environment.NewLine}Full Process", ref watch, false);
                LoggingService.Instance.LogTrace(log, GlobalPM.Instance.LoggingLevel);
                // Re-enables the UI, refocuses the barcode entry and hides the progress panel
                // whichever path was taken.
                EnableUI(true);
                FocusBarcode();
                progressStatus.Hide();
            }
        }

        #endregion
    }
}
