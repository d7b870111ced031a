/*
 * Removes a payment from the tender form's payment grid. Before deleting it, the code reverses the
 * payment in the way its tender type needs: a processor void, return or reload, or an adjustment
 * to the customer's account. The click handler first resolves the selected payment from the
 * focused grid row and asks for confirmation. For transaction type 3 it hands the removal to
 * RefundToSelectedTender. Otherwise it branches on the TenderType string, and each branch that
 * removes the tender deletes the entity, saves through GlobalPM and drops the tender from
 * _vm.ReceiptTenderEntities and _vm.Payments before refreshing gvPayments. The same partial class
 * also handles exiting the form, keeps the selection in step with grid focus and emails receipts.
 */
#region

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common.Utils;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using static POS2_5.EpsClasses.DataCapClasses.DataCapParams;
#endregion

namespace POS2_5.TenderScreens
{
    public partial class TenderForm : XtraForm
    {
        /// <summary>
        /// After confirmation, reverses and deletes the focused payment, then raises TenderEvent
        /// and writes a transaction audit. Any exception is logged and shown. The finally block
        /// recalculates and refreshes the grid whether the removal finished, was cancelled early or
        /// threw.
        /// </summary>
        private void btnRemoveSelected_Click(object sender, EventArgs e)
        {
            try
            {
                // Grid row handles need not match list positions once rows are sorted or grouped,
                // so GetDataSourceRowIndex maps the handle back to an index into _vm.Payments.
                // With a negative handle any earlier SelectedPayment is kept.
                if (gvPayments.FocusedRowHandle > -1)
                {
                    var i = gvPayments.GetDataSourceRowIndex(gvPayments.FocusedRowHandle);

                    // With Payments null the lifted comparison is false, so the selection is left
                    // alone. With Count 2, index 2 is rejected.
                    if (i > -1 && i < _vm.Payments?.Count)
                    {
                        _vm.SelectedPayment = _vm.Payments[i];
                    }
                }

                // Nothing to remove. The finally block still runs Recalculate.
                if (_vm.SelectedPayment == null)
                {
                    return;
                }

                var s = $"Are you sure you want to remove this {_vm.SelectedPayment.TenderType}?";

                // Card tenders get an extra warning line because removing them goes to the card
                // processor.
                if (_vm.SelectedPayment.TenderType?.Equals("CREDIT CARD") == true ||
                    _vm.SelectedPayment.TenderType?.Equals("CREDIT/DEBIT") == true)
                {
                    s = s + Environment.NewLine + "This will void the approved amount.";
                }

                // Any answer other than Yes leaves everything unchanged.
                if (XtraMessageBox.Show(s, "Confirm", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }

                // The persisted tender is matched on the payment's Id. This entity is deleted, and
                // its Amount drives every reversal below.
                var receiptTender = _transaction.ReceiptTenders?.FirstOrDefault(i => i.Id.Equals(_vm.SelectedPayment.Id));

                // Sums the amounts of all the other tenders, which is what stays paid once this
                // one goes, and passes it to TenderEvent. With tenders of 20 and 15 and the 15
                // removed, this is 20. It is 0 when ReceiptTenders is null.
                var oldTipAmt = _transaction.ReceiptTenders?.Where(i => !i.Id.Equals(_vm.SelectedPayment.Id))
                    .Sum(i => i.Amount) ?? 0.0m;

                // The amount is negated before currency formatting, so removing a 15.00 tender
                // reports minus 15.00.
                var msg = $"Removed {0 - receiptTender.Amount:C} {receiptTender.TenderType} Payment";

                // For transaction type 3 the type-specific branches are skipped. The event and
                // audit fire only when RefundToSelectedTender returns true.
                if (_transaction.TransactionTypeId == 3)
                {
                    if (RefundToSelectedTender())
                    {
                        TenderEvent?.Invoke(msg, oldTipAmt);

                        CreateTransactionAudit(msg, false);
                    }

                    return;
                }

                // Cash has no external party to reverse, so the tender is simply deleted and
                // saved.
                if (_vm.SelectedPayment.TenderType?.Equals("CASH") == true)
                {
                    PmUtilities.DeleteEntity(receiptTender, $"a Cash Tender from Transaction {_vm.TransactionNumber}",
                        LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                    // The save comes before the in-memory lists change, so if SaveChanges throws,
                    // the catch runs with the payment still listed.
                    var result = GlobalPM.Instance.SaveChanges(3);

                    _vm.ReceiptTenderEntities.Remove(receiptTender);
                    _vm.Payments.Remove(_vm.SelectedPayment);
                        
                    _vm.SelectedPayment = null;

                    gvPayments.RefreshData();
                }
                else if (_vm.SelectedPayment.TenderType?.Equals("CREDIT CARD") == true ||
                         _vm.SelectedPayment.TenderType?.Equals("CREDIT/DEBIT") == true)
                {
                    // Copies the tender's charges into a separate list that the loop consumes from
                    // the front. Deleting charge entities therefore does not disturb what is being
                    // iterated.
                    var receiptCharges = new EntityList<ReceiptCharge>();

                    receiptCharges.ReplaceRange(receiptTender?.ReceiptCharges);

                    var allVoided = false;

                    var returned = false;

                    // A tender with no charges counts as voided and is removed without calling the
                    // processor.
                    if (receiptCharges == null || receiptCharges.Count == 0)
                    {
                        allVoided = true;
                    }
                    else
                    {
                        // Each pass takes the first remaining charge. The loop stops early on no
                        // response or a decline that ends it, and any charges left are not
                        // processed.
                        while (receiptCharges.Count > 0)
                        {
                            var receiptCharge = receiptCharges[0];

                            receiptCharges.RemoveAt(0);

                            EpsCardResponse result = null;

                            // For offline credit or the CashMgt provider an approval response with
                            // code "1" is built locally, so charges are deleted with no processor
                            // call.
                            if (DataCapParams.Credit_IsOfflineCredit ||
                                DataCapParams.Credit_Provider == EpsProviderEnum.CashMgt)
                            {
                                result = new EpsCardResponse();

                                result.Code = "1";
                            }
                            else
                            {
                                // A charge stamped today is voided. An older one is returned. A
                                // null charge falls back to yesterday's date and so takes the
                                // return path. For example, a charge at 18:00 yesterday has a Date
                                // earlier than today and is returned.
                                if ((receiptCharge?.TimeStamp.Date ?? DateTime.Today.AddDays(-1)) >= DateTime.Today)
                                {
                                    // The void is for the whole tender amount against this
                                    // charge's record.
                                    result = EpsTransaction.Instance.RunVoid(receiptCharge, 
                                        receiptTender?.Amount ?? 0.00m, 
                                        _transaction.TransactionNumber, null);
                                }
                                else if (returned)
                                {
                                    // The return is for the whole tender amount, so once one is
                                    // approved the tender's other older charges are only removed.
                                    PmUtilities.DeleteEntity(receiptCharge,
                                        $"from Transaction {_vm.TransactionNumber}",
                                        LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                                    continue;
                                }
                                else
                                {
                                    // The return is for the whole tender amount, with a null
                                    // CustomerCode sent as 0.
                                    result = EpsTransaction.Instance.RunReturn(receiptTender?.Amount ?? 0.00m, 
                                        _transaction.TransactionNumber, 
                                        null, 
                                        _transaction.CustomerCode ?? 0,
                                        0.00m, 
                                        true);

                                    // Only an approved return sets the flag. A declined one lets a
                                    // later old charge try the return again.
                                    returned = result?.Code == "1";
                                }
                            }

                            // Without a processor response the loop stops and the tender is kept.
                            if (result == null)
                            {
                                allVoided = false;

                                XtraMessageBox.Show(No_Response_From_Processor);

                                break;
                            }

                            // Code "1" means approval everywhere in this method. allVoided
                            // reflects the last charge that decided it, not all charges together.
                            if (result.Code == "1")
                            {
                                allVoided = true;

                                PmUtilities.DeleteEntity(receiptCharge,
                                    $"from Transaction {_vm.TransactionNumber}",
                                    LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                                // The receipt prints only when merchant copies are not suppressed,
                                // and the flag is still passed on to the printer.
                                if (!DataCapParams.Credit_SuppressMerchantCopy)
                                {
                                    ReceiptPrinterTools.PrintEpsReceipt(result, _transaction, LoggingService.Instance,
                                        GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                                }
                            }
                            else if (DataCapParams.Credit_ProviderInt.Equals((int)DataCapProvidersEnum.DataCap))
                            {
                                // For the DataCap provider a non-approved response is printed and
                                // the loop moves on without touching allVoided. For example, if
                                // charge A is declined and then charge B is approved, allVoided
                                // ends true.
                                ReceiptPrinterTools.PrintEpsReceipt(result, _transaction,
                                    LoggingService.Instance,
                                    GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                            }
                            else
                            {
                                // For other providers a non-approved response stops the loop and
                                // keeps the tender.
                                allVoided = false;

                                break;
                            }
                        }
                    }

                    // When this is false the tender stays in the list and grid. TenderEvent and
                    // the audit below still fire.
                    if (allVoided)
                    {
                        // The tender's CashAdvantageAmt is taken off AmountDue before the tender
                        // is deleted.
                        _vm.AmountDue -= receiptTender.CashAdvantageAmt;

                        PmUtilities.DeleteEntity(receiptTender,
                            $"a Credit Card from Transaction {_vm.TransactionNumber}", LoggingService.Instance,
                            GlobalPM.Instance.ExCoreInfo);

                        var result = GlobalPM.Instance.SaveChanges(3);

                        _vm.ReceiptTenderEntities.Remove(receiptTender);
                        _vm.Payments.Remove(_vm.SelectedPayment);
                        
                        _vm.SelectedPayment = null;

                        gvPayments.RefreshData();
                    }
                }
                else if (_vm.SelectedPayment.TenderType?.Equals("GIFT CARD") == true)
                {
                    // Same consume-a-copy pattern as for credit cards.
                    var receiptCharges = new EntityList<ReceiptCharge>();

                    receiptCharges.ReplaceRange(receiptTender?.ReceiptCharges);

                    var entities = new List<Entity>();

                    // An empty charge list counts as voided, so the tender is removed with no
                    // processor call.
                    var allVoided = receiptCharges?.Count == 0;

                    var reloaded = false;

                    while (receiptCharges.Count > 0)
                    {
                        var receiptCharge = receiptCharges[0];

                        receiptCharges.RemoveAt(0);

                        EpsCardResponse result = null;

                        // As with cards: a gift charge from today is voided, while an older or
                        // null charge is reloaded onto the card for the tender amount, once for
                        // the tender.
                        if (receiptCharge != null && receiptCharge.TimeStamp.Date >= DateTime.Today)
                        {
                            // Voids the prepaid sale for the whole tender amount.
                            result = EpsTransaction.Instance.PrepaidVoidSale(receiptCharge,
                                receiptTender?.Amount ?? 0.00m, _transaction.TransactionNumber, null);
                        }
                        else if (reloaded)
                        {
                            // Once a reload is approved, further older charges are only queued for
                            // deletion.
                            entities.Add(receiptCharge);

                            continue;
                        }
                        else
                        {
                            // Reloads the whole tender amount onto the gift card, once for the
                            // tender.
                            result = EpsTransaction.Instance.PrepaidReload(receiptTender?.Amount ?? 0.00m, 
                                _transaction.TransactionNumber, null);

                            reloaded = result?.Code == "1";
                        }

                        // No response stops the loop. Charges already queued are still deleted
                        // below.
                        if (result == null)
                        {
                            allVoided = false;

                            XtraMessageBox.Show(No_Response_From_Processor);

                            break;
                        }

                        if (result.Code == "1")
                        {
                            // Gift charges are collected here. Those already voided are deleted
                            // after the loop even when a later charge fails.
                            entities.Add(receiptCharge);

                            allVoided = true;
                        }
                        else
                        {
                            // A decline stops the loop and keeps the tender.
                            allVoided = false;

                            break;
                        }
                    }

                    // Queued charges are deleted whether or not allVoided ends true.
                    foreach (var entity in entities)
                    {
                        PmUtilities.DeleteEntity(entity,
                            $"from Transaction {_vm.TransactionNumber}",
                            LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    }

                    // The tender is deleted only when the last charge processed was approved, or
                    // when there were none.
                    if (allVoided)
                    {
                        PmUtilities.DeleteEntity(receiptTender,
                            $"a GiftCard from Transaction {_vm.TransactionNumber}", LoggingService.Instance,
                            GlobalPM.Instance.ExCoreInfo);

                        var result = GlobalPM.Instance.SaveChanges(3);

                        _vm.ReceiptTenderEntities.Remove(receiptTender);
                        _vm.Payments.Remove(_vm.SelectedPayment);
                        
                        _vm.SelectedPayment = null;

                        gvPayments.RefreshData();
                    }
                }
                else if (_vm.SelectedPayment.TenderType?.Equals("CHECK") == true)
                {
                    // Checks, like cash, are deleted and saved with no external reversal.
                    PmUtilities.DeleteEntity(receiptTender, $"a Check from Transaction {_vm.TransactionNumber}",
                        LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                    var result = GlobalPM.Instance.SaveChanges(3);

                    _vm.ReceiptTenderEntities.Remove(receiptTender);
                    _vm.Payments.Remove(_vm.SelectedPayment);
                    
                    _vm.SelectedPayment = null;

                    gvPayments.RefreshData();
                }
                else if (_vm.SelectedPayment.TenderType?.Equals("STORE CREDIT") == true)
                {
                    // Removing a store-credit payment adds its amount back to the customer's store
                    // credit. The customer is loaded and the audit row created through GlobalPM's
                    // persistence manager, which is saved below along with the tender deletion.
                    using (var srv = new CustomerService())
                    {
                        var customer = srv.GetById(GlobalPM.Instance.PersistenceManager, 
                            _transaction.CustomerCode ?? 0,
                            LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(),
                            GlobalPM.Instance.LoggingLevel);

                        // A null store credit counts as 0. With 10.00 on the account and a 25.00
                        // tender, the new value is 35.00.
                        var oldStoreCredit = customer.StoreCredit ?? 0.0m;

                        var amount = receiptTender?.Amount ?? 0.0m;

                        var storeCreditNew = oldStoreCredit + amount;

                        // The audit marks this change as an addition.
                        const bool increment = true;

                        var storeCreditAudit = StoreCreditAudit.Create(GlobalPM.Instance.PersistenceManager,
                            GlobalPM.Instance.CompanyCode, customer.CustomerCode,
                            GlobalPM.Instance.InvGroupId, GlobalPM.Instance.Workstation.WorkstationId);

                        storeCreditAudit.OldValue = oldStoreCredit;
                        storeCreditAudit.Amount = amount;
                        storeCreditAudit.Increment = increment;
                        storeCreditAudit.TimeStamp = DateTime.Now;
                        storeCreditAudit.CreatedBy = GlobalPM.Instance.Employee.EmployeeId;
                        // A fixed label identifies this kind of change in the store credit audit.
                        storeCreditAudit.ChangeType = "Sales Redeem Void";
                        storeCreditAudit.TransactionId = _transaction.Id;

                        customer.StoreCredit = storeCreditNew;
                    }

                    PmUtilities.DeleteEntity(receiptTender,
                        $"a StoreCredit from Transaction {_vm.TransactionNumber}", LoggingService.Instance,
                        GlobalPM.Instance.ExCoreInfo);

                    var svm = GlobalPM.Instance.SaveChanges(3);

                    _vm.ReceiptTenderEntities.Remove(receiptTender);
                    _vm.Payments.Remove(_vm.SelectedPayment);
                    
                    _vm.SelectedPayment = null;
                    gvPayments.RefreshData();
                }
                else if (_vm.SelectedPayment.TenderType?.Equals("AR CHARGE") == true)
                {
                    // Removing an AR charge subtracts its amount from the customer's AR balance. A
                    // balance of 100.00 and a 40.00 tender leave 60.00.
                    using (var srv = new CustomerService())
                    {
                        var customer = srv.GetById(GlobalPM.Instance.PersistenceManager, _transaction.CustomerCode ?? 0,
                            LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(),
                            GlobalPM.Instance.LoggingLevel);

                        var arBalance = customer.ARBalance;
                        var amount = receiptTender?.Amount ?? 0.0m;
                        var newArBalance = arBalance - amount;

                        customer.ARBalance = newArBalance;
                    }

                    ArAudit arAudit = null;

                    // Looks up AR audit rows by this transaction's Id. Only the first match is
                    // deleted, and the IsNullEntity check skips IdeaBlade's null-entity
                    // placeholder.
                    using (var srv = new ArAuditService())
                    {
                        var q = new RdbQuery(typeof(ArAudit));

                        q.AddClause(ArAuditDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, _transaction.Id);

                        var list = srv.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, q,
                            GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        arAudit = list?.FirstOrDefault();
                    }

                    if (arAudit != null && !arAudit.IsNullEntity)
                    {
                        PmUtilities.DeleteEntity(arAudit,
                            $"from Transaction {_vm.TransactionNumber}", LoggingService.Instance,
                            GlobalPM.Instance.ExCoreInfo);
                    }

                    PmUtilities.DeleteEntity(receiptTender,
                        $"an AR Charge from Transaction {_vm.TransactionNumber}", LoggingService.Instance,
                        GlobalPM.Instance.ExCoreInfo);

                    var svm = GlobalPM.Instance.SaveChanges(3);

                    _vm.ReceiptTenderEntities.Remove(receiptTender);
                    _vm.Payments.Remove(_vm.SelectedPayment);
                    
                    _vm.SelectedPayment = null;

                    gvPayments.RefreshData();
                }
                else if (_vm.SelectedPayment.IsCustomTender == true)
                {
                    // Reached only when no named tender type matched. An unmatched tender that is
                    // not custom deletes nothing, yet still reaches the event and audit below.
                    PmUtilities.DeleteEntity(receiptTender, $"a CustomTender from Transaction {_vm.TransactionNumber}",
                        LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                    var result = GlobalPM.Instance.SaveChanges(3);

                    _vm.ReceiptTenderEntities.Remove(receiptTender);
                    _vm.Payments.Remove(_vm.SelectedPayment);
                    
                    _vm.SelectedPayment = null;

                    gvPayments.RefreshData();
                }

                // Fires for every non-type-3 removal, including card and gift tenders that were
                // kept after a failed reversal.
                TenderEvent?.Invoke(msg, oldTipAmt);

                CreateTransactionAudit(msg, false);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);

                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after early returns and exceptions too, so totals always reflect the
                // current payments.
                Recalculate();
                gvPayments.RefreshData();
            }
        }

        /// <summary>
        /// Exit is blocked while payments exist, except for type 3 transactions. If a loyalty
        /// authorization code is held, it is voided before the form closes with Cancel.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (_vm?.Payments?.Any() == true && _vm.TransactionTypeId != 3)
            {
                XtraMessageBox.Show(There_Are_Payments);

                return;
            }

            if (!string.IsNullOrWhiteSpace(_vm?.LoyaltyAuthCode))
            {
                LoyaltyVoidAttach(false);
            }

            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Keeps _vm.SelectedPayment following grid focus by mapping the handle to a list index.
        /// Any exception is logged and the previous selection stays.
        /// </summary>
        private void gvPayments_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                if (e.FocusedRowHandle > -1)
                {
                    var i = gvPayments.GetDataSourceRowIndex(e.FocusedRowHandle);

                    if (i > -1)
                    {
                        _vm.SelectedPayment = _vm.Payments[i];
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Emails the given transaction as a Receipt-type email through ReceiptPrinterTools.
        /// </summary>
        private void SendEmail(TransactionViewModel item)
        {
            ReceiptPrinterTools.EmailReceipt(item, EmailTypeEnum.Receipt, LoggingService.Instance,
                GlobalPM.Instance.ExCoreInfo);
        }
    }
}
