/*
 * Handles the check, AR charge and custom tender buttons on the sales tender form, along with the
 * saved-card button, the hold action and how the form closes. Each tender button reads the
 * remaining balance and opens an amount dialog. It then builds a receipt tender and saves it, and
 * only after a successful save adds it to the tenders grid and writes a transaction audit. Two
 * properties gate the saved-card button using the same customer, group, company and permission
 * checks; they differ only in whether a stored card token must already exist. Placing on hold
 * first settles any change due. Alt+F4 needs a manager override, and the closing handler consumes
 * the resulting exit block once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using POS2_5.Common;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.TenderScreens;
using POS2_5.TenderScreens.Models;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi.Forms;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using POS2_5.Utilities;
using CheckGetAmount = POS2_5.Common.CheckGetAmount;

namespace POS2_5.Sales
{
    public partial class SoTenderReceipt : XtraForm
    {
        /// <summary>
        /// Check tender flow: remaining balance, then amount dialog, then one-entity save, then
        /// grid row and audit. SetPaidAmount in the finally block recalculates the paid display
        /// whether the flow succeeds, is cancelled or throws.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            try
            {
                // Read once before the dialog opens. It serves as the dialog's starting amount and
                // as the balance quoted in the audit message.
                var amountRemaining = GetRemainingAmount();

                // Zero or a negative balance means the sale is already covered. Instead of opening
                // the dialog, a message is shown.
                if (amountRemaining > 0)
                {
                    // Only the check path sets PreventOverpay on the dialog. The custom tender
                    // path clamps the entered amount itself afterward, and the AR path clamps only
                    // to the customer's remaining limit.
                    var tenderTypeArgs = new OpenAmountParams
                    {
                        Amount = amountRemaining,
                        TenderName = "Check",
                        ShowCheckNumber = true,
                        PreventOverpay = true
                    };

                    using (var f = new CheckTenderForm(tenderTypeArgs))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            var amnt = f.rAmount;
                            var gPM = GlobalPM.Instance;

                            // The tender is built from the transaction id, the confirmed amount
                            // and the check number entered in the dialog.
                            var rt = TenderCreation.CreateReceiptTenderCheck(_transaction.Id,
                                                                             amnt.Amount,
                                                                             amnt.CheckNumber);

                            // The new tender is saved on its own in a fresh list, so nothing else
                            // pending on the transaction is part of this save.
                            var saveResult = gPM.SaveEntities_NoRejectChanges
                                (new EntityList<Entity>
                                {
                                    rt
                                }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                            // A null SaveResult is treated as a failed save. In that case no grid
                            // row or audit is added, although the tender entity was already
                            // created.
                            if (saveResult.SaveResult != null && saveResult.SaveResult.Ok)
                            {
                                if (rt != null)
                                {
                                    // Adding to _tenders does not redraw the grid by itself.
                                    // RefreshData makes gvTenders show the new row.
                                    _tenders.Add(new ReceiptTenderDisplayViewModel(rt));
                                    gvTenders.RefreshData();

                                    string msg = string.Format("Customer paid {0:C} with {1}", amnt.Amount, "CHECK");
                                    msg += string.Format("Remaining Balance: {0}", amountRemaining);
                                    this.CreateTransactionAudit(msg);
                                }
                            }
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show(Already_Received_Required_Anount);
                }
            }
            catch (Exception exception)
            {
                // This path logs with the flag set to true and shows the exception text to the
                // user. The AR and custom paths pass false and show nothing.
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(exception.Message);
            }
            finally
            {
                SetPaidAmount();
            }


        }
        /// <summary>
        /// AR charge flow. The order of checks decides which refusal message the user sees: the AR
        /// limit is checked first, then any existing AR payment, then a missing customer, and
        /// finally AR being disabled.
        /// </summary>
        private void btnAR_Click(object sender, EventArgs e)
        {
            SetPaidAmount();

            // Check for existing AR Payment
            try
            {
                // A charge is refused whenever the transaction already has any detail flagged as
                // an AR payment, so the two never mix on one transaction.
                int existingArPaymentCount = _transaction.TransactionDetails.Count(x => x.IsArPayment);
                var amountRemaining = GetRemainingAmount();

                // When nothing remains to pay, this method shows no message, unlike the check
                // path.
                if (amountRemaining > 0)
                {
                    // Check if customer has AR enabled
                    if (_transaction.CustomerCode.HasValue &&
                        _transaction.Customer?.AREnabled == true &&
                        existingArPaymentCount == 0)
                    {
                        Customer customer = null;

                        // The customer is loaded by code through CustomerService, and the limit
                        // and balance are read from that loaded entity. The `?? 0` fallback is
                        // never used here, because the enclosing test requires
                        // CustomerCode.HasValue.
                        using (var customerService = new CustomerService())
                        {
                            customer = customerService.GetById(
                                GlobalPM.Instance.PersistenceManager,
                                _transaction.CustomerCode ?? 0,
                                LoggingService.Instance,
                                GlobalPM.Instance.GetQueryStrategy(),
                                GlobalPM.Instance.LoggingLevel);
                        }

                        // Example: a limit of 500 with a balance of 420 leaves 80. If the customer
                        // did not load, both values fall back to 0, which leaves 0 and leads to
                        // the limit-reached message.
                        var arLimitRemaining = (customer?.ARLimit ?? 0) - (customer?.ARBalance ?? 0);

                        if (arLimitRemaining > 0)
                        {
                            var tenderTypeArgs = new OpenAmountParams
                            {
                                Amount = amountRemaining,
                                TenderName = @"AR Charge",
                                ShowCheckNumber = false
                            };

                            using (var f = new CheckTenderForm(tenderTypeArgs))
                            {
                                if (f.ShowDialog() == DialogResult.OK)
                                {
                                    var tendersToSave = new EntityList<Entity>();
                                    var amnt = f.rAmount;
                                    var gPM = GlobalPM.Instance;

                                    // Example: entering 100 when 80 of the limit remains charges
                                    // 80 and tells the user. The amount is not clamped to the
                                    // remaining sale balance.
                                    if (amnt.Amount > arLimitRemaining)
                                    {
                                        amnt.Amount = arLimitRemaining;
                                        XtraMessageBox.Show(
                                            @"Customer does not have enough on their limit to cover amount. Using remaining limit amount.");
                                    }
                                    var rt = TenderCreation.CreateReceiptTenderArCharge(_transaction, amnt.Amount);

                                    tendersToSave.Add(rt);

                                    // Create AR Audit record for the charge
                                    if (customer != null)
                                    {
                                        // The audit record uses the same amount as the tender. A
                                        // record that is null or a null entity is skipped, but the
                                        // charge still proceeds.
                                        var arAuditRecord = ArAuditUtility.CreateArAuditRecord(_transaction, customer, amnt.Amount, 0);
                                        if (arAuditRecord != null && !arAuditRecord.IsNullEntity)
                                        {
                                            tendersToSave.Add(arAuditRecord);
                                        }

                                        // The balance is raised in memory, and the customer is
                                        // added to the same list. The tender, the audit record and
                                        // the new balance therefore go to the store in one
                                        // SaveEntities_NoRejectChanges call.
                                        customer.ARBalance += amnt.Amount;

                                        tendersToSave.Add(customer);
                                    }

                                    var saveResult = gPM.SaveEntities_NoRejectChanges(tendersToSave, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                                    if (saveResult.SaveResult != null && saveResult.SaveResult.Ok)
                                    {
                                        if (rt != null)
                                        {
                                            _tenders.Add(new ReceiptTenderDisplayViewModel(rt));
                                            gvTenders.RefreshData();

                                            string msg = string.Format("Customer paid {0:C} with {1}", amnt.Amount, "AR CHARGE");
                                            msg += string.Format("Remaining Balance: {0}", amountRemaining);
                                            this.CreateTransactionAudit(msg);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when the loaded customer has no limit left, including the
                            // case where the customer failed to load.
                            XtraMessageBox.Show(@"This customer has reached their AR Limit and cannot charge any more.");
                        }
                    }
                    else if (existingArPaymentCount > 0)
                    {
                        XtraMessageBox.Show(@"AR Charges not allowed on the same transaction as AR Payments.");
                    }
                    else if (!_transaction.CustomerCode.HasValue)
                    {
                        XtraMessageBox.Show(@"You must have a customer on the transaction to use AR Payments");
                    }
                    else
                    {
                        XtraMessageBox.Show(@"AR is not enabled for this customer.");
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions are only logged here and no message is shown. The finally block still
                // refreshes the paid amount.
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo, false);
            }
            finally
            {
                SetPaidAmount();
            }
        }

        /// <summary>
        /// The tender buttons stay disabled for the whole flow. Each way out re-enables them:
        /// permission denied, selection cancelled, no tender chosen, or the finally block after the
        /// amount step.
        /// </summary>
        private void btnCustomTender_Click(object sender, EventArgs e)
        {
            SetPaidAmount();
            SetTenderButtonsEnabled(false);
            // Without the USE_CUSTOM_TENDERS permission, the buttons are re-enabled straight away
            // and nothing else happens.
            if (GlobalPM.Instance.EmployeeHasPermission("USE_CUSTOM_TENDERS"))
            {
                using (var customTenderSelectForm = new CustomTenderSelectForm(_customTenders))
                {
                    if (customTenderSelectForm.ShowDialog() == DialogResult.OK)
                    {
                        var customTender = customTenderSelectForm.CustomTender;
                        if (customTender != null)
                        {
                            try
                            {
                                var amountRemaining = GetRemainingAmount();
                                if (amountRemaining > 0)
                                {
                                    // The dialog title comes from the custom tender's TenderType.
                                    // The check number field appears only when that tender's
                                    // UseCheckNumber is set.
                                    var tenderTypeArgs = new OpenAmountParams
                                    {
                                        Amount = amountRemaining,
                                        TenderName = customTender.TenderType,
                                        ShowCheckNumber = customTender.UseCheckNumber
                                    };

                                    using (var f = new CheckTenderForm(tenderTypeArgs))
                                    {
                                        if (f.ShowDialog() == DialogResult.OK)
                                        {
                                            var amnt = f.rAmount;
                                            var amntToUse = amnt.Amount;
                                            // Overpayment is clamped here rather than in the
                                            // dialog. Example: with 30 remaining and 50 entered,
                                            // the tender is created for 30.
                                            if (amntToUse > amountRemaining)
                                            {
                                                amntToUse = amountRemaining;
                                            }
                                            var gPM = GlobalPM.Instance;


                                            var rt = TenderCreation.CreateReceiptTenderCustom(_transaction.Id, customTender, amntToUse, amnt.CheckNumber);

                                            var saveResult = gPM.SaveEntities_NoRejectChanges(new EntityList<Entity>
                                                                {
                                                                    rt
                                                                },
                                                                LoggingService.Instance,
                                                                GlobalPM.Instance.LoggingLevel);

                                            if (saveResult.SaveResult != null && saveResult.SaveResult.Ok)
                                            {
                                                // This path also rejects a null entity returned by
                                                // TenderCreation, not just a null reference.
                                                if (rt != null && !rt.IsNullEntity)
                                                {
                                                    _tenders.Add(new ReceiptTenderDisplayViewModel(rt));
                                                    gvTenders.RefreshData();
                                                    // The paid amount is recalculated here because this
                                                    // method's finally block only re-enables buttons.
                                                    // Its other SetPaidAmount call runs before the
                                                    // dialog opens.
                                                    SetPaidAmount();

                                                    string msg = string.Format("Customer paid {0:C} with Custom Tender",
                                                        amnt.Amount);
                                                    msg += string.Format("Remaining Balance: {0}", amountRemaining);
                                                    this.CreateTransactionAudit(msg);
                                                }
                                            }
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
                                SetTenderButtonsEnabled(true);
                            }
                        }
                        else
                        {
                            SetTenderButtonsEnabled(true);
                        }
                    }
                    else
                    {
                        SetTenderButtonsEnabled(true);
                    }
                }
            }
            else
            {
                SetTenderButtonsEnabled(true);
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread, so it touches no controls. It only asks the server
        /// to deduct store quantities for this transaction.
        /// </summary>
        private void bgwHandleQuantities_DoWork(object sender, DoWorkEventArgs e)
        {
            var res = InvStoreQtyUtil.DeductQuantitiesFromStore_RPC(
                GlobalPM.Instance.PersistenceManager,
                _transaction.Id,
                EntityServices.Services.LoggingService.Instance,
                GlobalPM.Instance.ExCoreInfo);
        }

        /// <summary>
        /// Runs back on the UI thread once the deduction finishes. Setting DialogResult to OK
        /// closes the modal form, and the caller reads the finished transaction from
        /// ResultingTransaction.
        /// </summary>
        private void bgwHandleQuantities_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DialogResult = DialogResult.OK;
            ResultingTransaction = _transaction;
        }

        private void btnPlaceOnHold_Click(object sender, EventArgs e)
        {
            // Before the hold, give any change still due and record it as a cash change tender.
            // _changeDue is set to 0 once the change is recorded, so the loop stops after one prompt;
            // when it cannot be recorded, nothing is held.
            while (true)
            {
                //We still owe transaction there are multiple tenders
                _paid = _tenders.Sum(i => i.Amount);
                //Check if the amounted paid is greater then the total and if change was already given.
                //  We don't want to prompt user for change if they already got change.
                bool changeNeeded = _paid > _transaction.Total && !_changeGiven;
                // A change prompt appears only when tenders exceed the total, change has not been
                // given yet, and a positive change amount is pending.
                if (changeNeeded && _changeDue > 0)
                {

                    // The dialog's result is not checked. Change is recorded whenever the dialog
                    // closes.
                    using (ChangeDue F = new ChangeDue(_changeDue))
                    {
                        F.ShowDialog();
                        _changeGiven = CreateCashChangeReceiptTender(_changeDue);
                        // If the change tender cannot be recorded, the method returns before
                        // saving, so the transaction is not put on hold.
                        if (!_changeGiven) return;
                        _changeDue = 0;
                    }
                }
                else
                {
                    break;
                }

            }

            // Pending changes are saved with the on-hold status, after any change tender has been
            // recorded.
            var saveResult = GlobalPM.Instance.SaveChanges(TransactionRecordStatus.OnHold);

            // No tells the caller the sale was held. OK is set only when the quantity worker
            // completes.
            DialogResult = DialogResult.No;
        }

        /// <summary>
        /// True only when every gate passes, checked in order: a nonzero customer code, a loaded
        /// non-null customer, customer credit cards enabled, inventory group credit allowed, and
        /// the company token setting on. The customer must also have a stored token, and then
        /// either the Datacap provider value is in use or the employee holds
        /// CAN_USE_CUSTOMER_SAVED_CARD. Because this property requires a token and
        /// AllowSaveNewCreditCard requires there to be none, the two are never both true.
        /// </summary>
        public bool AllowUseSavedCreditCard
        {
            get
            {
                bool retVal = false;

                // Check if transaction has a customer
                if (_transaction.CustomerCode.GetValueOrDefault() == 0)
                    retVal = false;
                // Check customer's if entity is null
                else if (_transaction.Customer?.IsNullEntity ?? true)
                    retVal = false;
                // Check customer's CreditCardEnabled flag
                else if (!_transaction.Customer.CreditCardEnabled)
                    retVal = false;
                // Check inventory group allows credit card transactions
                else if (!GlobalPM.Instance.InvGroup.AllowCredit)
                    retVal = false;
                // Check company info for EPS Request Token setting
                else if (!GlobalPM.Instance.CompanyInfo.EPSRequestToken)
                    retVal = false;
                // Check if customer has a stored credit card token
                else if (string.IsNullOrWhiteSpace(_transaction.Customer.Shift4CardToken))
                    retVal = false;
                // Datacap just requires customer saved with a card. No employee permission required
                // Dejavoo need an extra permission check
                else if (DataCapParams.Credit_ProviderInt.Equals((int)CcRouting.Datacap))
                    retVal = true;
                else if (!GlobalPM.Instance.EmployeeHasPermission("CAN_USE_CUSTOMER_SAVED_CARD"))
                    retVal = false;
                else
                    retVal = true;

                return retVal;
            }
        }

        /// <summary>
        /// Uses the same gates as AllowUseSavedCreditCard, with two differences: the customer must
        /// have no stored token, and the fallback permission is CAN_SAVE_CARD_TO_CUSTOMER.
        /// </summary>
        public bool AllowSaveNewCreditCard
        {
            get
            {
                bool retVal = false;

                // Check if transaction has a customer
                if (_transaction.CustomerCode.GetValueOrDefault() == 0)
                    retVal = false;
                // Check customer's if entity is null
                else if (_transaction.Customer?.IsNullEntity ?? true)
                    retVal = false;
                // Check customer's CreditCardEnabled flag
                else if (!_transaction.Customer.CreditCardEnabled)
                    retVal = false;
                // Check inventory group allows credit card transactions
                else if (!GlobalPM.Instance.InvGroup.AllowCredit)
                    retVal = false;
                // Check company info for EPS Request Token setting
                else if (!GlobalPM.Instance.CompanyInfo.EPSRequestToken)
                    retVal = false;
                // Check if customer has saved token already
                else if (!string.IsNullOrWhiteSpace(_transaction.Customer.Shift4CardToken))
                    retVal = false;
                // Datacap just requires customer saved with a card. No employee permission required
                // Dejavoo need an extra permission check
                else if (DataCapParams.Credit_ProviderInt.Equals((int)CcRouting.Datacap))
                    retVal = true;
                else if (!GlobalPM.Instance.EmployeeHasPermission("CAN_SAVE_CARD_TO_CUSTOMER"))
                    retVal = false;
                else
                    retVal = true;

                return retVal;
            }
        }
        
        /// <summary>
        /// Using a saved card takes priority. Saving a new card is offered only when the customer
        /// has no token, because the two properties are mutually exclusive.
        /// </summary>
        private void btnCreditToken_Click(object sender, EventArgs e)
        {
            if (AllowUseSavedCreditCard)
            {
                string msg = "Use the card saved to this customer?";
                var resp = XtraMessageBox.Show(msg, "Confirm", MessageBoxButtons.YesNo);
                if (resp == DialogResult.Yes)
                {
                    // The token was already confirmed non-blank by AllowUseSavedCreditCard. The
                    // empty-string fallback only covers a Customer that has since become null.
                    string shift4Token = _transaction.Customer?.Shift4CardToken ?? string.Empty;
                    ProcessCreditDebit(shift4Token);
                    SetPaidAmount();
                }
            }
            else if (AllowSaveNewCreditCard)
            {
                string msg = "This will save a credit card for this customer. It will overwrite any existing saved card. Do you want to continue?";
                var resp = XtraMessageBox.Show(msg, "Confirm", MessageBoxButtons.YesNo);
                if (resp == DialogResult.Yes)
                {
                    var epsTrans = new EpsTransaction();
                    var token = epsTrans.GetShift4Token();
                    // A blank token from EpsTransaction leaves the customer unchanged and saves
                    // nothing.
                    if (!string.IsNullOrWhiteSpace(token))
                    {
                        _transaction.Customer.Shift4CardToken = token;
                        var entitiesFromHost = new EntityList<Entity>
                        {
                            _transaction.Customer
                        };

                        // Only the customer entity is saved, using SaveEntitesSafely rather than
                        // the no-reject save used for tenders.
                        var saveResults = GlobalPM.Instance
                            .SaveEntitesSafely(entitiesFromHost,
                                LoggingService.Instance,
                                GlobalPM.Instance.LoggingLevel);
                    }
                }

                // Refreshing the button after a successful save switches it to the "USE SAVED
                // CARD" state, because the customer now has a token.
                SetSavedCreditCardButton();
            }
        }

        /// <summary>
        /// Sets the button's caption and visibility from the two permission properties. The button
        /// is hidden when neither property allows an action.
        /// </summary>
        private void SetSavedCreditCardButton()
        {
            bool useSavedCard = AllowUseSavedCreditCard;
            if (useSavedCard)
            {
                string clientToken = _transaction?.Customer?.Shift4CardToken ?? string.Empty;
                // Keeps the last four characters of the token. Example: "ABCDEFGH" gives "EFGH". A
                // shorter token is shown whole because Math.Max keeps the start index at 0, so
                // "XY" gives "XY" and an empty token gives an empty string.
                var str = clientToken.Substring(Math.Max(0, clientToken.Length - 4));
                btnCreditToken.Text = "USE SAVED CARD " + str;
                btnCreditToken.Visible = true;
            }
            else
            {
                bool saveNewCard = AllowSaveNewCreditCard;
                if (saveNewCard)
                {
                    btnCreditToken.Text = "SAVE NEW CARD";
                    btnCreditToken.Visible = true;
                }
                else
                {
                    btnCreditToken.Visible = false;
                }                
            }
        }

        /// <summary>
        /// Alt+F4 opens a security override prompt for CAN_ACCESS_MANAGER_OPTIONS before the
        /// keystroke continues to base processing. Any close request it triggers is then decided by
        /// the FormClosing handler using _blockExit.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Alt | Keys.F4))
            {
                using (var f = new SecurityOverridePrompt(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId, "CAN_ACCESS_MANAGER_OPTIONS", false, LoggingService.Instance, GlobalPM.Instance.LoggingLevel))
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        long approvedId = f.ApprovedById;
                        // An approved id above 0 allows the close. Example: an id of 0 sets
                        // _blockExit to true, and the close is cancelled.
                        _blockExit = approvedId <= 0;
                    }
                    else
                    {
                        _blockExit = true;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void SoTenderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_blockExit)
            {
                // The close is cancelled when the last Alt+F4 prompt was not approved.
                e.Cancel = true;
            }
            // Cleared on every close attempt, so a failed override blocks only the single close
            // that follows it.
            _blockExit = false;
        }

        /// <summary>
        /// Appends the elapsed time to a log line.
        /// </summary>
        private static string Timing(string message, TimeSpan elapsed)
        {
            return EntityServices.LogLineUtil.Timing(message, elapsed);
        }
    }


}
