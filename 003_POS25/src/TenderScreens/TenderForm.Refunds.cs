/*
 * Refunds for the tender screen: RefundToSelectedTender reverses one existing payment and
 * RefundRemaining pays out whatever a return leaves due. Each asks the clerk for a refund tender
 * through RefundDepositForm. Card and gift card refunds go through EpsTransaction, while other
 * tenders get a negative ReceiptTender built locally. Customer credit or AR changes and audit
 * records are saved in the same batch as the refund tenders. Both methods read the shared view
 * model (_vm) and the current _transaction, and update the payments grid only after the save
 * reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using RT2_5.Models;
using IdeaBlade.Persistence;
using POS2_5.ViewModels;
using EntityServices.Services;
using POS2_5.Common.Utils;
using DevExpress.XtraPrinting;
using POS2_5.EpsClasses;
using EntityServices.Enums;
using POS2_5.EpsClasses.DataCapClasses;

namespace POS2_5.TenderScreens
{
    public partial class TenderForm : DevExpress.XtraEditors.XtraForm
    {
        private bool RefundToSelectedTender()
        {
            // Starts false and becomes true only when a refund branch produced something to save.
            bool retVal = false;
            var gpm = GlobalPM.Instance;
            ReceiptTender originalReceiptTender = null;
            ReceiptTender returnReceiptTender = null;
            // Everything in this batch is saved together by one SaveEntitesSafely call, so the
            // original tender's refunded flag, new tenders, customer changes and audits are sent
            // in a single save.
            EntityList<Entity> savelist = new EntityList<Entity>();

            using (var rts = new ReceiptTenderService())
            {
                // Reloads the selected payment from persistence rather than using the grid row, so
                // the refunded flag and amount are current.
                originalReceiptTender = rts.GetById(GlobalPM.Instance.PersistenceManager, _vm.SelectedPayment.Id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
            }

            if (originalReceiptTender != null && !originalReceiptTender.IsNullEntity)
            {
                // The original tender takes the first slot in the batch; the count check further
                // down depends on that.
                savelist.Add(originalReceiptTender);
            }

            // Skips tenders already refunded and those with a zero or negative amount; in those
            // cases nothing is saved and false is returned.
            if (originalReceiptTender != null && !originalReceiptTender.IsRefunded &&
                originalReceiptTender?.Amount > 0)
            {
                var tenderType = originalReceiptTender.TenderType;
                // The refund amount is the negated original, e.g. a 25.00 payment gives -25.00 for
                // the new tender.
                var amount = (Decimal.Zero - originalReceiptTender.Amount);
                var refundTender = tenderType;

                // The clerk only picks a different refund tender for payments taken before this
                // form opened, and never for custom tenders; a payment made in this session is
                // refunded to its own tender type.
                if (_formOpenTime > originalReceiptTender.TenderTimeStamp && !_vm.SelectedPayment.IsCustomTender)
                {
                    using (var rf = new POS2_5.Returns.RefundDepositForm())
                    {
                        rf.SetShowARCharge(_transaction.Customer?.AREnabled ?? false);
                        rf.SetShowCreditCard((refundTender == "CREDIT CARD" || refundTender == "CREDIT/DEBIT"));
                        if (rf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            refundTender = rf.SelectedTender;
                        }
                        else
                            refundTender = string.Empty;
                    }
                }

                if (!string.IsNullOrWhiteSpace(refundTender))
                {
                    // Looked up once and shared by the local tender branches; it can be null,
                    // which only the custom tender test allows for.
                    var tenderTypeObj = POS2_5.Common.TenderCreation.GetTenderType(refundTender);
                    if (refundTender == "CASH")
                    {

                        returnReceiptTender = POS2_5.Common.TenderCreation.CreateReceiptTender(_transaction.Id, tenderTypeObj, amount, Decimal.Zero);
                        returnReceiptTender.IsRefunded = true;
                        savelist.Add(returnReceiptTender);
                    }
                    else if (refundTender == "CREDIT CARD" || refundTender == "CREDIT/DEBIT")
                    {
                        EpsCardResponse response = null;
                        ReceiptCharge originalCharge = originalReceiptTender?.ReceiptCharges?.FirstOrDefault();
                        // Provider defaults to the configured credit processor name and is
                        // replaced by the original charge's processor when a charge exists.
                        string provider = Enum.GetName(typeof(EpsProviderEnum), DataCapParams.Credit_ProviderInt);
                        if (originalCharge != null && !originalCharge.IsNullEntity)
                        {
                            provider = originalCharge.OriginalProcessor;
                            // A charge made today is voided; an older one, or a payment with no
                            // charge, is refunded with a return for the full original amount.
                            if ((originalCharge?.TimeStamp.Date ?? DateTime.Today.AddDays(-1)) >= DateTime.Today)
                            {
                                response = EpsTransaction.Instance.RunVoid(originalCharge, originalReceiptTender?.Amount ?? 0M, _transaction.TransactionNumber, null, "");
                            }
                            else
                            {
                                response = EpsTransaction.Instance.RunReturn(originalReceiptTender?.Amount ?? 0M, _transaction.TransactionNumber, null, _transaction.CustomerCode ?? 0, Decimal.Zero, false, "", "");
                            }
                        }
                        else
                        {
                            response = EpsTransaction.Instance.RunReturn(originalReceiptTender?.Amount ?? 0M, _transaction.TransactionNumber, null, _transaction.CustomerCode ?? 0, Decimal.Zero, false, "", "");
                        }

                        if (response == null)
                        {
                            XtraMessageBox.Show("No Response From Processor");
                        }
                        else if (response.Code == "1")
                        {
                            // If the amount does not parse, temp stays 0 and the response amount
                            // is left unchanged.
                            decimal temp;
                            decimal.TryParse(response.Amount, out temp);
                            if (temp > 0M)
                            {
                                // A positive approved amount is negated so the created tender
                                // records a refund, e.g. "25.00" becomes "-25.00".
                                temp = 0M - temp;
                                response.Amount = temp.ToString();
                            }
                            Common.Utils.ReceiptPrinterTools.PrintEpsReceipt(response, _transaction, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                            // CreateReceiptTenderEps may return more than tenders; only
                            // ReceiptTender entries are flagged as refunded, but every entry is
                            // saved.
                            var tenders = Common.TenderCreation.CreateReceiptTenderEps(_transaction.Id, response, provider);
                            if (tenders.Count > 0)
                            {
                                foreach (Entity en in tenders)
                                {
                                    if (en.GetType() == typeof(ReceiptTender))
                                    {
                                        var ent = (ReceiptTender)en;
                                        ent.IsRefunded = true;
                                    }
                                }
                                savelist.AddRange(tenders);
                            }
                        }
                        else
                        {
                            // A declined or failed response adds nothing to the batch; a receipt
                            // is still printed, but only when the credit provider setting equals
                            // 1.
                            if (DataCapParams.Credit_ProviderInt.Equals(1))
                            {
                                Common.Utils.ReceiptPrinterTools.PrintEpsReceipt(response, _transaction, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                            }
                        }
                    }
                    else if (refundTender == "CHECK")
                    {
                        returnReceiptTender = POS2_5.Common.TenderCreation.CreateReceiptTender(_transaction.Id, tenderTypeObj, amount, Decimal.Zero);
                        returnReceiptTender.IsRefunded = true;
                        savelist.Add(returnReceiptTender);
                    }
                    else if (refundTender == "STORE CREDIT")
                    {
                        // Store credit needs a customer on the transaction; without one nothing is
                        // added and no save happens.
                        if (_transaction.CustomerCode > 0)
                        {
                            using (CustomerService cs = new CustomerService())
                            {

                                var cust = cs.GetById(GlobalPM.Instance.PersistenceManager, _transaction.CustomerCode ?? 0, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                                if (cust != null && !cust.IsNullEntity)
                                {
                                    var currSC = cust.StoreCredit ?? 0M;
                                    // Negating the negative refund amount gives the credit to add,
                                    // e.g. current 10.00 and refund -25.00 give newSC 25.00 and a
                                    // total of 35.00.
                                    var newSC = -amount;

                                    var newSCTotal = currSC + newSC;

                                    var increment = true;
                                    // The audit keeps the old balance and the increase so the
                                    // change to the customer's credit can be traced to this
                                    // transaction.
                                    var audit = StoreCreditAudit.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, cust.CustomerCode, GlobalPM.Instance.InvGroupId, GlobalPM.Instance.Workstation.WorkstationId);
                                    audit.OldValue = currSC;
                                    audit.Amount = newSC;
                                    audit.Increment = increment;
                                    audit.TimeStamp = DateTime.Now;
                                    audit.CreatedBy = GlobalPM.Instance.Employee.EmployeeId;
                                    audit.ChangeType = "Sales Order Refund";
                                    audit.TransactionId = _transaction.Id;

                                    savelist.Add(audit);

                                    cust.StoreCredit = newSCTotal;
                                    savelist.Add(cust);

                                    returnReceiptTender = POS2_5.Common.TenderCreation.CreateReceiptTender(_transaction.Id, tenderTypeObj, amount, Decimal.Zero);
                                    returnReceiptTender.IsRefunded = true;
                                    savelist.Add(returnReceiptTender);
                                }
                            }
                        }
                    }
                    else if (refundTender == "AR CHARGE")
                    {
                        // As with store credit, an AR refund needs a customer; the service is
                        // disposed before the customer is changed, and the changed entity is still
                        // saved through the batch.
                        if (_transaction.CustomerCode > 0)
                        {
                            Customer cust;
                            using (CustomerService cs = new CustomerService())
                            {
                                cust = cs.GetById(GlobalPM.Instance.PersistenceManager, _transaction.CustomerCode ?? 0, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                            }

                            if (cust != null && !cust.IsNullEntity)
                            {
                                var currBalance = cust.ARBalance;
                                var newBalance = amount;
                                // The negative refund amount lowers the AR balance, e.g. a balance
                                // of 100.00 and a refund of -25.00 give 75.00.
                                var newBalanceTotal = currBalance + newBalance;

                                var audit = POS2_5.Utilities.ArAuditUtility.CreateArAuditRecord(_transaction, cust, newBalance, 0);
                                savelist.Add(audit);

                                returnReceiptTender = POS2_5.Common.TenderCreation.CreateReceiptTender(_transaction.Id, tenderTypeObj, amount, Decimal.Zero);
                                returnReceiptTender.IsRefunded = true;
                                savelist.Add(returnReceiptTender);

                                cust.ARBalance = newBalanceTotal;
                                savelist.Add(cust);
                            }
                        }
                    }
                    else if (refundTender == "GIFT CARD")
                    {
                        // The card the payment was taken on is reloaded; without one a new card is
                        // issued for the refund, as the Modern refund does. The refund tender keeps
                        // the card the processor answered with.
                        EpsCardResponse response;
                        ReceiptCharge originalCharge = originalReceiptTender?.ReceiptCharges?.FirstOrDefault();
                        string provider = Enum.GetName(typeof(EpsProviderEnum), DataCapParams.Prepaid_ProviderInt);
                        if (originalCharge != null && !originalCharge.IsNullEntity)
                        {
                            provider = originalCharge.OriginalProcessor;
                            response = EpsTransaction.Instance.PrepaidReload(originalReceiptTender?.Amount ?? 0M, _transaction.TransactionNumber, null, "");
                        }
                        else
                        {
                            response = EpsTransaction.Instance.PrepaidIssue(originalReceiptTender?.Amount ?? 0M, _transaction.TransactionNumber, _transaction.Id);
                        }

                        if (response.Code == "1")
                        {
                            // The response amount is overwritten with the negative refund amount
                            // so the gift card tender records a refund rather than a load.
                            response.Amount = amount.ToString();
                            var tenders = Common.TenderCreation.CreateReceiptTenderEps(_transaction.Id, response, provider, refundTender);
                            tenders.OfType<ReceiptTender>().ToList().ForEach(t => t.IsRefunded = true);
                            savelist.AddRange(tenders);
                        }
                    }
                    else if (tenderTypeObj?.IsCustomTender ?? false)
                    {
                        returnReceiptTender = POS2_5.Common.TenderCreation.CreateReceiptTender(_transaction.Id, tenderTypeObj, amount, Decimal.Zero);
                        returnReceiptTender.IsRefunded = true;
                        savelist.Add(returnReceiptTender);
                    }

                    // More than one entry means a branch added refund entities after the original
                    // tender; a declined card or a missing customer leaves only the original, so
                    // nothing is saved.
                    if (savelist.Count > 1)
                    {
                        retVal = true;
                        // The flags are set before the save so the original tender is stored as
                        // refunded in the same batch.
                        originalReceiptTender.IsRefunded = true;
                        _vm.SelectedPayment.IsRefunded = true;
                        var saveResult = gpm.SaveEntitesSafely(savelist, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                        if (saveResult.SaveResult != null && saveResult.SaveResult.Ok)
                        {
                            // The refunded payment leaves the grid only after a successful save;
                            // on failure it stays and the clerk is told, though true is still
                            // returned.
                            if (_vm.Payments.Contains(_vm.SelectedPayment))
                            {
                                _vm.Payments.Remove(_vm.SelectedPayment);
                            }
                        }
                        else
                        {
                            LoggingService.Instance.LogInfo("Failure to create ReceiptTender", GlobalPM.Instance.LoggingLevel);
                            XtraMessageBox.Show("Failure to create ReceiptTender");
                        }
                    }
                }

            }
            return retVal;
        }

        /// <summary>
        /// Refunds what a return leaves due through the tender the clerk picks (a card refund goes
        /// back to the card the returned sale was paid with); true once nothing is left due.
        /// </summary>
        private bool RefundRemaining()
        {
            var gpm = GlobalPM.Instance;
            // Takes the first charge with a stored token from the transactions being returned;
            // this card is passed to the refund so a card refund can reuse it.
            var card = _returnTransactions?.SelectMany(t => t.ReceiptTenders).SelectMany(t => t.ReceiptCharges).FirstOrDefault(c => !string.IsNullOrWhiteSpace(c.Token));
            using (var rf = new POS2_5.Returns.RefundDepositForm())
            {
                rf.SetShowARCharge(_transaction.Customer?.AREnabled ?? false);
                // The credit option appears only when such a tokenized charge exists.
                rf.SetShowCreditCard(card != null);
                if (rf.ShowDialog() == DialogResult.OK)
                {
                    // The picker's CREDIT/DEBIT choice is mapped to CREDIT CARD before the split
                    // refund is processed for the full amount still remaining.
                    var result = POS2_5.Utilities.RefundTenderUtil.ProcessRefund_Split(gpm.PersistenceManager, gpm.GetQueryStrategy(), rf.SelectedTender == "CREDIT/DEBIT" ? "CREDIT CARD" : rf.SelectedTender,
                        _vm.AmountRemaining, gpm.CompanyInfo, gpm.InvGroupId, gpm.Workstation.WorkstationId, gpm.Employee.EmployeeId, _transaction.Id, _transaction.TransactionNumber,
                        _transaction.CustomerCode ?? 0L, card?.Token, card?.ExpDate, LoggingService.Instance, gpm.ExCoreInfo);
                    // A null result list becomes an empty list, so the save is skipped.
                    var tenders = result.ResultList?.OfType<ReceiptTender>().ToList() ?? new List<ReceiptTender>();
                    // The save runs only when at least one ReceiptTender came back; if it fails,
                    // nothing is added to the view and the remaining amount stays as it was.
                    if (tenders.Count > 0 && (gpm.SaveEntitesSafely(new EntityList<Entity>(result.ResultList), LoggingService.Instance, gpm.LoggingLevel)?.SaveResult?.Ok ?? false))
                    {
                        foreach (var tender in tenders)
                        {
                            _vm.ReceiptTenderEntities.Add(tender);
                            // The index is taken after the entity is added, so with two entities
                            // before, the new payment gets index 4.
                            _vm.Payments.Add(new PaymentViewModel(_vm.ReceiptTenderEntities.Count() + 1, tender));
                        }
                        gvPayments.RefreshData();
                        // Recalculate runs on the success path before AmountRemaining is read for
                        // the return value; after a cancel or a failed save the existing amount is
                        // checked unchanged.
                        Recalculate();
                    }
                }
            }
            return _vm.AmountRemaining == 0;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
