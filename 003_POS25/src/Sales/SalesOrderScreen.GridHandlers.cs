/*
 * Handles the events of a sales-order screen. The cart grid's rows map by data-source index onto
 * the view model's CartItems, and the work-orders grid maps onto WorkOrderEntities in the same
 * way. Most cart edits follow one path: the line's view model changes, SetOrUpdateEntityFields
 * pushes it into its entities, and SaveIfCreated saves only once the order is stored. An audit
 * entry is then written, totals are recalculated and the grid is refreshed. Slow reads run in
 * BackgroundWorker DoWork methods and touch controls only in their RunWorkerCompleted handlers.
 * Recall first loads related entities into the persistence manager's cache, so its completion
 * handler can read them back with CacheOnly queries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Amazon.S3;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common;
using POS2_5.Common.Utils;
using POS2_5.Enums;
using POS2_5.EpsClasses;
using POS2_5.HeldTransactionScreens;
using POS2_5.Prompts;
using POS2_5.Reporting;
using POS2_5.UserControls;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using POS2_5.WorkOrders;
using RT2_5.Models;
using RT_CoreUi.AWS;
using RT_CoreUi.Forms;

namespace POS2_5.Sales
{
    public partial class SalesOrderScreen
    {
        /// <summary>
        /// Uses the data-source row index rather than the visible row handle, so the row still maps
        /// to the right CartItems entry when the grid is sorted, grouped or filtered. A negative
        /// index, or one past the end of the list, gives null, so every caller must handle null.
        /// </summary>
        private SoCartItemViewModel FocusedCartItem()
        {
            var index = gvItems_SO.GetFocusedDataSourceRowIndex();
            return index > -1 && index < _vm.CartItems.Count ? _vm.CartItems[index] : null;
        }

        /// <summary>
        /// Same lookup as FocusedCartItem, but for the work-orders grid over WorkOrderEntities. The
        /// notes, comment, serviced-item, image and SMS handlers all act on the work order this
        /// returns.
        /// </summary>
        private WorkOrder FocusedWorkOrderEntity()
        {
            var index = gvWorkOrders.GetFocusedDataSourceRowIndex();
            return index > -1 && index < _vm.WorkOrderEntities.Count ? _vm.WorkOrderEntities[index] : null;
        }

        /// <summary>
        /// Saves the pending changes of a transaction that is already stored.
        /// </summary>
        private void SaveIfCreated()
        {
            // Before the order has been created nothing is written here, and edits stay only on
            // the in-memory entities.
            if (_vm.TransactionCreated)
            {
                GlobalPM.Instance.SaveChanges(3);
            }
        }

        #region Cart grid
        private void gcItems_Click(object sender, EventArgs e)
        {
            // Passes null when no line is focused, so SetProductDetails is also reached with
            // nothing selected.
            SetProductDetails(FocusedCartItem());
        }

        private void gcItems_SO_DoubleClick(object sender, EventArgs e)
        {
            // Unlike a single click, a double click does nothing on an empty focus, and it moves
            // the dock to the Products tab where the details are shown.
            var item = FocusedCartItem();
            if (item != null)
            {
                SetProductDetails(item);
                tabControlDock.SelectedTabPage = tabpageProducts;
            }
        }

        private void gvItems_SO_RowClick(object sender, RowClickEventArgs e)
        {
            // Row clicks and plain grid clicks both refresh the details from the focused line.
            SetProductDetails(FocusedCartItem());
        }

        /// <summary>
        /// Lines that are picked up, or on a work order that is no longer open, keep their values.
        /// </summary>
        private void gvItems_ShowingEditor(object sender, CancelEventArgs e)
        {
            // A line with nothing focused can never be edited.
            var item = FocusedCartItem();
            // Each rule leaves one column open. A picked-up line accepts only Notes. A line with
            // WorkOrderId above 1 and a status other than "OPEN" accepts only the status column,
            // so it can be reopened; a null status counts as open. A picked-up line on a closed
            // work order is locked entirely: on Notes the second rule cancels, and on the status
            // column the first rule does.
            e.Cancel = item == null || (item.PickedUp == true && gvItems_SO.FocusedColumn != colNotes)
                || (item.WorkOrderId > 1 && item.WorkOrderStatus != null && item.WorkOrderStatus != "OPEN" && gvItems_SO.FocusedColumn != colWorkOrderStatus);
        }

        private void gvItems_SO_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var item = FocusedCartItem();
            // Matches the guard in splitQuantityToolStripMenuItem_Click, so the menu entry is only
            // offered when a split can actually happen: whole-unit lines with at least two units.
            splitQuantityToolStripMenuItem.Visible = item != null && item.Quantity > 1 && !item.IsUOM;
            hideColumnToolStripMenuItem.Visible = gvItems_SO.FocusedColumn != null;
        }

        private void hideColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hiding a column only changes its visibility, so the grid's customization form can
            // bring it back.
            if (gvItems_SO.FocusedColumn != null)
            {
                gvItems_SO.FocusedColumn.Visible = false;
            }
        }

        private void gvItems_SO_ShowCustomizationForm(object sender, EventArgs e)
        {
            // The customization form is hosted in groupFieldList on the field-list tab instead of
            // floating over the grid.
            groupFieldList.ShowCustomizationForm(gvItems_SO);
            tabControlDock.SelectedTabPage = tabPageFieldList;
        }

        private void gvItems_SO_HideCustomizationForm(object sender, EventArgs e)
        {
            // GroupFieldList_GroupClosed below returns the dock to the sales grid once that group
            // is closed.
            groupFieldList.HideCustomizationForm();
        }

        private void GroupFieldList_GroupClosed()
        {
            tabControlDock.SelectedTabPage = tabpageSalesGrid;
        }

        /// <summary>
        /// The quantity edit is handled on change; while it runs other grid edits wait.
        /// </summary>
        private void repositoryItemQuantity_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // The flag is set on every change of the quantity editor and is not cleared in this
            // handler.
            _gridEditInProgress = true;
            // Blocks only values that parse as negative. Text that does not parse, such as "abc",
            // makes TryParse false and so passes this check; "-2" is cancelled and "0" is allowed.
            e.Cancel = FocusedCartItem() == null || (decimal.TryParse(e.NewValue?.ToString(), out var qty) && qty < 0);
        }

        private void repositoryItemDiscountAmount_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var item = FocusedCartItem();
            // Non-discountable and return lines refuse discount edits; the percent editor shares
            // this rule.
            e.Cancel = item == null || item.IsNonDiscount || item.IsReturnItem;
        }

        private void repositoryItemDiscountPercent_EditValueChanging(object sender, ChangingEventArgs e)
        {
            repositoryItemDiscountAmount_EditValueChanging(sender, e);
        }

        private void repositoryItemDiscountAmount_EditValueChanged(object sender, EventArgs e)
        {
            var item = FocusedCartItem();
            if (item != null && decimal.TryParse((sender as BaseEdit)?.EditValue?.ToString(), out var amount))
            {
                // The amount is capped at the line price. With price 20 and entry 25, the amount
                // becomes 20 and the percent becomes 1.
                item.DiscountAmount = Math.Min(amount, item.Price);
                // The percent is a fraction truncated, not rounded, to six places. For example, 5
                // off 30 gives 0.166666. A zero price gives 0, which avoids dividing by zero.
                item.DiscountPercent = item.Price != 0 ? RT2_5.Models.Utilities.DecimalTools.Truncate(item.DiscountAmount / item.Price, 6) : 0;
                ApplyLineChange(item, $"Discount of {item.DiscountAmount:C} set on {item.SkuExtended}");
            }
        }

        private void repositoryItemDiscountPercent_EditValueChanged(object sender, EventArgs e)
        {
            var item = FocusedCartItem();
            if (item != null && decimal.TryParse((sender as BaseEdit)?.EditValue?.ToString(), out var percent))
            {
                // The percent is stored as entered and the amount is derived from it. The P format
                // multiplies by 100, so the audit reads correctly only for a fraction, e.g. 0.15
                // shows as 15.00 %.
                item.DiscountPercent = percent;
                item.DiscountAmount = GetDiscountAmount(0, percent, item.Price);
                ApplyLineChange(item, $"Discount of {percent:P} set on {item.SkuExtended}");
            }
        }

        /// <summary>
        /// A changed line is retaxed and its details updated, saved when the order is stored.
        /// </summary>
        private void ApplyLineChange(SoCartItemViewModel item, string audit)
        {
            // Taxes are recalculated before SetOrUpdateEntityFields runs, so whatever it copies
            // from the line already reflects the new discount and tax. The save comes after that
            // copy, so the stored rows match the line.
            RecalculateItemTaxes(item);
            item.SetOrUpdateEntityFields();
            SaveIfCreated();
            CreateTransactionAudit(audit);
            // PostEditor commits the active cell editor's value to the row before totals are
            // recalculated and the grid is repainted.
            gvItems_SO.PostEditor();
            RecalculateTotals();
            gvItems_SO.RefreshData();
        }

        private void repositoryItemMemoEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Posting on every change sends the text to the row at once, without waiting for the
            // cell to lose focus.
            gvItems_SO.PostEditor();
        }

        private void repositoryItemMemoEdit1_DoubleClick(object sender, EventArgs e)
        {
            var item = FocusedCartItem();
            if (item == null)
            {
                return;
            }
            // The prompt's length limit is taken from the Notes column of the transaction detail,
            // so an entered note cannot exceed what the column holds.
            using (var prompt = new LineItemNotesPrompt(item.Notes, PmUtilities.GetStringFieldLength(TransactionDetailDataRow.NotesEntityColumn)))
            {
                if (prompt.ShowDialog() == DialogResult.OK)
                {
                    // The note and its audit are applied only on OK; cancelling leaves the line's
                    // note unchanged.
                    item.Notes = prompt.EnteredNote;
                    ApplyLineChange(item, "Note Added to " + item.FullProductDescription + ": " + item.Notes);
                }
            }
        }

        /// <summary>
        /// The remove button of the cart line: its details go and the line leaves the cart.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var item = FocusedCartItem();
            // AllowRemoval is asked about the line's full quantity, because the whole line goes.
            if (item == null || !AllowRemoval(item, item.Quantity))
            {
                return;
            }
            // A checkpoint is taken so a failed save can return every entity to its state before
            // the removal.
            GlobalPM.Instance.BeginCheckpoint();
            // Details still in the Added state have never been stored, so removing them from the
            // persistence manager is enough. Details already stored need a delete and a save.
            var added = item.TransactionDetails.Where(d => d.RowState == DataRowState.Added).ToList();
            var existing = item.TransactionDetails.Except(added).ToList();
            if (added.Count > 0)
            {
                GlobalPM.Instance.PersistenceManager.RemoveEntities(SetEntitiesToRemove(added));
            }
            if (existing.Count > 0)
            {
                DeleteCreatedDetails(existing, existing.Select(d => d.Id).ToList());
            }
            // A save happens only when stored details were deleted. A null or failed save result
            // rolls back to the checkpoint, shows an error, and keeps the line in the cart.
            if (existing.Count > 0 && !(GlobalPM.Instance.SaveChanges()?.Ok ?? false))
            {
                GlobalPM.Instance.RollbackCheckpoint();
                XtraMessageBox.Show("Error Removing Item From Cart", "Error Removing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The audit records the quantity before the line leaves the cart and is written only
            // after deletion succeeded.
            CreateTransactionAudit($"{GlobalPM.Instance.CurrentCashier.UserName} Removed {item.Quantity} {item.SkuExtended} {item.FullProductDescription}", true);
            _vm.CartItems.Remove(item);
            // CheckBlankWOs runs after the removal, so it sees the cart without this line.
            CheckBlankWOs();
            RecalculateTotals();
            gvItems_SO.RefreshData();
            FocusBarcode();
        }

        /// <summary>
        /// The details button of the cart line shows the product's details.
        /// </summary>
        private void repositoryItemButtonEdit2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The details button behaves exactly like double-clicking the row.
            gcItems_SO_DoubleClick(sender, e);
        }

        private void repoLineItemCustomer_EditValueChanged(object sender, EventArgs e)
        {
            gvItems_SO.PostEditor();
        }

        private void repoLineItemCustomer_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Besides posting, the grid is refreshed on close-up so other cells of the row repaint
            // with the chosen customer.
            gvItems_SO.PostEditor();
            gvItems_SO.RefreshData();
        }

        private void repoWODStatus_EditValueChanged(object sender, EventArgs e)
        {
            // The work-order status, lookup and technician editors post on each change, as the
            // customer editor does.
            gvItems_SO.PostEditor();
        }

        private void repoWoLookup_EditValueChanged(object sender, EventArgs e)
        {
            gvItems_SO.PostEditor();
        }

        private void repoWoTechnician_EditValueChanged(object sender, EventArgs e)
        {
            gvItems_SO.PostEditor();
        }

        /// <summary>
        /// The focused line's value is copied to every line marked Selected.
        /// </summary>
        private void SetSelectedFromFocused(Action<SoCartItemViewModel, SoCartItemViewModel> copy)
        {
            // The focused line is the source of the value. With nothing focused, nothing is
            // copied.
            var from = FocusedCartItem();
            if (from == null)
            {
                return;
            }
            // The source line is excluded even when it is marked Selected. With A focused and B
            // and C present, only B is changed if only B is Selected.
            foreach (var item in _vm.CartItems.Where(i => i.Selected && i != from))
            {
                copy(from, item);
                // Each target's entities are updated one by one; a single save follows after the
                // loop.
                item.SetOrUpdateEntityFields();
            }
            SaveIfCreated();
            gvItems_SO.RefreshData();
        }

        private void cmsCustomerSetSelected_Click(object sender, EventArgs e)
        {
            SetSelectedFromFocused((from, item) =>
            {
                // The customer code is written both to the line and to every transaction detail
                // under it. The other copy actions below set only the line's own property.
                item.LineItemCustomerCode = from.LineItemCustomerCode;
                item.TransactionDetails.ForEach(d => d.LineItemCustomerCode = from.LineItemCustomerCode);
            });
        }

        private void cmsWoStatusSetSelected_Click(object sender, EventArgs e)
        {
            SetSelectedFromFocused((from, item) => item.WorkOrderStatus = from.WorkOrderStatus);
        }

        private void cmsWOTechSetSelected_Click(object sender, EventArgs e)
        {
            SetSelectedFromFocused((from, item) => item.WoTechnician = from.WoTechnician);
        }

        private void cmsWoWorkOrderSetSelected_Click(object sender, EventArgs e)
        {
            // WorkOrderIf_SetAll receives the source line's WorkOrderId rather than a direct
            // property assignment.
            SetSelectedFromFocused((from, item) => item.WorkOrderIf_SetAll(from.WorkOrderId));
        }

        /// <summary>
        /// Moves part of a line's units onto a new line of its own.
        /// </summary>
        private void splitQuantityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = FocusedCartItem();
            // Repeats the menu's guard, so the action stays safe if the handler is reached while
            // the entry is hidden.
            if (item == null || item.IsUOM || item.Quantity <= 1)
            {
                return;
            }
            var input = XtraInputBox.Show("Quantity to split off:", "Split Quantity", "1");
            // Accepts a whole number from 1 to Quantity minus 1; anything else returns silently.
            // For Quantity 5, entries 1 to 4 work, while "5", "0" or "2.5" do nothing.
            if (!int.TryParse(input, out var splitQty) || splitQty <= 0 || splitQty >= item.Quantity)
            {
                return;
            }
            // The last splitQty details move. With 5 details and a split of 2, the details at
            // positions 3 and 4 go to the new line.
            var moved = item.TransactionDetails.Skip(item.TransactionDetails.Count - splitQty).ToList();
            moved.ForEach(d => item.TransactionDetails.Remove(d));
            var newItem = (SoCartItemViewModel)item.CopyVMDataAsNew();
            newItem.TransactionDetails.AddRange(moved);
            // Both quantities come from detail counts. In the example, the new line gets 2 and the
            // old line keeps 3; LastQuantity is kept equal to Quantity on both.
            newItem.Quantity = newItem.LastQuantity = moved.Count;
            item.Quantity = item.LastQuantity = item.TransactionDetails.Count;
            // The new line is added only to the cart list; no save happens in this handler.
            _vm.CartItems.Add(newItem);
            RecalculateTotals();
            gvItems_SO.RefreshData();
        }
        #endregion

        #region Hyperlinks
        private void hyperlinkDiscount_Click(object sender, EventArgs e)
        {
            var focused = FocusedCartItem();
            if (focused == null)
            {
                return;
            }
            // The discount prompt opens only when a line is focused, because the focused line is
            // the fallback target.
            using (var prompt = new DiscountPrompt(true))
            {
                if (prompt.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                var result = prompt.Result;
                // ApplyToAll takes precedence over Selected. When neither is set, only the focused
                // line changes.
                var items = result.ApplyToAll ? _vm.CartItems.ToList()
                    : result.Selected ? _vm.CartItems.Where(i => i.Selected).ToList()
                    : new List<SoCartItemViewModel> { focused };
                // Non-discountable lines, return lines and lines with a price of zero or less are
                // skipped. This also keeps the division below from ever dividing by zero.
                foreach (var item in items.Where(i => !i.IsNonDiscount && !i.IsReturnItem && i.Price > 0))
                {
                    // A fixed discount is capped at each price. For example, 10 off lines priced 8
                    // and 40 gives 8 (percent 1) and 10 (percent 0.25).
                    item.DiscountAmount = result.IsPercent ? GetDiscountAmount(0, result.SelectedDiscount, item.Price) : Math.Min(result.SelectedDiscount, item.Price);
                    item.DiscountPercent = RT2_5.Models.Utilities.DecimalTools.Truncate(item.DiscountAmount / item.Price, 6);
                    item.DiscountReason = "Discount";
                    RecalculateItemTaxes(item);
                    item.SetOrUpdateEntityFields();
                }
            }
            // One save covers all changed lines, and only once the order has been created.
            SaveIfCreated();
            RecalculateTotals();
            gvItems_SO.RefreshData();
            FocusBarcode();
        }

        /// <summary>
        /// After the await, the method continues on the UI thread, so the progress panel and grid
        /// can be touched again.
        /// </summary>
        private async void hyperlinkPromotion_Click(object sender, EventArgs e)
        {
            progressStatus.Description = CheckingCartForPromos;
            progressStatus.Show();
            await CheckCartForPromotions_Consolidated();
            progressStatus.Hide();
            SaveIfCreated();
            RecalculateTotals(true);
            gvItems_SO.RefreshData();
        }

        private void hyperlinkNote_Click(object sender, EventArgs e)
        {
            repositoryItemMemoEdit1_DoubleClick(sender, e);
        }

        /// <summary>
        /// Comments attach to a stored order, so a new order is saved as held first.
        /// </summary>
        private async void hyperlinkComments_Click(object sender, EventArgs e)
        {
            // A new order is saved first with its current status, or "Held" when that is null. If
            // the save result says not to continue, no comments form opens.
            if (!_vm.TransactionCreated && !(await SaveTransactionAsync(_transaction.TransactionStatus ?? "Held")).ContinueOn)
            {
                return;
            }
            // The order counts as created from here on, whether it was just saved or already
            // existed.
            _vm.TransactionCreated = true;
            // Starts as an empty list, so cancelling the form saves nothing; the null-conditional
            // count also covers a null result from the form.
            var changed = new EntityList<Entity>();
            using (var prompt = new CommentsForm())
            {
                prompt.LoadByTransaction(_transaction.Id);
                if (prompt.ShowDialog() == DialogResult.OK)
                {
                    changed = prompt.GetAddedOrUpdatedEntities();
                }
            }
            if (changed?.Count > 0)
            {
                GlobalPM.Instance.SaveEntitesSafely(changed, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            }
        }
        #endregion

        #region Customer and addresses
        private void btnCustomerDetails_Click(object sender, EventArgs e)
        {
            // The details form needs a real customer; null and null-entity customers are ignored.
            if (_vm.SelectedCustomer == null || _vm.SelectedCustomer.IsNullEntity)
            {
                return;
            }
            // The second argument is true when the employee lacks EDIT_CUSTOMER. On OK, the
            // customer is applied again so changes reach the screen.
            using (var form = new Customers.AddOrUpdateCustomer(_vm.SelectedCustomer, !GlobalPM.Instance.EmployeeHasPermission("EDIT_CUSTOMER"), false))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    SetCustomer(_vm.SelectedCustomer);
                }
            }
        }

        private AddressViewModel LookupAddress(LookUpEdit lookup)
        {
            // Matching uses object Equals on the boxed values, so Id and EditValue must be the
            // same type to match; a long does not equal an int with the same number. No match
            // gives null.
            return _vm.Addresses.FirstOrDefault(a => Equals(a.Id, lookup.EditValue));
        }

        private void lookupBillTo_CloseUp(object sender, CloseUpEventArgs e)
        {
            // The chosen value is written to the lookup first, so LookupAddress reads the choice
            // just made.
            lookupBillTo.EditValue = e.Value;
            // When the value matches no address, the previous bill-to address stays.
            _billToAddress = LookupAddress(lookupBillTo) ?? _billToAddress;
            SetBillToAddressInfo();
        }

        private void lookupShipTo_CloseUp(object sender, CloseUpEventArgs e)
        {
            lookupShipTo.EditValue = e.Value;
            // Same as bill-to: an unmatched value keeps the previous ship-to address.
            _shipToAddress = LookupAddress(lookupShipTo) ?? _shipToAddress;
            SetShipToAddressInfo();
        }

        /// <summary>
        /// The plus button adds an address through the customer's own form.
        /// </summary>
        private void lookupBillTo_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the plus button acts. The customer details form adds the address, and rebinding
            // bsAddresses makes the lookups show the current address list.
            if (e.Button.Kind == ButtonPredefines.Plus && _vm.SelectedCustomer != null)
            {
                btnCustomerDetails_Click(sender, e);
                bsAddresses.DataSource = _vm.Addresses;
            }
        }

        private void lookupShipTo_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Both lookups share the bill-to handler, so the plus button acts the same on either.
            lookupBillTo_Properties_ButtonClick(sender, e);
        }

        private void btnSendSms_Click(object sender, EventArgs e)
        {
            var customer = _vm.SelectedCustomer;
            // A text needs a real customer with a non-blank phone; otherwise a message explains
            // why nothing was sent.
            if (customer == null || customer.IsNullEntity || string.IsNullOrWhiteSpace(customer.Phone))
            {
                XtraMessageBox.Show("The customer has no phone number to text.");
                return;
            }
            SmsUtility_POS.SendMessage_Test(customer.Phone, customer.CustomerCode);
        }

        /// <summary>
        /// Tells the work order's customer that the order is ready.
        /// </summary>
        private void btnSendSmsWO_Click(object sender, EventArgs e)
        {
            var wo = FocusedWorkOrderEntity();
            // Uses the focused work order's own customer, which can differ from the screen's
            // selected customer. A missing work order gives a null customer and the same message.
            var customer = wo?.Customer;
            if (customer == null || customer.IsNullEntity || string.IsNullOrWhiteSpace(customer.Phone))
            {
                XtraMessageBox.Show("The work order's customer has no phone number to text.");
                return;
            }
            SmsUtility_POS.SendMessage_WorkOrderReadyForPickup(customer.Phone, wo.WorkOrderNum, customer, wo.Id);
        }

        private void bgwGetCustomerSpendingData_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The argument must be a boxed long, because unboxing a
            // boxed int to long throws.
            var query = new RdbQuery(typeof(viewCustomerSalesStat));
            query.AddClause(viewCustomerSalesStatDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, (long)e.Argument);
            // The result goes into _customerStats instead of e.Result; the completion handler
            // reads that field.
            _customerStats = GlobalPM.Instance.PersistenceManager.GetEntity<viewCustomerSalesStat>(query, GlobalPM.Instance.GetQueryStrategy());
        }

        private void bgwGetCustomerSpendingData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The labels change only on success with a real stats row; otherwise they keep their
            // previous text.
            if (e.Error == null && _customerStats != null && !_customerStats.IsNullEntity)
            {
                lblLastTwelve.Text = $"{_customerStats.LastTwelveMonths:C}";
                lblLifetime.Text = $"{_customerStats.Lifetime:C}";
            }
        }
        #endregion

        #region Work orders
        private void gvWorkOrders_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Any cell edit in the work-orders grid saves a created order and rebuilds the
            // work-order lists. The cart grid is then refreshed, since its lines show work-order
            // values.
            SaveIfCreated();
            _vm.RebuildWorkOrderLists();
            gvItems_SO.RefreshData();
        }

        private void memoWoNotes_Leave(object sender, EventArgs e)
        {
            var wo = FocusedWorkOrderEntity();
            // Skipped while _woInfoUpdateInProgress is set, and when the text is unchanged, so
            // merely leaving the box does not save.
            if (!_woInfoUpdateInProgress && wo != null && wo.Notes != memoWoNotes.Text)
            {
                wo.Notes = memoWoNotes.Text;
                SaveIfCreated();
            }
        }

        private void btnAddWOComment_Click(object sender, EventArgs e)
        {
            var wo = FocusedWorkOrderEntity();
            // Comments are saved against the work order's Id, so a work order without a stored Id
            // (Id zero or less) is refused.
            if (wo == null || wo.Id <= 0)
            {
                XtraMessageBox.Show("The work order must be saved first.");
                return;
            }
            // The note box starts empty, and its length is limited to the Comment column of the
            // comment entity.
            using (var prompt = new AddOrUpdateNote(string.Empty, PmUtilities.GetStringFieldLength(CommentDataRow.CommentEntityColumn)))
            {
                // Cancelling, or entering only whitespace, adds nothing.
                if (prompt.ShowDialog() != DialogResult.OK || string.IsNullOrWhiteSpace(prompt.ResultingNote))
                {
                    return;
                }
                var gpm = GlobalPM.Instance;
                var comment = Comment.Create(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroupId, gpm.Workstation.WorkstationId, gpm.Employee.EmployeeId, LoggingService.Instance, gpm.LoggingLevel);
                comment.Comment = prompt.ResultingNote;
                comment.WorkOrderId = wo.Id;
                // The comment appears in the grid only when the save result is Ok. A failed save
                // leaves the grid unchanged and shows no message.
                if (gpm.SaveEntitesSafely(new EntityList<Entity> { comment }, LoggingService.Instance, gpm.LoggingLevel)?.SaveResult?.Ok ?? false)
                {
                    _vm.WOComments.Add(new CommentViewModel(comment));
                    gvWOComments.RefreshData();
                }
            }
        }

        private void gvWOComments_DoubleClick(object sender, EventArgs e)
        {
            var index = gvWOComments.GetFocusedDataSourceRowIndex();
            // Bounds-checks the focused index against WOComments before opening the read-only
            // view.
            if (index > -1 && index < _vm.WOComments.Count)
            {
                using (var prompt = new ViewComment(_vm.WOComments[index]))
                {
                    prompt.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The serviced item is found by its id number and put on the selected work order.
        /// </summary>
        private void btnSelectServicedItem_Click(object sender, EventArgs e)
        {
            var wo = FocusedWorkOrderEntity();
            if (wo == null)
            {
                return;
            }
            // A blank entry, or cancelling the input box, returns without a lookup.
            var idNumber = XtraInputBox.Show("Serviced item id number:", "Select Serviced Item", string.Empty);
            if (string.IsNullOrWhiteSpace(idNumber))
            {
                return;
            }
            var query = new RdbQuery(typeof(ServicedItem));
            // The trimmed text must match a serviced item's id number exactly.
            query.AddClause(ServicedItemDataRow.IdNumberEntityColumn, EntityQueryOp.EQ, idNumber.Trim());
            var item = GlobalPM.Instance.PersistenceManager.GetEntity<ServicedItem>(query, GlobalPM.Instance.GetQueryStrategy());
            if (item == null || item.IsNullEntity)
            {
                XtraMessageBox.Show("No serviced item has that id number.");
                return;
            }
            // Only the id is set on the work order. After the lists are rebuilt, bsWorkOrders is
            // rebound so the grid reads the list now held by _vm.WorkOrders.
            wo.ServicedItemId = item.Id;
            SaveIfCreated();
            _vm.RebuildWorkOrderLists();
            bsWorkOrders.DataSource = _vm.WorkOrders;
            SetWoDetails();
        }

        private void bgwServicedItemAudit_DoWork(object sender, DoWorkEventArgs e)
        {
            var audits = new List<ServicedItemAuditViewModel>();
            // Reads the selected work order from the worker thread. No work order, or no serviced
            // item (id 0), gives an empty list.
            var servicedItemId = _vm.SelectedWorkOrder?.ServicedItemId ?? 0L;
            if (servicedItemId > 0)
            {
                using (var service = new viewServicedItemAuditService())
                {
                    var data = service.SearchBy(GlobalPM.Instance.PersistenceManager, new ServicedItemAuditSearchDTO { ServicedItemId = servicedItemId },
                        LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    audits.AddRange(data.Select(a => new ServicedItemAuditViewModel(a)));
                }
            }
            // An empty list still reaches the completion handler, which then clears the audit
            // grid.
            e.Result = audits;
        }

        private void bgwServicedItemAudit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The audit list is replaced only on success; after an error the previous audits stay
            // shown.
            if (e.Error == null && e.Result is List<ServicedItemAuditViewModel> audits)
            {
                _vm.ServicedItemAudit = audits;
                bsServicedItemAudit.DataSource = _vm.ServicedItemAudit;
                gvServicedItem.RefreshData();
            }
        }

        /// <summary>
        /// The picture is uploaded to the company's image store and added to the selected work
        /// order.
        /// </summary>
        private async void hyperlinkAddImage_Click(object sender, EventArgs e)
        {
            var wo = FocusedWorkOrderEntity();
            // Images are linked by work-order Id, so an unsaved work order is refused.
            if (wo == null || wo.Id <= 0)
            {
                XtraMessageBox.Show("The work order must be saved first.");
                return;
            }
            using (var dialog = new OpenFileDialog { Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif" })
            {
                // Cancelling the dialog, or a file that no longer exists, ends the handler.
                if (dialog.ShowDialog() != DialogResult.OK || !File.Exists(dialog.FileName))
                {
                    return;
                }
                var gpm = GlobalPM.Instance;
                // The key joins company code, "WO", the work-order id, a file-time stamp and the
                // extension with underscores. Path.GetExtension keeps the dot, so company "C1" and
                // work order 42 give "C1_WO_42_<stamp>_.jpg". The stamp keeps repeated uploads
                // apart.
                var key = string.Join("_", new object[] { gpm.CompanyCode, "WO", wo.Id, DateTime.Now.ToFileTimeUtc(), Path.GetExtension(dialog.FileName) });
                var awsSettings = gpm.BuildS3Settings();
                // A new S3 client is built per upload. The endpoint and path-style addressing come
                // from application settings, and the credentials and bucket from BuildS3Settings.
                var s3Obj = await AWSImageTools.UploadImageOnly(dialog.FileName, key,
                    new AmazonS3Client(awsSettings.AccessKey, awsSettings.SecretAccessKey, new AmazonS3Config { ServiceURL = Properties.Settings.Default.S3ServiceUrl, ForcePathStyle = Properties.Settings.Default.S3ForcePathStyle }),
                    awsSettings.S3BucketName, LoggingService.Instance, gpm.ExCoreInfo);
                // A null upload result creates no image record and shows no message.
                if (s3Obj != null)
                {
                    // The sequence value is the next number after the images loaded now; with
                    // three loaded it is 4.
                    var image = WorkOrderImage.Create(gpm.PersistenceManager, wo.Id, s3Obj, key, _vm.ImageEntities.Count + 1, LoggingService.Instance, gpm.LoggingLevel);
                    gpm.SaveEntitesSafely(new EntityList<Entity> { image }, LoggingService.Instance, gpm.LoggingLevel);
                    LoadWorkOrderImages(wo.Id);
                }
            }
        }

        private void deleteWoImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var index = gvImages.GetFocusedDataSourceRowIndex();
            // Needs a focused image and a Yes answer before anything is deleted.
            if (index < 0 || index >= _vm.ImageEntities.Count
                || XtraMessageBox.Show("Delete this image?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            var image = _vm.ImageEntities[index];
            // The work-order id is read before Delete, because a deleted row's values may not be
            // readable afterwards.
            var workOrderId = image.WorkOrderId;
            image.Delete();
            GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity> { image }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            // The image list is reloaded for that work order, so the grid drops the deleted row.
            LoadWorkOrderImages(workOrderId);
        }
        #endregion

        #region Buttons
        private void btnCashier_Click(object sender, EventArgs e)
        {
            tableCashier.Visible = !tableCashier.Visible;
        }

        private void btnOpenMenu_Click(object sender, EventArgs e)
        {
            navBarControl1.Visible = !navBarControl1.Visible;
            // The arrow image follows the menu's state, pointing left while the menu is open.
            btnOpenMenu.ImageOptions.Image = navBarControl1.Visible ? Properties.Resources.navigate_left2 : Properties.Resources.navigate_right2;
        }

        private void btnOpenDrawer_Click(object sender, EventArgs e)
        {
            // Opens the drawer named by the current workstation's cash drawer code, then returns
            // focus to the barcode box.
            CashDrawerUtilities.OpenCashDrawer(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.Workstation.CashDrawerCode, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
            FocusBarcode();
        }

        /// <summary>
        /// Another cashier signs in through the login screen.
        /// </summary>
        private void btnSwitchUser_Click(object sender, EventArgs e)
        {
            Logout();
        }

        private void btnSwitchSales_Click(object sender, EventArgs e)
        {
            LeaveSalesScreen(POS_ScreenChangeEnums.Sales);
        }

        /// <summary>
        /// A sales order is held only with a customer on it.
        /// </summary>
        private void btnHold_Click(object sender, EventArgs e)
        {
            // Ignores an empty cart and a hold already running, so one click cannot start two
            // holds.
            if (_vm.CartItems.Count == 0 || bgwHoldTransaction.IsBusy)
            {
                return;
            }
            // A customer object without a CustomerCode is refused like a missing customer.
            if (_vm.SelectedCustomer?.CustomerCode == null)
            {
                XtraMessageBox.Show("A Sales Order must have a Customer.");
                return;
            }
            progressStatus.Description = SavingTransaction;
            progressStatus.Show();
            // The UI stays disabled until the worker completes. The header fields are copied on
            // the UI thread first, because the worker must not read controls.
            EnableUI(false);
            _transaction.HeaderUdf1 = txtHeaderUDF1.Text;
            _transaction.HeaderUdf2 = txtHeaderUDF2.Text;
            bgwHoldTransaction.RunWorkerAsync();
        }

        private void bgwHoldTransaction_DoWork(object sender, DoWorkEventArgs e)
        {
            // Hold runs on the worker thread; its result is handed to the completion handler.
            e.Result = Hold();
        }

        private void bgwHoldTransaction_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            EnableUI(true);
            // Success means no error and a MethodResult<Entity> whose ContinueOn is true. An
            // exception, a null or any other result keeps the order on screen and shows the
            // not-saved message.
            if (e.Error == null && (e.Result as RT2_5.Models.Unmapped.MethodResult<Entity>)?.ContinueOn == true)
            {
                ResetForNext();
            }
            else
            {
                XtraMessageBox.Show(TransactionWasNotSaved);
            }
        }

        private void btnManagerOptions_Click(object sender, EventArgs e)
        {
            // Needs the manager-options permission or an override granted through
            // EmployeeHasPermissionWithOverride.
            if (!GlobalPM.Instance.EmployeeHasPermissionWithOverride("CAN_ACCESS_MANAGER_OPTIONS"))
            {
                return;
            }
            using (var options = new Modern_ManagerOptions(TransactionTypeEnum.SalesOrder))
            {
                if (options.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                switch (options.Result)
                {
                    case ManagerOptionEnums.CurrentDrawerTotal:
                        ShowCurrentDrawerTotal();
                        break;
                    case ManagerOptionEnums.VOIDTransaction:
                        // Only a stored transaction (Id above 0) is voided, and the audit is
                        // written only when the void succeeds. The screen resets either way.
                        if (_transaction.Id > 0 && TransactionUtils.VoidTransaction(_transaction.Id, GlobalPM.Instance.CompanyLabel))
                        {
                            CreateTransactionAudit(_transaction.TransactionNumber + " Voided By " + GlobalPM.Instance.Employee.UserName);
                        }
                        ResetForNext();
                        break;
                    case ManagerOptionEnums.EmergencyExit:
                        // Every pending change in the persistence manager is discarded before
                        // leaving for the main menu. The null-conditional invoke covers a screen
                        // with no listener.
                        GlobalPM.Instance.PersistenceManager.RejectChanges();
                        SendMessage?.Invoke(POS_ScreenChangeEnums.MainMenu, null);
                        break;
                }
            }
        }
        #endregion

        #region Barcode and recall
        /// <summary>
        /// Builds an equality query on the given transaction-id column. Recall uses it in the
        /// worker to load rows and again in the completion handler to read the same rows from the
        /// cache.
        /// </summary>
        private static RdbQuery ByTransaction(Type entityType, EntityColumn transactionIdColumn, long transactionId)
        {
            var query = new RdbQuery(entityType);
            query.AddClause(transactionIdColumn, EntityQueryOp.EQ, transactionId);
            return query;
        }

        private void bgwBarcodeSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            using (var service = new procStoreBarcodeSearchService())
            {
                // The search is limited to the current inventory group, with the scanned text as
                // the barcode.
                var dto = new procStoreBarcodeSearchSearchDTO { InvGroupId = GlobalPM.Instance.InvGroupId, Barcode = (string)e.Argument };
                // Only the first match is used; no match gives null.
                e.Result = service.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo)?.FirstOrDefault();
            }
        }

        private void bgwBarcodeSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Adds one unit of an active product. A null, null-entity or inactive result only
            // beeps.
            if (e.Error == null && e.Result is procStoreBarcodeSearch product && !product.IsNullEntity && !product.ProductInactive)
            {
                AddItemToCart(new AddItemToCartParams(product.ProductId, 1));
                RecalculateTotals();
            }
            else
            {
                BadBeep();
            }
            // Focus returns to the barcode box whether or not a product was found.
            FocusBarcode();
        }

        private void bgwRecallTransaction_DoWork(object sender, DoWorkEventArgs e)
        {
            var gpm = GlobalPM.Instance;
            // The transaction and its related rows are loaded on the worker thread.
            var transaction = EntityTools.GetTransactionById(gpm.PersistenceManager, gpm.GetQueryStrategy(), (long)e.Argument, LoggingService.Instance, gpm.ExCoreInfo);
            if (transaction != null && !transaction.IsNullEntity)
            {
                var productIds = transaction.TransactionDetails.Select(d => d.ProductId).Distinct().ToList();
                var query = new RdbQuery(typeof(viewProductCatalog));
                query.AddClause(viewProductCatalogDataRow.IdEntityColumn, EntityQueryOp.In, productIds);
                // The results of these queries are not kept here. Loading the catalog rows, work
                // orders and addresses places them in the persistence manager's cache for the
                // CacheOnly reads in the completion handler.
                gpm.PersistenceManager.GetEntities<viewProductCatalog>(query, gpm.GetQueryStrategy());
                gpm.PersistenceManager.GetEntities<WorkOrder>(ByTransaction(typeof(WorkOrder), WorkOrderDataRow.TransactionIdEntityColumn, transaction.Id), gpm.GetQueryStrategy());
                gpm.PersistenceManager.GetEntities<TransactionAddress>(ByTransaction(typeof(TransactionAddress), TransactionAddressDataRow.TransactionIdEntityColumn, transaction.Id), gpm.GetQueryStrategy());
            }
            e.Result = transaction;
        }

        /// <summary>
        /// The recalled order becomes the current one: its details grouped into cart lines by
        /// product, price and work order, its work orders, customer and addresses.
        /// </summary>
        private void bgwRecallTransaction_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            EnableUI(true);
            // Any error or empty result shows a message and returns before ResetForNext, so the
            // order already on screen stays.
            var transaction = e.Error == null ? e.Result as Transaction : null;
            if (transaction == null || transaction.IsNullEntity)
            {
                XtraMessageBox.Show("The sales order could not be loaded.");
                return;
            }
            ResetForNext();
            // A current transaction never saved (still Added) is removed from the persistence
            // manager, so it is not written by a later save.
            if (_transaction.RowState == DataRowState.Added)
            {
                GlobalPM.Instance.PersistenceManager.RemoveEntities(new List<Entity> { _transaction });
            }
            var gpm = GlobalPM.Instance;
            _transaction = transaction;
            _vm.TransactionCreated = true;
            // Reads every cached catalog row; each group below picks its product by id.
            var catalog = gpm.PersistenceManager.GetEntities<viewProductCatalog>(QueryStrategy.CacheOnly);
            // Voided details are left out. Details with the same product, unit price and work
            // order form one line: three details at 10 on work order 7 and one at 8 give two
            // lines.
            foreach (var group in transaction.TransactionDetails.Where(d => !d.IsVoided).GroupBy(d => new { d.ProductId, d.UnitPrice, d.WorkOrderId }))
            {
                var product = catalog.FirstOrDefault(p => p.Id == group.Key.ProductId);
                if (product == null)
                {
                    // A product missing from the cache drops its group from the cart without a
                    // message.
                    continue;
                }
                // The store quantity is looked up once per line, using the normal query strategy.
                var item = new SoCartItemViewModel(gpm.CompanySettings, group.ToList(), product, EntityTools.GetViewInvStoreQty(gpm.PersistenceManager, gpm.GetQueryStrategy(), product.Id, gpm.InvGroupId));
                _vm.CartItems.Add(item);
            }
            // Work orders come from the cache loaded by the worker. The lists are then rebuilt and
            // both bindings are pointed at them.
            _vm.WorkOrderEntities.AddRange(gpm.PersistenceManager.GetEntities<WorkOrder>(ByTransaction(typeof(WorkOrder), WorkOrderDataRow.TransactionIdEntityColumn, transaction.Id), QueryStrategy.CacheOnly));
            _vm.RebuildWorkOrderLists();
            bsWorkOrders.DataSource = _vm.WorkOrders;
            bsWoLookup.DataSource = _vm.WorkOrderLookup;
            _transactionAddresses = gpm.PersistenceManager.GetEntities<TransactionAddress>(ByTransaction(typeof(TransactionAddress), TransactionAddressDataRow.TransactionIdEntityColumn, transaction.Id), QueryStrategy.CacheOnly);
            if (transaction.Customer != null && !transaction.Customer.IsNullEntity)
            {
                SetCustomer(transaction.Customer);
                // The search lookup is set as well, so it shows the recalled customer.
                customerSearchLookup1.SetCustomer(transaction.Customer);
            }
            var bill = _transactionAddresses.FirstOrDefault(a => a.IsBillAddress);
            var ship = _transactionAddresses.FirstOrDefault(a => a.IsShipAddress);
            // Stored bill and ship addresses replace the current ones only when the transaction
            // has them; otherwise the current value stays.
            _billToAddress = bill != null ? new AddressViewModel(bill) : _billToAddress;
            _shipToAddress = ship != null ? new AddressViewModel(ship) : _shipToAddress;
            SetBillToAddressInfo();
            SetShipToAddressInfo();
            txtHeaderUDF1.Text = transaction.HeaderUdf1;
            txtHeaderUDF2.Text = transaction.HeaderUdf2;
            lblTransactionNum.Text = transaction.TransactionNumber;
            RecalculateTotals();
            gvItems_SO.RefreshData();
            gvWorkOrders.RefreshData();
        }
        #endregion

        #region Navigation
        private void ShowPage(DevExpress.XtraTab.XtraTabPage page, Control content)
        {
            // Content is docked and added only the first time, or when it belongs to another
            // parent. With null content, only the tab changes.
            if (content != null && content.Parent != page)
            {
                content.Dock = DockStyle.Fill;
                page.Controls.Add(content);
            }
            tabControlDock.SelectedTabPage = page;
        }

        private void navBarItemSalesScreen_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowPage(tabpageSalesGrid, null);
            FocusBarcode();
        }

        private void navViewCompanyCatalog_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // The catalog control is built once on first use and reused on later visits, like the
            // other pages below.
            _ucProductCatalog = _ucProductCatalog ?? new ViewProductCatalog();
            ShowPage(tabpageProducts, _ucProductCatalog);
        }

        private void navBarItemOtherReports_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            _ucReports = _ucReports ?? new ReportingBaseUserControlV2();
            ShowPage(tabPageReports, _ucReports);
        }

        private void navBarItemDashboard_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            _ucDashboard = _ucDashboard ?? new DashboardClasses.DashboardHome();
            ShowPage(tabPageDashboard, _ucDashboard);
        }

        private void navBarItemStoreInventory_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            _ucStoreInventory = _ucStoreInventory ?? new AllProductsInStore();
            ShowPage(tabPageStoreInventory, _ucStoreInventory);
        }

        private void navBarItemSalesHistory_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            _transactionList = _transactionList ?? new TransactionList();
            ShowPage(tabPageSalesHistory, _transactionList);
        }

        /// <summary>
        /// A held sales order is recalled into this screen once the current one is empty.
        /// </summary>
        private void navBarItemHeldTransactions_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Recalling replaces the order on screen, so a non-empty cart must be held or finished
            // first.
            if (_vm.CartItems.Count > 0)
            {
                XtraMessageBox.Show("Hold or finish the current sales order first.");
                return;
            }
            using (var form = new HeldTransactions())
            {
                // Needs OK, a chosen transaction, and no recall already running.
                if (form.ShowDialog() == DialogResult.OK && form.ResultingTransaction != null && !bgwRecallTransaction.IsBusy)
                {
                    progressStatus.Show();
                    EnableUI(false);
                    bgwRecallTransaction.RunWorkerAsync(form.ResultingTransaction.Id);
                }
            }
        }

        /// <summary>
        /// The order of the chosen work order is recalled into this screen.
        /// </summary>
        private void navBarItemRecallWorkOrder_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (_vm.CartItems.Count > 0)
            {
                XtraMessageBox.Show("Hold or finish the current sales order first.");
                return;
            }
            using (var form = new ManageWorkOrderForm())
            {
                // A null or zero TransactionId from the work-order form starts no recall.
                if (form.ShowDialog() == DialogResult.OK && (form.CreateParams.TransactionId ?? 0) > 0 && !bgwRecallTransaction.IsBusy)
                {
                    progressStatus.Show();
                    EnableUI(false);
                    bgwRecallTransaction.RunWorkerAsync(form.CreateParams.TransactionId.Value);
                }
            }
        }

        private void navBarItemServicedItemLookup_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Passes the selected customer's code, or null when there is none.
            using (var form = new POSServicedItemReverseLookup(_vm.SelectedCustomer?.CustomerCode))
            {
                form.SetLogo(_icon);
                form.ShowDialog();
            }
        }

        private void navBarItemUsers_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // The employee list is reloaded on every visit unless a load is still running.
            ShowPage(tabpageEmployees, null);
            if (!bgwLoadEmployees.IsBusy)
            {
                progressPanel1.Show();
                bgwLoadEmployees.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Puts the cart grid back to the layout it was last saved with.
        /// </summary>
        private void navResetLayout_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // The CAN_SEE_PRODUCT_COST permission is passed along with the grid when the saved
            // layout is loaded.
            LayoutsManager.LoadSalesScreenLayout(GlobalPM.Instance.PersistenceManager, gvItems_SO, GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST"),
                GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        private void navBarItemXOut_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // An X-Out runs with items in the cart; only the Z-Out below needs an empty cart and a
            // confirmation.
            if (!bgwXout.IsBusy)
            {
                progressStatus.Show();
                bgwXout.RunWorkerAsync();
            }
        }

        private void navBarItemZOut_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (_vm.CartItems.Count > 0)
            {
                XtraMessageBox.Show("Finish the current sales order before running a Z-Out.");
                return;
            }
            if (!bgwZOut.IsBusy && XtraMessageBox.Show("Run the Z-Out?", "Z-Out", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                progressStatus.Show();
                bgwZOut.RunWorkerAsync();
            }
        }

        private void bgwXout_DoWork(object sender, DoWorkEventArgs e)
        {
            // The X-Out result is kept in a field for the completion handler, not in e.Result.
            _xoutData = new ZoutProcessing().BuildXout();
        }

        private void bgwXout_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            // On error nothing is printed and no message is shown.
            if (e.Error == null)
            {
                ReceiptPrinterTools.PrintZout(_xoutData, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwZOut_DoWork(object sender, DoWorkEventArgs e)
        {
            _zoutItem = new ZoutProcessing().RunZout();
        }

        private void bgwZOut_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            // Unlike the X-Out, a Z-Out error is shown to the user and nothing is printed.
            if (e.Error != null)
            {
                XtraMessageBox.Show("The Z-Out failed: " + e.Error.Message);
                return;
            }
            ReceiptPrinterTools.PrintZout(_zoutItem, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        private void bgwLoadEmployees_DoWork(object sender, DoWorkEventArgs e)
        {
            var query = new RdbQuery(typeof(Employee));
            // Only active employees of the current company are loaded.
            query.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            query.AddClause(EmployeeDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            // ToList gives a List<Employee>, the type the completion handler tests for; the list
            // is ordered by last name.
            e.Result = GlobalPM.Instance.PersistenceManager.GetEntities<Employee>(query, GlobalPM.Instance.GetQueryStrategy())
                .OrderBy(emp => emp.LastName).ToList();
        }

        /// <summary>
        /// The employee page and the cart's technician choices come from the store's employees.
        /// </summary>
        private void bgwLoadEmployees_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress panel is hidden first, so it closes even when the load failed.
            progressPanel1.Hide();
            if (e.Error == null && e.Result is List<Employee> employees)
            {
                // The same employees feed two sources: full view models for the employee page, and
                // base view models for the cart's technician choices.
                bsEmployees.DataSource = employees.Select(emp => new RT_CoreUi.ViewModels.EmployeeViewModel(emp)).ToList();
                bsTechnicians.DataSource = employees.Select(emp => new EmployeeBaseViewModel(emp)).ToList();
                gvEmployees.RefreshData();
            }
        }
        #endregion
    }
}
