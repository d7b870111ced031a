/*
 * Handles the manager-options menu and leaving the sales screen. LaunchManagerOptions checks the
 * CAN_ACCESS_MANAGER_OPTIONS permission and falls back to a security override prompt. It then
 * sends the chosen option to a handler; SelectTaxRate and SetTransactionIsWholesale change the
 * view model's tax state, recalculate totals and refresh the pole display and cart grid.
 * LeaveSales uses the transaction type and cart contents to choose a cancel, void or hold prompt.
 * It then saves the void through GlobalPM or starts the hold worker. Only if nothing stops it does
 * it detach the customer widgets' events, clean up the view model and exit.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Device.Location;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using EntityServices;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using POS2_5.Common;
using POS2_5.Enums;
using POS2_5.Prompts;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi.Forms;

namespace POS2_5.UserControls
{
    public partial class PivotSalesScreen
    {
        internal event MainMessagePumpEvent SendMessage;
        /// <summary>
        /// Set to true just before a hold is started and before the screen exits, and reset to
        /// false when voiding a sales order fails.
        /// </summary>
        private bool _leavingSales;

        /// <summary>
        /// Opens the manager options dialog for the current transaction type once access is
        /// granted. Any exception in the permission check, the dialogs or the chosen handler is
        /// logged, and its message is shown.
        /// </summary>
        private void LaunchManagerOptions()
        {
            try
            {
                var proceed = false;
                // The employee's own permission grants access at once; only without it is a
                // manager override requested.
                if (GlobalPM.Instance.EmployeeHasPermission("CAN_ACCESS_MANAGER_OPTIONS"))
                {
                    proceed = true;
                }
                else
                {
                    using (var prompt = new SecurityOverridePrompt(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId, "CAN_ACCESS_MANAGER_OPTIONS", false, EntityServices.Services.LoggingService.Instance,GlobalPM.Instance.LoggingLevel))
                    {
                        if (prompt.ShowDialog() == DialogResult.OK)
                        {
                            var approvedBy = prompt.ApprovedById;
                            // An override counts only when the dialog returns OK and ApprovedById
                            // is above zero. A zero or negative id leaves proceed false, so no
                            // options dialog opens.
                            proceed = approvedBy > 0;
                        }
                    }
                }

                if (proceed)
                {
                    // TransactionTypeId is stored as an int and cast to the enum that
                    // ManagerOptions takes.
                    var transactionType = (TransactionTypeEnum)_vm.TransactionTypeId;
                    using (var prompt = new ManagerOptions(transactionType))
                    {
                        if (prompt.ShowDialog() == DialogResult.OK)
                        {
                            switch (prompt.Result)
                            {
                                case ManagerOptionEnums.RunZout:
                                    ProcessZout();
                                    break;
                                case ManagerOptionEnums.RunXout:
                                    ProcessXout();
                                    break;
                                case ManagerOptionEnums.RunXoutStore:
                                    ProcessXoutStore();
                                    break;
                                case ManagerOptionEnums.TillAdjust:
                                    ProcessTillAdjustment();
                                    break;
                                case ManagerOptionEnums.ImportCounts:
                                    break;
                                case ManagerOptionEnums.SetOutOfStateTaxExempt:
                                    OutOfStateTaxExempt();
                                    break;
                                case ManagerOptionEnums.CurrentDrawerTotal:
                                    ShowCurrentDrawerTotal();
                                    break;
                                case ManagerOptionEnums.MarkAsWholesale:
                                    SetTransactionIsWholesale();
                                    break;
                                case ManagerOptionEnums.SelectTaxRate:
                                    SelectTaxRate();
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo,false);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the view model's tax rate and re-taxes every cart item. Each item uses the
        /// current out-of-state exemption, wholesale flag, selected customer and its own tax
        /// category. Exceptions here are only logged, so the cashier sees no message.
        /// </summary>
        private void SelectTaxRate()
        {
            try
            {

                using (var prompt = new SelectTaxRateForm())
                {
                    if (prompt.ShowDialog() == DialogResult.OK)
                    {
                        var selectedRate = prompt.TaxRate;
                        // A null or null-entity rate leaves both the view model rate and the cart
                        // unchanged.
                        if (selectedRate != null && !selectedRate.IsNullEntity)
                        {
                            _vm.TaxRate = selectedRate;
                            //Now go through the cart and adjust the Taxes
                            foreach (var item in _vm.CartItems)
                            {
                                // The tax category is looked up per item from its category code,
                                // so items in different categories can be taxed differently under
                                // the same rate.
                                var ivcatg = _vm.GetTaxCatg(item?.CategoryCode);
                                item.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, selectedRate,_vm.SelectedCustomer,ivcatg);
                            }

                            // Item taxes are set first so the recalculated totals include them;
                            // only then are the pole display and grid refreshed with the new
                            // figures.
                            _vm.RecalculateTotals();
                            UpdatePoleDisplayNow();
                            pivotCartItems_RefreshData();
                        }
                    }
                }

               
            }
            catch (Exception e)
            {
                LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo,false);
                
            }
        }

        /// <summary>
        /// Flips the wholesale flag, so choosing the option twice restores the original state. The
        /// wholesale label's visibility follows the new flag value.
        /// </summary>
        private void SetTransactionIsWholesale()
        {
            _vm.IsWholesale = !_vm.IsWholesale;
            if (_vm.IsWholesale)
            {
                lblWholesale.Show();
            }
            else
            {
                lblWholesale.Hide();
            }
            // Totals are recalculated after the flag changes so the pole display and grid show
            // wholesale-adjusted amounts.
            _vm.RecalculateTotals(true);
            UpdatePoleDisplayNow();
            pivotCartItems.RefreshData();
        }

        private void btnLeaveSales_Click(object sender, EventArgs e)
        {
            LeaveSales();
        }

        /// <summary>
        /// Leaves the sales screen, first settling any transaction in progress by cancelling,
        /// voiding or holding it. Several paths return early and keep the screen open: busy
        /// workers, a Cancel choice, network failure, a failed void save, or declined coupon
        /// clearing.
        /// </summary>
        private void LeaveSales()
        {
            // check whether background processing is finished
            if (bgwInitialize.IsBusy || bgwLoadProducts.IsBusy || bgwZoutProcessing.IsBusy)
            {
                // While any of the three background workers runs, the request is ignored silently,
                // and the cashier must press again once they finish.
                return;
            }
            
            // With no transaction in progress, all prompts are skipped and control goes straight
            // to cleanup and exit.
            if (_vm.TransactionInProgress())
            {
                // Marks an empty cart voided without asking the cashier; in that case the void
                // reason is left empty instead of being prompted for.
                bool voidedNoValues = false;
                // Defaults to Cancel so that the blocked sales-order case, which shows no dialog,
                // returns without leaving.
                var result = DialogResult.Cancel;
                //if we are working with a sales order, provide a different set of options
                if (_vm.TransactionTypeId.Equals((int)TransactionTypeEnum.SalesOrder))
                {
                    // A sales order with no items but with deposits above zero cannot be left;
                    // result stays Cancel.
                    if (_vm.Transaction != null && _vm.CartItems?.Count() == 0 && _vm.TotalDeposits>0m)
                    {
                        XtraMessageBox.Show("You cannot leave this sales order without at least one item.");
                        result = DialogResult.Cancel;
                    }
                    else if (_vm.Transaction != null && _vm.Transaction.TransactionDetails.Count() > 0)
                    {
                        // A sales order that has transaction details may be held or voided, while
                        // one without details gets a prompt that only offers voiding.
                        using (var prompt = new HoldTransactionPrompt())
                        {
                            result = prompt.ShowDialog();
                        }
                    }
                    else
                    {
                        using (var prompt = new VoidOnlyTransactionPrompt())
                        {
                            result = prompt.ShowDialog();
                        }
                    }
                }
                else
                if (_vm.CartItems?.Count() > 0)
                {
                    //detect if return contains items
                    var returnCount = _vm.CartItems?.Count(i => i.IsReturnItem);
                    var arPaymentCount = _vm.CartItems?.Count(c => c.IsArPayment);
                    var isReturnOrPayment = returnCount + arPaymentCount > 0;
                    string transactionTypeString = returnCount > 0 ? "Return " : "";
                    // For example, one return item and no AR payments gives "Return Transaction
                    // currently in process!" ending with "void or return to sales?". A plain sale
                    // also offers placing it on hold.
                    var message = String.Format("{0}Transaction currently in process!\r\nWhat would you like to do, \r\n{1}or return to sales?",transactionTypeString,(isReturnOrPayment ? "void " : "place it on hold, void, "));

                    using (var prompt = new VoidTransactionPrompt(message,isReturnOrPayment))
                    {
                        result = prompt.ShowDialog();
                    }
                }
                else
                {
                    // An empty, non-sales-order cart is treated as a void with no prompt at all.
                    result = DialogResult.Yes;
                    voidedNoValues = true;
                }

              

                // Cancel stays on the screen, Yes voids, and No holds. Any other dialog result
                // falls through to cleanup and exit.
                switch (result)
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                       
                        //void
                        if (_vm.TransactionCreated)
                        {
                            // Only a transaction that has already been created is voided;
                            // otherwise Yes simply leaves. Sales orders are voided through
                            // VoidSalesOrder, and a false return keeps the screen open.
                            if (_vm.Transaction.TransactionTypeId.Equals((int)TransactionTypeEnum.SalesOrder))
                            {
                                bool result1 = VoidSalesOrder();
                                if (!result1)
                                {
                                    _leavingSales = false;
                                    return;
                                }

                            }
                            else
                            {
                                // The network is checked before saving, and the screen stays open
                                // if the server cannot be reached.
                                if (!GlobalPM.Instance.NetworkIsOk())
                                {
                                    XtraMessageBox.Show("Unable to reach server, please check your network connections.\r\nCurrent State:" + GlobalPM.Instance.NetworkState);
                                    return;
                                }
                                var saveList = new EntityList<IdeaBlade.Persistence.Entity>();

                                // The cashier, time, voided flag and status, reason, modifier and
                                // AR invoice blob are all set on the transaction entity before it
                                // is saved as a single-entity list.
                                _vm.Transaction.VoidedBy = GlobalPM.Instance.CurrentCashier.EmployeeId;
                                _vm.Transaction.VoidedDate = DateTime.Now;
                                _vm.Transaction.IsVoided = true;
                                _vm.Transaction.VoidedReason = voidedNoValues ? string.Empty : GetVoidedReason();
                                _vm.Transaction.TransactionStatus = "Voided";
                                _vm.Transaction.ModifiedBy = GlobalPM.Instance.CurrentCashier.EmployeeId;
                                _vm.Transaction.ArInvoiceBlob = _vm.QbArInvoiceBlob;
                                saveList.Add(_vm.Transaction);

                                // A failed void save is logged and reported, and the screen stays
                                // open so the void can be tried again.
                                var result2 = GlobalPM.Instance.SaveEntitesSafely(saveList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                
                                // Success needs a non-null SaveResult whose Ok is true; a null
                                // SaveResult is handled as a failure.
                                if (result2.SaveResult != null && result2.SaveResult.Ok)
                                {
                                    LoggingService.Instance.LogInfo(string.Format("Save Result from Voiding Transaction: {0}", result2.SaveResult.SaveOperation),GlobalPM.Instance.LoggingLevel);
                                }
                                else
                                {
                                    LoggingService.Instance.LogInfo(string.Format("Save Result from Voiding Transaction: {0}.\r\nException:{1}", result2.SaveResult?.SaveOperation,result2.SaveResult?.Exception?.Message), GlobalPM.Instance.LoggingLevel);
                                    XtraMessageBox.Show("Unable to void the transaction, please try again.");
                                    return;
                                }
                            }
                        }
                        break;
                    case DialogResult.No:
                        // Holding also needs the server, so it is blocked when the network is
                        // down, just as a void is.
                        if (!GlobalPM.Instance.NetworkIsOk())
                        {
                            XtraMessageBox.Show("Unable to reach server, please check your network connections.\r\nCurrent State:" + GlobalPM.Instance.NetworkState);
                            return;
                        }
                        //Hold
                        if (_vm.CartItems.Count(i => i.CouponApplied) >= 1)
                        {
                            // A transaction with coupons applied can only be held after its
                            // coupons are cleared. Declining keeps the screen open and leaves the
                            // cart unchanged.
                            if (XtraMessageBox.Show("There are coupons applied, in order to Hold Receipt Coupons must be cleared.\r\n Clear Coupons and continue with Hold?", "Clear Coupons?",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                var items = _vm.CartItems.Where(o => o.CouponApplied)?.ToList();
                                foreach (var ci in items)
                                {
                                    // Return items keep their coupon and discount fields, while
                                    // other items have their discount and coupon fields reset and
                                    // their tax set again.
                                    if (ci.IsReturnItem)
                                    {
                                        continue;
                                    }
                                    ci.DiscountAmount = 0m;
                                    ci.DiscountPercent = 0m;
                                    ci.DiscountReason = string.Empty;
                                    ci.CouponId = null;
                                    ci.CouponApplied = false;
                                    var ivcatg = _vm.GetTaxCatg(ci?.CategoryCode);
                                    ci.SetTax(_vm.OutOfStateTaxExemption,_vm.IsWholesale,_vm.TaxRate,_vm.SelectedCustomer,ivcatg);
                                }
                                // The applied-coupon list is emptied and ShowProcessPromos is set
                                // before the totals are recalculated without the coupons.
                                _vm.CouponsAppliedList.Clear();
                                _vm.ShowProcessPromos = true;
                                _vm.RecalculateTotals(true);
                                UpdatePoleDisplayNow();
                                pivotCartItems_RefreshData();
                            }
                            else
                            {
                                return;
                            }
                        }

                        // The hold itself runs on bgwHoldReceipt behind a progress indicator.
                        // Returning here skips the event detaching and exit below, which do not
                        // run on this path.
                        _leavingSales = true;
                        progressHoldRecover.Show();
                        _vm.RecalculateTotals();
                        UpdatePoleDisplayNow();
                        bgwHoldReceipt.RunWorkerAsync();
                        return;
                }
            }

            // Reached when no transaction was in progress, after a successful void, or on Yes with
            // no created transaction.
            _leavingSales = true;
            // Handlers are removed from both customer widgets before the view model is cleaned up,
            // so no widget event reaches this screen after it leaves.
            variableCustomerInfo1.SaveEmployeeLayout();
            variableCustomerInfo1.CustomerCleared -= CustomerInfo_CustomerCleared;
            variableCustomerInfo1.CustomerSelected -= CustomerInfoWidget_CustomerSelected;
            variableCustomerInfo1.RecallCustomerTransaction -= CustomerInfo1_RecallCustomerTransaction;
            variableCustomerInfo1.SendMessage -= CustomerInfo_SendMessage;

            //detach so CustomerInfoWidget Events
            
            so_CustomerInfoWidget.SendMessage -= So_CustomerInfoWidget_SendMessage;
            so_CustomerInfoWidget.CustomerCleared -= CustomerInfo_CustomerCleared;
            so_CustomerInfoWidget.CustomerSelected -= So_CustomerInfoWidget_CustomerSelected;
            so_CustomerInfoWidget.BillShipToSet -= So_CustomerInfoWidget_BillShipToSet;
            so_CustomerInfoWidget.SendSmsPrompt -= So_CustomerInfoWidget_SendSmsPrompt;
            so_CustomerInfoWidget.RecallCustomerTransaction -= CustomerInfo1_RecallCustomerTransaction;
            _vm.Cleanup();

            // Exiting comes last, after the layout is saved, the handlers are detached and the
            // view model is cleaned up.
            ExitSalesScreen();
        }
        /// <summary>
        /// Returns an empty reason when the company bypasses void reasons or when the reason prompt
        /// is not confirmed with OK.
        /// </summary>
        private string GetVoidedReason()
        {
            if (GlobalPM.Instance.CompanyInfo.BypassVoidReason) return string.Empty;

            using (var prompt = new ReasonPrompt())
            {
                if (prompt.ShowDialog() == DialogResult.OK)
                {
                    return prompt.ResultingReason;
                }
            }
            return string.Empty;
        }
    }
}
