/*
 * Adds custom tender, AR charge and loyalty actions to the tender screen, and lets a manager
 * override decide whether it may close. The custom and AR buttons both take the open amount as
 * amount due minus the sum of payments, ask for an amount in a CheckTenderForm, cap it, and save a
 * receipt tender. A saved tender is then added to _vm's tender and payment lists, the grid is
 * refreshed, TenderEvent is raised and a transaction audit is written, and Recalculate always runs
 * last. Loyalty state lives in _vm's auth code and reference number, where a non-blank auth code
 * means attached.
 */
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.ViewModels;
using POS2_5.Common;
using POS2_5.EpsClasses;
using POS2_5.TenderScreens.Models;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT_CoreUi;
using RT_CoreUi.Forms;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.TenderScreens
{
    public partial class TenderForm : XtraForm
    {
        /// <summary>
        /// Takes a payment in a tender picked from _customTenders; it returns with no message when
        /// the employee lacks USE_CUSTOM_TENDERS, the picker is not confirmed or no tender comes
        /// back.
        /// </summary>
        private void btnCustomTender_Click(object sender, EventArgs e)
        {
            if (!GlobalPM.Instance.EmployeeHasPermission("USE_CUSTOM_TENDERS")) return;

            using (var f = new CustomTenderSelectForm(_customTenders))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    var ct = f.CustomTender;
                    if (ct == null) return;

                    try
                    {
                        var due = _vm.AmountDue;
                        var paid = _vm.Payments?.Sum(i => i.Amount);
                        // When Payments is null, paid is null, so due - paid is null and openAmt
                        // becomes 0, which ends the method at the next check; for a due of 100
                        // with payments of 60, openAmt is 40.
                        var openAmt = (due - paid) ?? 0m;
                        if (openAmt <= 0m) return;

                        var prms = new OpenAmountParams
                        {
                            Amount = openAmt,
                            TenderName = ct.TenderType,
                            ShowCheckNumber = ct.UseCheckNumber
                        };

                        using (var tf = new CheckTenderForm(prms))
                        {
                            if (tf.ShowDialog() != DialogResult.OK) return;

                            var rAmount = tf.rAmount;

                            var amtToPay = rAmount.Amount;
                            // The entered amount is capped at the open balance, so entering 50
                            // against 40 open records a 40 tender and this button never overpays.
                            if (amtToPay > openAmt) amtToPay = openAmt;

                            var pm = GlobalPM.Instance;
                            var tndr = TenderCreation.CreateReceiptTenderCustom(_transaction.Id, ct, amtToPay, rAmount.CheckNumber);

                            // The tender is saved on its own before it joins _vm's lists, so a
                            // failed save leaves the screen as it was; an exception is logged and
                            // Recalculate still runs in finally.
                            var res = pm.SaveEntities_NoRejectChanges(new EntityList<Entity>{ tndr }, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel); 
                            if (res.SaveResult?.Ok == true)
                            {
                                if (tndr != null)
                                {
                                    _vm.ReceiptTenderEntities.Add(tndr);
                                    _vm.Payments.Add(new PaymentViewModel(_vm.ReceiptTenderEntities.Count() + 1, tndr));

                                    gvPayments.RefreshData();

                                    //call update to main form
                                    var subtotal = _transaction.ReceiptTenders.Sum(i => i.Amount);
                                    var custInfo = $"Customer paid {rAmount.Amount:C} with Custom Tender";
                                    // The main form gets the sum of every receipt tender on the
                                    // transaction as its subtotal, not just this payment.
                                    TenderEvent?.Invoke(custInfo, subtotal);
                                    custInfo += $"Remaining Balance: {openAmt}";
                                    CreateTransactionAudit(custInfo);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    }
                    finally
                    {
                        Recalculate();
                    }
                }
            }
        }

        /// <summary>
        /// Charges the open balance to the customer's AR account, limited by what is left of their
        /// AR limit; _processingTender stops a second click from starting another charge while one
        /// is running.
        /// </summary>
        private void btnArCharge_Click(object sender, EventArgs e)
        {
            //emp should not be able to charge AR payments
            //Customer should have open validated AR agreement on file.

            if (_processingTender) return;
            _processingTender = true;

            try
            {
                // Counts AR payment lines on the transaction; any such line blocks an AR charge,
                // and the else branch checks this before the customer checks when choosing its
                // message.
                var isArItem = _transaction.TransactionDetails.Count(x => x.IsArPayment);

                var due = _vm.AmountDue;
                var paid = _vm.Payments?.Sum(i => i.Amount);
                var openAmt = (due - paid) ?? 0m;
                if (openAmt > 0m)
                {
                    if (_transaction.CustomerCode.HasValue && _transaction.Customer?.AREnabled == true 
                        && isArItem == 0)
                    {
                        Customer customer = null;
                        using (var cs = new CustomerService())
                        {
                            // The customer is fetched again by CustomerCode, and this fetched
                            // entity, not _transaction.Customer, supplies the limit and balance
                            // and is the one changed and saved.
                            customer = cs.GetById(GlobalPM.Instance.PersistenceManager, (long) _transaction.CustomerCode,
                                EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        }

                        // Remaining limit is limit minus balance: a limit of 500 with a balance of
                        // 450 leaves 50; a null customer gives 0 and reaches the limit-reached
                        // message.
                        var customarLimitAmt = (customer?.ARLimit ?? 0) - (customer?.ARBalance ?? 0);
                        if (customarLimitAmt > 0)
                        {
                            var prms = new OpenAmountParams
                            {
                                Amount = openAmt,
                                TenderName = "AR Charge",
                                ShowCheckNumber = false
                            };

                            using (var tf = new CheckTenderForm(prms))
                            {
                                if (tf.ShowDialog() == DialogResult.OK)
                                {
                                    var etl = new EntityList<Entity>();
                                    var rAmount = tf.rAmount;
                                    var pm = GlobalPM.Instance;
                                    // The checkpoint lets both the missing-audit path and a failed
                                    // save roll back the entity changes made from here on.
                                    pm.BeginCheckpoint();
                                    // The amount is capped twice, first by the remaining limit
                                    // with a message, then by the open balance: with 50 left, 40
                                    // open and 80 entered, it becomes 50, then 40.
                                    if (rAmount.Amount > customarLimitAmt)
                                    {
                                        rAmount.Amount = customarLimitAmt;
                                        XtraMessageBox.Show("Customer does not have enough on their limit to cover amount. Using remaining limit amount.");
                                    }
                                    if (rAmount.Amount > openAmt) rAmount.Amount = openAmt;
                                    var tndr = TenderCreation.CreateReceiptTenderArCharge(_transaction, rAmount.Amount);
                                    etl.Add(tndr);
                                    // The audit records this charge with a payment amount of 0;
                                    // without a usable audit record nothing is saved.
                                    var arAudit = ArAuditUtility.CreateArAuditRecord(_transaction, customer, rAmount.Amount, 0m);
                                    if (arAudit != null && !arAudit.IsNullEntity)
                                    {
                                        etl.Add(arAudit);
                                    }
                                    else
                                    {
                                        pm.RollbackCheckpoint();
                                        XtraMessageBox.Show("Unable to create the AR audit record. The AR charge was not applied.");
                                        // The early return skips the reset after finally, so the
                                        // flag is cleared here; Recalculate in finally still runs.
                                        _processingTender = false;
                                        return;
                                    }

                                    // The customer's balance comes from the audit's resulting
                                    // balance, and tender, audit and customer go to the
                                    // persistence manager in one save call.
                                    customer.ARBalance = arAudit.ResultingBalance;
                                    etl.Add(customer);
                                    // The trace text spans the save, recording the balance before
                                    // and after it, and is logged whether or not the save
                                    // succeeded.
                                    var tstr = "Customer: " + customer.FullName + " - " + customer.CustomerId;
                                    tstr += $"{Environment.NewLine}Audit Created for Initial Balance: {arAudit.InitialBalance}";
                                    tstr += $"{Environment.NewLine}---AR Charges: {arAudit.ChargeAmount}";
                                    tstr += $"{Environment.NewLine}---AR Payments: {arAudit.PaymentAmount}";
                                    tstr += $"{Environment.NewLine}---Resulting Balance: {arAudit.ResultingBalance}";
                                    tstr += $"{Environment.NewLine}New Customer Balance Before Save: {customer.ARBalance}";

                                    var res = pm.SaveEntities_NoRejectChanges(etl, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                    tstr += $"{Environment.NewLine}SaveResult Ok: {res?.SaveResult?.Ok == true}";

                                    if (res?.SaveResult != null && res.SaveResult.Ok == true && tndr != null)
                                    {
                                        if (tndr != null)
                                        {
                                            _vm.ReceiptTenderEntities.Add(tndr);
                                            _vm.Payments.Add(new PaymentViewModel(_vm.ReceiptTenderEntities.Count() + 1, tndr));

                                            gvPayments.RefreshData();
                                            //call update to main form
                                            var subtotal = _transaction.ReceiptTenders.Sum(i => i.Amount);
                                            var custInfo =
                                                $"Customer paid {rAmount.Amount:C} with AR CHARGE";
                                            TenderEvent?.Invoke(custInfo, subtotal);
                                            custInfo += $"Remaining Balance: {openAmt}";
                                            CreateTransactionAudit(custInfo);
                                        }
                                    }
                                    else
                                    {
                                        // On a failed save the checkpoint is rolled back and the
                                        // tender is not added to the screen.
                                        pm.RollbackCheckpoint();
                                    }

                                    tstr += $"{Environment.NewLine}New Customer Balance After Save: {customer.ARBalance}";
                                    LoggingService.Instance.LogTrace("AR Handling", tstr, GlobalPM.Instance.LoggingLevel);
                                }
                            }
                        }
                        else
                        {
                            XtraMessageBox.Show("This customer has reached their AR Limit and cannot charge any more.");
                        }

                    }
                    else
                    {
                        if (isArItem > 0)
                        {
                            XtraMessageBox.Show("AR Charges not allowed on the same transaction as AR Payments.");
                        }
                        else if(_transaction.CustomerCode == null)
                        {
                            XtraMessageBox.Show("You must have a customer on the transaction to use AR Payments");
                        }
                        else
                        {
                            XtraMessageBox.Show("AR is not enabled for this customer.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                Recalculate();
            }

            // Reached after normal completion and after a logged exception alike, so the button is
            // usable again either way.
            _processingTender = false;
        }

        private void groupControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void LoyaltyAttach()
        {
            try
            {
                var eps = EpsTransaction.Instance;

                // Sends amount due, customer phone and _vm.Id; only a status of exactly "Accepted"
                // or "Approved" stores the auth code and reference number, and any other response
                // shows nothing.
                var resp = eps.LoyaltyIssue(_vm.AmountDue, _vm.CustomerPhone, _vm.Id);
                if (resp != null && (resp.CmdStatus.Equals("Accepted") || resp.CmdStatus.Equals("Approved")))
                {
                    _vm.LoyaltyAuthCode = resp.AuthCode;
                    _vm.LoyaltyRefNum = resp.RefNum;
                    XtraMessageBox.Show("Loyalty Attached");
                }
            }

            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

        }

        private void LoyaltyVoidAttach(bool showResult = true)
        {
            try
            { 
                // Voids only when an auth code is stored; any non-null response clears both values
                // whatever its status, and showResult false suppresses the message.
                if (!string.IsNullOrWhiteSpace(_vm.LoyaltyAuthCode))
                {
                    var eps = EpsTransaction.Instance;
                    var resp = eps.LoyaltyVoidIssue(_vm.AmountDue, _vm.LoyaltyRefNum, _vm.LoyaltyAuthCode);
                    if (resp != null)
                    {
                        _vm.LoyaltyAuthCode = string.Empty;
                        _vm.LoyaltyRefNum = string.Empty;
                        if (showResult)
                        {
                            XtraMessageBox.Show("Loyalty Removed");
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }


        }

        private void btnAttachLoyalty_Click(object sender, EventArgs e)
        {
            try
            {
                // The button toggles: with no auth code it attaches, otherwise it asks for
                // confirmation and voids.
                if (string.IsNullOrWhiteSpace(_vm.LoyaltyAuthCode))
                {
                    LoyaltyAttach();
                    return;
                }

                if (XtraMessageBox.Show("Do you want to remove this Loyalty?", "Confirm", MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    LoyaltyVoidAttach();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Preload customer last loyalty information into screen
        /// </summary>
        /// <param name="points"></param>
        public void SetTotalLoyaltyPoints(int points)
        {
            // Ignored until the view model exists.
            if (_vm == null) return;

            _vm.TotalLoyaltyPoints = points;
        }

        private void TenderForm_Load(object sender, EventArgs e)
        {
            // Credit processor settings are read once, when the form loads.
            _epsSettings = EpsSettings.GetProcessor_Credit();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Alt+F4 first opens a manager override prompt, so _blockExit is set before the key
            // goes on to base handling; an approval with an id above 0 allows the exit, while a
            // cancel or an id of 0 or less blocks it.
            if (keyData == (Keys.F4 | Keys.Alt))
            {
                using (var prompt = new SecurityOverridePrompt(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                    GlobalPM.Instance.InvGroupId, "CAN_ACCESS_MANAGER_OPTIONS", false,
                    LoggingService.Instance, GlobalPM.Instance.LoggingLevel))
                {
                    if (prompt.ShowDialog() == DialogResult.OK)
                    {
                        var epId = prompt.ApprovedById;
                        _blockExit = epId <= 0;
                    }
                    else
                    {
                        _blockExit = true;
                    }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void TenderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks only one close and then clears the flag, so a later close goes through unless
            // Alt+F4 sets it again.
            if (_blockExit)
            {
                e.Cancel = true;
            }

            _blockExit = false;
        }
    }
}
