/*
 * Handles the payment step of a sale inside the tender form: cash and card tenders are added,
 * change is settled, the sale is completed, and loyalty points are posted to the customer. Cash
 * and card handlers add entries to the shared _tenders list and refresh the grid. Completion then
 * sums that list into _paid and compares it with the transaction total. The tender buttons are
 * switched off while a completion runs and switched back on only while money is still owed.
 * Loyalty earnings, point-to-store-credit conversion and their audit rows are collected into one
 * entity list and saved in a single call.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using POS2_5.Common;
using POS2_5.Common.Utils;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace POS2_5.Sales
{
    public partial class TenderReceipt : XtraForm
    {
        /// <summary>
        /// Posts earned points and converts whole multiples of the point threshold into store
        /// credit. Returns the save result's Ok flag, or false if no result came back. When the
        /// guard below fails nothing is written and true is returned. An exception is logged and
        /// also ends in true.
        /// </summary>
        private bool HandleLoyalty()
        {
            try
            {
                // All changed and new entities gather here so that the earned audit, the
                // conversion audits and the customer are saved together in one call.
                var changeBasket = new EntityList<Entity>();
                // Work is done only when points were earned, the sale has a real customer, the
                // customer is loyalty enabled and the company allows loyalty. Any one failing
                // skips straight to the final true.
                if (_loyaltyPoints > 0 && _transaction?.Customer != null && !_transaction.Customer.IsNullEntity && _transaction.Customer.RtLoyaltyEnabled && GlobalPM.Instance.CompanyInfo.AllowRtLoyalty)
                {
                    Customer customer = _transaction.Customer;

                    // Built before the balance is changed, so PointsBefore holds the balance as it
                    // was before this sale's points.
                    var auditParams = new LoyaltyAuditParams
                    {
                        CustomerCode = customer.CustomerCode,
                        PointsBefore = customer.RtLoyaltyPointsBalance,
                        PointsChanged = _loyaltyPoints,
                        AuditType = "Loyalty Earned",
                        EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                        TransactionId = _transaction?.Id
                    };

                    var newLoyaltyAudit = LoyaltyAudit.Create(GlobalPM.Instance.PersistenceManager, auditParams);

                    // The Contains checks keep each entity in the basket only once. The customer
                    // can be reached twice in this method, here and after a conversion.
                    if (!changeBasket.Contains(newLoyaltyAudit))
                    {
                        changeBasket.Add(newLoyaltyAudit);
                    }

                    // Earned is a running lifetime total. Balance is what can still be converted.
                    customer.RtLoyaltyPointsEarned += _loyaltyPoints;
                    customer.RtLoyaltyPointsBalance += _loyaltyPoints;

                    if (!changeBasket.Contains(customer))
                    {
                        changeBasket.Add(customer);
                    }

                    // The threshold is how many points buy one conversion. A value of zero or less
                    // turns conversion off through the check below.
                    var rate = GlobalPM.Instance.CompanyInfo.RtLoyaltyPointThreshhold;

                    // Strictly greater than: a balance equal to the threshold is not converted.
                    // Example: threshold 100, old balance 80, 50 earned gives a balance of 130, so
                    // a conversion runs.
                    if (customer.RtLoyaltyPointsBalance > rate && rate > 0)
                    {
                        // Number of whole threshold blocks in the balance, with the remainder
                        // dropped. Example: 130 / 100 = 1.3, truncated to 1.
                        var count = Convert.ToInt32(Math.Truncate(customer.RtLoyaltyPointsBalance / (decimal)rate));

                        if (count >= 1)
                        {
                            // Only whole blocks are taken. Example: 100 × 1 = 100 points deducted,
                            // leaving 30. Dollars are the company's per-block value times the
                            // count, or 0 if no value is set.
                            var pointsToDeduct = rate * count;
                            var dollars = (GlobalPM.Instance.CompanyInfo.LoyaltyPointsDollarValue ?? 0) * count;

                            // Created after the earning but before the deduction, so PointsBefore
                            // is the post-earning balance. In the example that is 130, with a
                            // change of -100.
                            var auditParams2 = new LoyaltyAuditParams
                            {
                                CustomerCode = customer.CustomerCode,
                                PointsBefore = customer.RtLoyaltyPointsBalance,
                                PointsChanged = 0 - pointsToDeduct,
                                AuditType = "Points Converted",
                                EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                                TransactionId = _transaction?.Id,
                                DollarsEarned = dollars
                            };

                            var newLoyaltyAudit2 = LoyaltyAudit.Create(GlobalPM.Instance.PersistenceManager, auditParams2);
                            if (!changeBasket.Contains(newLoyaltyAudit2))
                            {
                                changeBasket.Add(newLoyaltyAudit2);
                            }

                            // OldValue reads StoreCredit before it is increased below, so this
                            // audit records the value before the credit is added. Keep it ahead of
                            // the StoreCredit assignment.
                            var auditParams3 = new StoreCreditAuditParams
                            {
                                CompanyCode = GlobalPM.Instance.CompanyCode,
                                CreatedBy = GlobalPM.Instance.Employee.EmployeeId,
                                InvGroupId = GlobalPM.Instance.InvGroupId,
                                WorkstationId = GlobalPM.Instance.Workstation.WorkstationId,
                                CustomerId = customer.CustomerCode,
                                Increment = (true),
                                Amount = dollars,
                                TimeStamp = DateTime.Now,
                                OldValue = customer.StoreCredit ?? 0,
                                TransactionId = _transaction?.Id,
                                ChangeType = "Loyalty Value Add"
                            };

                            var newAudit3 = StoreCreditAudit.Create(GlobalPM.Instance.PersistenceManager, auditParams3);

                            if (!changeBasket.Contains(newAudit3))
                            {
                                changeBasket.Add(newAudit3);
                            }

                            // Points move from balance to redeemed by the same amount. Example:
                            // balance 130 becomes 30, and redeemed grows by 100.
                            customer.RtLoyaltyPointsBalance -= pointsToDeduct;
                            customer.RtLoyaltyPointsRedeemed += pointsToDeduct;
                            // A null StoreCredit is treated as 0 before the addition.
                            customer.StoreCredit = (customer.StoreCredit ?? 0) + dollars;
                            if (!changeBasket.Contains(customer))
                            {
                                changeBasket.Add(customer);
                            }
                        }
                    }
                    // One save for the whole basket. If it fails, the in-memory customer changes
                    // above stay on the object even though nothing was written.
                    var saveResult = GlobalPM.Instance.SaveEntitesSafely(changeBasket, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                    return saveResult?.SaveResult?.Ok ?? false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            return true;
        }

        private void SendEmail(TransactionViewModel item)
        {
            // Sends the merchant-copy email for the given transaction view.
            ReceiptPrinterTools.EmailReceipt(item, EmailTypeEnum.MerchantCopy, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        /// <summary>
        /// Each tender button is enabled only when enabled is true and the inventory group allows
        /// that tender type. Passing false turns them all off.
        /// </summary>
        private void SetTenderButtonsEnabled(bool enabled)
        {
            var invgroup = GlobalPM.Instance.InvGroup;
            btnCard.Enabled = enabled && invgroup.AllowCredit;
            btnCreditToken.Enabled = enabled && invgroup.AllowCredit;
            btnCash.Enabled = enabled && invgroup.AllowCash;
            btnCheck.Enabled = enabled && invgroup.AllowCheck;
            btnGiftCard.Enabled = enabled && invgroup.AllowGiftCard;
            btnStoreCredit.Enabled = enabled && invgroup.AllowStoreCredit;
            // A null _customTenders makes the comparison false, so the button is disabled when no
            // custom tenders are loaded.
            btnCustomTender.Enabled = enabled && _customTenders?.Count > 0;

            SetSavedCreditCardButton();

            var customer = _transaction.Customer;
            if (customer != null && !customer.IsNullEntity)
            {
                // Charge to account needs AR switched on for the customer and room under the
                // limit. The comparison is strict, so a limit of 500 with a balance of 500
                // disables the button.
                btnAR.Enabled = enabled && _transaction?.Customer?.AREnabled == true && customer.ARLimit > customer.ARBalance;
            }
            else
            {
                // Without a real customer there is no account to charge.
                btnAR.Enabled = false;
            }
        }

        private void gcTenders_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the cash dialog for the remaining amount, saves the resulting tender on its own,
        /// and adds it to the tender grid.
        /// </summary>
        private void btnCash_Click(object sender, EventArgs e)
        {
            try
            {
                // Remaining amount based on EffectiveTotal. Zero returns at once, and a negative
                // amount skips the dialog and only refreshes the grid.
                var due = (_transaction.EffectiveTotal - _paid);

                if (due == 0)
                    return;

                RT2_5.Models.ReceiptTender tender = null;
                if (due > 0)
                {
                    using (var cf = new TenderScreens.CashTenderForm(_transaction, due))
                    {
                        if (cf.ShowDialog() == DialogResult.OK)
                        {
                            tender = cf.ResultingTender;
                        }
                        else
                        {
                            // A cancelled dialog leaves without adding a tender or refreshing the
                            // grid.
                            return;
                        }
                    }

                    if (tender != null && !tender.IsNullEntity)
                    {
                        GlobalPM man = GlobalPM.Instance;

                        var basket = new EntityList<Entity>();
                        basket.Add(tender);
                        // Each cash tender is saved alone, immediately, rather than waiting for
                        // sale completion.
                        var saveResult = man.SaveEntitesSafely(basket, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                        // The tender is shown in the grid and counted only after a successful
                        // save. A failed save leaves the grid unchanged and tells the user.
                        if (saveResult.SaveResult != null && saveResult.SaveResult.Ok)
                        {
                            CreateTransactionAudit($"Added {tender.TenderType} Tender : {tender.Amount}");

                            _tenders.Add(new ReceiptTenderDisplayViewModel(tender));
                            gvTenders.RefreshData();

                            SetPaidAmount();

                            // Once the total is covered and change is already settled, the sale
                            // completes automatically through the Complete button's click handler.
                            if (_paid >= _transaction.Total && _changeGiven)
                            {
                                btnComplete?.PerformClick();
                            }
                        }
                        else
                        {
                            LoggingService.Instance.LogInfo("Failure to create ReceiptTender. Save Error", GlobalPM.Instance.LoggingLevel);
                            XtraMessageBox.Show("Failure to create ReceiptTender");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only. The grid refresh below still runs.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            gvTenders.RefreshData();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Leaving the form is blocked once any amount is paid, so applied tenders are not
            // abandoned. Otherwise the dialog closes with Cancel.
            if (_paid > 0)
            { XtraMessageBox.Show("There are tenders applied already!"); }
            else
                this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Completes the sale once tenders cover the total plus the cash-advantage amount, settling
        /// cash change first when there is overpayment.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            // The target includes CashAdvantageAmt, unlike the cash and card handlers, which work
            // from EffectiveTotal.
            var transactionTotal = _transaction.Total + _transaction.CashAdvantageAmt;
            try
            {
                // All tender buttons and Complete are locked while completion runs, so no tender
                // can be added mid-way.
                SetTenderButtonsEnabled(false);

                btnComplete.Enabled = false;

                progressPanel1.Show();

                // Loops so that _paid is summed again from the tender list after change is
                // recorded. It ends when short, when change recording fails, or when no further
                // change is needed.
                while (true)
                {
                    // _paid is rebuilt from the tender list here, overwriting any earlier value.
                    _paid = _tenders.Sum(i => (i).Amount);

                    if (_paid < transactionTotal)
                    {
                        progressPanel1.Hide();
                        break;
                    }

                    // Overpayment with change not yet settled. Example: total 50 and cash 60 shows
                    // the change dialog for _changeDue.
                    if (_paid > transactionTotal && !_changeGiven)
                    {
                        using (var cf = new ChangeDue(_changeDue))
                        {
                            cf.ShowDialog();

                            // _changeGiven only becomes true when the change tender is recorded.
                            // If it is false, the change due is kept and the sale stays open.
                            _changeGiven = CreateCashChangeReceiptTender(_changeDue);
                            // Complete is re-enabled here only on this failure path, so the
                            // cashier can try again.
                            if (!_changeGiven) { btnComplete.Enabled = true; break; }

                            // Change settled, so no change is owed. The next pass sums the tenders
                            // again.
                            _changeDue = 0;
                        }
                    }
                    else { break; }
                }
                // Completes on an exact match, or on overpayment whose change was recorded.
                // Example: 60 against 50 completes only when _changeGiven is true.
                if (_paid == transactionTotal || (_paid >= transactionTotal && _changeGiven))
                {
                    progressPanel1.Show();

                    HandleCompleteSale();
                }
                else
                {
                    progressPanel1.Hide();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                // Runs on every path, including errors. The tender buttons come back only while
                // the sale is still short.
                SetTenderButtonsEnabled(_paid < transactionTotal);
            }
        }

        /// <summary>
        /// Runs a card payment for the remaining amount, then updates the paid display.
        /// </summary>
        private void btnCard_Click(object sender, EventArgs e)
        {
            ProcessCreditDebit();
            SetPaidAmount();
        }

        /// <summary>
        /// Sends the remaining amount to the configured card provider. It adds a tender on approval
        /// or offline capture and prints receipts as the provider requires. Every step is appended
        /// to msg, which ends up in the transaction audit and the trace log. A non-empty
        /// shift4Token is passed to the online providers, and the returned token can be stored on
        /// the customer.
        /// </summary>
        private void ProcessCreditDebit(string shift4Token = "")
        {
            var sw = Stopwatch.StartNew();

            string msg = "ProcessCreditDebit";
            ReceiptTender tender = null;
            ReceiptCharge receiptCharge = null;
            // Set when an offline tender was added. That path has no card charge, so the EMV data
            // line is skipped.
            var offlineTenderAdded = false;
            try
            {
                EpsRequestResult result = null;

                // Nothing happens unless money is still owed. The audit and grid refresh at the
                // end still run.
                var toBeProcessed = (_transaction.EffectiveTotal - _paid);

                if (toBeProcessed > 0)
                {
                    TransactionAuditUtil.AppendLog(ref msg, $"Amount to process: {toBeProcessed:C}");

                    var tsw = new Stopwatch();
                    tsw.Start();
                    // Online providers and the mock share one call. Offline uses its own call. Any
                    // other setting leaves result null, which is then reported as no processor
                    // response.
                    switch (_epsSettings)
                    {
                        case EpsProviderEnum.DataCap:
                        case EpsProviderEnum.Shift4:
                        case EpsProviderEnum.MockProvider:
                            {
                                result = EpsTransaction.Instance.HandleEpsTransaction(new EpsRequestParams
                                {
                                    Shift4Token = shift4Token,
                                    CustomerCode = _transaction.CustomerCode ?? 0,
                                    Taxes = _transaction.Taxes,
                                    TransactionNumber = _transaction.TransactionNumber,
                                    TransactionId = _transaction.Id,
                                    Amount = toBeProcessed
                                });
                                TransactionAuditUtil.AppendLog(ref msg, LogLineUtil.Timing($"{_epsSettings} HandleEpsTransaction", tsw.Elapsed) ?? "");
                                break;
                            }
                        case EpsProviderEnum.Offline:
                            {
                                // Offline capture never sends the token.
                                result = EpsTransaction.Instance.HandleOfflineCredit(new EpsRequestParams
                                {
                                    Shift4Token = string.Empty,
                                    CustomerCode = _transaction.CustomerCode ?? 0,
                                    Taxes = _transaction.Taxes,
                                    TransactionNumber = _transaction.TransactionNumber,
                                    TransactionId = _transaction.Id,
                                    Amount = toBeProcessed
                                });
                                if (result == null)
                                {
                                    // A null offline result leaves the method early. This skips
                                    // the transaction audit, the trace log and the grid refresh at
                                    // the end.
                                    return;
                                }
                                TransactionAuditUtil.AppendLog(ref msg, LogLineUtil.Timing($"{_epsSettings} HandleOfflineCredit", tsw.Elapsed) ?? "");
                                break;
                            }
                        default:
                            break;
                    }

                    // The tender and charge are picked from the provider's new entities by exact
                    // runtime type, so subclasses of these types do not match.
                    tender = result?.NewEntities?.FirstOrDefault(b => b.GetType() == typeof(ReceiptTender)) as ReceiptTender;
                    receiptCharge = result?.NewEntities?.FirstOrDefault(b => b.GetType() == typeof(ReceiptCharge)) as ReceiptCharge;

                    TransactionAuditUtil.AppendLog(ref msg, "ReceiptTender Saved? " + ((tender != null && !tender.IsNullEntity) ? "Yes" : "No"));
                    TransactionAuditUtil.AppendLog(ref msg, "Response:" + result?.EpsCardResponse?.CmdStatus);

                    // Offline tenders are added without checking a card response.
                    if(_epsSettings == EpsProviderEnum.Offline)
                    {
                         _tenders.Add(new ReceiptTenderDisplayViewModel(tender));
                         offlineTenderAdded = true;
                    }else if (result?.EpsCardResponse == null)
                    {
                        TransactionAuditUtil.AppendLog(ref msg, "No Response From Processor");

                        LoggingService.Instance.LogTrace(
                            "ProcessCreditDebit",
                            $"No Response From Processor, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}",
                            GlobalPM.Instance.LoggingLevel);
                        // No response means no tender is added. The user sees the message, and the
                        // audit records it.
                        XtraMessageBox.Show("No Response From Processor");
                    }
                    else if (result?.EpsCardResponse.Code == "1") // Shift Approve
                    {
                        TransactionAuditUtil.AppendLog(ref msg, "Response:" + result?.EpsCardResponse.CmdStatus);

                        // Approved: the tender is added and TenderEvent reports the amount along
                        // with the new running total of all tenders.
                        _tenders.Add(new ReceiptTenderDisplayViewModel(tender));

                        TenderEvent?.Invoke($"Customer paid {tender.Amount:C} with {"CREDIT CARD"}", _tenders?.Sum(i => i.Amount) ?? 0);

                        TransactionAuditUtil.AppendLog(ref msg, $"Successfull Charge: {result?.EpsCardResponse.Amount:C} CardHolderName{result?.EpsCardResponse.CardHolderName} Last4:{result?.EpsCardResponse.CardNumLast4} AuthCode:{result?.EpsCardResponse.AuthCode}");

                        // Shift4 and the mock show a response form and print the receipts it
                        // returns. The only other provider that reaches this branch, DataCap,
                        // prints through the settings below.
                        if (_epsSettings == EpsProviderEnum.Shift4 ||
                            _epsSettings == EpsProviderEnum.MockProvider)
                        {
                            using (var cf = new EpsResponseFormCreateTender(result?.EpsCardResponse, _transaction))
                            {
                                ReportPrintData report = new ReportPrintData();
                                LoggingService.Instance.LogTrace(
                                    "ProcessCreditDebit",
                                    LogLineUtil.Timing("Displaying EpsReponseFormCreateTender", ref sw, true),
                                    GlobalPM.Instance.LoggingLevel);
                                
                                cf.ShowDialog();

                                LoggingService.Instance.LogTrace(
                                    "ProcessCreditDebit",
                                    LogLineUtil.Timing("Returned From EpsResponseFormCreateTender", ref sw, true),
                                    GlobalPM.Instance.LoggingLevel);

                                // The report data replaces the empty instance created above. It
                                // can be null, in which case nothing prints.
                                report = cf.ReportData;

                                if (report != null && report.Report != null)
                                {
                                    // With a named printer, printing runs in the background
                                    // without blocking the form. Without one, a modal preview
                                    // opens instead.
                                    if (!string.IsNullOrWhiteSpace(report.PrinterName))
                                    {
                                        LoggingService.Instance.LogTrace(
                                            "ProcessCreditDebit",
                                            $"Printing Copy 1 To Printer, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}",
                                            GlobalPM.Instance.LoggingLevel);
                                        Task.Run(() => PrinterTools.PrintReport(report.Report, report.PrinterName, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo));
                                    }
                                    else
                                    {
                                        LoggingService.Instance.LogTrace(
                                            "ProcessCreditDebit",
                                            $"Previewing Copy 1, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}",
                                            GlobalPM.Instance.LoggingLevel);
                                        PrinterTools.ShowPreviewDialog(report.Report, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                    }

                                    // A second copy follows the same printer-or-preview rule and
                                    // is used only when the first report exists.
                                    if (report.Report2 != null)
                                    {
                                        if (!string.IsNullOrWhiteSpace(report.PrinterName))
                                        {
                                            LoggingService.Instance.LogTrace(
                                                "ProcessCreditDebit",
                                                $"Printing Copy 2 To Printer, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}",
                                                GlobalPM.Instance.LoggingLevel);
                                            Task.Run(() => PrinterTools.PrintReport(report.Report2, report.PrinterName, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo));
                                        }
                                        else
                                        {
                                            LoggingService.Instance.LogTrace(
                                                "ProcessCreditDebit",
                                                $"Previewing Copy 2, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}",
                                                GlobalPM.Instance.LoggingLevel);
                                            PrinterTools.ShowPreviewDialog(report.Report2, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // DataCap with itemized receipts prints the full transaction receipt
                            // as the merchant copy, unless merchant copies are suppressed. Without
                            // itemized receipts it prints the generic card receipt and passes the
                            // suppress flag along.
                            if (DataCapParams.Credit_PrintItemizedReceipt)
                            {
                                if (!DataCapParams.Credit_SuppressMerchantCopy)
                                {
                                    LoggingService.Instance.LogTrace(
                                        "ProcessCreditDebit",
                                        $"Printing Itemized EPS Copy 1, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}",
                                        GlobalPM.Instance.LoggingLevel);

                                    var layout = GlobalPM.Instance.GetPrinterLayoutByTransactionType(_transaction.TransactionTypeId);
                                    ReceiptPrintUtil.Instance.PrintReceipt(
                                        GlobalPM.Instance.PersistenceManager,
                                        _transaction.Id,
                                        GlobalPM.Instance.CompanyLabel,
                                        "Merchant Copy"
                                    );
                                }
                                else
                                {
                                    LoggingService.Instance.LogTrace(
                                        "ProcessCreditDebit",
                                        $"Suppressing Merchant Copy, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}",
                                        GlobalPM.Instance.LoggingLevel);
                                }
                            }
                            else
                            {
                                LoggingService.Instance.LogTrace(
                                    "ProcessCreditDebit",
                                    $"Printing Generic EPS Copy 1, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}",
                                    GlobalPM.Instance.LoggingLevel);
                                ReceiptPrinterTools.PrintEpsReceipt(result?.EpsCardResponse, _transaction, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                            }
                        }

                        // if there is a token field, this has to of been a shift4 transaction. Set the 4Token
                        if (!string.IsNullOrWhiteSpace(shift4Token) && !string.IsNullOrWhiteSpace(result?.EpsCardResponse?.Token) && _transaction.Customer != null && !_transaction.Customer.IsNullEntity)
                        {
                            // Only the customer object in memory is updated. This method does not
                            // save it.
                            _transaction.Customer.Shift4CardToken = result.EpsCardResponse.Token;
                        }
                    }
                    else if (DataCapParams.Credit_ProviderInt.Equals(1) && (result?.PrintEpsChitOnNonApprove ?? true))
                    {
                        TransactionAuditUtil.AppendLog(ref msg, $"Charge DECLINED: {result?.EpsCardResponse.Amount:C} CardHolderName{result?.EpsCardResponse.CardHolderName}");

                        LoggingService.Instance.LogTrace(
                                        "ProcessCreditDebit",
                                        $"Printing Shift4 Decline Or Error, Elapsed Milliseconds: {sw.Elapsed.TotalMilliseconds}",
                                        GlobalPM.Instance.LoggingLevel);

                        ReceiptPrinterTools.PrintEpsReceipt(result?.EpsCardResponse, _transaction, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                // The error is shown to the user, and the method continues so the audit of what
                // happened is still written.
                XtraMessageBox.Show(ex.Message);
            }
            // The EMV data of the card charge is appended when present. For offline tenders there
            // is no charge, so it is left out.
            if (!offlineTenderAdded)
                TransactionAuditUtil.AppendLog(ref msg, "EmvJson:\r\n" + receiptCharge?.EmvJson);

            // Everything gathered in msg is written as one transaction audit and one trace entry.
            CreateTransactionAudit(msg);

            LoggingService.Instance.LogTrace("ProcessCreditDebit", msg, GlobalPM.Instance.LoggingLevel);
            sw.Stop();
            // The refresh shows any tender added above.
            gvTenders.RefreshData();
        }

    }
}
