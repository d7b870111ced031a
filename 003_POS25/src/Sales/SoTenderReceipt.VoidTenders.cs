/*
 * Reverses one tender on a sales receipt, choosing the reversal by the tender's type string and
 * returning whether it worked. RefundTender sends each type to its own void method. Each void
 * method reloads the transaction's receipt tenders, matches the selected row by id, undoes what
 * that tender touched (customer AR balance, store credit or card processor charges) and commits
 * through GlobalPM.Instance.SaveChanges. The AR, store credit, check and gift card paths also mark
 * the original tender refunded and add a negative tender of the same type. Failures are logged and
 * mostly shown in a message box, and RefundTender only updates the displayed row when true comes
 * back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Newtonsoft.Json;
using POS2_5.Common;
using POS2_5.EpsClasses;
using POS2_5.UserControls;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using static EntityServices.LogLineUtil;

namespace POS2_5.Sales
{
    public partial class SoTenderReceipt : XtraForm
    {
        /// <summary>
        /// Type strings are matched exactly and case-sensitively, and both card labels share the
        /// credit/debit path. An unmatched type, such as "DEBIT", falls to default and returns
        /// false without touching any data.
        /// </summary>
        private bool RefundTender(ReceiptTenderDisplayViewModel selectedItem)
        {
            Stopwatch t1 = Stopwatch.StartNew();
            bool retVal;
            try
            {
                switch (selectedItem.TenderType)
                {
                    case "CASH":
                        retVal = VoidCashTender(selectedItem.Amount);
                        break;
                    case "CREDIT CARD":
                    case "CREDIT/DEBIT":
                        retVal = VoidCreditDebitTender(_transaction.Id, selectedItem);
                        break;
                    case "STORE CREDIT":
                        retVal = VoidStoreCredit(_transaction.Id, selectedItem);
                        break;
                    case "AR CHARGE":
                        retVal = VoidARCharge(_transaction.Id, selectedItem);
                        break;
                    case "CHECK":
                        retVal = VoidCheckTender(_transaction.Id, selectedItem);
                        break;
                    case "GIFT CARD":
                        retVal = VoidGiftCardTender(_transaction.Id, selectedItem);
                        break;
                    default:
                        retVal = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception escaping a void method is logged and turned into a false result, so
                // the caller never sees it.
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                retVal = false;
            }
            // The measured time covers the dispatch and the whole void call, including any
            // processor round trip and any confirmation dialog the user answers.
            t1.Stop(); // timing for this trx type
            if (retVal)
            {
                // The view-model row is flagged only on success, so a failed void leaves the
                // displayed row as it was.
                selectedItem.MarkTenderRefunded();// so datasource is updated
                LoggingService.Instance.LogTrace(Timing(string.Format("RefundTender {0} {1:C}", selectedItem.TenderType, selectedItem.TenderAmount), t1.Elapsed), GlobalPM.Instance.LoggingLevel);
            }
            return retVal;
        }

        /// <summary>
        /// Reverses an AR charge. It lowers the customer's AR balance by the displayed amount and
        /// writes a compensating ArAudit row and a void audit. It then marks the tender refunded,
        /// adds a negative tender and saves all of these together.
        /// </summary>
        private bool VoidARCharge(long transactionId, ReceiptTenderDisplayViewModel selectedItem)
        {
            // retVal is never set to true. Success returns straight after the save, so reaching
            // the end of the method always means failure.
            var retVal = false;
            try
            {
                var tndrs = EntityTools.GetTransactionReceiptTenders(GlobalPM.Instance.PersistenceManager, transactionId, GlobalPM.Instance.GetQueryStrategy(), (ILoggingService)LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                var receiptTender = tndrs?.FirstOrDefault(i => i.Id == selectedItem.Id);

                // A missing or null-entity tender ends the void before any customer or audit
                // change is made.
                if (receiptTender == null || receiptTender.IsNullEntity)
                    return false;

                //GET CUSTOMER AND GET AR BALANCE
                using (var customerService = new CustomerService())
                {
                    // A null CustomerCode becomes 0 through GetValueOrDefault, so the lookup then
                    // asks for customer code 0.
                    var customer = customerService.GetById(GlobalPM.Instance.PersistenceManager, _transaction.CustomerCode.GetValueOrDefault(), (ILoggingService)LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), loggingLevel: GlobalPM.Instance.LoggingLevel);

                    var oldValue = customer.ARBalance;

                    var newValue = selectedItem.Amount;

                    // Example: a balance of 150.00 and a displayed amount of 40.00 leave 110.00.
                    // The value is only set on the entity here, and it reaches storage with the
                    // SaveChanges call further down.
                    var arTotal = oldValue - newValue;

                    customer.ARBalance = arTotal;
                }

                // GET LAST ARAUDIT RECORD (CHARGE AMOUNT)
                ArAudit arRecord = null;
                using (var service = new ArAuditService())
                {
                    // The ArAudit rows are filtered by transaction id alone and no ordering is
                    // added. With several rows, FirstOrDefault takes whichever one the query
                    // returns first.
                    var query = new RdbQuery(typeof(ArAudit));
                    query.AddClause(ArAudit.TransactionIdEntityColumn, EntityQueryOp.EQ, _transaction.Id);

                    var arAuditCandidates = service.ToEntityList(GlobalPM.Instance.PersistenceManager, (ILoggingService)LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), loggingLevel: GlobalPM.Instance.LoggingLevel);
                    arRecord = arAuditCandidates?.FirstOrDefault();
                }
                // With no ArAudit row for the transaction, the compensating record is skipped, but
                // the void audit, the tender changes and the save still go ahead.
                if (arRecord != null && !arRecord.IsNullEntity)
                {
                    //CREATE ARAUDIT RECORD FOR VOID
                    var param = new ArAuditParams(GlobalPM.Instance.PersistenceManager, _transaction.Customer, (ILoggingService)LoggingService.Instance, GlobalPM.Instance.ExCoreInfo)
                    {
                        ARBalance = arRecord.ResultingBalance,
                        ChargeAmount = 0 - arRecord.ChargeAmount,
                        PaymentAmount = 0,
                        InvGroupId = GlobalPM.Instance.InvGroupId,
                        TransactionId = _transaction.Id,
                        WorkstationId = GlobalPM.Instance.Workstation.WorkstationId,
                        EmployeeId = GlobalPM.Instance.Employee.EmployeeId
                    };
                    // The new ArAudit record carries the found row's ResultingBalance and the
                    // negated charge. For example, a 40.00 charge is recorded as -40.00 with a
                    // payment of 0.
                    var res = ArAuditUtility.CreateArAuditRecord(param);
                }

                CreateVoidARChargAudit(receiptTender);

                receiptTender.IsRefunded = true;

                var tnd = TenderCreation.GetTenderType(receiptTender.TenderType);

                // The offsetting tender has the original's type and the amount negated, so 40.00
                // becomes -40.00 and this payment's tenders sum to zero.
                var voidTender = TenderCreation.CreateReceiptTender(_transaction.Id, tnd, 0 - receiptTender.Amount, (decimal)0);

                voidTender.IsRefunded = true;

                //SAVE CHANGES
                var sr = GlobalPM.Instance.SaveChanges();

                // A null save result counts as failure, the same as a result that is not Ok.
                if (sr?.Ok ?? false)
                    return true;

                if (sr.Exception != null)
                {
                    XtraMessageBox.Show(sr.Exception.Message);
                    LoggingService.Instance.LogException(sr.Exception, GlobalPM.Instance.ExCoreInfo, true);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
            return retVal;
        }

        /// <summary>
        /// Gives redeemed store credit back to the customer. It adds the tender amount to their
        /// balance with an increment audit marked "Sales Redeem Void" and refreshes the store
        /// credit button. It then adds a negative tender and a void audit and saves everything
        /// together.
        /// </summary>
        private bool VoidStoreCredit(long transactionId, ReceiptTenderDisplayViewModel selectedItem)
        {
            // Ids of zero or below and a null selection are rejected before any query runs.
            if (transactionId <= 0 || selectedItem == null)
                return false;
            try
            {
                var tndrs = EntityTools.GetTransactionReceiptTenders(GlobalPM.Instance.PersistenceManager, transactionId, GlobalPM.Instance.GetQueryStrategy(), (ILoggingService)LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                var receiptTender = tndrs?.FirstOrDefault(i => i.Id == selectedItem.Id);

                if (receiptTender == null || receiptTender.IsNullEntity)
                    return false;

                //GET CUSTOMER AND GET STORECREDIT AND STORE STORECREDIT AUDIT
                using (var customerService = new CustomerService())
                {
                    var customer = customerService.GetById(GlobalPM.Instance.PersistenceManager, _transaction.CustomerCode.GetValueOrDefault(), (ILoggingService)LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), loggingLevel: GlobalPM.Instance.LoggingLevel);

                    // A null StoreCredit is read as 0, so a customer with no credit on file ends
                    // up holding exactly the tender amount.
                    var oldValue = customer.StoreCredit ?? 0;

                    var newValue = receiptTender.Amount;

                    // Example: 20.00 on hand plus a 15.00 redeemed tender gives 35.00. The audit
                    // keeps 20.00 as OldValue and 15.00 as Amount, with Increment true.
                    var storeCreditTotal = oldValue + newValue;

                    var increment = true;

                    var storeCreditAudit = StoreCreditAudit.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, customer.CustomerCode, GlobalPM.Instance.InvGroupId, GlobalPM.Instance.Workstation.WorkstationId);

                    storeCreditAudit.OldValue = oldValue;
                    storeCreditAudit.Amount = newValue;
                    storeCreditAudit.Increment = increment;
                    storeCreditAudit.TimeStamp = DateTime.Now;
                    storeCreditAudit.CreatedBy = GlobalPM.Instance.Employee.EmployeeId;
                    storeCreditAudit.ChangeType = "Sales Redeem Void";
                    storeCreditAudit.TransactionId = _transaction.Id;
                    customer.StoreCredit = storeCreditTotal;

                    //STORE CREDIT TEXT
                    btnStoreCredit.Text = $"Store Credit ({customer?.StoreCredit ?? 0:C})";
                }

                //CREATE VOID TENDER
                var tenderType = TenderCreation.GetTenderType(receiptTender.TenderType);

                // Here the negated amount comes from the stored tender, not from the displayed row
                // as in the AR path.
                var voidTender = TenderCreation.CreateReceiptTender(_transaction.Id, tenderType, 0 - receiptTender.Amount, 0);

                voidTender.IsRefunded = true;

                //CREATE VOID AUDIT
                CreateVoidStoreCreditTenderAudit(receiptTender);

                receiptTender.IsRefunded = true;

                //SAVE CHANGES
                var sr = GlobalPM.Instance.SaveChanges();

                if (sr?.Ok ?? false)
                    return true;

                if (sr.Exception != null)
                {
                    XtraMessageBox.Show(sr.Exception.Message);
                    LoggingService.Instance.LogException(sr.Exception, GlobalPM.Instance.ExCoreInfo, true);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
            // Every failure path, a failed save included, falls through to false.
            return false;
        }

        /// <summary>
        /// Voids a gift card tender by calling the processor for each charge on it, each for its
        /// share of the tender amount. Each approved call adds a negative tender of that share and
        /// a new charge row. Changes are saved only after every charge has been approved.
        /// </summary>
        private bool VoidGiftCardTender(long transactionId, ReceiptTenderDisplayViewModel selectedItem)
        {
            try
            {
                var tndrs = EntityTools.GetTransactionReceiptTenders(GlobalPM.Instance.PersistenceManager, transactionId, GlobalPM.Instance.GetQueryStrategy(), (ILoggingService)LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                var receiptTender = tndrs?.FirstOrDefault(i => i.Id == selectedItem.Id);
                // The charges are copied into a separate list. The loop and the share sums
                // therefore use the count taken here, whatever happens to the tender's own
                // collection while void charges are created.
                var receiptCharges = new EntityList<ReceiptCharge>();
                receiptCharges.ReplaceRange(receiptTender?.ReceiptCharges);

                for (var i = 0; i < receiptCharges.Count; i++)
                {
                    var card = receiptCharges[i];
                    EpsCardResponse voidResult = null;
                    // The share depends on the charge's position in the copy. With a single
                    // charge, the share is the whole tender amount.
                    var chargeAmount = ChargeShare(receiptTender?.Amount ?? 0, i, receiptCharges.Count);
                    // A null charge is treated as dated yesterday. Same-day charges are voided at
                    // the processor, while older ones are reversed by reloading the card for the
                    // charge's share.
                    var cardDate = card?.TimeStamp.Date ?? DateTime.Today.AddDays(-1);
                    if (cardDate >= DateTime.Today)
                    {
                        voidResult = EpsTransaction.Instance.PrepaidVoidSale(card, chargeAmount, _transaction.TransactionNumber, null);
                    }
                    else
                    {
                        voidResult = EpsTransaction.Instance.PrepaidReload(chargeAmount, _transaction.TransactionNumber, null);
                    }

                    // Only code "1" is treated as approval. Any other code stops the loop and
                    // returns false, after saving the voids already approved in earlier passes.
                    if (voidResult.Code == "1")
                    {
                        // The original charge is flagged Voided in memory only, and the flag is
                        // committed by a later save.
                        card.Voided = true;
                        var val = 0 - chargeAmount;
                        // A negative tender is created for each approved charge. With two charges,
                        // the two void tenders together come to the tender amount.
                        var voidTender = ReceiptTender.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                            GlobalPM.Instance.InvGroupId,
                            GlobalPM.Instance.Workstation.WorkstationId,
                            GlobalPM.Instance.Employee.EmployeeId,
                            _transaction.Id, receiptTender.TenderId, "GIFT CARD", val, (ILoggingService)LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        voidTender.InvGroupId = GlobalPM.Instance.InvGroupId;
                        voidTender.IsRefunded = true;

                        // The reversal charge row hangs off the new void tender's Id and keeps the
                        // original charge's processor. Its remaining fields are filled from the
                        // processor's response.
                        var voidCharge = ReceiptCharge.Create(GlobalPM.Instance.PersistenceManager,
                            GlobalPM.Instance.CompanyCode, GlobalPM.Instance.Workstation.WorkstationId, voidTender.Id,
                            card.OriginalProcessor, (ILoggingService)LoggingService.Instance, loggingLevel: GlobalPM.Instance.LoggingLevel);
                        voidCharge.CardType = voidResult.CardType;
                        voidCharge.MaskedCardNumber = voidResult.CardNumLast4;
                        voidCharge.CardHolderName = voidResult.CardHolderName;
                        voidCharge.ApprovalCode = voidResult.AuthCode;
                        voidCharge.TranCode = voidResult.TranCode;
                        voidCharge.TransNum = voidResult.TransId;
                        voidCharge.TimeStamp = DateTime.Now;
                        // The new row is the reversal record itself, so it is not flagged voided;
                        // only the original charge is.
                        voidCharge.Voided = false;
                        voidCharge.Token = voidResult.Token;
                        voidCharge.ExpDate = voidResult.ExpDate;
                        voidCharge.TimeStampUTC = DateTime.UtcNow;
                        voidCharge.TextResponse = voidResult.ReasonText;
                        voidCharge.AcqRefData = voidResult.AcqRefData;
                        voidCharge.ProcessData = voidResult.ProcessData;
                        voidCharge.InvoiceNumber = voidResult.InvoiceNumber;
                        voidCharge.EntryMethod = voidResult.EntryMethod;
                        voidCharge.AppLabel = voidResult.ApplicationLabel;
                        voidCharge.Aid = voidResult.AID;
                        voidCharge.Tvr = voidResult.TVR;
                        voidCharge.Iad = voidResult.IAD;
                        voidCharge.Tsi = voidResult.TSI;
                        voidCharge.Cvm = voidResult.CVM;
                        voidCharge.Date = voidResult.Date;
                        voidCharge.Time = voidResult.Time;
                        voidCharge.Arc = voidResult.ARC;
                        // Merchant and terminal ids are left empty on the reversal row rather than
                        // taken from the response.
                        voidCharge.MerchantId = "";
                        voidCharge.TerminalId = "";
                        // The EMV data is stored as JSON text, or as an empty string when the
                        // response carries none.
                        voidCharge.EmvJson = voidResult.JsonData != null ? JsonConvert.SerializeObject(voidResult.JsonData) : "";
                        receiptTender.IsRefunded = true; // Now mark the original one as refunded too
                    }
                    else
                    {
                        XtraMessageBox.Show(No_Response_From_Processor);
                        if (i > 0)
                            GlobalPM.Instance.SaveChanges();
                        return false;
                    }
                }

                //SAVE CHANGES
                var sr = GlobalPM.Instance.SaveChanges();

                if (sr?.Ok ?? false)
                    return true;

                if (sr.Exception != null)
                {
                    XtraMessageBox.Show(sr.Exception.Message);
                    LoggingService.Instance.LogException(sr.Exception, GlobalPM.Instance.ExCoreInfo, true);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// The part of a tender's amount that one of its charges gives back: the amount split
        /// evenly over the charges, the last one taking what rounding leaves, so that together
        /// they give back the amount once. For example, 10.00 over three charges is 3.33, 3.33
        /// and 3.34.
        /// </summary>
        private static decimal ChargeShare(decimal amount, int index, int count)
        {
            // Math.Round with no mode rounds halves to even. For example, 0.05 over two charges
            // gives 0.02 from 0.025, and the last charge takes 0.03. The caller only gets here
            // with a count of at least 1.
            var share = Math.Round(amount / count, 2);
            // Only the last index takes the remainder, so the shares always add up exactly to the
            // amount, even when rounding leaves an odd cent.
            return index < count - 1 ? share : amount - share * (count - 1);
        }

        /// <summary>
        /// Voids a check tender with no call to any outside service. It writes the void audit,
        /// marks the tender refunded, adds a negative tender for the stored amount and saves. A
        /// tender that is not found returns false without a message.
        /// </summary>
        private bool VoidCheckTender(long transactionId, ReceiptTenderDisplayViewModel selectedItem)
        {
            try
            {
                var tndrs = EntityTools.GetTransactionReceiptTenders(GlobalPM.Instance.PersistenceManager, transactionId, GlobalPM.Instance.GetQueryStrategy(), (ILoggingService)LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                var receiptTender = tndrs?.FirstOrDefault(i => i.Id == selectedItem.Id);

                // Only a null tender is rejected here; unlike the AR and store credit paths, there
                // is no IsNullEntity check.
                if (receiptTender != null)
                {
                    CreateVoidCheckAudit(receiptTender);
                    receiptTender.IsRefunded = true;

                    var tenderType = TenderCreation.GetTenderType(receiptTender.TenderType);

                    var voidTender = TenderCreation.CreateReceiptTender(_transaction.Id, tenderType, 0 - receiptTender.Amount, 0);

                    voidTender.IsRefunded = true;

                    //SAVE CHANGES
                    var sr = GlobalPM.Instance.SaveChanges();

                    if (sr?.Ok ?? false)
                        return true;

                    if (sr.Exception != null)
                    {
                        XtraMessageBox.Show(sr.Exception.Message);
                        LoggingService.Instance.LogException(sr.Exception, GlobalPM.Instance.ExCoreInfo, true);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Asks the cashier to confirm, then removes each card charge on the tender through
        /// RemoveCharge and stops at the first failure. If every removal succeeds, the tender is
        /// marked refunded and saved. This method adds no negative tender itself.
        /// </summary>
        private bool VoidCreditDebitTender(long transactionId, ReceiptTenderDisplayViewModel item)
        {
            var res = false;
            ReceiptTender receiptTender = null;
            ReceiptCharge receiptCharge = null;

            try
            {
                var askString = "Are you sure you want to remove this credit card?" + Environment.NewLine + "This will void the approved amount.";
                // Answering No returns false and changes nothing.
                if (XtraMessageBox.Show(askString, "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    var tndrs = EntityTools.GetTransactionReceiptTenders(GlobalPM.Instance.PersistenceManager, transactionId, GlobalPM.Instance.GetQueryStrategy(), (ILoggingService)LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    receiptTender = tndrs?.FirstOrDefault(i => i.Id == item.Id);

                    // A tender with no charges needs no processor work, so it counts as removed
                    // and goes straight to being marked refunded.
                    if (receiptTender?.ReceiptCharges == null || receiptTender?.ReceiptCharges.Count == 0)
                    {
                        res = true;
                    }
                    else if (receiptTender?.ReceiptCharges.Count == 1)
                    {
                        receiptCharge = receiptTender.ReceiptCharges?.FirstOrDefault();
                        // The current result, still false at this point, is passed in together
                        // with the tender and its only charge.
                        res = RemoveCharge(res, receiptTender, receiptCharge);
                    }
                    else
                    {
                        for (var i = 0; i < receiptTender.ReceiptCharges.Count; i++)
                        {
                            // Each call is given the previous call's result. The loop breaks on
                            // the first false, which leaves later charges untouched and skips the
                            // save below.
                            res = RemoveCharge(res, receiptTender, receiptTender.ReceiptCharges[i]);
                            if (!res)
                                break;
                        }
                    }

                    if (res)
                    {
                        receiptTender.IsRefunded = true;
                        // The refunded flag and any changes RemoveCharge left pending are
                        // committed by this one save.
                        var sr = GlobalPM.Instance.SaveChanges();

                        if (sr.Ok)
                        {
                            res = true;
                        }
                        else
                        {
                            if (sr.Exception != null)
                            {
                                XtraMessageBox.Show(sr.Exception.Message);
                                LoggingService.Instance.LogException(sr.Exception, GlobalPM.Instance.ExCoreInfo, true);
                                res = false;
                            }
                        }
                    }
                }
                else
                {
                    res = false;
                }

            }
            catch (Exception ex)
            {
                // Exceptions here are logged but, unlike in the other void methods, not shown to
                // the user.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                res = false;
            }
            return res;
        }
    }
}
