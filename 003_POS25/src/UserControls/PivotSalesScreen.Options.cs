/*
 * Handles the Options button on the pivot sales screen. It opens a ClerkOptions dialog, configured
 * by the current transaction type, and acts on the option the clerk picks. Most options hand off
 * to other methods of this partial class. A few change the cart directly: removing discounts or
 * coupons and re-taxing each line, assigning commissions and spiffs to the rows behind the focused
 * pivot cell, clearing commissions and spiffs along with their saved records, and turning an
 * estimate into a sales order. All of this works through the shared view model `_vm`, which holds
 * the cart lines, the transaction and the tax settings. Cart edits are followed by recalculating
 * totals, updating the pole display and refreshing the pivot grid.
 */
#region Using Directives

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using POS2_5.Enums;
using POS2_5.Prompts;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi.Utilities;
using RT2_5.Models.Interfaces;

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using System.Security.Policy;
using System.Timers;
using System.Windows.Forms;


#endregion //Using Directives

namespace POS2_5.UserControls
{
    public partial class PivotSalesScreen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Shows the options dialog modally and dispatches on its Result only when the clerk
        /// confirms with OK. Every path, whether it succeeds, is cancelled or throws, ends by
        /// calling `_vm.SetHoldHeldVisible` and FocusBarcode, because those two calls sit outside
        /// the try/catch.
        /// </summary>
        private void btnOptions_Click(object sender, EventArgs e)
        {
            // A single try wraps the dialog and every option handler. An exception from any
            // handler, including the database deletes below, is logged and shown as a message box
            // instead of escaping the click event.
            try
            {
                // The using block disposes the dialog once the chosen option has been handled.
                // Everything below that reads `frm.Result` or `frm.ResultTag` therefore runs while
                // the form still exists.
                using (var frm = new ClerkOptions())
                {
                    // The three transaction-type checks are independent ifs. A type matching none
                    // of the three constants opens the dialog without any of the Set...Options
                    // calls.
                    if (_vm.TransactionType == SalesConst)
                        frm.SetSalesOptions();

                    if (_vm.TransactionType == SalesOrderConst)
                        frm.SetSalesOrderOptions();

                    if (_vm.TransactionType == EstimateConst)
                    {
                        frm.SetEstimateOptions();
                    }

                    // Any result other than OK, such as closing or cancelling the dialog, skips
                    // the whole switch and goes straight to the closing calls after the catch.
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        ClerkOptionEnums type = frm.Result;

                        switch (type)
                        {
                            // Each case either delegates to a helper method or edits
                            // `_vm.CartItems` in place. Options with no matching case, and the
                            // empty cases, change nothing.
                            case ClerkOptionEnums.AddItemNotes:
                                {
                                    AddItemNotes();
                                    break;
                                }
                            case ClerkOptionEnums.ReceiptNotes:
                                {
                                    break;
                                }
                            case ClerkOptionEnums.ReviewSalesHistory:
                                {
                                    ReviewSalesHistory();
                                    break;
                                }
                            case ClerkOptionEnums.SetTaxRate:
                                {
                                    break;
                                }
                            case ClerkOptionEnums.ClockInClockOut:
                                {
                                    // Clocking in or out is refused while the cart holds any line.
                                    // The message is shown and the break leaves the cart and
                                    // screen as they are.
                                    if (_vm.CartItems.Count > 0)
                                    {
                                        XtraMessageBox.Show("You cannot go to Clock In/Clock Out when there are items on the receipt.");
                                        break;
                                    }
                                    else
                                    {
                                        // Asks the host to switch to the clock in/out screen, then
                                        // return to sales. If no handler is attached to
                                        // SendMessage, the null-conditional call does nothing.
                                        SendMessage?.Invoke(POS_ScreenChangeEnums.ClockInOrOut_ReturnToSales, null);
                                        break;
                                    }
                                }
                            case ClerkOptionEnums.CancelCouponsAndDiscounts:
                                {
                                    // remove discount line item
                                    var discountLine = _vm.CartItems.FirstOrDefault(i => i.SkuExtended == "DISCOUNT");
                                    // FirstOrDefault finds only the first line whose SkuExtended
                                    // is "DISCOUNT". If several such lines exist, only that first
                                    // one is removed here.
                                    if (discountLine != null)
                                    {
                                        _vm.CartItems.Remove(discountLine);
                                    }

                                    // reset discounts
                                    foreach (var cartItem in _vm.CartItems?.ToList())
                                    {
                                        // don't reset the discount for return items
                                        if (cartItem.IsReturnItem)
                                        {
                                            // Skipping return lines keeps their discount,
                                            // promotion and coupon fields exactly as they were.
                                            continue;
                                        }

                                        // All discount, promotion and coupon fields on the line
                                        // are reset. For example, a line at 10 percent off with
                                        // coupon 7 ends up with DiscountPercent 0, DiscountAmount
                                        // 0, CouponId null and PromotionId 0.
                                        cartItem.DiscountAmount = 0;
                                        cartItem.DiscountPercent = 0;
                                        cartItem.DiscountReason = String.Empty;
                                        cartItem.PromotionApplied = false;
                                        cartItem.PromotionGuid = Guid.Empty;
                                        cartItem.PromotionId = 0;
                                        cartItem.CouponId = null;
                                        cartItem.CouponApplied = false;
                                        // Tax is recomputed line by line after the discount reset.
                                        // It uses the category tax rule looked up from the line's
                                        // CategoryCode, together with the view model's exemption,
                                        // wholesale, rate and customer settings.
                                        InvGroupCategoryTaxRuleViewModel taxCatg = _vm.GetTaxCatg(cartItem?.CategoryCode);
                                        cartItem.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, taxCatg);
                                    }

                                    // The applied-coupon list is emptied to match the lines, and
                                    // ShowProcessPromos is set. Totals are recalculated only after
                                    // every line has changed, so they reflect the new prices and
                                    // taxes.
                                    _vm.CouponsAppliedList.Clear();
                                    _vm.ShowProcessPromos = true;
                                    _vm.RecalculateTotals();

                                    // The pole display and pivot grid are refreshed last, so both
                                    // show the recalculated totals rather than the earlier ones.
                                    UpdatePoleDisplayNow();
                                    pivotCartItems_RefreshData();

                                    break;
                                }
                            // Unlike the option above, this one touches only lines with
                            // CouponApplied set. It leaves any "DISCOUNT" line and all promotion
                            // fields alone. It still zeroes the line's whole DiscountAmount and
                            // DiscountPercent, not just the coupon's share.
                            case ClerkOptionEnums.CancelAppliedCoupons:
                                {
                                    // reset discounts
                                    foreach (var cartItem in _vm.CartItems.Where(o => o.CouponApplied)?.ToList())
                                    {
                                        // don't reset the discount for return items
                                        if (cartItem.IsReturnItem)
                                        {
                                            // Return lines keep their coupon and discount values
                                            // even when CouponApplied is true.
                                            continue;
                                        }

                                        cartItem.DiscountAmount = 0;
                                        cartItem.DiscountPercent = 0;
                                        cartItem.DiscountReason = String.Empty;
                                        cartItem.CouponId = null;
                                        cartItem.CouponApplied = false;
                                        InvGroupCategoryTaxRuleViewModel taxCatg = _vm.GetTaxCatg(cartItem?.CategoryCode);
                                        cartItem.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, taxCatg);
                                    }

                                    // This follows the same order as the cancel-all option: clear
                                    // the coupon list, set ShowProcessPromos, recalculate totals,
                                    // then refresh the displays.
                                    _vm.CouponsAppliedList.Clear();
                                    _vm.ShowProcessPromos = true;
                                    _vm.RecalculateTotals();

                                    UpdatePoleDisplayNow();
                                    pivotCartItems_RefreshData();

                                    break;
                                }
                            case ClerkOptionEnums.NoSelection:
                                {
                                    break;
                                }
                            case ClerkOptionEnums.ViewDeposits:
                                {
                                    // ViewDeposits, ViewComments and the other one-line cases
                                    // below delegate entirely to methods defined elsewhere in this
                                    // class.
                                    ViewDeposits();
                                    break;
                                }
                            case ClerkOptionEnums.ViewComments:
                                {
                                    ViewComments();
                                    break;
                                }
                            case ClerkOptionEnums.ReprintReceipt:
                                {
                                    // When there is no transaction object yet, the reprint is
                                    // requested with the status "Open".
                                    var status = _vm.Transaction?.TransactionStatus ?? "Open";
                                    ReprintReceipt(status);
                                    break;
                                }
                            case ClerkOptionEnums.ViewCommissionsForSelected:
                                {
                                    ViewCommissionsForSelected();
                                    break;
                                }
                            case ClerkOptionEnums.AddSalesPerson:
                                {
                                    // Builds the set of underlying rows that make up the focused
                                    // pivot cell. If Cells is null, cell 0,0 is used. Each
                                    // drill-down row's ListSourceRowIndex is used below as an
                                    // index into `_vm.CartItems`.
                                    PivotDrillDownDataSource drillDownDataSource =
                                        pivotCartItems.CreateDrillDownDataSource(
                                            pivotCartItems?.Cells?.FocusedCell.X ?? 0,
                                            pivotCartItems?.Cells?.FocusedCell.Y ?? 0);

                                    // With an empty cart nothing happens, and the pivot is not
                                    // refreshed either, since that refresh is inside the null
                                    // check below.
                                    if (_vm.CartItems.Count > 0)
                                    {
                                        CommissionViewModel commCrit = null;
                                        // Only the first drill-down row's cart line is used for
                                        // the checks, prices, quantity and spiff amount. The
                                        // resulting changes are then written to every row in the
                                        // drill-down set.
                                        var cartItem = _vm.CartItems[drillDownDataSource[0].ListSourceRowIndex];

                                        if (cartItem != null)
                                        {
                                            // An item is refused only when it is marked
                                            // NonCommission and also has no spiff. A NonCommission
                                            // item with a spiff above zero goes on to employee
                                            // selection and ends in the spiff-only branch below.
                                            if (cartItem.NonCommission == true && cartItem.SpiffAmount == 0)
                                            {
                                                XtraMessageBox.Show("Selected Product is marked NonCommission.");
                                            }
                                            else
                                            {
                                                // The employee search dialog is also disposed after
                                                // use. Cancelling it leaves the line unchanged, but
                                                // the pivot is still refreshed.
                                                using (var selectPrompt = new EmployeeSearchPrompt())
                                                {
                                                    if (selectPrompt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                                    {
                                                        // The duplicate check looks only at the first
                                                        // drill-down line's commissions. If the employee
                                                        // already appears there, only a message is shown.
                                                        Employee selectedEmp = selectPrompt.SearchResult;

                                                        if (cartItem.Commissions.Where(i => i.EmployeeId.Equals(selectedEmp.EmployeeId)).Count() > 0)
                                                            XtraMessageBox.Show("The selected Employee is already commissioned on this item.");
                                                        else
                                                        {
                                                            // verify the selected employee is commission enabled
                                                            if (GlobalPM.Instance.EnableCommissions && !cartItem.NonCommission &&
                                                                selectedEmp.CommissionEnabled)
                                                            {
                                                                // get the employee's commission rate, otherwise use the company default rate
                                                                decimal? commRate = selectedEmp.CommissionRate > 0 ? selectedEmp.CommissionRate : GlobalPM.Instance.CompanyInfo.DefaultCommissionRate;

                                                                // already commissioned
                                                                if (cartItem.Commissions?.Any() == true)
                                                                {
                                                                    // The branch depends on how many commissions the
                                                                    // first line already has. Exactly two asks whether
                                                                    // to replace them both. Any other non-zero count
                                                                    // goes to the split prompt. Zero goes to the add-new
                                                                    // path further down. The commission rate is the
                                                                    // employee's own rate when it is above zero,
                                                                    // otherwise the company default.
                                                                    if (cartItem.Commissions.Count() == 2)
                                                                    {
                                                                        // Answering No leaves both existing commissions in
                                                                        // place. Yes replaces them on every drill-down row
                                                                        // with a single commission for the selected
                                                                        // employee.
                                                                        if (XtraMessageBox.Show("There are 2 Commisions on this item already. Would you like to replace the existing Commissions with this one?", "Commission Slots are full", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                                                        {
                                                                            // One CommissionViewModel instance is created here
                                                                            // and the same instance is added to each drill-down
                                                                            // row's Commissions, so all those rows share the
                                                                            // same commission object. The single-commission
                                                                            // paths pass .10M as the fifth argument, while the
                                                                            // split path passes .05M to both halves.
                                                                            commCrit = new CommissionViewModel(selectedEmp, commRate.Value, cartItem.ProductId, cartItem.PriceAfterDiscount, .10M, cartItem.Quantity);

                                                                            // add commission only for the selected item
                                                                            for (int l = 0; l < drillDownDataSource.RowCount; l++)
                                                                            {
                                                                                // The row's commission employee becomes the selected
                                                                                // user name. Existing commissions are cleared before
                                                                                // adding, so the row ends up with exactly one.
                                                                                _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].CommEmployee = selectedEmp.UserName;
                                                                                _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Commissions.Clear();
                                                                                _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Commissions.Add(commCrit);


                                                                                // clear any existing, for this item/employee, and add it to the collection
                                                                                if (cartItem.SpiffAmount > 0)
                                                                                {
                                                                                    // The spiff test and amount come from the first
                                                                                    // line, not from each row. When that amount is above
                                                                                    // zero, each row's spiffs are replaced by one spiff
                                                                                    // for the selected employee carrying that amount.
                                                                                    _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Spiffs.Clear();

                                                                                    var spiffModel = new POS2_5.ViewModels.SpiffViewModel();
                                                                                    spiffModel.EmployeeId = selectedEmp.EmployeeId;
                                                                                    spiffModel.SpiffAmount = cartItem.SpiffAmount;

                                                                                    // add spiff
                                                                                    _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Spiffs.Add(spiffModel);
                                                                                }

                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {

                                                                        // With one existing commission (or any count other
                                                                        // than two), the clerk chooses to split it or to
                                                                        // replace it. Cancelling this prompt changes
                                                                        // nothing.
                                                                        using (var splitPrompt = new SplitCommissionPrompt())
                                                                        {
                                                                            if (splitPrompt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                                                            {
                                                                                if (splitPrompt.IsSplit)
                                                                                {
                                                                                    // Splitting changes the existing first commission
                                                                                    // object in place before any row is touched. Its
                                                                                    // rate becomes .05 and its amount becomes UnitPrice
                                                                                    // times .05, so a unit price of 40.00 gives a
                                                                                    // CommissionAmount of 2.00.
                                                                                    decimal totPriceTemp = cartItem.Commissions[0].UnitPrice;
                                                                                    CommissionViewModel cvm = cartItem.Commissions[0];
                                                                                    cvm.CommissionRate = .05M;
                                                                                    cvm.CommissionAmount = totPriceTemp * .05M;
                                                                                    // The second commission is created for the selected
                                                                                    // employee using the current line's price after
                                                                                    // discount and quantity, with .05M as the fifth
                                                                                    // argument.
                                                                                    CommissionViewModel cvm2 = new CommissionViewModel(selectedEmp, commRate.Value, cartItem.ProductId, cartItem.PriceAfterDiscount, .05M, cartItem.Quantity);


                                                                                    for (int l = 0; l < drillDownDataSource.RowCount; l++)
                                                                                    {
                                                                                        // Each drill-down row is cleared and given both
                                                                                        // commission objects, in the order existing then
                                                                                        // new. The same two instances are shared by all the
                                                                                        // rows.
                                                                                        _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Commissions.Clear();

                                                                                        // set the items commission employee to use the split commission option
                                                                                        _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].CommEmployee = cvm.EmployeeUserName + " & " + cvm2.EmployeeUserName;

                                                                                        _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Commissions.Add(cvm);
                                                                                        _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Commissions.Add(cvm2);

                                                                                        // clear any existing, for this item/employee, and add it to the collection
                                                                                        if (cartItem.SpiffAmount > 0)
                                                                                        {
                                                                                            // Both employees get a spiff of the full
                                                                                            // SpiffAmount, which is not divided. A spiff amount
                                                                                            // of 5.00 therefore produces two spiffs of 5.00 on
                                                                                            // each row.
                                                                                            _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Spiffs.Clear();

                                                                                            var spiffModel = new POS2_5.ViewModels.SpiffViewModel();
                                                                                            spiffModel.EmployeeId = cvm.EmployeeId;
                                                                                            spiffModel.SpiffAmount = cartItem.SpiffAmount;

                                                                                            var spiffModel2 = new POS2_5.ViewModels.SpiffViewModel();
                                                                                            spiffModel2.EmployeeId = cvm2.EmployeeId;
                                                                                            spiffModel2.SpiffAmount = cartItem.SpiffAmount;

                                                                                            _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Spiffs.Add(spiffModel);
                                                                                            _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Spiffs.Add(spiffModel2);

                                                                                        }

                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // other employee being set as primary employee

                                                                                    commCrit = new CommissionViewModel(selectedEmp, commRate.Value, cartItem.ProductId, cartItem.PriceAfterDiscount, .10M, cartItem.Quantity);

                                                                                    // add commission only for the selected item
                                                                                    for (int l = 0; l < drillDownDataSource.RowCount; l++)
                                                                                    {
                                                                                        // Declining the split makes the selected employee
                                                                                        // the only commissioned employee. This matches the
                                                                                        // replace path above: the label is set, commissions
                                                                                        // are cleared, and one shared commission is added.
                                                                                        _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].CommEmployee = selectedEmp.UserName;
                                                                                        _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Commissions.Clear();
                                                                                        _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Commissions.Add(commCrit);

                                                                                        // clear any existing, for this item/employee, and add it to the collection
                                                                                        if (cartItem.SpiffAmount > 0)
                                                                                        {
                                                                                            // Each row's spiffs are replaced by a single spiff
                                                                                            // for the selected employee, using the first line's
                                                                                            // amount.
                                                                                            _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Spiffs.Clear();

                                                                                            var spiffModel = new POS2_5.ViewModels.SpiffViewModel();
                                                                                            spiffModel.EmployeeId = selectedEmp.EmployeeId;
                                                                                            spiffModel.SpiffAmount = cartItem.SpiffAmount;

                                                                                            _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Spiffs.Add(spiffModel);
                                                                                        }

                                                                                    }
                                                                                }
                                                                            }

                                                                        }

                                                                    }

                                                                }
                                                                else // add a new commission
                                                                {
                                                                    // This path is taken when the first line has no
                                                                    // commissions yet, and it creates a single
                                                                    // commission for the selected employee.
                                                                    commCrit = new CommissionViewModel(selectedEmp, commRate.Value, cartItem.ProductId, cartItem.PriceAfterDiscount, .10M, cartItem.Quantity);

                                                                    // add commission only for the selected item
                                                                    for (int n = 0; n < drillDownDataSource.RowCount; n++)
                                                                    {
                                                                        // The commission is appended without clearing the
                                                                        // list first. Other drill-down rows that already had
                                                                        // commissions keep them and gain this one as well.
                                                                        _vm.CartItems[drillDownDataSource[n].ListSourceRowIndex].Commissions.Add(commCrit);
                                                                        _vm.CartItems[drillDownDataSource[n].ListSourceRowIndex].CommEmployee = selectedEmp.UserName;

                                                                        // clear any existing, for this item/employee, and add it to the collection
                                                                        if (cartItem.SpiffAmount > 0)
                                                                        {
                                                                            // Spiffs, unlike commissions, are cleared on each
                                                                            // row before the single spiff is added.
                                                                            _vm.CartItems[drillDownDataSource[n].ListSourceRowIndex].Spiffs.Clear();

                                                                            var spiffModel = new POS2_5.ViewModels.SpiffViewModel();
                                                                            spiffModel.EmployeeId = selectedEmp.EmployeeId;
                                                                            spiffModel.SpiffAmount = cartItem.SpiffAmount;

                                                                            _vm.CartItems[drillDownDataSource[n].ListSourceRowIndex].Spiffs.Add(spiffModel);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else // employee is non-comm
                                                            {
                                                                // This branch runs whenever commissions are disabled
                                                                // globally, the item is NonCommission, or the
                                                                // employee is not commission-enabled. The same
                                                                // message appears in all three cases, and then a
                                                                // spiff is applied if the first line has one.
                                                                XtraMessageBox.Show("Employee is a non-commission employee");

                                                                // apply spiff for non-commission employees
                                                                if (cartItem.SpiffAmount > 0)
                                                                {
                                                                    // For the spiff-only case, every drill-down row has
                                                                    // its spiffs replaced by one spiff for the selected
                                                                    // employee.
                                                                    for (int l = 0; l < drillDownDataSource.RowCount; l++)
                                                                    {
                                                                        _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Spiffs.Clear();

                                                                        var spiffModel = new POS2_5.ViewModels.SpiffViewModel();
                                                                        spiffModel.EmployeeId = selectedEmp.EmployeeId;
                                                                        spiffModel.SpiffAmount = cartItem.SpiffAmount;

                                                                        _vm.CartItems[drillDownDataSource[l].ListSourceRowIndex].Spiffs.Add(spiffModel);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }


                                            // The pivot is refreshed whenever a cart line was
                                            // resolved, including when a prompt was cancelled or a
                                            // message was shown instead.
                                            pivotCartItems_RefreshData();
                                        }
                                    }
                                    break;
                                }
                            // The outer loop visits each cart line, but each block inside acts on
                            // the whole cart. After a successful clear, later lines have empty
                            // lists and their blocks are skipped. If the save fails, the lists
                            // stay filled and the block runs again for the next line that has
                            // commissions.
                            case ClerkOptionEnums.ClearAllCommissions:
                                {
                                    foreach (var emp in _vm.CartItems.ToList())
                                    {
                                        if (GlobalPM.Instance.EnableCommissions && emp.Commissions?.Any() == true)
                                        {
                                            // get the transaction commission Ids
                                            List<long> ids = _vm.CartItems.Where(c => c.Commissions != null).SelectMany(c => c.Commissions).Where(i => i.IsNew == false).Select(i => i.Id).ToList();

                                            // delete from detail tables
                                            using (TransactionCommissionService comm = new TransactionCommissionService())
                                            {
                                                // entList collects the entities marked for deletion.
                                                // Whether it ends up empty decides between saving to
                                                // the database and the in-memory clean-up.
                                                EntityList<Entity> entList = new EntityList<Entity>();
                                                RdbQuery query = new RdbQuery(typeof(TransactionCommission));
                                                // The query matches TransactionCommission rows whose
                                                // Id is in the collected id list.
                                                query.AddClause(RT2_5.Models.TransactionCommissionDataRow.IdEntityColumn, EntityQueryOp.In, ids);

                                                var ents = comm.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                                                foreach (var ent in ents?.ToList())
                                                {
                                                    // Each loaded entity is only marked deleted here.
                                                    // Nothing reaches the database until SaveChanges
                                                    // runs below.
                                                    ent.Delete();
                                                    entList.Add(ent);
                                                }

                                                if (entList?.Any() == true)
                                                {
                                                    // The cart is cleared only after the save reports
                                                    // Ok. On a null or failed result the cart
                                                    // commissions stay as they were and an error is
                                                    // shown.
                                                    SaveResult sr = GlobalPM.Instance.SaveChanges(3);
                                                    if (sr != null && sr.Ok)
                                                    {
                                                        foreach (var cartItem in _vm.CartItems?.ToList())
                                                        {
                                                            cartItem.CommEmployee = string.Empty;
                                                            cartItem.Commissions.Clear();
                                                        }

                                                        XtraMessageBox.Show("Commissions Cleared");
                                                    }
                                                    else
                                                    {
                                                        XtraMessageBox.Show("Issue Deleting Existing Commissions!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                    }
                                                }
                                                else
                                                {
                                                    // When no saved rows were found, every in-memory
                                                    // commission is gathered before the lists are
                                                    // cleared. Collecting them first matters because
                                                    // clearing the lists afterwards would leave nothing
                                                    // to pass on.
                                                    List<CommissionViewModel> itemsToDelete = new List<CommissionViewModel>();

                                                    foreach (var cartItem in _vm.CartItems?.ToList())
                                                    {
                                                        if (cartItem.Commissions?.Any() == true)
                                                        {
                                                            itemsToDelete.AddRange(cartItem.Commissions.ToList());
                                                        }

                                                        cartItem.CommEmployee = string.Empty;
                                                        cartItem.Commissions.Clear();
                                                    }

                                                    // The collected commissions are handed to
                                                    // DeleteCommissionRecords once all cart lines have
                                                    // been emptied.
                                                    DeleteCommissionRecords(itemsToDelete);


                                                    XtraMessageBox.Show("Commissions Cleared");
                                                }
                                            }
                                        }

                                        // Spiffs follow the same pattern as commissions,
                                        // controlled by EnableSpiffs. Success shows no message,
                                        // but a failed save shows an error.
                                        if (GlobalPM.Instance.EnableSpiffs && emp.Spiffs?.Any() == true)
                                        {
                                            // get the transaction spiff Ids
                                            List<long> ids = _vm.CartItems.Where(c => c.Spiffs != null).SelectMany(c => c.Spiffs).Where(i => i.IsNew == false).Select(i => i.Id).ToList();

                                            // delete from detail tables
                                            using (TransactionDetailSpiffService spiff = new TransactionDetailSpiffService())
                                            {
                                                EntityList<Entity> entList = new EntityList<Entity>();
                                                RdbQuery query = new RdbQuery(typeof(TransactionDetailSpiff));
                                                query.AddClause(TransactionDetailSpiffDataRow.IdEntityColumn, EntityQueryOp.In, ids);

                                                var ents = spiff.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                                                foreach (var ent in ents?.ToList())
                                                {
                                                    ent.Delete();
                                                    entList.Add(ent);
                                                }

                                                if (entList?.Any() == true)
                                                {
                                                    // Each cart line's spiffs are cleared only after a
                                                    // successful save. On failure the lines keep their
                                                    // spiffs.
                                                    SaveResult sr = GlobalPM.Instance.SaveChanges(3);
                                                    if (sr != null && sr.Ok)
                                                    {
                                                        foreach (var cartItem in _vm.CartItems?.ToList())
                                                        {
                                                            cartItem.Spiffs.Clear();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        XtraMessageBox.Show("Issue Deleting Existing Spiffs!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                    }
                                                }
                                                else
                                                {
                                                    // With no saved spiff rows, the in-memory spiff
                                                    // lists are simply cleared, and no delete helper is
                                                    // called.
                                                    foreach (var cartItem in _vm.CartItems?.ToList())
                                                    {
                                                        cartItem.Spiffs.Clear();
                                                    }
                                                }
                                            }
                                        }


                                    }

                                    // The pivot is refreshed once, after the loop over all cart
                                    // lines.
                                    pivotCartItems_RefreshData();
                                    break;
                                }
                            case ClerkOptionEnums.PrintPickTicket:
                                {
                                    PrintPickTicket();
                                    break;
                                }
                            case ClerkOptionEnums.AddArPayment:
                                {
                                    AddArPayment();
                                    break;
                                }
                            case ClerkOptionEnums.GiftCardOptions:
                                {
                                    ProcessPrePaidOptions();
                                    break;
                                }
                            case ClerkOptionEnums.SetOutOfStateTaxExempt:
                                {
                                    // This only turns the exemption on, untaxing the lines
                                    // already in the cart. Choosing it again has no effect.
                                    if (!_vm.OutOfStateTaxExemption)
                                    {
                                        // This runs only while the exemption is off, so choosing
                                        // the option a second time does not call
                                        // OutOfStateTaxExempt again.
                                        OutOfStateTaxExempt();
                                    }
                                    break;
                                }
                            case ClerkOptionEnums.VoidSalesOrder:
                                {
                                    VoidSalesOrder();
                                    break;
                                }
                            case ClerkOptionEnums.SendSmsToCustomer:
                                {
                                    SendSmsToCustomer();
                                    break;
                                }
                            case ClerkOptionEnums.SendSmsReadyForPickup:
                                {
                                    SendSmsToCustomer_ReadyForPickup();
                                    break;
                                }
                            case ClerkOptionEnums.SendSmsNeedContact:
                                {
                                    SendSmsToCustomer_NeedContact();
                                    break;
                                }
                            case ClerkOptionEnums.ViewStyleMatrix:
                                {
                                    // ResultTag carries the extra value the dialog returned
                                    // alongside this option.
                                    ViewStyleMatrix(frm.ResultTag);
                                    break;
                                }
                            case ClerkOptionEnums.ImportCounts:
                                {
                                    ImportQuantities();
                                    break;
                                }
                            case ClerkOptionEnums.ViewBundles:
                                {
                                    ViewBundles();
                                    break;
                                }
                            case ClerkOptionEnums.AstroLoyalty:
                                {
                                    LaunchAstroLoyalty();
                                    break;
                                }
                            // Turning an estimate into a sales order sets both the type name and
                            // the type id 3 on the view model. The transaction entity is updated
                            // too when one exists and is not a null entity.
                            case ClerkOptionEnums.MarkEstimateAsSalesOrder:
                                {
                                    _vm.TransactionType = SalesOrderConst;
                                    _vm.TransactionTypeId = 3;

                                    if (_vm.Transaction != null && !_vm.Transaction.IsNullEntity)
                                    {
                                        _vm.Transaction.TransactionTypeId = 3;
                                    }

                                    // The pivot is refreshed before RecalculateTotals(false) runs.
                                    // The pole display is updated after the recalculation so it
                                    // shows the new totals.
                                    pivotCartItems_RefreshData();

                                    _vm.RecalculateTotals(false);
                                    UpdatePoleDisplayNow();
                                    // FocusBarcode runs here and again after the catch block.
                                    FocusBarcode();

                                    break;
                                }
                            case ClerkOptionEnums.ViewWorkOrdersForTransaction:
                                {
                                    // Work orders are looked up by the saved transaction's Id, so
                                    // an unsaved transaction only gets a message.
                                    if (_vm.TransactionCreated == true)
                                    {
                                        ShowWorkOrders(_vm.Transaction.Id);
                                    }
                                    else
                                    {
                                        XtraMessageBox.Show("Transaction Must be saved first");
                                    }
                                    break;
                                }
                            case ClerkOptionEnums.PrintSoPo:
                                {
                                    PrintSoPo();
                                    break;
                                }
                            case ClerkOptionEnums.AddNewProduct:
                                {
                                    AddNewProduct();
                                    break;
                                }
                            case ClerkOptionEnums.ShowSOSummary:
                                {
                                    ShowSOSummary();
                                    break;
                                }
                            case ClerkOptionEnums.ViewTransactionAudits:
                                {
                                    ShowTransactionAudits();
                                    break;
                                }
                            case ClerkOptionEnums.CheckCustomerPriceBook:
                                {
                                    // CheckCustomerPriceBook runs only when a customer is selected
                                    // and uses a price book. Otherwise the option does nothing and
                                    // shows no message.
                                    if (_vm.SelectedCustomer?.UsePriceBook == true)
                                    {
                                        CheckCustomerPriceBook();
                                    }
                                    break;
                                }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged with GlobalPM's ExCoreInfo, and its message text is
                // shown to the clerk. Execution then continues to the closing calls.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }

            // These closing calls run after every outcome: an option handled, the dialog
            // cancelled, or an exception caught.
            _vm.SetHoldHeldVisible();
            FocusBarcode();
        }

    }
}
