/*
 * Handles the sales-screen cart grid's editors: quantity spin edits, price edits, the per-line
 * remove button, customer selection and clicks on cart rows. Each handler maps the grid's focused
 * data-source row index straight into _vm.CartItems, so the cart list and the grid's data source
 * must stay in the same order. Quantity changes pass through two handlers in turn.
 * EditValueChanging can veto an edit. EditValueChanged then compares the new value with
 * LastQuantity and removes all of the line's TransactionDetails, removes some of them, or creates
 * new ones. Removals open a GlobalPM checkpoint, save, write an audit entry and roll back if the
 * save fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

using Newtonsoft.Json;

using IdeaBlade.Application;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using IdeaBlade.Validation;

using EntityServices;
using EntityServices.Services;
using EntityServices.Utilities;

using POS2_5;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.Prompts;
using POS2_5.Utilities;
using POS2_5.UserControls.Widgets;

using RT2_5.Models;
using RT_CoreUi.ViewModels;
using POS2_5.ViewModels;

namespace POS2_5.Sales
{
    public partial class SalesScreen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Applies a committed quantity edit to the focused cart line. Zero or less removes the
        /// whole line, a smaller value removes details, and a larger value adds details after
        /// serial-number and stock checks. Every exit refreshes the grid and recalculates totals.
        /// </summary>
        private void repositoryItemQuantity_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                GridView gv = gvItems;
                // This is a data-source index, not a visible row handle, so it can index
                // _vm.CartItems directly; -1 means no row is focused and nothing is changed.
                int rowHandle = gv.GetFocusedDataSourceRowIndex();

                if (rowHandle >= 0)
                {
                    SimpleCartItemViewModel product = (SimpleCartItemViewModel)_vm.CartItems[rowHandle];

                    if (product != null)
                    {
                        // Opens the checkpoint that the failed-save branches below roll back to.
                        GlobalPM.Instance.BeginCheckpoint();

                        // LastQuantity is the baseline for deciding add versus remove; it is only
                        // moved forward at the end, once a change has been applied.
                        decimal currentQuantity = product.LastQuantity;
                        // A null editor value counts as 0 and takes the removal path; non-numeric
                        // text makes Decimal.Parse throw, which is caught and shown below.
                        decimal spinnerQuantity = Decimal.Parse(((SpinEdit)sender).EditValue?.ToString() ?? "0");

                        if (spinnerQuantity <= 0M)
                        {
                            // Kept so the audit entry can report how many units the line held
                            // before removal.
                            decimal origQuantity = product.Quantity;

                            // A restocking-fee line is removed only if CanRemoveRestockingFee
                            // allows it; otherwise the jump skips the Quantity and LastQuantity
                            // update at the end.
                            if (product.SkuExtended == "RESTOCKING-FEE" && !CanRemoveRestockingFee(product))
                            {   // do not bypass restocking fee
                                goto _END_GUARD_;
                            }

                            // A line with no details removes nothing here and stays in the cart;
                            // only its Quantity and LastQuantity are set to the new value below.
                            if (product.TransactionDetails.Count() > 0)
                            {   // Not a Custom _Misc Item, or from UOM - remove all associated details
                                // Collects diagnostic timing text, which is written to the log as
                                // one entry before the save.
                                string lggr = string.Empty;// <<< Diag_Sales-4 >>>

                                // <<< Diag_Sales-1 >>>
                                List<TransactionDetail> createdDetails = (from w in product.TransactionDetails where w.RowState == DataRowState.Added select w).ToList(),
                                                        deletedDetails = (from w in product.TransactionDetails where w.RowState != DataRowState.Added select w).ToList();

                                // <<< Diag_Sales-2 >>>
                                if (createdDetails.Count() > 0)
                                {
                                    Stopwatch sw = Stopwatch.StartNew();
                                    lggr += String.Format("{0}Removing {1} newly Added from Manager", Environment.NewLine, createdDetails.Count);

                                    // Remove any Transaction Details created and not yet saved to the Database, 
                                    var createdEntities = SetEntitiesToRemove(createdDetails);
                                    int createdCnt = createdEntities.Count();

                                    if (createdCnt > 0)
                                    {
                                        // Details still in the Added state have never been stored,
                                        // so they are dropped from the persistence manager instead
                                        // of being deleted.
                                        GlobalPM.Instance.PersistenceManager.RemoveEntities(createdEntities);

                                        // <<< Diag_Sales-4 >>>
                                        lggr += Environment.NewLine + LogLineUtil.Timing(String.Format("Remove {0} New Transaction Details from manager", createdCnt), ref sw);
                                    }
                                }

                                // <<< Diag_Sales-3 >>>
                                if (deletedDetails.Count > 0)
                                {
                                    // Details that were already saved are passed, with their Ids,
                                    // to DeleteCreatedDetails.
                                    var detailIds = (from s in deletedDetails select s.Id).ToList();
                                    Stopwatch sw = Stopwatch.StartNew();

                                    // Remove all saved Transaction Details from the Database (if any exist)
                                    DeleteCreatedDetails(deletedDetails, detailIds);

                                    // <<< Diag_Sales-4 >>>
                                    lggr += Environment.NewLine + LogLineUtil.Timing(String.Format("Delete {0} Transaction Detail(s)", deletedDetails.Count), ref sw);
                                }

                                // <<< Diag_Sales-5 >>>
                                EntityServices.Services.LoggingService.Instance.LogInfo(lggr, GlobalPM.Instance.LoggingLevel);   // << TRX-Diag >>
                                // Commits the removals; a null result counts as a failure, the
                                // same as a result that is not Ok.
                                SaveResult result = GlobalPM.Instance.SaveChanges(3);

                                // On success the audit is written, the line leaves the cart, and
                                // restocking fees are reapplied against the reduced cart.
                                if (result?.Ok ?? false)
                                {
                                    string log = string.Empty;
                                    TransactionAuditUtil.AppendLog(ref log, $"{GlobalPM.Instance.CurrentCashier.UserName} Removed {origQuantity} {product.SkuExtended} {product.FullProductDescription}");   // RT_Audit
                                    CreateTransactionAudit(log, true);  // RT_Audit

                                    _vm.CartItems.Remove(product);
                                    ApplyAnyRestockingFees();
                                }
                                else
                                {
                                    // Undoes the removals, and the jump leaves Quantity and
                                    // LastQuantity at their previous values.
                                    GlobalPM.Instance.RollbackCheckpoint();
                                    goto _END_GUARD_;
                                }
                            }
                        }
                        else if (spinnerQuantity < currentQuantity)
                        {
                            // The number of units to remove, for example a current quantity of 5
                            // spun down to 2 gives 3.
                            Decimal info = (currentQuantity - spinnerQuantity);

                            if (info > 0M)
                            {
                                // A UOM line carries its quantity in the UOMQty of its first
                                // detail, so only that value changes and no details are removed.
                                if(product.IsUOM)
                                {
                                    product.TransactionDetails[0].UOMQty = spinnerQuantity;
                                    SaveResult res = GlobalPM.Instance.SaveChanges(3);

                                    string log = string.Empty;
                                    TransactionAuditUtil.AppendLog(ref log, $"{GlobalPM.Instance.CurrentCashier.UserName} Removed {info} {product.SkuExtended} {product.FullProductDescription}");   // RT_Audit
                                    CreateTransactionAudit(log, true);  // RT_Audit

                                    // On failure the checkpoint is rolled back and the jump skips
                                    // the quantity update.
                                    if (!(res?.Ok ?? false))
                                    {
                                        XtraMessageBox.Show("Error Removing Item From Cart", "Error Removing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        GlobalPM.Instance.RollbackCheckpoint();
                                        goto _END_GUARD_;
                                    }
                                }
                                else
                                {
                                    // Diagnostic text for this partial removal, logged before the
                                    // save.
                                    string clcTxt = $"Remove {info} details";
                                    // _Misc items - remove Transaction Details up to the Decimal Min(entered Value, detail items available qty) to accomodate fractional removal of quantity
                                    List<TransactionDetail> fetch = product.TransactionDetails.OrderBy(i => i.Id).ToList();

                                    // Only whole units are removed. A difference of 2.5 removes 2
                                    // details, and a difference of 0.5 removes none, although the
                                    // line's Quantity still becomes the spinner value below.
                                    List<TransactionDetail> details = (from i in fetch.Take((int)Math.Truncate(info)) select i).ToList();

                                    List<TransactionDetail> createdDetails = (from w in details where w.RowState == DataRowState.Added select w).ToList(),
                                    deletedDetails = (from w in details where w.RowState != DataRowState.Added select w).ToList();

                                    // The surviving details are computed before the save so they
                                    // can replace the line's detail list once it succeeds.
                                    List<TransactionDetail> remaining = fetch.Except(details).ToList();

                                    if (createdDetails.Count() > 0)
                                    {
                                        Stopwatch sw = Stopwatch.StartNew();
                                        clcTxt += String.Format("{0}Removing {1} newly Added from Manager", Environment.NewLine, createdDetails.Count);

                                        // Remove any Transaction Details created and not yet saved to the Database, 
                                        var createdEntities = SetEntitiesToRemove(createdDetails);
                                        int createdCnt = createdEntities.Count();

                                        if (createdCnt > 0)
                                        {
                                            GlobalPM.Instance.PersistenceManager.RemoveEntities(createdEntities);

                                            // <<< Diag_Sales-4 >>>
                                            clcTxt += Environment.NewLine + LogLineUtil.Timing(String.Format("Remove {0} New Transaction Details from manager", createdCnt), ref sw);
                                        }
                                    }

                                    // <<< Diag_Sales-3 >>>
                                    if (deletedDetails.Count > 0)
                                    {
                                        var detailIds = (from s in deletedDetails select s.Id).ToList();
                                        Stopwatch sw = Stopwatch.StartNew();

                                        // Remove all saved Transaction Details from the Database (if any exist)
                                        DeleteCreatedDetails(deletedDetails, detailIds);

                                        // <<< Diag_Sales-4 >>>
                                        clcTxt += Environment.NewLine + LogLineUtil.Timing(String.Format("Delete {0} Transaction Detail(s)", deletedDetails.Count), ref sw);
                                    }

                                    // <<< Diag_Sales-5 >>>
                                    EntityServices.Services.LoggingService.Instance.LogInfo(clcTxt, GlobalPM.Instance.LoggingLevel);   // << TRX-Diag >>
                                    SaveResult result = GlobalPM.Instance.SaveChanges(3);

                                    if (result?.Ok ?? false)
                                    {
                                        string log = string.Empty;
                                        TransactionAuditUtil.AppendLog(ref log, $"{GlobalPM.Instance.CurrentCashier.UserName} Removed {info} {product.SkuExtended} {product.FullProductDescription}");   // RT_Audit
                                        CreateTransactionAudit(log, true);  // RT_Audit

                                        // The line keeps only the surviving details; if none
                                        // remain, the line is taken out of the cart.
                                        product.TransactionDetails = remaining;

                                        if (product.TransactionDetails.Count() == 0)
                                        {
                                            _vm.CartItems.Remove(product);
                                        }
                                        ApplyAnyRestockingFees();
                                    }
                                    else
                                    {
                                        // The checkpoint is rolled back and the jump leaves the
                                        // previous quantity in place.
                                        XtraMessageBox.Show("Error Removing Item From Cart", "Error Removing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        GlobalPM.Instance.RollbackCheckpoint();
                                        goto _END_GUARD_;
                                    }
                                }
                            }
                        }
                        else if (spinnerQuantity != currentQuantity)
                        {
                            if (spinnerQuantity > currentQuantity)
                            {
                                // Serial-number-enforced lines cannot grow. The editor and
                                // Quantity are reset to LastQuantity before leaving.
                                if (product.EnforceSN)
                                {
                                    XtraMessageBox.Show("Item is Serial Number Enforced and cannot be added to");
                                    ((SpinEdit)sender).EditValue = product.LastQuantity;
                                    product.Quantity = product.LastQuantity;
                                    goto _END_GUARD_;
                                }

                                // The number of units to add, for example 2 spun up to 5 gives 3.
                                Decimal information = (spinnerQuantity - currentQuantity);

                                if (EnforceOnHand && !product.IsNonInventory)
                                {
                                    // Sums Quantity over every non-return cart line with the same
                                    // product Id, this line included, to find what the cart
                                    // already takes from stock.
                                    decimal addedQuantity = (from o in _vm.CartItems where o.Id == product.Id && !o.IsReturnItem select o.Quantity).Sum();
                                    // For example, a StoreQuantity of 10 with cart lines totalling
                                    // 4 leaves 6, so adding 7 triggers the check below.
                                    decimal onHand = product.StoreQuantity - addedQuantity;

                                    if (information > onHand)
                                    {
                                        // In Warning mode the cashier can still go ahead;
                                        // answering No restores the previous quantity and leaves
                                        // without changes.
                                        if (GlobalPM.Instance.CompanyInfo.InvManagementOption == (int)POS2_5.Enums.EnumManager.InventoryManagementOption.Warning)
                                        {
                                            using (StockLevelWarningPrompt wp = new StockLevelWarningPrompt(product.SkuExtended + " " + product.Description, onHand, information))
                                            {
                                                if (wp.ShowDialog() == DialogResult.No)
                                                {
                                                    product.Quantity = currentQuantity;
                                                    gvItems.RefreshRow(gvItems.FocusedRowHandle);
                                                    goto _END_GUARD_;
                                                }
                                            }
                                        }
                                        else if (GlobalPM.Instance.CompanyInfo.InvManagementOption == (int)POS2_5.Enums.EnumManager.InventoryManagementOption.Block)
                                        {
                                            XtraMessageBox.Show("Not Enough On hand to fulfill request!");
                                            product.Quantity = currentQuantity;
                                            gvItems.RefreshRow(gvItems.FocusedRowHandle);
                                            goto _END_GUARD_;
                                        }
                                    }
                                }

                                // UOM lines change the UOMQty of their first detail; no new
                                // details are created and no save is made here.
                                if (product.IsUOM)
                                {
                                    product.TransactionDetails[0].UOMQty = spinnerQuantity;
                                }
                                else
                                {
                                    EntityList<Entity> newDetails = new EntityList<Entity>();
                                    GlobalPM dataManager = GlobalPM.Instance;

                                    // One detail is created per loop pass, and a fractional
                                    // difference rounds up: an increase of 2.5 runs for i = 0, 1
                                    // and 2, creating 3 details.
                                    for (int i = 0; i < information; i++)
                                    {
                                        CreateTransactionDetail(newDetails, dataManager, product);
                                    }
                                }
                            }
                        }

                        // Reached by every path that did not jump. It stores the new quantity and
                        // makes it the baseline for the next edit.
                        product.Quantity = spinnerQuantity;
                        product.LastQuantity = product.Quantity;
                    }
                }
            // All early exits land here, after the quantity update, so a refused or failed change
            // leaves Quantity and LastQuantity at their previous values.
            _END_GUARD_:;
            }
            catch (Exception ex)
            {
                // Any exception, including a parse failure, is shown to the cashier and logged.
                XtraMessageBox.Show("Error Removing Item From Cart:\r\n" + ex.Message, "Error Removing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            // Runs after both normal and failed paths, so the grid and totals are redrawn either
            // way.
            gvItems.RefreshData();
            RecalculateTotals(false);
        }

        private void lookUpCustomer_QueryPopUp(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Vetoes a quantity edit before it is committed. DISCOUNT lines cannot be edited at all,
        /// and return lines reject any positive value, so a return line typed as 1 is cancelled
        /// while 0 or a negative value is allowed.
        /// </summary>
        private void repositoryItemQuantity_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                GridView gv = gvItems;
                int rowHandle = gv.GetFocusedDataSourceRowIndex();

                if (rowHandle >= 0)
                {
                    SimpleCartItemViewModel product = (SimpleCartItemViewModel)_vm.CartItems[rowHandle];

                    if (product.SkuExtended == "DISCOUNT")
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (product.IsReturnItem)
                    {
                        // A null new value is read as 0 and is therefore allowed for a return
                        // line.
                        e.Cancel = (Decimal.Parse(e.NewValue?.ToString() ?? "0") > 0M);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged, and the edit is left uncancelled.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void repositoryItemPrice_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {

        }

        /// <summary>
        /// Applies a price edit only when _canChangePrice is set; otherwise the value is neither
        /// posted nor used in totals.
        /// </summary>
        private void repositoryItemPrice_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_canChangePrice) return;
                // Pushes the editor's value into the bound row first, so the recalculation sees
                // the new price.
                gvItems.PostEditor();
                // The new price is retaxed and totalled as a new quantity is.
                RecalculateTotals();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Removes the focused cart line after a Yes confirmation. It voids gift card issues or
        /// reloads, clears serial-number activity for each detail, removes or deletes the details,
        /// saves, and audits the removal.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick_1(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                GridView gv = gvItems;
                int rowHandle = gv.GetFocusedDataSourceRowIndex();
                // Without a focused row there is nothing to remove.
                if (rowHandle < 0) return;
                SimpleCartItemViewModel product = (SimpleCartItemViewModel)_vm.CartItems[rowHandle];
                if (product != null)
                {
                    // show confirm
                    DialogResult dr = XtraMessageBox.Show(String.Format("Remove {0}: {1} from cart?", product.Quantity, product.Description), "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        // Failed saves and exceptions below roll back to this checkpoint.
                        GlobalPM.Instance.BeginCheckpoint();

                        if (product.SkuExtended == "RESTOCKING-FEE")
                        {
                            // A restocking fee that may not be removed ends the handler at once,
                            // before the totals refresh and the barcode focus.
                            if (!CanRemoveRestockingFee(product))
                            {   // do not bypass restocking fee
                                return;
                            }
                            else
                            {
                                // Marks _bypassRestockingFee true before the fee line is removed.
                                _bypassRestockingFee = true;
                            }
                        }

                        // A null detail list compares as false here, so nothing is removed, but
                        // fees, totals and the grid are still refreshed at the label.
                        if (product.TransactionDetails?.Count() > 0)
                        {   // Not a Custom _Misc Item, or from UOM - remove all associated details
                            // Iterates over a snapshot of the details, so each detail is checked
                            // before any removal starts.
                            foreach (TransactionDetail td in product?.TransactionDetails?.ToList())
                            {
                                bool res = true;
                                // Gift card lines need the card processor to void the issue or
                                // reload, unless prepaid cards run as offline credit; the void is
                                // requested once for each detail.
                                if (product.IsGiftCard)
                                {
                                    if (!DataCapParams.PrePaid_IsOfflineCredit)
                                    {
                                        var card = product.EpsCardResponse;
                                        EpsCardResponse resp = null;

                                        // The description prefix selects the void call. A
                                        // description with neither prefix leaves resp null, which
                                        // fails the "1" check and aborts the removal.
                                        if (product.Description.StartsWith("Gift Card Issue "))
                                        {
                                            resp = EpsTransaction.Instance.PrepaidVoidIssue(card, _transaction.TransactionNumber, null);
                                        }
                                        else if (product.Description.StartsWith("Gift Card Reload "))
                                        {
                                            resp = EpsTransaction.Instance.PrepaidVoidReload(card, _transaction.TransactionNumber, null);
                                        }
                                        // Only a response Code of "1" counts as a successful void.
                                        if (resp?.Code != "1")
                                        {
                                            res = false;
                                        }
                                    }
                                    else
                                    {
                                        res = true;
                                    }
                                }

                                // A failed void jumps to the label, where restocking fees, totals
                                // and the grid are still refreshed, and the line stays in the
                                // cart.
                                if (!res)
                                {
                                    goto _END_GUARD_;
                                }

                                // Serial-number activity must be cleared for every detail; a false
                                // result aborts the removal in the same way.
                                if (!DeleteDetailSerialNumberActivity(td, product))
                                {
                                    goto _END_GUARD_;
                                }
                            }

                            // <<< Diag_Sales-1 >>>
                            string lggr = string.Empty;
                            // Details are split the same way as in the quantity handler: unsaved
                            // ones are dropped from the manager, saved ones are deleted.
                            List<TransactionDetail> createdDetails = (from w in product.TransactionDetails where w.RowState == DataRowState.Added select w).ToList(),
                                                    deletedDetails = (from w in product.TransactionDetails where w.RowState != DataRowState.Added select w).ToList();

                            // The audit entry reports this detail count as the number of units
                            // removed.
                            Int32 cnt = createdDetails.Count() + deletedDetails.Count();

                            // <<< Diag_Sales-2 >>>
                            if (createdDetails.Count() > 0)
                            {
                                Stopwatch sw = Stopwatch.StartNew();
                                lggr += String.Format("{0}Removing {1} newly Added from Manager", Environment.NewLine, createdDetails.Count);

                                // Remove any Transaction Details created and not yet saved to the Database, 
                                var createdEntities = SetEntitiesToRemove(createdDetails);
                                int createdCnt = createdEntities.Count();

                                if (createdCnt > 0)
                                {
                                    GlobalPM.Instance.PersistenceManager.RemoveEntities(createdEntities);

                                    // <<< Diag_Sales-4 >>>
                                    lggr += Environment.NewLine + LogLineUtil.Timing(String.Format("Remove {0} New Transaction Details from manager", createdCnt), ref sw);
                                }
                            }

                            // <<< Diag_Sales-3 >>>
                            if (deletedDetails.Count > 0)
                            {
                                var detailIds = (from s in deletedDetails select s.Id).ToList();
                                Stopwatch sw = Stopwatch.StartNew();

                                // Remove all saved Transaction Details from the Database (if any exist)
                                DeleteCreatedDetails(deletedDetails, detailIds);


                                // <<< Diag_Sales-4 >>>
                                lggr += Environment.NewLine + LogLineUtil.Timing(String.Format("Delete {0} Transaction Detail(s)", deletedDetails.Count), ref sw);
                            }

                            // <<< Diag_Sales-5 >>>
                            EntityServices.Services.LoggingService.Instance.LogInfo(lggr, GlobalPM.Instance.LoggingLevel);   // << TRX-Diag >>
                            // A null or non-Ok result is treated as a failed save.
                            SaveResult result = GlobalPM.Instance.SaveChanges(3);

                            if (result?.Ok ?? false)
                            {
                                string log = string.Empty;
                                TransactionAuditUtil.AppendLog(ref log, $"{GlobalPM.Instance.CurrentCashier.UserName} Removed {cnt} {product.SkuExtended} {product.FullProductDescription}");   // RT_Audit
                                CreateTransactionAudit(log, true);  // RT_Audit

                                // The line leaves the cart only after a successful save.
                                _vm.CartItems.Remove(product);
                            }
                            else
                            {
                                XtraMessageBox.Show("Error Removing Item From Cart", "Error Removing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Undoes the removals and keeps the line in the cart.
                                GlobalPM.Instance.RollbackCheckpoint();
                            }
                        }
                    // Successful, failed and aborted removals all continue here to reapply fees
                    // and refresh totals and the grid.
                    _END_GUARD_:;

                        ApplyAnyRestockingFees();
                        RecalculateTotals(false);
                        gvItems.RefreshData();
                    }
                }
                // Focus returns to the barcode field after any handled click, including a No
                // answer.
                FocusBarcode();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                // An exception rolls back the checkpoint opened for the removal.
                GlobalPM.Instance.RollbackCheckpoint();
            }
        }

        /// <summary>
        /// Sets the sale's customer. A null value or a null entity clears the customer panel, but
        /// the argument is still stored in _vm.SelectedCustomer as given before the UI is
        /// refreshed.
        /// </summary>
        private void SetCustomer(Customer customer)
        {
            try
            {
                if (customer != null && !customer.IsNullEntity)
                {
                    // Only a real customer is wrapped in a CustomerViewModel for the info panel.
                    customerInfo1.SetCustomer(new RT_CoreUi.ViewModels.CustomerViewModel(customer, false));
                }
                else
                {
                    customerInfo1.SetCustomer(null);
                }
                _vm.SelectedCustomer = customer;
                SetCustomerInUI();
                gvItems.RefreshData();
                FocusBarcode();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Shows the clicked cart line's product details, but only on the products tab and only
        /// when the focused column is neither Quantity nor Price, so editing those cells does not
        /// replace the details panel.
        /// </summary>
        private void gcItems_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvItems.FocusedColumn != colQuantity && gvItems.FocusedColumn != colPrice)
                {
                    if (xtraTabControl1.SelectedTabPage == xtraTabProducts)
                    {
                        int rowHandle = gvItems.GetFocusedDataSourceRowIndex();
                        // A click that leaves no row focused does nothing.
                        if (rowHandle < 0) return;
                        SetProductDetails(_vm.CartItems[rowHandle]);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }
    }
}
