/*
 * Handles card tendering and the totals around it on the tender screen. The card buttons build
 * EpsRequestParams for the unpaid balance and hand them to ProcessCreditDebit. That method calls
 * the configured EPS provider, adds any resulting ReceiptTender to the view model's payments,
 * prints receipts according to provider settings, and writes a transaction audit entry.
 * Recalculate then refreshes labels and buttons from _vm and _transaction, and it can auto-accept
 * the sale. CreateCashChangeReceiptTender saves a negative cash tender for change due, and
 * CreateTransactionAudit queues audit records on a background task.
 */
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using POS2_5.Common;
using POS2_5.Common.Utils;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System;
using System.Linq;

namespace POS2_5.TenderScreens
{
    public partial class TenderForm : XtraForm
    {
        /// <summary>
        /// Writes an audit row only for sales orders, invoices, returns and work orders, and only
        /// when the company's TransactionAuditOption is 2 or 3. Any other type or option value
        /// makes the call a no-op.
        /// </summary>
        private void CreateTransactionAudit(string log, bool recordSnapshot = false)
        {
            GlobalPM g = GlobalPM.Instance;

            if (_transaction.TransactionTypeId == (int)TransactionTypeEnum.SalesOrder ||
                _transaction.TransactionTypeId == (int)TransactionTypeEnum.Invoice ||
                _transaction.TransactionTypeId == (int)TransactionTypeEnum.Return ||
                _transaction.TransactionTypeId == (int)TransactionTypeEnum.WorkOrder)
            {

                if (GlobalPM.Instance.CompanySettings.TransactionAuditOption == 3 ||
                    GlobalPM.Instance.CompanySettings.TransactionAuditOption == 2)
                {

                    var taSearch = new EntityServices.DTO.procCreateTransactionAuditSearchDTO
                    {
                        AuditLog = log,
                        AuditTimestampUTC = DateTime.UtcNow,
                        Cashier = g.CurrentCashier?.EmployeeId,
                        CompanyCode = g.CompanyCode,
                        InvGroupId = g.InvGroupId,
                        LoggenInUser = g.Employee.EmployeeId,
                        ManagerOverrideId = null,
                        OverrideRequired = false,
                        TransactionNumber = _vm.TransactionNumber,
                        TransactionId = _transaction.Id,
                        TransactionDetailId = null,
                        WorkOrderId = null,
                        WorkOrderDetailId = null,
                        WorkOrderNumber = string.Empty,
                        WorkstationId = g.Workstation.WorkstationId
                    };

                    // The first timing line covers the snapshot serialization, so it reports
                    // almost nothing when recordSnapshot is false.
                    System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

                    if (recordSnapshot)
                    {
                        // Stores the transaction and its detail lines as JSON in RecoveryJSON so
                        // the audit row carries a snapshot of the transaction. When
                        // TransactionDetails is null, null is passed as the detail list.
                        taSearch.RecoveryJSON = Newtonsoft.Json.JsonConvert.SerializeObject(new RecoverableTransaction(_transaction, _transaction.TransactionDetails?.ToList()));
                    }
                    LoggingService.Instance.LogTrace("TransactionAudit", LogLineUtil.Timing("SerializeObject", ref sw, true), GlobalPM.Instance.LoggingLevel);

                    // The task is started but not awaited, so this method returns before the audit
                    // row is written and any failure inside the task is not seen here. For the
                    // same reason the "Create" timing below measures only the queuing. The task
                    // captures taSearch, so the object must not be changed after this point.
                    System.Threading.Tasks.Task.Run(() => TransactionAuditUtil.CreateTransactionAudit(g.PersistenceManager, taSearch, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo));

                    LoggingService.Instance.LogTrace("TransactionAudit", LogLineUtil.Timing("Create", ref sw, true), GlobalPM.Instance.LoggingLevel);
                }
            }
        }

        /// <summary>
        /// Returns true only when the save reports Ok. A null SaveResult, a failed save or an
        /// exception returns false and shows a message box.
        /// </summary>
        private bool CreateCashChangeReceiptTender()
        {
            DateTime start = DateTime.Now;

            try
            {
                var g = GlobalPM.Instance;
                var tt = GlobalPM.Instance.GetTenderType("CASH");

                // The amount is the negated change due. With ChangeDue of 5.00 the tender is
                // -5.00, so the cash tenders net to the amount actually kept.
                var rt = ReceiptTender.Create(g.PersistenceManager, g.CompanyCode, g.InvGroupId, g.Workstation.WorkstationId, g.Employee.EmployeeId, _transaction.Id, tt.Id, tt.TenderType, 0 - _vm.ChangeDue, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                rt.TenderTimeStamp = DateTime.Now;
                rt.Reason = Change_Due;
                rt.CheckNumber = string.Empty;

                var sr = g.SaveEntities_NoRejectChanges(new EntityList<Entity> { rt }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel, 3);
                // A missing SaveResult is treated the same as a failed save.
                if (sr.SaveResult != null && sr.SaveResult.Ok)
                {
                    LoggingService.Instance.LogDebug(string.Format("CreateChangeReceiptTender Total Milliseconds: {0}", DateTime.Now.Subtract(start).TotalMilliseconds), GlobalPM.Instance.LoggingLevel);
                    return true;
                }
                else
                {
                    LoggingService.Instance.LogInfo("Failure to create ReceiptTender", GlobalPM.Instance.LoggingLevel);
                    XtraMessageBox.Show("Failure to create ReceiptTender");
                }
                return false;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and shown to the user, and the caller receives false.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
                return false;
            }
        }

        private void Recalculate()
        {
            try
            {
                // CashAdvantageAmt and AmountPaid are summed from the view model's payment list.
                // TotalPayments instead comes from the transaction's ReceiptTenders, and the sales
                // order deposit check below uses that value.
                _vm.CashAdvantageAmt = _vm.Payments?.Sum(s => s.CashAdvantageAmt) ?? 0;
                _vm.AmountPaid = _vm.Payments.Sum(i => i.Amount);
                _vm.TotalPayments = _transaction.ReceiptTenders.Sum(i => i.Amount);

                // The cash advantage label and its caption are shown only for a non-zero total and
                // hidden otherwise.
                if (_vm.CashAdvantageAmt != 0)
                {
                    lblCashAdvantage.Text = _vm.CashAdvantageAmt.ToString("C");
                    lblCashAdvantage.Visible = true;
                    lblCashAdvantageLabel.Visible = true;
                }
                else
                {
                    lblCashAdvantage.Visible = false;
                    lblCashAdvantageLabel.Visible = false;
                }
                // ChangeDue and AmountRemaining are read after the sums above are assigned, so
                // they reflect the current payments.
                lblChangeDue.Text = _vm.ChangeDue.ToString("C");                
                lblBalanceDue.Text = _vm.AmountRemaining.ToString("C");
                lblAmountPaid.Text = _vm.AmountPaid.ToString("C");
                

                // The minimum deposit labels are shown only for sales orders with a positive
                // deposit. Nothing here hides them again.
                var minDeposit = _vm.SalesOrderMinDeposit;
                if (minDeposit > 0 && _transaction.TransactionTypeId.Equals((int)TransactionTypeEnum.SalesOrder))
                {
                    lblMinDeposit.Visible = true;
                    lblMinDepositVal.Text = minDeposit.ToString("C");
                    lblMinDepositVal.Visible = true;
                }

                // Accept is visible when fully paid, or for a sales order once TotalPayments
                // reaches the deposit. With a deposit of 50 and payments of 50, Accept shows even
                // though a balance remains. A sales order with a deposit of 0 shows Accept even
                // with no payments, since 0 >= 0.
                btnAccept.Visible = _vm.IsFullyPaid || (_vm.TotalPayments >= minDeposit && _transaction.TransactionTypeId == (int)TransactionTypeEnum.SalesOrder);

                // Every tender button is disabled once fully paid, so no further payment can be
                // added until the totals change.
                btnCash.Enabled = !_vm.IsFullyPaid;
                btnCheck.Enabled = !_vm.IsFullyPaid;
                btnCreditDebt.Enabled = !_vm.IsFullyPaid;
                btnCustomTender.Enabled = !_vm.IsFullyPaid;
                btnStoreCredit.Enabled = !_vm.IsFullyPaid;
                btnGiftCard.Enabled = !_vm.IsFullyPaid;
                btnArCharge.Enabled = !_vm.IsFullyPaid;
                btnCreditToken.Enabled = !_vm.IsFullyPaid;

                // For any type other than a sales order, Accept is visible here only when fully
                // paid. When the inventory group has FullTenderAutoComplete set and at least one
                // payment exists, the sale is accepted without a click.
                if (btnAccept.Visible && _vm.TotalPayments > 0 && _transaction.TransactionTypeId != (int)TransactionTypeEnum.SalesOrder && GlobalPM.Instance.InvGroup.FullTenderAutoComplete)
                {
                    btnAccept.PerformClick();
                }

            }
            catch (Exception ex)
            {
                // Errors are logged without a message to the user, so the labels and buttons may
                // be left partly updated.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

        }

        private void btnCreditDebt_Click(object sender, EventArgs e)
        {
            // The request amount is the remaining balance. With AmountDue of 100 and payments of
            // 30, the request is for 70. A null payment list counts as 0 paid.
            var amt = _vm.AmountDue - (_vm.Payments?.Sum(i => i.Amount) ?? 0);

            // An empty Shift4Token means no saved card token is sent with this request.
            EpsRequestParams eps = new EpsRequestParams
            {
                Shift4Token = string.Empty,
                CustomerCode = _transaction.CustomerCode.GetValueOrDefault(),
                Taxes = _transaction.Taxes,
                TransactionNumber = _vm.TransactionNumber,
                TransactionId = _transaction.Id,
                Amount = amt
            };

            ProcessCreditDebit(eps);
        }

        /// <summary>
        /// If the amount is zero or negative, no provider is called, but the audit and Recalculate
        /// still run. The early return for a null offline result skips the audit, the grid refresh
        /// and Recalculate.
        /// </summary>
        private void ProcessCreditDebit(EpsRequestParams eps)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            string auditLog = "ProcessCreditDebit";
            ReceiptTender rt = null;
            ReceiptCharge rc = null;

            try
            {
                EpsRequestResult result = null;

                if (eps.Amount > 0)
                {
                    TransactionAuditUtil.AppendLog(ref auditLog, $"Amount to process: {eps.Amount:C}");

                    System.Diagnostics.Stopwatch epsWatch = new System.Diagnostics.Stopwatch();
                    epsWatch.Start();
                    // Provider values not listed here leave result null. That case then takes the
                    // "No Response From Processor" path.
                    switch (_epsSettings)
                    {
                        case EpsProviderEnum.DataCap:
                        case EpsProviderEnum.Manual:
                        case EpsProviderEnum.Shift4:
                            result = EpsTransaction.Instance.HandleEpsTransaction(eps);
                            TransactionAuditUtil.AppendLog(ref auditLog, LogLineUtil.Timing($"{_epsSettings} HandleEpsTransaction", ref epsWatch, false));
                            break;
                        case EpsProviderEnum.DatacapOffline:
                            result = EpsTransaction.Instance.HandleOfflineCredit(eps);
                            if (result == null) return;
                            TransactionAuditUtil.AppendLog(ref auditLog, LogLineUtil.Timing($"{_epsSettings} HandleOfflineCredit", ref epsWatch, false));
                            break;
                    }

                    // Entities are matched by exact runtime type, so subclasses of ReceiptTender
                    // or ReceiptCharge are not picked up.
                    rt = result?.NewEntities?.FirstOrDefault(b => b.GetType() == typeof(ReceiptTender)) as ReceiptTender;
                    rc = result?.NewEntities?.FirstOrDefault(b => b.GetType() == typeof(ReceiptCharge)) as ReceiptCharge;

                    TransactionAuditUtil.AppendLog(ref auditLog, $"ReceiptTender Saved? {((rt != null && !rt.IsNullEntity) ? "Yes" : "No")}");
                    TransactionAuditUtil.AppendLog(ref auditLog, $"Response:{result?.EpsCardResponse?.CmdStatus}");

                    // The offline path records the tender as a payment without checking a response
                    // code.
                    if (_epsSettings == EpsProviderEnum.DatacapOffline)
                    {
                        // AmountDue is raised by the tender's cash advantage amount, so the
                        // balance includes that surcharge.
                        _vm.AmountDue += rt.CashAdvantageAmt;
                        _vm.ReceiptTenderEntities.Add(rt);
                        _vm.Payments.Add(new PaymentViewModel(_vm.ReceiptTenderEntities.Count() + 1, rt));
                        TenderEvent?.Invoke($"Customer paid {rt.Amount:C} with {"CREDIT CARD"}", _vm.Payments?.Sum(i => i.Amount) ?? 0);
                    }
                    else
                    {
                        // With no card response, the user is told and no payment is recorded. The
                        // audit still runs below.
                        if (result?.EpsCardResponse == null)
                        {
                            TransactionAuditUtil.AppendLog(ref auditLog, "No Response From Processor");
                            LoggingService.Instance.LogTrace(nameof(ProcessCreditDebit), $"No Response From Processor, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                            XtraMessageBox.Show("No Response From Processor");
                        }
                        else if (result?.EpsCardResponse.Code == "1")
                        {
                            TransactionAuditUtil.AppendLog(ref auditLog, $"Response:{result?.EpsCardResponse.CmdStatus}");
                            _vm.ReceiptTenderEntities.Add(rt);

                            _vm.AmountDue += rt.CashAdvantageAmt;
                            _vm.Payments.Add(new PaymentViewModel(_vm.ReceiptTenderEntities.Count() + 1, rt));
                            TenderEvent?.Invoke($"Customer paid {rt.Amount:C} with {"CREDIT CARD"}", _vm.Payments?.Sum(i => i.Amount) ?? 0);

                            TransactionAuditUtil.AppendLog(ref auditLog, $"Successfull Charge: {result?.EpsCardResponse.Amount:C} CardHolderName{result?.EpsCardResponse.CardHolderName} Last4:{result?.EpsCardResponse.CardNumLast4} AuthCode:{result?.EpsCardResponse.AuthCode}");
                            // For Manual and Shift4, the response form can return report data.
                            // Copy 1 is printed when a printer name is set and previewed
                            // otherwise. Copy 2 is printed only when a printer name exists and is
                            // never previewed.
                            if (_epsSettings == EpsProviderEnum.Manual || _epsSettings == EpsProviderEnum.Shift4)
                            {
                                using (EpsResponseFormCreateTender eprfct = new EpsResponseFormCreateTender(result?.EpsCardResponse, _transaction))
                                {
                                    eprfct.TopMost = true;
                                    ReportPrintData reportPrintData = new ReportPrintData();
                                    LoggingService.Instance.LogTrace(nameof(ProcessCreditDebit), $"Displaying EpsReponseFormCreateTender, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                    eprfct.ShowDialog();
                                    LoggingService.Instance.LogTrace(nameof(ProcessCreditDebit), $"Returned From EpsResponseFormCreateTender, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                    reportPrintData = eprfct.ReportData;
                                    if (reportPrintData != null && reportPrintData.Report != null)
                                    {
                                        if (!string.IsNullOrWhiteSpace(reportPrintData.PrinterName))
                                        {
                                            PrinterTools.PrintReport_Task(reportPrintData.Report, reportPrintData.PrinterName, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                            LoggingService.Instance.LogTrace(nameof(ProcessCreditDebit), $"Printing Copy 1 To Printer, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                        }
                                        else
                                        {
                                            PrinterTools.ShowPreview(reportPrintData.Report, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                            LoggingService.Instance.LogTrace(nameof(ProcessCreditDebit), $"Previewing Copy 1, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);

                                        }
                                        if (reportPrintData.Report2 != null)
                                        {
                                            if (!string.IsNullOrWhiteSpace(reportPrintData.PrinterName))
                                            {
                                                PrinterTools.PrintReport_Task(reportPrintData.Report2, reportPrintData.PrinterName, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                                LoggingService.Instance.LogTrace(nameof(ProcessCreditDebit), $"Printing Copy 2 To Printer, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                            }
                                        }
                                    }
                                }
                            }

                            else //DataCap Provider
                            {
                                // For DataCap, an itemized receipt is printed only when
                                // Credit_PrintItemizedReceipt is on and
                                // Credit_SuppressMerchantCopy is off. Otherwise the generic EPS
                                // receipt is printed, with the suppress flag passed through.
                                if (DataCapParams.Credit_PrintItemizedReceipt)
                                {
                                    if (!DataCapParams.Credit_SuppressMerchantCopy)
                                    {
                                        ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                                    }
                                    else
                                    {
                                        LoggingService.Instance.LogTrace(nameof(ProcessCreditDebit), $"Suppressing Merchant Copy, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                    }
                                }
                                else
                                {
                                    LoggingService.Instance.LogTrace(nameof(ProcessCreditDebit), $"Printing Generic EPS Copy 1, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                                    ReceiptPrinterTools.PrintEpsReceipt(result?.EpsCardResponse, _transaction, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                                }
                            }
                        }
                        else if (DataCapParams.Credit_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                        {
                            TransactionAuditUtil.AppendLog(ref auditLog, $"Charge DECLINED: {result?.EpsCardResponse.Amount:C} CardHolderName{result?.EpsCardResponse.CardHolderName}");
                            LoggingService.Instance.LogTrace(nameof(ProcessCreditDebit), $"Printing Shift4 Decline Or Error, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                            ReceiptPrinterTools.PrintEpsReceipt(result?.EpsCardResponse, _transaction, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user, and execution continues to the audit and
                // Recalculate below.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }

            // The EMV data comes from the ReceiptCharge when one was returned. With no charge,
            // only the heading is appended.
            TransactionAuditUtil.AppendLog(ref auditLog, "EmvJson:\r\n" + rc?.EmvJson);

            // The audit is written with a transaction snapshot whether the charge succeeded, was
            // declined or threw.
            CreateTransactionAudit(auditLog, true);

            LoggingService.Instance.LogTrace(nameof(ProcessCreditDebit), auditLog, GlobalPM.Instance.LoggingLevel);
            sw.Stop();

            // The grid is refreshed before Recalculate, which may auto-accept the sale if this
            // payment completed it.
            gvPayments.RefreshData();
            Recalculate();
        }

        private void btnCreditToken_Click(object sender, EventArgs e)
        {
            // The button has two modes. Using the saved card takes priority, and saving a new card
            // is offered only when use is not allowed.
            if (_vm.AllowUseSavedCreditCard)
            {
                
                    var msg = "Use the card saved to this customer?";

                    if (XtraMessageBox.Show(msg, "Confirm", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Here the sum is nullable, so a null payment list makes amt null.
                        // GetValueOrDefault then turns it into 0, and ProcessCreditDebit skips the
                        // processor for a zero amount.
                        var amt = _vm.AmountDue - _vm.Payments?.Sum(i => i.Amount);

                        EpsRequestParams eps = new EpsRequestParams
                        {
                            Shift4Token = _transaction.Customer.Shift4CardToken,
                            CustomerCode = _transaction.CustomerCode.GetValueOrDefault(),
                            Taxes = _transaction.Taxes,
                            TransactionNumber = _vm.TransactionNumber,
                            TransactionId = _transaction.Id,
                            Amount = amt.GetValueOrDefault()
                        };
                        ProcessCreditDebit(eps);
                    }                
            }
            else if (_vm.AllowSaveNewCreditCard)
            {
                string msg = "This will save a credit card for this customer. It will overwrite any existing saved card. Do you want to continue?";
                if (XtraMessageBox.Show(msg, "Confirm", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // A new token is obtained and stored on the customer, replacing any previous
                    // token. A blank or whitespace token leaves the customer unchanged and
                    // unsaved.
                    EpsTransaction epsTransaction = new EpsTransaction();
                    var token = epsTransaction.GetShift4Token();

                    if (!string.IsNullOrWhiteSpace(token))
                    {
                        _transaction.Customer.Shift4CardToken = token;
                        EntityList<Entity> cusSaveList = new EntityList<Entity>() { _transaction.Customer };
                        var cResult = GlobalPM.Instance.SaveEntitesSafely(cusSaveList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    }
                }

                // The button label is refreshed whether or not a card was saved, so it can switch
                // to "USE SAVED CARD".
                SetSavedCreditCardButton();
            }
        }

        /// <summary>
        /// The button label comes from the view model flags. When neither flag is set, the button's
        /// text and visibility are left as they were.
        /// </summary>
        private void SetSavedCreditCardButton()
        {
            var use = _vm.AllowUseSavedCreditCard;
            if (use)
            {
                string savedCard = _transaction?.Customer?.Shift4CardToken ?? string.Empty;
                // Math.Max keeps the start index at 0 or above. A token of "ABCDEF" yields "CDEF",
                // "AB" yields "AB", and a missing token yields an empty string.
                var last4 = savedCard.Substring(Math.Max(0, savedCard.Length - 4));
                btnCreditToken.Text = "USE SAVED CARD " + last4;
                btnCreditToken.Visible = true;
            }
            else
            {
                var save = _vm.AllowSaveNewCreditCard;
                if (save)
                {
                    btnCreditToken.Text = "SAVE NEW CARD";
                    btnCreditToken.Visible = true;
                }
            }
        }
    }
}
