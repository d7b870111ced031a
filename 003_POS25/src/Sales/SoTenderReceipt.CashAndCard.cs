/*
 * Runs the payment buttons of the tender form. Cash and card payments add ReceiptTender rows to
 * the shared _tenders list that the gvTenders grid shows, and each step is written to a
 * transaction audit. The remaining balance, taken from _paid net of the cash-advantage amount,
 * decides whether a payment is taken at all. Card payments go through EpsTransaction for the
 * configured provider, then print or preview receipts and audit the outcome with a JSON snapshot.
 * Completing loops until any change owed is saved as a cash change tender, then calls
 * HandleCompleteSale. Removing a grid row refunds the tender first and only drops it when the
 * refund succeeds.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Newtonsoft.Json;
using POS2_5.Common.Utils;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.TenderScreens;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Device.Location;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

namespace POS2_5.Sales
{
    /// <summary>
    /// Represents the form used to process and manage tender transactions for a sales order or work order in
    /// a point-of-sale system.
    /// </summary>
    /// <remarks>SoTenderReceipt provides an interface for handling payment processing, including credit/debit
    /// card, cash, gift card, store credit, and accounts receivable tender types. It manages tender creation, refund,
    /// and transaction completion, and coordinates with entity and compliance services for audit and reporting
    /// purposes. This form is typically used at the point of sale to finalize customer purchases and ensure proper
    /// payment handling.</remarks>
    public partial class SoTenderReceipt : XtraForm
    {
        #region EventHandlers

        /// <summary>
        /// Each button needs both the enabled flag and its own permission on the current InvGroup,
        /// so passing true never turns on a tender type the group does not allow. The custom-tender
        /// button also needs at least one entry in _customTenders.
        /// </summary>
        private void SetTenderButtonsEnabled(Boolean enabled)
        {
            var transaction = GlobalPM.Instance.InvGroup;
            btnCard.Enabled = enabled && transaction.AllowCredit;
            btnCash.Enabled = enabled && transaction.AllowCash;
            btnCheck.Enabled = enabled && transaction.AllowCheck;
            btnGiftCard.Enabled = enabled && transaction.AllowGiftCard;
            btnStoreCredit.Enabled = enabled && transaction.AllowStoreCredit;
            btnCustomTender.Enabled = enabled && _customTenders.Count > 0;
            btnCreditToken.Enabled = enabled && transaction.AllowCredit;
            // The saved-card button's state is set by SetSavedCreditCardButton, not by the flag
            // directly.
            SetSavedCreditCardButton();
            // Account charges are offered only for a real customer. A missing or null-entity
            // customer always disables the AR button, whatever the flag.
            if(_transaction?.Customer != null && !_transaction?.Customer.IsNullEntity == true)
            {
                // The limit must be strictly above the balance. With ARLimit 500 and ARBalance 500
                // the button stays disabled.
                btnAR.Enabled = enabled && _transaction?.Customer?.AREnabled == true 
                    && _transaction.Customer.ARLimit > _transaction.Customer.ARBalance;
            }
            else
            {
                btnAR.Enabled = false;
            }
        }

        private void gcTenders_Click(object sender, EventArgs e)
        {

        }

        private void btnCash_Click(object sender, EventArgs e)
        {
            try
            {
                // A zero balance ends here. A negative balance skips the dialog below, so only the
                // grid refresh runs.
                var amt = GetRemainingAmount();
                if (amt == 0) return;
                ReceiptTender tender = null;
                if (amt > 0)
                {
                    using (var frm = new CashTenderForm(_transaction, amt))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // The dialog builds the tender. Cancelling returns with nothing saved.
                            tender = frm.ResultingTender;
                        }
                        else return;
                    }
                    if (tender != null && !tender.IsNullEntity)
                    {
                        // The tender is saved before it is added to the grid, so the list only
                        // gains tenders whose save reported Ok.
                        var ret = GlobalPM.Instance.SaveEntitesSafely(
                            new EntityList<Entity> { tender },
                            LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                        if (ret.SaveResult != null && ret.SaveResult.Ok)
                        {
                            _tenders.Add(new ReceiptTenderDisplayViewModel(tender));
                            gvTenders.RefreshData();
                            // SetPaidAmount runs before GetRemainingAmount because the remaining
                            // amount is derived from _paid.
                            SetPaidAmount();
                            var newAmt = GetRemainingAmount();
                            String log = $"Customer paid {tender.Amount:C} with Custom Tender";
                            log += $"Remaining Balance: {newAmt}";
                            CreateTransactionAudit(log);
                            // Auto-complete fires only when the total is covered, _changeGiven is
                            // already true and no work orders are open. Otherwise the cashier must
                            // press Complete, which also handles change.
                            if (_paid >= _transaction.Total && _changeGiven && _openWoCount == 0)
                            {
                                btnComplete?.PerformClick();
                            }
                        }
                        else
                        {
                            LoggingService.Instance.LogInfo("Failure to create ReceiptTender. Save Error",
                                GlobalPM.Instance.LoggingLevel);
                            XtraMessageBox.Show("Failure to create ReceiptTender");
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged without a message box. The grid refresh below still runs.
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo, false);
            }
            gvTenders.RefreshData();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it. The caller sees
            // Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void btnComplete_Click(object sender, EventArgs e)
        {
            // The amount to cover includes the cash-advantage surcharge. A total of 100 with a
            // cash advantage of 3 needs 103 in tenders.
            decimal transTotal = _transaction.Total + _transaction.CashAdvantageAmt;
            try
            {
                // Tender buttons and Complete are disabled while completion runs, so no new tender
                // can be added mid-way.
                SetTenderButtonsEnabled(false);
                btnComplete.Enabled = false;
                progressPanel1.Show();
                // The loop runs at most until change is recorded. The first pass records change,
                // and the next pass reaches the else-break because _changeGiven is now true.
                do
                {
                    // remaining code responsible for making sure that all items on the transaction
                    // are marked as picked up before completing this transaction
                    if (_transaction.TransactionDetails?.Count(c => c.PickedUp == false) > 0 &&
                        GlobalPM.Instance.CompanySettings?.ModernSoCompleteWarnPickedUp == true)
                    {
                        string warnTxt = "There are still items on this sales order that have not been picked up." +
                            Environment.NewLine + "Are you sure everything is being picked up now?";
                        DialogResult _pickupRes = XtraMessageBox.Show(warnTxt, "Confirm Pickup",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                        if (_pickupRes == DialogResult.No) { btnComplete.Enabled = true; progressPanel1.Hide(); return; }
                    }

                    // _paid is recomputed from the grid rows here rather than trusted, so it
                    // reflects every tender added or removed so far.
                    _paid = _tenders.Sum(i => i.Amount);
                    // An underpaid sale just stops. The finally block re-enables the tender
                    // buttons because _paid is still below the total.
                    if (_paid < transTotal)
                    {
                        progressPanel1.Hide();
                        return;
                    }

                    if (_paid > transTotal && !_changeGiven)
                    {

                        // The ChangeDue dialog's result is not checked. Closing it by any means
                        // still goes on to record the change tender.
                        using (var frm = new ChangeDue(_changeDue))
                        {
                            frm.ShowDialog();
                            // _changeGiven is true only when the change tender saves. _changeDue
                            // is zeroed only once it is recorded, so the same change is never recorded twice.
                            _changeGiven = CreateCashChangeReceiptTender(_changeDue);
                            // A failed change save leaves _changeGiven false. The condition below
                            // then fails for an overpaid sale, so the sale is not completed.
                            if (!_changeGiven) { btnComplete.Enabled = true; break; }
                            _changeDue = 0M;
                        }
                    }
                    else break;
                } while (true);

                // Completion needs an exact payment, or an overpayment whose change was recorded.
                // For example, 103 paid on 103 completes, and 120 paid completes only after the
                // change tender saves.
                if ((_paid == transTotal || (_paid >= transTotal && _changeGiven)))
                {
                    progressPanel1.Show();
                    HandleCompleteSale();
                }

                else progressPanel1.Hide();
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo, false);
            }
            finally
            {
                // Runs on every exit, including the early returns. Tender buttons end enabled only
                // while a balance remains.
                SetTenderButtonsEnabled(_paid < transTotal);
            }
        }

        private void btnCard_Click(object sender, EventArgs e)
        {
            // ProcessCreditDebit adds any approved tender to _tenders. SetPaidAmount then runs
            // whether or not a tender was added.
            ProcessCreditDebit();
            SetPaidAmount();
        }

        /// <summary>
        /// Processes the credit or debit transaction, handling receipt creation, payment processor communication, and
        /// user notifications based on the configured payment provider.
        /// </summary>
        /// <remarks>This method orchestrates the entire credit or debit transaction flow, including
        /// preparing and saving receipt records, interacting with the payment processor, printing receipts,
        /// and managing error handling and user messaging. It ensures that all relevant data is logged and
        /// that the transaction outcome is recorded in the transaction audit.</remarks>
        /// <param name="shift4Token">The token returned by Shift4, used when processing credit transactions through the Shift4 provider. Pass an
        /// empty string if not applicable for the selected provider.</param>
        private void ProcessCreditDebit(String shift4Token = "")
        {
            // Measures the whole method for the elapsed times written to the trace log.
            Stopwatch fullStopwatch = Stopwatch.StartNew();

            // log collects every step and is written as one audit entry near the end, together
            // with a transaction snapshot.
            String log = "ProcessCreditDebit";
            ReceiptTender tender = null;
            ReceiptCharge eps = null;
            bool skipEmvLog = false;
            try
            {
                EpsRequestResult result = null;
                var amt = GetRemainingAmount();
                // A zero or negative balance skips processing, but the audit and grid refresh
                // below still run.
                if (amt > 0)
                {
                    TransactionAuditUtil.AppendLog(ref log, $"Amount to process: {amt:C}");
                    // Times only the provider call. Its elapsed time is appended to the log after
                    // each case.
                    Stopwatch EstopwatchP = new Stopwatch(); EstopwatchP.Start();
                    // DataCap, the Shift4 variants and AdvancedMD are handled. For any other provider
                    // result stays null, no tender is found, and the no-response branch is taken.
                    switch (_epsSettings)
                    {
                        case EpsProviderEnum.DataCap:
                        case EpsProviderEnum.Shift4:
                        case EpsProviderEnum.Shift4InLane:
                            result = EpsTransaction.Instance.HandleEpsTransaction(new EpsRequestParams()
                            {
                                Shift4Token = shift4Token,
                                CustomerCode = _transaction.CustomerCode ?? 0,
                                Taxes = _transaction.Taxes,
                                TransactionNumber = _transaction.TransactionNumber,
                                TransactionId = _transaction.Id,
                                Amount = amt
                            });
                            TransactionAuditUtil.AppendLog(ref log,
                                $"{_epsSettings} HandleEpsTransaction".Timing(EstopwatchP.Elapsed) ?? "");
                            break;
                        case EpsProviderEnum.AdvancedMD:
                            result = EpsTransaction.Instance.HandleOfflineCredit(new EpsRequestParams()
                            {
                                Shift4Token = String.Empty,
                                CustomerCode = _transaction.CustomerCode ?? 0,
                                Taxes = _transaction.Taxes,
                                TransactionNumber = _transaction.TransactionNumber,
                                TransactionId = _transaction.Id,
                                Amount = amt
                            });
                            // A null offline result returns from the method entirely, so neither
                            // the audit nor the grid refresh below runs for it.
                            if (result == null)
                            {
                                return;
                            }
                            TransactionAuditUtil.AppendLog(ref log,
                                $"{_epsSettings} HandleOfflineCredit".Timing(EstopwatchP.Elapsed) ?? "");
                            break;
                    }
                    // Both lookups use an exact runtime-type match on the result's new entities,
                    // so derived types are not picked up. Either is null when the result or its
                    // list is null.
                    tender = result?.NewEntities?.FirstOrDefault(b => b.GetType() == typeof(ReceiptTender)) as ReceiptTender;
                    eps = result?.NewEntities?.FirstOrDefault(b => b.GetType() == typeof(ReceiptCharge)) as ReceiptCharge;
                    TransactionAuditUtil.AppendLog(ref log,
                                                    "ReceiptTender Saved? " +
                            (tender != null && !tender.IsNullEntity ? "Yes" : "No"));
                    TransactionAuditUtil.AppendLog(ref log,
                        "Response:" + result?.EpsCardResponse?.CmdStatus);
                    // The offline provider path adds the tender without looking at a card
                    // response. skipEmvLog keeps the EMV JSON out of the audit for it.
                    if(_epsSettings == EpsProviderEnum.AdvancedMD)
                    {
                        _tenders.Add(new ReceiptTenderDisplayViewModel(tender));
                        skipEmvLog = true;
                    }
                    else if (result?.EpsCardResponse == null)
                    {
                        TransactionAuditUtil.AppendLog(ref log,
                            $"No Response From Processor");
                        LoggingService.Instance.LogTrace("ProcessCreditDebit", $"No Response From Processor, Elapsed Milliseconds: {fullStopwatch.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                        XtraMessageBox.Show($"No Response From Processor");
                    }
                    else if (result?.EpsCardResponse.Code == "1")
                    {
                        // This is the branch that logs a successful charge. The tender goes into
                        // _tenders before TenderEvent is raised, so the running total passed
                        // includes it.
                        TransactionAuditUtil.AppendLog(ref log, "Response:" + result?.EpsCardResponse.CmdStatus); _tenders.Add(new ReceiptTenderDisplayViewModel(tender));
                        TenderEvent?.Invoke($"Customer paid {tender.Amount:C} with {"CREDIT CARD"}", _tenders?.Sum(i => i.Amount) ?? 0.00M);
                        TransactionAuditUtil.AppendLog(ref log,
                            $"Successfull Charge: {result?.EpsCardResponse.Amount:C} CardHolderName{result?.EpsCardResponse.CardHolderName} Last4:{result?.EpsCardResponse.CardNumLast4} AuthCode:{result?.EpsCardResponse.AuthCode}");

                        if (_epsSettings == EpsProviderEnum.Shift4 ||
                            _epsSettings == EpsProviderEnum.Shift4InLane)
                        {
                            // For these providers the response form is shown modally, and its
                            // ReportData, when present, drives the receipt output.
                            using (var frm = new EpsResponseFormCreateTender(result?.EpsCardResponse,
                                _transaction))
                            {
                                ReportPrintData _reportData = new ReportPrintData();
                                LoggingService.Instance.LogTrace("ProcessCreditDebit", $"Displaying EpsReponseFormCreateTender, Elapsed Milliseconds: {fullStopwatch.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                frm.ShowDialog();
                                LoggingService.Instance.LogTrace("ProcessCreditDebit", $"Returned From EpsResponseFormCreateTender, Elapsed Milliseconds: {fullStopwatch.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                _reportData = frm.ReportData;
                                // With a printer name the report prints directly, otherwise a
                                // preview dialog is shown. The same choice applies to the optional
                                // second copy.
                                if (_reportData != null && _reportData.Report != null)
                                {
                                    if (!String.IsNullOrWhiteSpace(_reportData.PrinterName))
                                    {
                                        LoggingService.Instance.LogTrace("ProcessCreditDebit", $"Printing Copy 1 To Printer, Elapsed Milliseconds: {fullStopwatch.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                        PrinterTools.PrintReport(_reportData.Report, _reportData.PrinterName,
                                            LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                    }
                                    else
                                    {
                                        LoggingService.Instance.LogTrace("ProcessCreditDebit", $"Previewing Copy 1, Elapsed Milliseconds: {fullStopwatch.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                        PrinterTools.ShowPreviewDialog(_reportData.Report,
                                            LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                    }
                                    if (_reportData.Report2 != null)
                                    {
                                        if (!String.IsNullOrWhiteSpace(_reportData.PrinterName))
                                        {
                                            LoggingService.Instance.LogTrace("ProcessCreditDebit", $"Printing Copy 2 To Printer, Elapsed Milliseconds: {fullStopwatch.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                            PrinterTools.PrintReport(_reportData.Report2, _reportData.PrinterName,
                                                LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                        }
                                        else
                                        {
                                            LoggingService.Instance.LogTrace("ProcessCreditDebit", $"Previewing Copy 2, Elapsed Milliseconds: {fullStopwatch.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                            PrinterTools.ShowPreviewDialog(_reportData.Report2,
                                            LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            // For the other providers, an itemized receipt prints a merchant copy
                            // through ReceiptPrintUtil unless merchant copies are suppressed.
                            // Without itemized receipts, PrintEpsReceipt gets the suppress flag
                            // and handles it itself.
                            if (DataCapParams.Credit_PrintItemizedReceipt)
                            {
                                if (!DataCapParams.Credit_SuppressMerchantCopy)
                                {
                                    LoggingService.Instance.LogTrace("ProcessCreditDebit", $"Printing Itemized EPS Copy 1, Elapsed Milliseconds: {fullStopwatch.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                    DateTime savedate = DateTime.Now;
                                    PrinterLayout layout = GlobalPM.Instance.GetPrinterLayoutByTransactionType(_transaction.TransactionTypeId);
                                    ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Merchant Copy");
                                }
                                else
                                {
                                    LoggingService.Instance.LogTrace("ProcessCreditDebit", $"Suppressing Merchant Copy, Elapsed Milliseconds: {fullStopwatch.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                }
                            }
                            else
                            {
                                LoggingService.Instance.LogTrace("ProcessCreditDebit", $"Printing Generic EPS Copy 1, Elapsed Milliseconds: {fullStopwatch.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                ReceiptPrinterTools.PrintEpsReceipt(result?.EpsCardResponse, _transaction,
                                    LoggingService.Instance, GlobalPM.Instance.ExCoreInfo,
                                    DataCapParams.Credit_SuppressMerchantCopy);
                            }
                        }
                    }
                    else
                    {
                        // for shift 4 , if we are using the gateway, we need to print a chit if it doesnt go through, because there is no slip for a decline
                        if (DataCapParams.Credit_ProviderInt.Equals(1) &&
                             ((result?.PrintEpsChitOnNonApprove) ?? true))
                        {
                            TransactionAuditUtil.AppendLog(ref log,
                                $"Charge DECLINED: {result?.EpsCardResponse.Amount:C} CardHolderName{result?.EpsCardResponse.CardHolderName}");
                            LoggingService.Instance.LogTrace("ProcessCreditDebit", $"Printing Shift4 Decline Or Error, Elapsed Milliseconds: {fullStopwatch.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                            ReceiptPrinterTools.PrintEpsReceipt(result?.EpsCardResponse, _transaction,
                                LoggingService.Instance, GlobalPM.Instance.ExCoreInfo,
                                DataCapParams.Credit_SuppressMerchantCopy);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged and its message shown. Execution then falls through, so
                // the partial log is still audited.
                LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(e.Message);
            }

            if (!skipEmvLog)
            {
                // EMV JSON comes from the ReceiptCharge found in the result. It is empty when no
                // charge entity was returned.
                TransactionAuditUtil.AppendLog(ref log,
                    "EmvJson:\r\n" + eps?.EmvJson);
            }
            // The snapshot flag is true, so every card attempt that reaches here stores a JSON
            // copy of the transaction and its details.
            CreateTransactionAudit(log, true);
            LoggingService.Instance.LogTrace("ProcessCreditDebit", log, GlobalPM.Instance.LoggingLevel);
            fullStopwatch.Stop();
            gvTenders.RefreshData();
        }

        private decimal GetRemainingAmount()
        {
            // The local _paid hides the field. Tenders include any cash-advantage surcharge, which
            // is taken out before comparing with Total.
            decimal _paid = this._paid - _transaction.CashAdvantageAmt;
            // With Total 100, tenders of 60 and a cash advantage of 5, the applied amount is 55
            // and the result is 45. A negative result means overpayment.
            decimal amt = _transaction.Total - _paid;
            return amt;
        }


        /// <summary>
        /// Creates a transaction audit log entry and optionally records a snapshot of the current transaction state.
        /// </summary>
        /// <remarks>The method constructs an audit log with the provided log text, the current
        /// timestamp, employee, company, and transaction details, and submits it asynchronously to the transaction
        /// audit utility. If <paramref name="recordSnapshot"/> is <see langword="true"/>, the method also serializes
        /// the current transaction and its details as JSON and includes this in the audit log. This method is typically
        /// used to maintain a detailed history of transaction changes for compliance or troubleshooting
        /// purposes.</remarks>
        /// <param name="log">The text of the audit log entry to be recorded. This should describe the event or change being audited.</param>
        /// <param name="recordSnapshot">true to include a JSON snapshot of the current transaction and its details in the audit log; otherwise,
        /// false. The default is false.</param>
        private void CreateTransactionAudit(string log, bool recordSnapshot = false)
        {
            var gpm = GlobalPM.Instance;
            // Only these four transaction types are audited. Any other type makes the method do
            // nothing.
            if ((_transaction.TransactionTypeId == (Int64)TransType.SalesOrder ||
                _transaction.TransactionTypeId == (Int64)TransType.WorkOrder ||
                _transaction.TransactionTypeId == (Int64)TransType.Pos) ||
                _transaction.TransactionTypeId == (Int64)TransType.CreditMemo)
            {
                // Auditing also needs the company's audit option to be Manual or FullAudit. Other
                // options skip it silently.
                if (GlobalPM.Instance.CompanySettings.TransactionAuditOption ==
                (Int16)TransactionAuditOptionEnum.Manual ||
                GlobalPM.Instance.CompanySettings.TransactionAuditOption ==
                (Int16)TransactionAuditOptionEnum.FullAudit)
                {
                    procCreateTransactionAuditSearchDTO procAudit = new procCreateTransactionAuditSearchDTO()
                    {
                        AuditLog = log,
                        AuditTimestampUTC = DateTime.UtcNow,
                        Cashier = gpm.CurrentCashier?.EmployeeId,
                        CompanyCode = gpm.CompanyCode,
                        InvGroupId = gpm.InvGroupId,
                        LoggenInUser = gpm.Employee.EmployeeId,
                        ManagerOverrideId = null,
                        OverrideRequired = false,
                        TransactionNumber = _transaction.TransactionNumber,
                        TransactionId = _transaction.Id,
                        TransactionDetailId = null,
                        WorkOrderId = null,
                        WorkOrderDetailId = null,
                        WorkOrderNumber = String.Empty,
                        WorkstationId = gpm.Workstation.WorkstationId
                    };
                    Stopwatch timestopswatch = Stopwatch.StartNew();
                    // Serialization runs on the calling thread before the task starts, so the
                    // snapshot reflects the transaction at this moment.
                    if (recordSnapshot)
                    {
                        procAudit.RecoveryJSON = JsonConvert.SerializeObject(new RecoverableTransaction(_transaction,
                             _transaction.TransactionDetails?.ToList()));
                    }
                    LoggingService.Instance.LogTrace("TransactionAudit", "SerializeObject".Timing(ref timestopswatch),
                        GlobalPM.Instance.LoggingLevel);
                    // The audit write is started and not awaited. The "Create" timing covers only
                    // starting the task, and any exception inside the task is not seen by this
                    // method.
                    Task.Run(() => TransactionAuditUtil.CreateTransactionAudit(gpm.PersistenceManager, procAudit,
                        LoggingService.Instance, GlobalPM.Instance.ExCoreInfo));
                    LoggingService.Instance.LogTrace("TransactionAudit", "Create".Timing(ref timestopswatch),
                        GlobalPM.Instance.LoggingLevel);
                }
            }
        }

        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The focused data-source row index is used directly as an index into _tenders,
                // which relies on the grid's source being that list in the same order.
                int index = gvTenders.GetFocusedDataSourceRowIndex();
                if (index < 0) return;
                var tender = _tenders[index];
                if (tender != null)
                {
                    if (XtraMessageBox.Show($"Remove {tender.TenderType}: {tender.Amount}?",
                        "Confirm",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The row is removed only after RefundTender reports success. A failed
                        // refund leaves both the list and the cash-advantage total unchanged.
                        if (RefundTender(tender))
                        {
                            _tenders.Remove(tender);
                            // The transaction's cash advantage drops by the removed tender's
                            // share. For example, 6 minus 2 leaves 4.
                            _transaction.CashAdvantageAmt = _transaction.CashAdvantageAmt - tender.CashAdvantageAmt;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo, false);
            }
            finally
            {
                // Runs even when the user answers No or an exception occurs, so the paid amount,
                // Complete button and grid are always brought back in line with _tenders.
                SetPaidAmount();
                UpdateCompleteButtonState();
                gvTenders.RefreshData();
            }

        }

        #endregion

    }
}
