/*
 * Handles the tender screen's gift card, check and store credit buttons, and the Accept button
 * that settles the sale. Each tender handler works out the unpaid balance from the view model's
 * AmountDue minus its Payments and shows a modal amount dialog. It then builds a ReceiptTender
 * (for store credit, also an audit row and the customer's reduced balance) and saves it through
 * GlobalPM. Only after a successful save is the tender added to _vm.ReceiptTenderEntities and
 * _vm.Payments and the payments grid refreshed. Accept re-reads the saved tenders, compares them
 * with the transaction total, opens the cash drawer in the background when needed and calls
 * SaveChangesAndCloseForm.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraWaitForm;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using POS2_5.EpsClasses;
using POS2_5.TenderScreens.Models;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Deployment.Application;
using System.Windows.Forms;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.Common;
using POS2_5.Common.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Threading.Tasks;
using EntityServices;
using EntityServices.Services;
using EntityServices.Utilities;

namespace POS2_5.TenderScreens
{
    public partial class TenderForm : XtraForm
    {
        #region Event Handlers
        /// <summary>
        /// Takes a gift card payment for the unpaid balance in one of two ways: as an offline entry
        /// when DataCapParams.PrePaid_IsOfflineCredit is set, or as a prepaid sale sent to the card
        /// processor. In this method, only the catch block returns to the checkpoint opened at the
        /// start.
        /// </summary>
        private void btnGiftCard_Click(object sender, EventArgs e)
        {
            try
            {
                // Marks a point the persistence manager can roll back to; the catch block below
                // does so when an exception escapes.
                GlobalPM.Instance.PersistenceManager.BeginCheckpoint();

                // If Payments is null the subtraction yields null and the outer ?? gives zero, so
                // no dialog opens. Example: AmountDue 50.00 with payments of 20.00 and 10.00 gives
                // 20.00.
                decimal remaining = _vm.AmountDue - (_vm.Payments?.Sum(i => i.Amount) ?? (decimal?) null) ?? default(decimal);

                // A zero or negative balance skips the dialog, but quantities are still removed
                // from the cache and totals recalculated.
                if (remaining > 0)
                {
                    // The dialog is prefilled with the balance and hides the check number;
                    // PreventOverpay is left unset here, whereas the check tender sets it.
                    var openAmountParams = new OpenAmountParams {Amount = remaining, TenderName = Gift_Card, ShowCheckNumber = false};

                    if (DataCapParams.PrePaid_IsOfflineCredit)
                    {
                        // Offline path: no processor call is made, and the amount typed in the
                        // dialog is recorded directly as a gift card tender.
                        using (CheckTenderForm frm = new CheckTenderForm(openAmountParams))
                        {
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                CheckGetAmount rAmount = frm.rAmount;

                                // Raised before the save, so the total passed does not yet include
                                // this tender.
                                TenderEvent?.Invoke(string.Format("Customer paid {0:C} with {1}", rAmount.Amount, "GIFT CARD"), _vm.Payments?.Sum(i => i.Amount) ?? 0);

                                var entities = new EntityList<Entity>();
                                ReceiptTender receiptTender = TenderCreation.CreateReceiptTenderOfflineGiftCard(_transaction.Id, rAmount.Amount);
                                entities.Add(receiptTender);

                                // Only a non-null SaveResult with Ok counts as saved; otherwise
                                // the tender is not added to the view model or grid.
                                var saveResultWrapper = GlobalPM.Instance.SaveEntitesSafely(entities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                                if (saveResultWrapper.SaveResult != null && saveResultWrapper.SaveResult.Ok)
                                {      
                                    if (receiptTender != null)
                                    {
                                        // Both view-model lists change only after the save
                                        // succeeds, so the grid shows saved tenders.
                                        _vm.ReceiptTenderEntities.Add(receiptTender);
                                        // The first argument is the list count after this tender
                                        // was added, plus one: with one earlier tender the count
                                        // is 2 and the value passed is 3.
                                        _vm.Payments.Add(new PaymentViewModel(_vm.ReceiptTenderEntities.Count() + 1, receiptTender));
                                        gvPayments.RefreshData();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Online path: the dialog amount is sent to the processor together with
                        // the transaction number, id and customer code.
                        using (CheckTenderForm frm = new CheckTenderForm(openAmountParams))
                        {
                            if (frm.ShowDialog() == DialogResult.OK)
                            {                            
                                EpsRequestParams epsRequestParams = new EpsRequestParams();
                                epsRequestParams.Amount = frm.rAmount.Amount;
                                epsRequestParams.TransactionNumber = _transaction.TransactionNumber;
                                epsRequestParams.TransactionId = _transaction.Id;
                                // A transaction without a customer code sends 0 here.
                                epsRequestParams.CustomerCode = _transaction.CustomerCode.GetValueOrDefault();

                                // A null result means no reply and shows a message; a reply whose
                                // code is not "1" falls through with no message, no tender and no
                                // receipt.
                                var epsResult = EpsTransaction.Instance.PrepaidSale(epsRequestParams);

                                if (epsResult == null)
                                    XtraMessageBox.Show(No_Response_From_Processor);
                                else if (epsResult.EpsCardResponse.Code == "1")
                                    {
                                        TenderEvent?.Invoke(string.Format("Customer paid {0:C} with Gift Card", frm.rAmount.Amount), _vm.Payments?.Sum(i => i.Amount) ?? decimal.Zero);

                                        var entities = new EntityList<Entity>();
                                        // The tender is picked from the entities the processor
                                        // call created, matched by exact type; if NewEntities is
                                        // null or holds none, receiptTender is null.
                                        var receiptTender = epsResult.NewEntities?.FirstOrDefault(b => b.GetType() == typeof(ReceiptTender)) as ReceiptTender;

                                        entities.Add(receiptTender);

                                        var saveResultWrapper = GlobalPM.Instance.SaveEntitesSafely(entities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                                        // The card has already been charged at this point, so a
                                        // failed save is reported to the clerk rather than passing
                                        // silently.
                                        if (saveResultWrapper?.SaveResult?.Ok == true && receiptTender != null)
                                        {
                                            if (receiptTender != null)
                                            {
                                                _vm.ReceiptTenderEntities.Add(receiptTender);
                                                _vm.Payments.Add(new PaymentViewModel(_vm.ReceiptTenderEntities.Count() + 1, receiptTender));
                                                gvPayments.RefreshData();
                                            } 
                                        }                                        
                                        else
                                        {
                                            XtraMessageBox.Show("The gift card was charged, but the payment could not be recorded.");
                                        }

                                        // Printing runs whether or not the tender was saved,
                                        // because the processor approved the charge;
                                        // Credit_SuppressMerchantCopy decides the merchant copy.
                                        ReceiptPrinterTools.PrintEpsReceipt(epsResult.EpsCardResponse, _transaction, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                                    }
                            }
                        }
                    }
                }

                // Runs on every path that does not throw, including when the dialog was cancelled.
                GlobalPM.Instance.RemoveQuantitiesFromCache();                
            }
            catch (Exception ex)
            {
                // Returns to the checkpoint taken at the start before logging and showing the
                // error.
                GlobalPM.Instance.RollbackCheckpoint();

                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success, cancel or exception, so the on-screen totals always reflect
                // the payments list.
                Recalculate();
            }
        }

        /// <summary>
        /// Records a check payment with its check number, opening the dialog with PreventOverpay
        /// set. No checkpoint is taken here, and saving goes through SaveEntities_NoRejectChanges;
        /// a zero or negative balance only shows a message.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            try
            {
                decimal remaining = _vm.AmountDue - (_vm.Payments?.Sum(i => i.Amount) ?? (decimal?) null) ?? default(decimal);

                if (remaining > 0)
                {
                    OpenAmountParams openAmountParams = new OpenAmountParams { Amount = remaining, TenderName = "Check", ShowCheckNumber = true, PreventOverpay = true };

                    using (CheckTenderForm frm = new CheckTenderForm(openAmountParams))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            CheckGetAmount rAmount = frm.rAmount;
                            // The check number entered in the dialog is stored on the tender
                            // alongside the amount.
                            ReceiptTender receiptTender = TenderCreation.CreateReceiptTenderCheck(_transaction.Id, rAmount.Amount, rAmount.CheckNumber);

                            // The success test that follows matches the gift card path: a non-null
                            // SaveResult with Ok.
                            var saveResultWrapper = GlobalPM.Instance.SaveEntities_NoRejectChanges(new EntityList<Entity> { receiptTender }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel, 3);

                            if (saveResultWrapper.SaveResult != null && saveResultWrapper.SaveResult.Ok)
                            {
                                if (receiptTender != null)
                                {
                                    _vm.ReceiptTenderEntities.Add(receiptTender);
                                    _vm.Payments.Add(new PaymentViewModel(_vm.ReceiptTenderEntities.Count() + 1, receiptTender));
                                    gvPayments.RefreshData();

                                    decimal amountPaid = _transaction.ReceiptTenders.Sum(i => ((ReceiptTenderDataRow)i).Amount); // Safety Net - A record checked, need to ensure AmountPaid is correct so we can detect a paid off Transaction, and it auto close

                                    var ssOne = string.Format("Customer paid {0:C} with {1}", rAmount.Amount, "CHECK");

                                    // Unlike the gift card path, the total passed here is summed
                                    // from the transaction's own ReceiptTenders, each cast to
                                    // ReceiptTenderDataRow.
                                    TenderEvent?.Invoke(ssOne, amountPaid);
                                    
                                    // The balance appended is the one computed before the dialog,
                                    // not reduced by this check: a 30.00 balance paid with a 20.00
                                    // check logs 30.00.
                                    ssOne += string.Format("Remaining Balance: {0}", remaining);

                                    CreateTransactionAudit(ssOne, false);  // Even thought Transaction not saved at this point, this class can still work out DocId & AddOn
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Shown when the payments already meet or exceed the amount due.
                    XtraMessageBox.Show(Already_Received_Required_Anount);
                }
            }
            catch (Exception ex)
            {
                // No checkpoint was taken in this handler, so the error is only logged and shown.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                Recalculate();
            }
        }

        /// <summary>
        /// Pays from the customer's store-credit balance and does nothing when the transaction has
        /// no customer code. The offered amount is capped at the stored credit. After the dialog,
        /// the customer is read again and the amount checked against that second read before the
        /// audit row, updated customer and tender are saved in one call.
        /// </summary>
        private void btnStoreCredit_Click(object sender, EventArgs e)
        {
            try
            {
                if (_transaction.CustomerCode != null)
                {
                    // Example: amount due 80.00 with 30.00 already paid gives 50.00; if the
                    // customer holds 40.00 of credit, the cap below lowers it to 40.00.
                    decimal remaining = _vm.AmountDue - (_vm.Payments?.Sum(i => i.Amount) ?? (decimal?) null) ?? default(decimal);

                    using (CustomerService customerService = new CustomerService())
                    {
                        Customer customer = customerService.GetById(GlobalPM.Instance.PersistenceManager, _transaction.CustomerCode.GetValueOrDefault(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        // A null StoreCredit counts as zero, which caps the balance at zero and
                        // skips the dialog.
                        var total = customer.StoreCredit ?? (decimal?) null ?? default(decimal);

                        if (remaining > total)
                            remaining = total;
                    }

                    // Zero here means either the sale is paid or the customer has no credit; no
                    // message is shown in either case.
                    if (remaining > 0)
                    {
                        using (StoreCreditTenderForm frm = new StoreCreditTenderForm(remaining))
                        {
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                CheckGetAmount rAmount = frm.rAmount;
                                var gm = GlobalPM.Instance;

                                using (var customerService = new CustomerService())
                                {
                                    // Read again after the dialog, and the entered amount is
                                    // checked against this read rather than the one used for the
                                    // cap.
                                    Customer customer = customerService.GetById(GlobalPM.Instance.PersistenceManager, _transaction.CustomerCode.GetValueOrDefault(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                                    var oldValue = customer.StoreCredit ?? (decimal?) null ?? default(decimal);

                                    // If the entered amount exceeds the credit, nothing is saved
                                    // and no message is shown.
                                    if (oldValue >= rAmount.Amount)
                                    {
                                        var entities = new EntityList<Entity>();
                                        // Example: 40.00 of credit with 25.00 redeemed leaves
                                        // 15.00.
                                        var newTotal = oldValue - rAmount.Amount;

                                        // False marks this audit entry as a decrease in credit,
                                        // stored in audit.Increment.
                                        bool bAdd = false;

                                        // The audit row is tied to the company, the customer, the
                                        // inventory group and the workstation taking the payment.
                                        var audit = StoreCreditAudit.Create(GlobalPM.Instance.PersistenceManager,
                                                                    GlobalPM.Instance.CompanyCode,
                                                                    customer.CustomerCode,
                                                                    GlobalPM.Instance.InvGroupId,
                                                                    GlobalPM.Instance.Workstation.WorkstationId);

                                        // OldValue and Amount together let the audit reproduce the
                                        // new balance without storing it.
                                        audit.OldValue = oldValue;
                                        audit.Amount = rAmount.Amount;
                                        audit.Increment = bAdd;
                                        audit.TimeStamp = DateTime.Now;
                                        audit.CreatedBy = GlobalPM.Instance.Employee.EmployeeId;
                                        audit.ChangeType = "Sales Redeem";
                                        audit.TransactionId = _transaction.Id;

                                        entities.Add(audit);

                                        // The customer with its new balance, the audit and the
                                        // tender go into one list, so a single save call writes
                                        // all three.
                                        customer.StoreCredit = newTotal;
                                        entities.Add(customer);
                                        TenderType tenderType = TenderCreation.GetTenderType("STORE CREDIT");

                                        // The tender type is looked up by the name "STORE CREDIT",
                                        // and decimal.Zero is passed as the last argument.
                                        var receiptTender = TenderCreation.CreateReceiptTender(_transaction.Id, tenderType, rAmount.Amount, decimal.Zero);
                                        entities.Add(receiptTender);

                                        // gm is the same GlobalPM.Instance used elsewhere in this
                                        // handler.
                                        var saveResultWrapper = gm.SaveEntities_NoRejectChanges(entities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel, 3);

                                        if (saveResultWrapper.SaveResult != null && saveResultWrapper.SaveResult.Ok)
                                        {
                                            if (receiptTender != null)
                                            {
                                                _vm.ReceiptTenderEntities.Add(receiptTender);
                                                _vm.Payments.Add(new PaymentViewModel(_vm.ReceiptTenderEntities.Count() + 1, receiptTender));
                                                gvPayments.RefreshData();

                                                decimal amountPaid = _transaction.ReceiptTenders.Sum(i => ((ReceiptTenderDataRow)i).Amount); // Safety Net - A record checked, need to ensure AmountPaid is correct so we can detect a paid off Transaction, and it auto close

                                                var ssOne = string.Format("Customer paid {0:C} with {1}", rAmount.Amount, "STORE CREDIT");

                                                TenderEvent?.Invoke(ssOne, amountPaid);

                                                ssOne += string.Format("Remaining Balance: {0}", remaining);

                                                CreateTransactionAudit(ssOne, false);  // Even thought Transaction not saved at this point, this class can still work out DocId & AddOn
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                Recalculate();
            }
        }

        /// <summary>
        /// Settles the sale. The tender buttons stay disabled and a progress panel stays visible
        /// for the whole run. Timing lines and values gathered along the way go into one log
        /// string, which the finally block writes out once before re-enabling the UI.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            // The stopwatch is passed by ref to LogLineUtil.Timing after each step, so each logged
            // time covers one step.
            System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();
            string log = "TenderForm Accept";

            try
            {                
                progressPanel1.Show();
                DisableUI();
                log += Environment.NewLine + LogLineUtil.Timing("DisableUI", ref stopwatch);
                // A return leaves a refund due: it is paid back through the tender the clerk picks
                // before the transaction closes.
                if (_vm.AmountRemaining < 0 && !RefundRemaining())
                {
                    // Returning still runs the finally block, so the UI is re-enabled and the log
                    // written.
                    return;
                }
                // Tender types are matched by exact text, so each name must match the stored
                // TenderType.
                int numOfCashTenders = _vm.Payments?.Count(i => i.TenderType == "CASH") ?? default(int);
                int numOfCreditCards = _vm.Payments?.Count(i => i.TenderType == "CREDIT CARD" || i.TenderType == "CREDIT/DEBIT") ?? default(int);
                int numOfChecks = _vm.Payments?.Count(i => i.TenderType == "CHECK") ?? default(int);
                // The summed CashAdvantageAmt is stored on the transaction and added to its total
                // for the payment comparison below.
                decimal cashAmount = _vm.Payments?.Sum(s => s.CashAdvantageAmt) ?? decimal.Zero;
                log += Environment.NewLine + LogLineUtil.Timing("Get Tender Counts", ref stopwatch);
                // A cash tender always opens the drawer; credit and check tenders open it only
                // when the inventory group's matching flag is set.
                if (numOfCashTenders > 0 || (numOfCreditCards > 0 && GlobalPM.Instance.InvGroup.OpenDrawerForCredit) || (numOfChecks > 0 && GlobalPM.Instance.InvGroup.OpenDrawerForCheck))
                {
                    // Runs on a thread pool thread without being awaited, so the timing logged
                    // next covers only scheduling, and errors inside OpenCashDrawer are handled
                    // there.
                    Task.Run(() => OpenCashDrawer());
                    log += Environment.NewLine + LogLineUtil.Timing("Open Cash Drawer", ref stopwatch);
                }

                log += string.Format("{0}_transaction.Total value:{1} vs. _vm.Total value :{2}",
                                                                        Environment.NewLine,
                                                                        _transaction.Total,
                                                                        _vm.AmountDue);

                _transaction.CashAdvantageAmt = cashAmount;
                
                // Example: a total of 100.00 with 3.50 of cash advantage gives 103.50 to compare
                // against the payments.
                var totalCompare = _transaction.Total + cashAmount;
                
                totalCompare = DecimalTools.Truncate(totalCompare, 2);
                
                // Payments are read again through EntityTools rather than taken from _vm.Payments,
                // so the comparison uses tenders stored for this transaction id.
                var receiptTenders = EntityTools.GetTransactionReceiptTenders(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                var totalPayments = receiptTenders?.Sum(o => o.Amount) ?? decimal.Zero;
                totalPayments = DecimalTools.Truncate(totalPayments, 2);
               
                log += Environment.NewLine + LogLineUtil.Timing("Check CashAdvantage", ref stopwatch);
                log += string.Format("{0}_transaction.TotalPayments:{1}, totalCompate:{2}, TransactionTypeId:{3}", Environment.NewLine, totalPayments, totalCompare, _transaction.TransactionTypeId);
                
                // Proceeds when the payments cover the total, or for TransactionTypeId 3 whatever
                // the payments are; otherwise nothing is saved and no message is shown.
                if (totalPayments >= totalCompare || _transaction.TransactionTypeId == 3L)
                {
                    // Overpayment: the drawer opens again, the change due is shown and a cash
                    // change tender is created before saving.
                    if (totalPayments > totalCompare)
                    {
                        log += string.Format("{0}Change Due: {1:C}", Environment.NewLine, _vm.ChangeDue);
                        Task.Run(() => OpenCashDrawer()); // Open it again for Change

                        XtraMessageBox.Show(string.Format("{0}: {1}", Change_Due, _vm.ChangeDue));

                        CreateCashChangeReceiptTender();
                    }

                    // Restarted so the next timing line measures only the save and close.
                    stopwatch.Restart();
                    // SaveChangesAndCloseForm returns text that is appended to this log.
                    log += Environment.NewLine + SaveChangesAndCloseForm();
                    log += Environment.NewLine + LogLineUtil.Timing("SaveChangesAndCloseForm Stopwatch", ref stopwatch);                   
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
               
                log += Environment.NewLine + @"Exception:" + ex.Message;               
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Written once, after success, early return or exception, including any exception
                // message added above.
                LoggingService.Instance.LogInfo(log, GlobalPM.Instance.LoggingLevel);
                EnableUI();
                progressPanel1.Hide();
            }
        }
        #endregion Event Handlers

        #region Methods
        /// <summary>
        /// Disables the tender and action buttons so no other tender, removal, exit or second
        /// Accept can start while Accept runs; Accept's finally block calls EnableUI afterwards.
        /// </summary>
        private void DisableUI()
        {
            btnAccept.Enabled = false;
            btnCash.Enabled = false;
            btnCheck.Enabled = false;
            btnCreditDebt.Enabled = false;
            btnCustomTender.Enabled = false;
            btnExit.Enabled = false;
            btnRemoveSelected.Enabled = false;
            btnStoreCredit.Enabled = false;
            btnGiftCard.Enabled = false;
            btnArCharge.Enabled = false;
            btnCreditToken.Enabled = false;
        }

        /// <summary>
        /// Opens the workstation's cash drawer using its CashDrawerCode and the printer layouts for
        /// its sales receipt layout; a missing layout id is passed as 0. Errors are logged and
        /// shown here rather than rethrown, so the Task.Run callers in Accept never see them. The
        /// timing trace is written after the try block, whether or not opening failed.
        /// </summary>
        private void OpenCashDrawer()
        {
            System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();

            try
            {
                string cashDrawerCode = GlobalPM.Instance.Workstation.CashDrawerCode;
                var wpl = GlobalPM.Instance.GetWorkstationPrinterLayouts(GlobalPM.Instance.Workstation.SalesReceiptLayoutId.GetValueOrDefault());
                CashDrawerUtilities.OpenCashDrawer(GlobalPM.Instance.PersistenceManager, 
                                                    wpl, 
                                                    cashDrawerCode, 
                                                    LoggingService.Instance,
                                                    GlobalPM.Instance.GetQueryStrategy(),
                                                    GlobalPM.Instance.ExCoreInfo);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                // Shows the error on whichever thread runs this method, which for the Accept
                // callers is a thread pool thread.
                XtraMessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            LoggingService.Instance.LogTrace("Tender Form", LogLineUtil.Timing("OpenCashDrawer", ref stopwatch, false), GlobalPM.Instance.LoggingLevel);
        }
        #endregion Methods
    }
}
