/*
 * Finishes a tendered sale. Loyalty points are credited first, and may be converted to store
 * credit. Then the transaction is stamped complete, its serial numbers are flagged as sold, and
 * everything is saved. After the save, a background worker handles quantities while the receipt is
 * built, the cash drawer opened, the receipt printed or emailed and a pick ticket printed.
 * HandleLoyalty must succeed before the transaction is touched, and HandleSerialNumbers copies
 * serial numbers onto the consolidated receipt lines. The form only gets DialogResult.OK once that
 * worker is no longer busy; otherwise its controls are disabled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.Enums;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common;
using POS2_5.Common.Utils;
using POS2_5.Properties;
using POS2_5.Utilities;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Enums;
using RT_CoreUi.Forms;

namespace POS2_5.Sales
{
    public partial class SoTenderReceipt : XtraForm
    {
        /// <summary>
        /// Runs the whole completion in a fixed order: loyalty save, transaction save, quantity
        /// worker, receipt view model, drawer, receipt, pick ticket, then form result. The
        /// transaction save must come before the worker and before the receipt queries, which read
        /// the saved transaction by id.
        /// </summary>
        private void HandleCompleteSale()
        {
            var aTrace = "HandleCompleteSale";
            // Tells the catch block whether the transaction save already happened, which decides
            // whether an exception leaves the form open or still finishes the sale.
            var saved = false;
            try
            {
                // Loyalty is saved in its own save call before the transaction changes. A failure
                // here returns with the transaction still open on the form, but a successful
                // loyalty save is not undone if a later step throws.
                if (!HandleLoyalty())
                {
                    XtraMessageBox.Show("Issue Processing Loyalty Points");
                    return;
                }

                _transaction.EndDate = DateTime.Now;
                _transaction.EmployeeId = GlobalPM.Instance.Employee.EmployeeId;
                _transaction.ModifiedBy = GlobalPM.Instance.Employee.EmployeeId;
                _transaction.TransactionStatus = "Complete";
                // Mirrors the new status into the form's property so code outside this method can
                // see it.
                TransactionStatusNew = _transaction.TransactionStatus;

                using (var ssl = new SerialNumberService())
                {
                    // Null transaction or null detail collection gives an empty id list, so no
                    // serial-number query runs.
                    var detailids = _transaction?.TransactionDetails?.Select(s => s.Id).ToList() ?? new List<long>();
                    // The ids are handed to Batch with a size of 100, and each resulting group is
                    // queried with one IN clause rather than one query per detail.
                    foreach (var bList in detailids.Batch(100))
                    {
                        var q = new RdbQuery(typeof(SerialNumber));
                        q.AddClause(SerialNumber.TransactionDetailIdEntityColumn, EntityQueryOp.In, bList);
                        var snl = ssl.ToEntityList(
                            GlobalPM.Instance.PersistenceManager,
                            LoggingService.Instance,
                            q,
                            GlobalPM.Instance.GetQueryStrategy(),
                            GlobalPM.Instance.LoggingLevel
                        );

                        if (snl?.Count > 0)
                        {
                            foreach (var sn in snl)
                            {
                                // The status was set to "Complete" a few lines above, so every
                                // serial number found here is flagged as sold.
                                sn.IsSold = _transaction.TransactionStatus.Equals("Complete");
                            }
                        }
                    }
                }
                // Persists the completed transaction and the IsSold flags; from here on the sale
                // counts as finished even if printing fails.
                GlobalPM.Instance.SaveChanges(3);
                saved = true;
                // Started only after the save so the worker sees the completed transaction; it
                // keeps running while the receipt steps below block on dialogs and printing.
                bgwHandleQuantities.RunWorkerAsync();

                // sw times the whole post-save phase and is paused around the no-email receipt
                // print; sw2 is a lap timer that LogLineUtil.Timing takes by ref for each step
                // appended to aTrace.
                var sw = Stopwatch.StartNew();

                var sw2 = Stopwatch.StartNew();

                TransactionViewModel viewItem = null;
                var tenders = EntityTools.GetTransactionReceiptTenders(GlobalPM.Instance.PersistenceManager,
                    _transaction.Id, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo)?.ToList();
                aTrace += LogLineUtil.Timing(Environment.NewLine + "GetTransactionReceiptTenders", ref sw2, true);

                var add = tenders?.SelectMany(i => i.ReceiptCharges?.ToList())?.ToList();
                aTrace += LogLineUtil.Timing(Environment.NewLine + "Get ReceiptCharges", ref sw2, true);

                using (var vtfdv = new viewTransactionFullDetailService())
                {
                    var whoAmI = _transaction.CashierEmployee.UserName;
                    var printerLayout = GlobalPM.Instance.GetPrinterLayoutByTransactionType(_transaction.TransactionTypeId);
                    // Reloads the transaction's full-detail rows by id only for this transaction,
                    // so the receipt reflects what was just saved.
                    var tList = vtfdv.GetByTransactionIdList(
                        GlobalPM.Instance.PersistenceManager,
                        new List<long> { _transaction.Id },
                        true,
                        LoggingService.Instance,
                        GlobalPM.Instance.GetQueryStrategy(),
                        GlobalPM.Instance.ExCoreInfo);

                    // May be null if no rows come back; the view model constructor receives both
                    // this first row and the full row list.
                    var first = tList.FirstOrDefault();

                    var username = _transaction?.CashierEmployee?.UserName ?? string.Empty;
                    viewItem = new TransactionViewModel(first, tList.ToList(), username, printerLayout, true, false);
                    LoggingService.Instance.LogTrace("Tender Form", viewItem.LogString,
                        GlobalPM.Instance.LoggingLevel);
                }

                // A separate list of the view model's details is passed on so serial-number
                // processing reads from a copy of the detail list.
                var tempList = viewItem.TransactionDetails.Select(s => s).ToList();
                HandleSerialNumbers(viewItem, tempList);
                viewItem.PrintUsernameOnReceipt = GlobalPM.Instance.CompanyInfo.PrintUsernameOnReceipt;

                // The pick-ticket printer takes a list, so the single view model is wrapped.
                var list = new List<TransactionViewModel> { viewItem };

                var email = _transaction.Customer?.Email;

                // The drawer opens when any tender's type equals "CASH" exactly (case-sensitive);
                // a null tender collection counts as no cash.
                if (_transaction.ReceiptTenders?.Where(w => w.TenderType.Equals("CASH"))?.Any() ?? false)
                    OpenCashDrawer(GlobalPM.Instance.Workstation.CashDrawerCode);
                // Only the None action skips receipts entirely; a null workstation compares as not
                // None, so it enters this block and ends up at the prompts.
                if (GlobalPM.Instance.Workstation?.DefaultReceiptPrintAction != (int)ReceiptPrintActionEnum.None)
                {
                    // With a customer email, emailing is one of the options; without one, the only
                    // choice is print or not.
                    if (!string.IsNullOrWhiteSpace(email))
                    {
                        // The PrintReceipt action prints straight away without offering email,
                        // even though an email exists.
                        if (GlobalPM.Instance.Workstation?.DefaultReceiptPrintAction ==
                            (int)ReceiptPrintActionEnum.PrintReceipt)
                            ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, viewItem.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                        else
                        {
                            // Any other action lets the cashier choose print, email, both or
                            // neither.
                            using (var ppf = new PrintEmailPrompt(IconOptions.Icon))
                            {
                                var sw3 = Stopwatch.StartNew();
                                // Closing the prompt with anything other than OK sends nothing.
                                if (ppf.ShowDialog() == DialogResult.OK)
                                {
                                    sw3.Stop();
                                    switch (ppf.OptionResult)
                                    {
                                        case PrintEmailOptionEnum.OnlyPrint:
                                            ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, viewItem.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                                            break;
                                        case PrintEmailOptionEnum.OnlyEmail:
                                            SendEmail(viewItem);
                                            break;
                                        case PrintEmailOptionEnum.PrintEmail:
                                            ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, viewItem.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                                            SendEmail(viewItem);
                                            break;
                                        case PrintEmailOptionEnum.NoneCancel:
                                            break;
                                    }
                                }
                                else
                                {
                                    sw3.Stop();
                                }
                            }
                        }
                    }
                    else
                    {
                        // No email: the PrintReceipt action prints without asking, any other
                        // action asks Yes/No.
                        var print = false;
                        if (GlobalPM.Instance.Workstation?.DefaultReceiptPrintAction == (int)ReceiptPrintActionEnum.PrintReceipt)
                        {
                            print = true;
                        }
                        else
                        {
                            var sw4 = Stopwatch.StartNew();
                            print = XtraMessageBox.Show("Print Receipt?", "Print", MessageBoxButtons.YesNo) == DialogResult.Yes;
                            sw4.Stop();
                        }
                        if (print)
                        {
                            // sw is paused so the printer's time is left out of the measured
                            // phase, then resumed.
                            sw.Stop();
                            ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, viewItem.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                            sw.Start();
                        }
                    }
                }

                // A null workstation falls back to NoPrint; a stored value matching no case also
                // does nothing.
                switch ((AutoPrintTypeEnum)(GlobalPM.Instance.Workstation?.AutoPrintPickTicket ?? (int)AutoPrintTypeEnum.NoPrint))
                {
                    case AutoPrintTypeEnum.PromptToPrint:
                        var s1 = "Print Pick Ticket";
                        var sw5 = Stopwatch.StartNew();
                        if (XtraMessageBox.Show(s1, "Print", MessageBoxButtons.YesNo) ==
                            DialogResult.Yes)
                        {
                            sw5.Stop();
                            ReceiptPrinterTools.PrintPickTicket(list, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        }
                        else
                        {
                            sw5.Stop();
                        }

                        break;
                    case AutoPrintTypeEnum.AutoPrint:
                        ReceiptPrinterTools.PrintPickTicket(list, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        break;
                    case AutoPrintTypeEnum.NoPrint:
                        // do nothing
                        break;
                }

                sw.Stop();
                // Exposes the completed transaction to the caller of the form before the form
                // result is set.
                ResultingTransaction = _transaction;
                // Setting DialogResult closes the modal form, so that happens only when the worker
                // has already finished. Otherwise every way to hold, complete or re-tender is
                // disabled so the saved sale cannot be acted on again while quantities are still
                // being handled.
                if (!bgwHandleQuantities.IsBusy)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    btnPlaceOnHold.Enabled = false;
                    btnComplete.Enabled = false;
                    SetTenderButtonsEnabled(false);
                    gcTenders.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged. Before the save the form stays open; after the save the
                // sale is finished as complete. Steps that already ran, such as the save or the
                // drawer opening, are not undone.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                // Only a failure after the transaction save reaches this branch, and it ends the
                // form exactly as the success path does.
                if (saved)
                {
                    ResultingTransaction = _transaction;
                    if (!bgwHandleQuantities.IsBusy)
                    {
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        btnPlaceOnHold.Enabled = false;
                        btnComplete.Enabled = false;
                        SetTenderButtonsEnabled(false);
                        gcTenders.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Re-reads serial numbers for the receipt and attaches them to the consolidated lines,
        /// matching lines to details by product and unit price. Prompting is turned off and
        /// skipping is allowed, so no dialog asks for entry; the "Sold" argument is passed to
        /// ProcessEnableSN.
        /// </summary>
        private void HandleSerialNumbers(TransactionViewModel transactionVM,
            List<TransactionDetailViewModel> tempList)
        {
            var snOpt = new SerialNumberEntryOptions(IconOptions.Icon) { PromptToEnter = false, AllowSkipEntry = true };

            // The grouped result is only tested for being non-empty; when nothing comes back, the
            // consolidated lines are left as they are.
            var sms = SerialNumberUtility.ProcessEnableSN(tempList, snOpt, "Sold")
                .GroupBy(g => g.TransactionDetailId).ToDictionary(x => x.Key, y => y);
            if (sms?.Count > 0)
            {
                // Anonymous-type keys compare by value, so details with the same ProductId and
                // UnitPrice fall in one group; ToDictionary on group keys cannot hit a duplicate
                // key.
                var detailGrouped = tempList.GroupBy(x => new {x.ProductId, x.UnitPrice}).ToList();
                var detailGroupedDict = detailGrouped.ToDictionary(x => x.Key, y => y);
                foreach (var item in transactionVM.TransactionDetailsConsolidated)
                {
                    var key = new {item.ProductId, item.UnitPrice};
                    if (detailGroupedDict.ContainsKey(key))
                    {
                        var items = detailGroupedDict[key];
                        // Cleared first so the list holds only this group's numbers, without
                        // duplicates from an earlier fill.
                        item.SerialNumbers.Clear();
                        var lst1 = items.Select(s => s.SerialNumber);
                        // Counts details in the group, not non-null serials. For example, three
                        // details for the same product at 9.99 add three print entries; a single
                        // detail sets the line's one SerialNumber instead.
                        if (lst1.Count() > 1)
                        {
                            foreach (var s in lst1)
                            {
                                item.SerialNumbers.Add(new SerialNumberPrintViewModel(s));
                            }
                        }
                        else
                        {
                            item.SerialNumber = lst1.FirstOrDefault();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when there is no real customer or nothing was collected to save, false on
        /// an exception or an unsuccessful save. All audits and the customer are gathered in one
        /// list and saved together, so the caller either gets a full loyalty save or a false
        /// result.
        /// </summary>
        private bool HandleLoyalty()
        {
            try
            {
                var el = new EntityList<Entity>();

                if (_transaction.Customer != null && !_transaction.Customer.IsNullEntity)
                {
                    var customer = _transaction.Customer;

                    #region Earned Points

                    // Points are credited only when this sale earned some, the customer is enabled
                    // for loyalty and the company allows it.
                    if (_loyaltyPoints > 0 && _transaction.Customer.RtLoyaltyEnabled &&
                        GlobalPM.Instance.CompanyInfo.AllowRtLoyalty)
                    {
                        var lpaEarned = new LoyaltyAuditParams
                        {
                            CustomerCode = customer.CustomerCode,
                            PointsBefore = customer.RtLoyaltyPointsBalance,
                            PointsChanged = _loyaltyPoints,
                            AuditType = "Loyalty Earned",
                            EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                            TransactionId = _transaction?.Id
                        };
                        // Contains checks keep each entity in the save list once, since the
                        // customer can be added at several steps.
                        var lae = LoyaltyAudit.Create(GlobalPM.Instance.PersistenceManager, lpaEarned);

                        if (!el.Contains(lae)) el.Add(lae);
                            

                        customer.RtLoyaltyPointsEarned += _loyaltyPoints;
                        customer.RtLoyaltyPointsBalance += _loyaltyPoints;

                        if (!el.Contains(customer)) el.Add(customer);
                            


                        var threshold = GlobalPM.Instance.CompanyInfo.RtLoyaltyPointThreshhold;
                        // Conversion needs a positive threshold and a balance strictly above it; a
                        // balance exactly at the threshold is not converted. The threshold > 0
                        // test also guards the division below.
                        if (customer.RtLoyaltyPointsBalance > threshold && threshold > 0)
                        {
                            // Whole multiples of the threshold are converted. Example: threshold
                            // 100, balance 250 gives num 2 and conValue 200; with a dollar value
                            // of 5, amt is 10, leaving a balance of 50, redeemed +200 and store
                            // credit +10.
                            var num = Convert.ToInt32(Math.Truncate(customer.RtLoyaltyPointsBalance / (decimal)threshold));
                            if (num >= 1)
                            {
                                var conValue = threshold * num;
                                // A null dollar value makes amt zero, yet the points are still
                                // deducted and redeemed.
                                var amt = (GlobalPM.Instance.CompanyInfo.LoyaltyPointsDollarValue ?? 0.00m) *
                                          num;

                                #region Loyalty

                                // PointsBefore is read before the deduction below, so the audit
                                // records the pre-conversion balance.
                                var lpa = new LoyaltyAuditParams
                                {
                                    CustomerCode = customer.CustomerCode,
                                    PointsBefore = customer.RtLoyaltyPointsBalance,
                                    PointsChanged = 0 - conValue,
                                    AuditType = "Points Converted",
                                    EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                                    TransactionId = _transaction?.Id,
                                    DollarsEarned = amt
                                };
                                var la = LoyaltyAudit.Create(GlobalPM.Instance.PersistenceManager, lpa);

                                if (!el.Contains(la)) el.Add(la);

                                // OldValue is captured before the credit is added, so the audit
                                // shows the old and the incremented amount.
                                var sca = new StoreCreditAuditParams
                                {
                                    CompanyCode = GlobalPM.Instance.CompanyCode,
                                    CreatedBy = GlobalPM.Instance.Employee.EmployeeId,
                                    InvGroupId = GlobalPM.Instance.InvGroupId,
                                    WorkstationId = GlobalPM.Instance.Workstation.WorkstationId,
                                    CustomerId = customer.CustomerCode,
                                    Increment = true,
                                    Amount = amt,
                                    TimeStamp = DateTime.Now,
                                    OldValue = customer.StoreCredit ?? 0,
                                    TransactionId = _transaction?.Id,
                                    ChangeType = "Loyalty Value Add"
                                };
                                var sa = StoreCreditAudit.Create(GlobalPM.Instance.PersistenceManager, sca);
                                if (!el.Contains(sa)) el.Add(sa);
                                    
                                

                                customer.RtLoyaltyPointsBalance -= conValue;
                                customer.RtLoyaltyPointsRedeemed += conValue;
                                customer.StoreCredit = (customer.StoreCredit ?? 0) + amt;
                                if (!el.Contains(customer)) el.Add(customer);
                                    
                                #endregion
                            }
                        }
                    }

                    // An untouched customer is still marked modified and added, so a sale with a
                    // customer always triggers a save here.
                    if (customer.RowState == System.Data.DataRowState.Unchanged)
                    {
                        customer.SetModified();
                        if (!el.Contains(customer)) el.Add(customer);
                    }

                    if (el.Count > 0)
                    {
                        var svResult = GlobalPM.Instance.SaveEntitesSafely(el, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                        // A null result or missing SaveResult counts as a failure.
                        return svResult?.SaveResult?.Ok ?? false;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                return false;
            }
            // Reached when there is no customer, the customer is a null entity, or the save list
            // stayed empty.
            return true;
        }

        private void SendEmail(TransactionViewModel item)
        {
            // Emails the receipt built from the view model, tagged as a sales email.
            ReceiptPrinterTools.EmailReceipt(item, EmailTypeEnum.Sales, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }
    }
}
