/*
 * Runs the payment buttons of the receipt tender screen. Check, AR charge, custom tender, gift
 * card and store credit each ask for an amount capped at the remaining balance, build a
 * ReceiptTender, and pass it to SaveTender with any customer or audit entities that must be saved
 * with it. SaveTender lists the tender, refreshes the paid amount, writes an audit line, raises
 * TenderEvent and may press Complete. The saved-card button charges or stores a card token on the
 * customer instead. Load fills _customTenders and _epsSettings before the buttons use them, and a
 * background worker deducts store quantities and then closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using POS2_5.Common;
using CheckGetAmount = POS2_5.Common.CheckGetAmount;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.TenderScreens;
using POS2_5.TenderScreens.Models;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;

namespace POS2_5.Sales
{
    public partial class TenderReceipt : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Read fresh on every use, so it follows _paid as tenders are added; e.g. Total 100,
        /// CashAdvantageAmt 3 and _paid 40 give 63.
        /// </summary>
        private decimal RemainingAmount => _transaction.Total + _transaction.CashAdvantageAmt - _paid;

        /// <summary>
        /// Saves a new tender with the entities that go with it; once saved it is listed, counted
        /// and audited, and a fully paid sale completes.
        /// </summary>
        private void SaveTender(ReceiptTender tender, string tenderName, params Entity[] related)
        {
            // A null tender ends the call quietly, as when a gift card result holds no
            // ReceiptTender.
            if (tender == null || tender.IsNullEntity)
            {
                return;
            }
            // The tender goes first, and the related entities are saved in the same call, so
            // customer balances and audits are written together with the tender.
            var entities = new EntityList<Entity> { tender };
            entities.AddRange(related.Where(r => r != null && !r.IsNullEntity));
            var saveResult = GlobalPM.Instance.SaveEntities_NoRejectChanges(entities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            // A missing SaveResult counts as a failure; the tender is then not listed and _paid is
            // not refreshed.
            if (saveResult.SaveResult == null || !saveResult.SaveResult.Ok)
            {
                XtraMessageBox.Show("Failure to create ReceiptTender");
                return;
            }
            _tenders.Add(new ReceiptTenderDisplayViewModel(tender));
            gvTenders.RefreshData();
            // Runs before the audit and event, so the remaining balance they report is computed
            // from the refreshed _paid.
            SetPaidAmount();
            CreateTransactionAudit($"Customer paid {tender.Amount:C} with {tenderName} Remaining Balance: {RemainingAmount:C}");
            TenderEvent?.Invoke($"Customer paid {tender.Amount:C} with {tenderName}", _paid);
            // Compares against Total alone, without CashAdvantageAmt, and only presses Complete
            // once _changeGiven is set.
            if (_paid >= _transaction.Total && _changeGiven)
            {
                btnComplete?.PerformClick();
            }
        }

        /// <summary>
        /// Asks for an amount up to the balance; null when cancelled or nothing is due.
        /// </summary>
        private CheckGetAmount AskAmount(string tenderName, bool showCheckNumber, decimal maxAmount)
        {
            // No balance left gives the same null as a cancelled dialog, so callers simply do
            // nothing.
            if (maxAmount <= 0)
            {
                XtraMessageBox.Show(Already_Received_Required_Anount);
                return null;
            }
            // The dialog opens at the full allowed amount, with overpaying blocked.
            var args = new OpenAmountParams { Amount = maxAmount, TenderName = tenderName, ShowCheckNumber = showCheckNumber, PreventOverpay = true };
            using (var form = new CheckTenderForm(args))
            {
                // The amount is returned only when the dialog closes with OK.
                return form.ShowDialog() == DialogResult.OK ? form.rAmount : null;
            }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            var amount = AskAmount("Check", true, RemainingAmount);
            if (amount != null)
            {
                SaveTender(TenderCreation.CreateReceiptTenderCheck(_transaction.Id, amount.Amount, amount.CheckNumber), "CHECK");
            }
        }

        /// <summary>
        /// Charges the sale to the customer's AR account, up to the limit left on it.
        /// </summary>
        private void btnAR_Click(object sender, EventArgs e)
        {
            var customer = _transaction.Customer;
            if (customer == null || customer.IsNullEntity)
            {
                XtraMessageBox.Show("You must have a customer on the transaction to use AR Charges");
                return;
            }
            // Any AR payment line on the transaction blocks AR charges.
            if (_transaction.TransactionDetails.Any(x => x.IsArPayment))
            {
                XtraMessageBox.Show("AR Charges not allowed on the same transaction as AR Payments.");
                return;
            }
            // A missing limit or balance counts as zero; e.g. limit 500 and balance 420 leave 80.
            var limitLeft = (customer?.ARLimit ?? 0) - (customer?.ARBalance ?? 0);
            if (limitLeft <= 0)
            {
                XtraMessageBox.Show("This customer has reached their AR Limit and cannot charge any more.");
                return;
            }
            // The dialog is capped at the lower of balance and limit; e.g. 63 due with 80 left
            // allows 63.
            var amount = AskAmount("AR Charge", false, Math.Min(RemainingAmount, limitLeft));
            if (amount == null)
            {
                return;
            }
            // Clamped again to the limit left, whatever the dialog returned.
            var charge = Math.Min(amount.Amount, limitLeft);
            // The audit is built before the balance changes, with the charge and a zero as its
            // amounts.
            var audit = ArAuditUtility.CreateArAuditRecord(_transaction, customer, charge, 0);
            // The raised balance is written only by SaveTender, together with the tender and
            // audit.
            customer.ARBalance += charge;
            SaveTender(TenderCreation.CreateReceiptTenderArCharge(_transaction, charge), "AR CHARGE", audit, customer);
        }

        private void btnCustomTender_Click(object sender, EventArgs e)
        {
            if (!GlobalPM.Instance.EmployeeHasPermission("USE_CUSTOM_TENDERS"))
            {
                XtraMessageBox.Show("You do not have permission to use custom tenders.");
                return;
            }
            using (var form = new CustomTenderSelectForm(_customTenders))
            {
                if (form.ShowDialog() != DialogResult.OK || form.CustomTender == null)
                {
                    return;
                }
                var customTender = form.CustomTender;
                // The tender type's name titles the dialog and the audit text; the check number
                // field shows only when the type uses one.
                var amount = AskAmount(customTender.TenderType, customTender.UseCheckNumber, RemainingAmount);
                if (amount != null)
                {
                    // Clamped to the remaining balance in case the dialog returns more.
                    SaveTender(TenderCreation.CreateReceiptTenderCustom(_transaction.Id, customTender, Math.Min(amount.Amount, RemainingAmount), amount.CheckNumber), customTender.TenderType);
                }
            }
        }

        /// <summary>
        /// Pays with a gift card through the card processor, or records it as an offline gift card
        /// when prepaid cards are set up to run offline.
        /// </summary>
        private void btnGiftCard_Click(object sender, EventArgs e)
        {
            var amount = AskAmount("GIFT CARD", false, RemainingAmount);
            if (amount == null)
            {
                return;
            }
            // In offline mode the tender is recorded without calling the processor.
            if (DataCapParams.PrePaid_IsOfflineCredit)
            {
                SaveTender(TenderCreation.CreateReceiptTenderOfflineGiftCard(_transaction.Id, amount.Amount), "GIFT CARD");
                return;
            }
            // A transaction without a customer code sends the default value.
            var request = new EpsRequestParams
            {
                Amount = amount.Amount,
                TransactionNumber = _transaction.TransactionNumber,
                TransactionId = _transaction.Id,
                CustomerCode = _transaction.CustomerCode.GetValueOrDefault()
            };
            var result = EpsTransaction.Instance.PrepaidSale(request);
            // A null result shows a message; any response code other than "1" saves and prints
            // nothing.
            if (result == null)
            {
                XtraMessageBox.Show(No_Response_From_Processor);
            }
            else if (result.EpsCardResponse.Code == "1")
            {
                SaveTender(result.NewEntities.OfType<ReceiptTender>().FirstOrDefault(), "GIFT CARD");
                // The processor receipt prints after SaveTender returns, whether or not that save
                // succeeded.
                Common.Utils.ReceiptPrinterTools.PrintEpsReceipt(result.EpsCardResponse, _transaction, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
            }
        }

        /// <summary>
        /// Redeems the customer's store credit, recording the change of balance.
        /// </summary>
        private void btnStoreCredit_Click(object sender, EventArgs e)
        {
            var customer = _transaction.Customer;
            if (customer == null || customer.IsNullEntity)
            {
                return;
            }
            // Missing store credit counts as zero; e.g. 63 due with 25 credit caps the dialog at
            // 25.
            var credit = customer.StoreCredit.GetValueOrDefault();
            var maxAmount = Math.Min(RemainingAmount, credit);
            if (maxAmount <= 0)
            {
                return;
            }
            using (var form = new StoreCreditTenderForm(maxAmount))
            {
                // Amounts above the credit held are refused again here, after the dialog.
                if (form.ShowDialog() != DialogResult.OK || form.rAmount.Amount > credit)
                {
                    return;
                }
                var amount = form.rAmount.Amount;
                var gpm = GlobalPM.Instance;
                var audit = StoreCreditAudit.Create(gpm.PersistenceManager, gpm.CompanyCode, customer.CustomerCode, gpm.InvGroupId, gpm.Workstation.WorkstationId);
                // The audit records the old balance and a decrement of the redeemed amount, tied
                // to this transaction.
                audit.OldValue = credit;
                audit.Amount = amount;
                audit.Increment = false;
                audit.TimeStamp = DateTime.Now;
                audit.CreatedBy = gpm.Employee.EmployeeId;
                audit.ChangeType = "Sales Redeem";
                audit.TransactionId = _transaction.Id;
                // e.g. 25 credit less 20 redeemed leaves 5, saved together with the tender and
                // audit.
                customer.StoreCredit = credit - amount;
                var tender = TenderCreation.CreateReceiptTender(_transaction.Id, TenderCreation.GetTenderType("STORE CREDIT"), amount, decimal.Zero);
                SaveTender(tender, "STORE CREDIT", audit, customer);
            }
        }

        /// <summary>
        /// Charges the card saved to the customer, or saves a new one to the customer when none is.
        /// </summary>
        private void btnCreditToken_Click(object sender, EventArgs e)
        {
            // Null when there is no customer, which counts as having no saved card.
            var token = _transaction.Customer?.Shift4CardToken;
            // A saved card needs the use permission and a missing card needs the save permission;
            // a saved card without the use permission does nothing.
            if (!string.IsNullOrWhiteSpace(token) && GlobalPM.Instance.EmployeeHasPermission("CAN_USE_CUSTOMER_SAVED_CARD"))
            {
                if (XtraMessageBox.Show("Use the card saved to this customer?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ProcessCreditDebit(token);
                    // Refreshes the paid amount after the card charge, since ProcessCreditDebit is
                    // not routed through SaveTender here.
                    SetPaidAmount();
                }
            }
            else if (string.IsNullOrWhiteSpace(token) && GlobalPM.Instance.EmployeeHasPermission("CAN_SAVE_CARD_TO_CUSTOMER"))
            {
                if (XtraMessageBox.Show("This will save a credit card for this customer. Do you want to continue?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // A blank token from the processor leaves the customer unchanged.
                    var newToken = new EpsTransaction().GetShift4Token();
                    if (!string.IsNullOrWhiteSpace(newToken))
                    {
                        _transaction.Customer.Shift4CardToken = newToken;
                        // Only the customer is saved; no tender is created for storing a card.
                        GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity> { _transaction.Customer }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    }
                }
                // Runs whatever the answer, so the button changes to "USE SAVED CARD" once a token
                // is stored.
                SetSavedCreditCardButton();
            }
        }

        /// <summary>
        /// The token button shows the saved card's last four digits, or offers to save a card
        /// for a card-enabled customer when tokens are requested.
        /// </summary>
        private void SetSavedCreditCardButton()
        {
            var customer = _transaction?.Customer;
            // The button needs a real, card-enabled customer, credit allowed on the inventory
            // group, and token requests turned on for the company.
            var allowed = customer != null && !customer.IsNullEntity && customer.CreditCardEnabled
                          && GlobalPM.Instance.InvGroup.AllowCredit && GlobalPM.Instance.CompanyInfo.EPSRequestToken;
            var token = customer?.Shift4CardToken ?? string.Empty;
            if (allowed && !string.IsNullOrWhiteSpace(token))
            {
                // Shows the last four characters, e.g. "ABCDEFGH" gives "EFGH"; Math.Max keeps
                // shorter tokens whole, e.g. "AB" stays "AB".
                btnCreditToken.Text = "USE SAVED CARD " + token.Substring(Math.Max(0, token.Length - 4));
                btnCreditToken.Visible = true;
            }
            else if (allowed)
            {
                btnCreditToken.Text = "SAVE NEW CARD";
                btnCreditToken.Visible = true;
            }
            else
            {
                btnCreditToken.Visible = false;
            }
        }

        private void bgwHandleQuantities_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and deducts store quantities for this transaction's Id.
            InvStoreQtyUtil.DeductQuantitiesFromStore_RPC(GlobalPM.Instance.PersistenceManager, _transaction.Id, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        private void bgwHandleQuantities_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Errors are only logged; the dialog still closes with OK whenever
            // ResultingTransaction is set.
            if (e.Error != null)
            {
                LoggingService.Instance.LogException(e.Error, GlobalPM.Instance.ExCoreInfo);
            }
            if (ResultingTransaction != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The grid's row button reuses the double-click handler, so both open the same action.
            gcTenders_DoubleClick(sender, e);
        }

        /// <summary>
        /// Loads what the screen reads once it opens, as the sales-order tender screen does: the
        /// company's accepted custom tender types and the workstation's card processor.
        /// </summary>
        private void TenderReceipt_Load(object sender, EventArgs e)
        {
            try
            {
                using (var svc = new TenderTypeService())
                {
                    var dto = new TenderTypeSearchDTO(GlobalPM.Instance.CompanyCode) { IsCustomTender = true, Accepted = true };
                    // ToList reads the results before the service is disposed.
                    foreach (var tenderType in svc.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel).ToList())
                    {
                        _customTenders.Add(new TenderTypeViewModel(tenderType));
                    }
                }
                // Left unset if the tender type search throws first.
                _epsSettings = EpsSettings.GetProcessor_Credit();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
            finally
            {
                // Runs even after a load error, so amounts and button states are always set when
                // the screen opens.
                SetPaidAmount();
                SetUIState(_transaction.Customer);
            }
        }

        private void lblAmountDue_Click(object sender, EventArgs e)
        {
        }
    }
}
