/*
 * Applies the discount chosen in a discount prompt to cart lines on the pivot sales screen, first
 * asking for a reason when the workstation requires one. The prompt result chooses percent or
 * amount, and a scope: all lines, the rows behind the focused pivot cell, the selected lines, or
 * the single focused line. Percent scopes pass each eligible line to ApplyDiscountResult_CartItem
 * with a shared work-order list and a shared list of entities to save, then save that list in one
 * call. Amount scopes hand their lines to ApplyTo, while the single-line paths update the line and
 * its work order detail directly. Lines discounted here are tallied and logged as a trace, skipped
 * bundles are reported in one message box, and the second-screen display is refreshed when
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using RT2_5.Models;
using POS2_5.ViewModels;

namespace POS2_5.UserControls
{
    public partial class PivotSalesScreen : DevExpress.XtraEditors.XtraUserControl
    {
        #region Methods     
        private void ApplyDiscountResult(Common.DiscountPromptResult promptResult, string reason)
        {
            // A reason is asked for only when the workstation demands it and the chosen discount
            // is non-zero, so clearing a discount never prompts. Cancelling the prompt returns
            // before any line is changed or saved.
            if (((RT2_5.Models.WorkstationDataRow)GlobalPM.Instance.Workstation).RequireDiscountReason && promptResult.SelectedDiscount != decimal.Zero)
            {
                using (var pr = new Prompts.ReasonPrompt())
                {
                    if (pr.ShowDialog() == DialogResult.OK)
                    {
                        // The reason typed in the prompt replaces the reason passed in, and it is
                        // used for every line below.
                        reason = pr.ResultingReason;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // Counts bundle lines that were skipped. Any non-zero count produces a single message
            // at the end, whatever the count.
            var cantApply = 0;
            // Work order details changed by the percent paths are queued here so that each scope
            // can save them with one SaveEntitesSafely call.
            var entitiesToSave = new EntityList<Entity>();
            // Keyed by the log text for a line, which holds the SKU and the percent it ended with.
            // The value sums quantities, so two lines of the same SKU at 0.15 with quantities 2
            // and 3 give one entry with quantity 5.
            var itemDiscSet = new Dictionary<string, decimal>();
            if (promptResult.IsPercent)
            {
               // The percent goes through DecimalTools.Truncate at 6 places once, and that same
               // value is given to every line in the percent scopes.
               decimal perc = RT2_5.Models.Utilities.DecimalTools.Truncate(promptResult.SelectedDiscount, 6);
                if (promptResult.ApplyToAll)
                {
                    // Return lines, the DISCOUNT line and non-discountable lines are left out.
                    // Bundles stay in the list so the loop can count them.
                    var toProcess = _vm.CartItems
                    .Where(i=> !i.IsReturnItem && i.SkuExtended != "DISCOUNT" && !i.IsNonDiscount)?.ToList();
                    // Only lines with a TransactionId above zero are used for the lookup. The work
                    // order details are fetched in one query and passed by ref to each per-line
                    // call.
                    var tranDetIds = toProcess?.Where(p=>p.TransactionId > 0)?.Select(i=>i.TransactionDetailId).ToList();
                    var workOrders = Utilities.WorkOrderUtils.GetWorkOrderDetailsByTransactionDetailIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), tranDetIds, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                    foreach (var item in toProcess)
                    {
                        if (item.BundleId == null)
                        {
                            ApplyDiscountResult_CartItem(item, perc, reason, ref workOrders, ref entitiesToSave);
                            // The text is built after the call, so it shows the percent the line
                            // actually ended with.
                            var message = $"SkuExt: {item.SkuExtended} Discount Perc Set To: {item.DiscountPercent}";
                            if (!itemDiscSet.ContainsKey(message))
                            {
                                itemDiscSet.Add(message, item.Quantity);
                            }
                            else
                            {
                                itemDiscSet[message] += item.Quantity;
                            }
                        }
                        else
                        {
                            cantApply += 1;
                        }
                    }
                    // The save runs only when at least one entity was queued by the per-line
                    // calls.
                    if (entitiesToSave.Count() > 0)
                    {
                        GlobalPM.Instance.SaveEntitesSafely(entitiesToSave, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    }
                }
                else if (promptResult.ApplyRow)
                {
                    var toProcess = new List<POS2_5.ViewModels.CartItemViewModel>();
                    // These are the column and row of the focused pivot cell. If the grid or its
                    // cells are null, both fall back to 0.
                    var selected = pivotCartItems?.Cells?.FocusedCell.X ?? 0;
                    var selected2 = pivotCartItems?.Cells?.FocusedCell.Y ?? 0;
                    // The drill-down source lists the underlying records that make up the focused
                    // cell. Their ListSourceRowIndex is used directly as an index into
                    // _vm.CartItems, so this relies on that list being the one the pivot is bound
                    // to.
                    var ms = pivotCartItems.CreateDrillDownDataSource(selected, selected2);
                    for (int i = 0; i < ms.RowCount; i++)
                    {
                        CartItemViewModel itm = _vm.CartItems[ms[i].ListSourceRowIndex];
                        if (itm != null)
                            toProcess.Add(itm);
                    }

                    // As in the all-lines scope, only lines from a saved transaction send their
                    // detail ids to the work order lookup.
                    var tranDetIds = toProcess?.Where(p => p.TransactionId > 0)?.Select(i => i.TransactionDetailId)?.ToList();
                    var workOrders = Utilities.WorkOrderUtils.GetWorkOrderDetailsByTransactionDetailIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), tranDetIds, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                    foreach (var item in toProcess)
                    {
                        // As in the other branches, return and DISCOUNT lines are filtered
                        // out here. Non-discountable lines are skipped silently and only bundles
                        // count toward cantApply.
                        if (!item.IsReturnItem && item.SkuExtended != "DISCOUNT" && !item.IsNonDiscount && item.BundleId == null)
                        {
                            ApplyDiscountResult_CartItem(item, perc, reason, ref workOrders, ref entitiesToSave);
                            var message = $"SkuExt: {item.SkuExtended} Discount Perc Set To: {item.DiscountPercent}";
                            if (!itemDiscSet.ContainsKey(message))
                            {
                                itemDiscSet.Add(message, item.Quantity);
                            }
                            else
                            {
                                itemDiscSet[message] += item.Quantity;
                            }
                        }
                        else if (item.BundleId != null)
                        {
                            cantApply += 1;
                        }

                    }
                    // The queue is cleared after saving, leaving it empty for the rest of the
                    // method.
                    if (entitiesToSave.Count() > 0)
                    {
                        GlobalPM.Instance.SaveEntitesSafely(entitiesToSave, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                        entitiesToSave.Clear();
                    }

                }
                else if (promptResult.Selected)
                {
                    // GetSelectedBasedOnPrefrence supplies the lines. With none, the method
                    // returns without a message, a log entry or a display update.
                    var toProcess = GetSelectedBasedOnPrefrence();
                    if (toProcess.Count == 0)
                        return;

                    // The same eligibility filter as the all-lines scope. Bundles remain in the
                    // list so they can be counted below.
                    var discountable = toProcess?.Where(i=> !i.IsReturnItem && i.SkuExtended != "DISCOUNT" && !i.IsNonDiscount)?.ToList();
                    // Like the other branches, this lookup passes the TransactionDetailId
                    // values of lines that belong to a saved transaction.
                    var workOrders = Utilities.WorkOrderUtils.GetWorkOrderDetailsByTransactionDetailIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), discountable?.Where(p=>p.TransactionId > 0)?.Select(i=>i.TransactionDetailId).ToList(), EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    foreach (var item in discountable)
                    {
                        if (item.BundleId == null)
                        {
                            ApplyDiscountResult_CartItem(item, perc, reason, ref workOrders, ref entitiesToSave);
                            var message = $"SkuExt: {item.SkuExtended} Discount Perc Set To: {item.DiscountPercent}";
                            if (!itemDiscSet.ContainsKey(message))
                            {
                                itemDiscSet.Add(message, item.Quantity);
                            }
                            else
                            {
                                itemDiscSet[message] += item.Quantity;
                            }
                        }
                        // This test is the exact opposite of the one above, so each line either
                        // gets the discount or is counted as a bundle.
                        if (item.BundleId != null)
                        {
                            cantApply += 1;
                        }
                    }
                    if (entitiesToSave.Count() > 0)
                    {
                        GlobalPM.Instance.SaveEntitesSafely(entitiesToSave, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    }
                }
                else
                {
                    //apply individually to the focused cell
                    CartItemViewModel focused = GetSelectedBasedOnPrefrence().FirstOrDefault();
                    if (focused == null)
                        return;
                    // The tax category comes from the line's category code and is needed by SetTax
                    // below.
                    var taxCatg = _vm.GetTaxCatg(focused?.CategoryCode);
                    // The line must have a positive price. Return lines and DISCOUNT lines are
                    // left untouched, as are bundles and non-discountable lines.
                    if (focused.Price > 0 && !focused.IsReturnItem && focused.SkuExtended != "DISCOUNT" && !focused.IsNonDiscount && focused.BundleId == null)
                    {
                        // The amount is derived from the percent and cut to 2 places. For example,
                        // a price of 20.00 at 0.15 gives 3.00.
                        focused.DiscountPercent = RT2_5.Models.Utilities.DecimalTools.Truncate(promptResult.SelectedDiscount, 6);
                        focused.DiscountAmount = RT2_5.Models.Utilities.DecimalTools.Truncate(focused.Price * focused.DiscountPercent, 2);
                        // Tax is recalculated after the discount is set so that it reflects the
                        // discounted line. Commissions are then recalculated from the updated
                        // line.
                        focused?.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, taxCatg);
                        focused?.RecalculateCommissions();
                        // A line on a work order gets its own detail lookup by
                        // TransactionDetailId. Its reason, percent, amount, tax and tax rate are
                        // copied over, with TaxRateId set to 0 when the line has no tax rate.
                        if (focused.OnWorkOrder)
                        {
                            WorkOrderDetail woDet = Utilities.WorkOrderUtils.GetWorkOrderDetailsByTransactionDetailIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), new List<long>() { focused.TransactionDetailId }, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo)?.FirstOrDefault();    
                            woDet.DiscountReason = reason;
                            woDet.DiscPerc = perc;
                            woDet.DiscountAmount = focused.DiscountAmount;
                            woDet.Tax = focused.Tax;
                            woDet.TaxRateId = focused.TaxRate?.Id ?? 0;
                            entitiesToSave.Add(woDet);
                        }
                        var message = $"SkuExt: {focused.SkuExtended} Discount Perc Set To: {focused.DiscountPercent}";
                        if (!itemDiscSet.ContainsKey(message))
                        {
                            itemDiscSet.Add(message, focused.Quantity);
                        }
                        else
                        {
                            itemDiscSet[message] += focused.Quantity;
                        }

                        // Only the work order detail, if any, is saved here, and the queue is
                        // cleared afterwards.
                        if (entitiesToSave.Count() > 0)
                        {
                            GlobalPM.Instance.SaveEntitesSafely(entitiesToSave, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            entitiesToSave.Clear();
                        }
                    }
                }
            }
            else
            {
                // For amounts, only the DISCOUNT line and non-discountable lines are filtered out,
                // so return lines stay in.
                if (promptResult.ApplyRow)
                {
                    List<POS2_5.ViewModels.CartItemViewModel> selItems = GetSelectedItems()
                        ?.Where(i => i.SkuExtended != "DISCOUNT" && !i.IsNonDiscount)?.ToList();
                    // With no eligible lines, the user is told and the method returns before
                    // logging or updating the display.
                    if (selItems.Count() == 0)
                    {
                        XtraMessageBox.Show("No Items where available to be discounted.");
                        return;
                    }
                    // ApplyTo receives the running bundle count and returns it updated. Lines it
                    // discounts are not added to the tally logged below.
                    cantApply = ApplyTo(promptResult, reason, cantApply, selItems);
                }
                else if (promptResult.ApplyToAll)
                {
                    var applTo = _vm.CartItems.Where(i => i.SkuExtended != "DISCOUNT" && !i.IsNonDiscount)?.ToList();
                    if (applTo?.Count() == 0)
                    {
                        XtraMessageBox.Show("No Items where available to be discounted.");
                        return;
                    }
                    cantApply = ApplyTo(promptResult, reason, cantApply, applTo);
                }
                else if (promptResult.Selected)
                {
                    // This scope uses each cart line's Selected flag rather than the grid
                    // selection.
                    var applTo = _vm.CartItems.Where(i => i.Selected && i.SkuExtended != "DISCOUNT" && !i.IsNonDiscount)?.ToList();
                    if (applTo?.Count() == 0)
                    {
                        XtraMessageBox.Show("No Items where available to be discounted.");
                        return;
                    }
                    cantApply = ApplyTo(promptResult, reason, cantApply, applTo);
                }
                else
                {
                    //apply individually to the focused cell
                    CartItemViewModel focused = GetSelectedItems()?.FirstOrDefault(i => i.SkuExtended != "DISCOUNT" && !i.IsNonDiscount);
                    // The lookup runs even when no focused line was found, in which case it is
                    // given a null category.
                    var taxCatg = _vm.GetTaxCatg(focused?.CategoryCode);

                    // A positive amount discounts the focused line, as long as it is neither a
                    // bundle nor non-discountable.
                    if (promptResult.SelectedDiscount > 0)
                    {
                        if (focused != null && focused.SkuExtended != "DISCOUNT" && !focused.IsNonDiscount && focused.BundleId == null)
                        {
                            var amt = promptResult.SelectedDiscount;
                            // The amount is capped at the price. For example, 25 off a 20.00 line
                            // becomes 20.00, which is a percent of 1.
                            if (amt > focused.Price)
                            {
                                amt = focused.Price;
                            }
                            // A null reason is stored as an empty string on the line.
                            focused.DiscountReason = reason ?? string.Empty;
                            // The percent is derived back from the amount, for example 5 / 20.00
                            // gives 0.25, and truncated to 6 places. A zero price gives a percent
                            // of zero.
                            focused.DiscountPercent = focused.Price == 0 ? 0 : RT2_5.Models.Utilities.DecimalTools.Truncate(amt / focused.Price, 6);
                            focused.DiscountAmount = amt;
                            focused.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, taxCatg);
                            focused.RecalculateCommissions();
                            if (focused.OnWorkOrder)
                            {
                                WorkOrderDetail woDet = Utilities.WorkOrderUtils.GetWorkOrderDetailsByTransactionDetailIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), new List<long>() { focused.TransactionDetailId }, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo)?.FirstOrDefault();
                                woDet.DiscountReason = reason;
                                woDet.DiscPerc = focused.DiscountPercent;
                                woDet.DiscountAmount = focused.DiscountAmount;
                                woDet.Tax = focused.Tax;
                                woDet.TaxRateId = focused.TaxRate?.Id ?? 0;
                                // On this path the discount and tax are copied to the work
                                // order, and the detail is saved straight away rather than
                                // batched.
                                GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity>() { woDet }, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            }
                            var message = $"SkuExt: {focused.SkuExtended} Discount Perc Set To: {focused.DiscountPercent}";
                            if (!itemDiscSet.ContainsKey(message))
                            {
                                itemDiscSet.Add(message, focused.Quantity);
                            }
                            else
                            {
                                itemDiscSet[message] += focused.Quantity;
                            }
                        }
                        else if (focused != null && focused.BundleId != null)
                        {
                            cantApply += 1;
                        }
                    }
                    else if (promptResult.SelectedDiscount < 0 && focused != null && focused.IsReturnItem)
                    {
                        if (!focused.IsNonDiscount && focused.BundleId == null)
                        {
                            var amt = promptResult.SelectedDiscount;    
                            if (Math.Abs(amt) > Math.Abs(focused.Price))
                            {
                                amt = focused.Price;
                            }
                            // The reason, percent and amount are set before SetTax and
                            // RecalculateCommissions, which work from the line's new values.
                            focused.DiscountReason = reason ?? string.Empty;
                            focused.DiscountPercent = RT2_5.Models.Utilities.DecimalTools.Truncate(amt / focused.Price, 6);
                            focused.DiscountAmount = amt;
                            focused.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, taxCatg);
                            focused.RecalculateCommissions();
                            if (focused.OnWorkOrder)
                            {
                                WorkOrderDetail woDet = Utilities.WorkOrderUtils.GetWorkOrderDetailsByTransactionDetailIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), new List<long>() { focused.TransactionDetailId }, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo)?.FirstOrDefault();
                                woDet.DiscountReason = reason;
                                woDet.DiscPerc = focused.DiscountPercent;
                                woDet.DiscountAmount = focused.DiscountAmount;
                                woDet.Tax = focused.Tax;
                                woDet.TaxRateId = focused.TaxRate?.Id ?? 0;
                                // As on the positive path, the work order detail is saved
                                // immediately instead of being queued.
                                GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity>() { woDet }, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            }
                        }
                        else if (focused.BundleId != null)
                        {
                            cantApply += 1;
                        }
                    }
                    else if (focused != null && focused.SkuExtended != "DISCOUNT")
                    {
                        focused.DiscountReason = string.Empty;
                        focused.DiscountPercent = 0;
                        focused.DiscountAmount = 0;
                        focused.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, taxCatg);
                        focused.RecalculateCommissions();
                    }
                }
            }

            // Each tally entry becomes one line of the form "SkuExt: X Discount Perc Set To: 0.15,
            // Qty: 5" under a "Discounts Set:" heading, written as a single trace entry.
            if (itemDiscSet.Count > 0)
            {
                var discSet = $"Discounts Set: {Environment.NewLine}";
                var items = new List<string>();
                foreach (var item in itemDiscSet)
                {
                    items.Add($"{item.Key}, Qty: {item.Value}");
                }

                discSet += string.Join(Environment.NewLine, items);

                EntityServices.Services.LoggingService.Instance.LogTrace("Sales Screen", discSet, GlobalPM.Instance.LoggingLevel);
            }

            // Shown once for the whole call, however many bundles were skipped.
            if (cantApply > 0)
            {
                XtraMessageBox.Show("You had one or more bundles selected. Bundles cannot be discounted.");
            }

            if (_enableSecondScreenDisplay)
            {
                // The second screen is sent the updated cart as a list, and an activity entry is
                // queued for the activity timer to display.
                UpdatePoleDisplay?.Invoke(EntityServices.Enums.PoleDisplayActionEnums.Updated, _vm.CartItems?.ToList());
                _activities.Add("Discount Applied");
                timerUpdateActivity.Start();
            }
        }
        #endregion

    }


}
