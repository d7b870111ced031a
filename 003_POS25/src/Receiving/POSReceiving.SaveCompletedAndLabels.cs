/*
 * Finishes and supports a purchase-order receiving session: validating grid edits, keeping totals
 * and the freight/discount spread current, printing labels, timing out idle users, saving the
 * receiving document and trimming unreceived quantities from the order. The form's shared state
 * (_vm, _purchaseOrder, _eList, _bypassPrompt, _resetTimer) links these handlers. Two background
 * workers carry the heavy work. bgwSaveReceiving saves the collected entities; when it completes,
 * labels are printed and the order may be closed. bgwRemoveRemaining lowers order and on-order
 * quantities, writing audit rows, and can then start the save worker with the close prompt
 * bypassed and the order already marked Closed.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using IdeaBlade.Util.Validation;
using POS2_5.Common;
using POS2_5.Prompts;
using POS2_5.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Forms;
using RT_CoreUi.Forms.ProductForms;
using RT_CoreUi.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace POS2_5.Receiving
{
    public partial class POSReceiving : XtraForm
    {
        /// <summary>
        /// Runs on the UI thread once the save worker ends and decides from _errorDurringCreation
        /// whether to roll back or persist. In the error branch the buttons and progress panel are
        /// left as they were.
        /// </summary>
        private void bgwSaveReceiving_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restarts idle tracking only when the company tracks inactivity; the Tick handler
            // also returns early in the other case.
            if (!GlobalPM.Instance.CompanyInfo.IgnoreInactivity)
            {
                ReceivingIdleTimer.Start();
            }

            if (_errorDurringCreation)
            {
                XtraMessageBox.Show("There was an error creating the Receiving Document!");
                // Rolls the shared persistence manager back to its checkpoint so partly built
                // receiving entities are discarded.
                GlobalPM.Instance.RollbackCheckpoint();
            }
            else
            {
                // Labels print before the save, so the print dialog appears even if the save below
                // fails.
                PrintLabels();
                // Compares combined base plus UOM quantities over all order lines. For example,
                // lines ordering 10 units and 5 UOM, with 10 and 5 received, give 15 >= 15 and
                // trigger the close prompt.
                if (_purchaseOrder.PurchaseOrderDetails.Sum(i => i.QuantityReceived + i.UOMQtyReceived) >= _purchaseOrder.PurchaseOrderDetails.Sum(i => i.OrderQuantity + i.UOMOrderQuantity))
                {
                    // _bypassPrompt is set by the remove-remaining completion, which has already
                    // marked the order Closed.
                    if (!_bypassPrompt)
                    {
                        if (XtraMessageBox.Show("All Products have been received! Mark Purchase Order as CLOSED?", "Completely Received", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            _purchaseOrder.OrderStatusId = (long)RT2_5.Models.PurchaseOrder.PurchaseOrderStatus.Closed;
                        }
                    }
                }

                EntityList<Entity> saveList = new EntityList<Entity>();
                // Distinct drops repeated references so each entity is handed to the save only
                // once.
                saveList.AddRange(_eList.Distinct());
                var rv = GlobalPM.Instance.SaveEntitesSafely(saveList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                // A null SaveResult counts as failure because of the ?? false.
                if (rv.SaveResult?.Ok ?? false)
                {
                    // These steps run only after a successful save: serial numbers are processed,
                    // the saved document is exposed through ReceivingDoc, cached quantities are
                    // dropped so they are re-read, and setting DialogResult ends the modal form.
                    ProcessSerialNumbers();
                    ReceivingDoc = _receiving;
                    GlobalPM.Instance.RemoveQuantitiesFromCache();
                    XtraMessageBox.Show($"Receiving Document {_receiving.ReceivingNum} Saved!");
                    DialogResult = DialogResult.OK;
                }

                else
                {
                    XtraMessageBox.Show($"Issue durring save, changes not saved!");
                    // Nothing is rejected on failure, so the pending edits stay in the manager and
                    // the user can try saving again.
                    Enabled = true;
                }

                btnSave.Enabled = true;
                btnReceivingRemaining.Enabled = true;
                btnAbort.Enabled = true;
                progressPanel1.Hide();
            }
        }

        /// <summary>
        /// Keeps the edited line's received quantity between 0 and what is still open. For example,
        /// with 12 ordered and 5 previously received, an entry of 9 is reset to 7. The
        /// freight/discount spread is recomputed first, and then the totals.
        /// </summary>
        private void gvItemsToReceive_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The handler does nothing when no line is selected.
            if (_selectedReceivingDetail == null) return;
            if (_selectedReceivingDetail.QuantityReceived < 0)
            {
                XtraMessageBox.Show("Cannot receive a negative value!");
                _selectedReceivingDetail.QuantityReceived = 0;
            }
            if (_selectedReceivingDetail.QuantityReceived > (_selectedReceivingDetail.OrderQuantity - _selectedReceivingDetail.PreviousReceived))
            {
                XtraMessageBox.Show("Cannot receive more than ordered!");
                _selectedReceivingDetail.QuantityReceived = _selectedReceivingDetail.OrderQuantity_Int - _selectedReceivingDetail.PreviousReceived;
            }
            CalculateDiscountAndFreight();
            Recalculate();
            gvItemsToReceive.RefreshData();
        }

        /// <summary>
        /// Rebuilds the summary labels from _vm. The calculated total is item cost minus discount
        /// plus freight; for example, 100.00 cost, 10.00 discount and 5.00 freight show 95.00. Any
        /// exception is only logged, so the labels may be left partly updated.
        /// </summary>
        private void Recalculate()
        {
            try
            {
                _vm.TotalOrderCost = _vm.ReceivingDetails.Sum(i => i.Cost * i.QuantityReceived);
                lblReceivingCost.Text = string.Format("{0:C}", _vm.TotalOrderCost);
                // The discount is shown as a negative currency amount to mark it as a deduction.
                lblDiscountAmount.Text = string.Format("{0:C}", 0m - _vm.DiscountAmount);
                lblFreightCost.Text = string.Format("{0:C}", _vm.FreightCost);
                lblReceivedQty.Text = _vm.ReceivingDetails?.Sum(i => i.QuantityReceived).ToString();
                lblCalculatedTotal.Text = (_vm.TotalOrderCost - _vm.DiscountAmount + _vm.FreightCost).ToString("C");
                lblReceivedQty.Text = $"{_vm.ReceivingDetails?.Sum(i => i.QuantityReceived)}";
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);

            }
        }
        /// <summary>
        /// Spreads the order-level freight and discount over the received lines, using the received
        /// cost of all lines as the base for each share.
        /// </summary>
        private void CalculateDiscountAndFreight()
        {
            try
            {

                var totalcost = _vm.ReceivingDetails.Sum(i => i.Cost * i.QuantityReceived);

                foreach (var rec in _vm.ReceivingDetails)
                {
                    // Lines with nothing received are skipped, so this pass leaves whatever spread
                    // values they already hold.
                    if (rec.QuantityReceived == 0) continue;

                    rec.SetFreightAndDiscountSpread(totalcost, _vm.FreightCost, _vm.DiscountAmount, GlobalPM.Instance.CompanyInfo, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                }
                gvItemsToReceive.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        /// <summary>
        /// Handles an idle interval. When _resetTimer is set, the user gets one more full interval;
        /// otherwise a countdown prompt decides between continuing and aborting the session.
        /// </summary>
        private void ReceivingIdleTimer_Tick(object sender, EventArgs e)
        {
            if (GlobalPM.Instance.CompanyInfo.IgnoreInactivity) return;
            // The timer stops first so it can't tick again while the countdown prompt is open.
            ReceivingIdleTimer.Stop();
            if (_resetTimer)
            {
                ReceivingIdleTimer.Start();
                _resetTimer = false;
            }
            else
            {
                using (WarningCountdownPrompt prompt = new WarningCountdownPrompt("If you do not click 'Continue' in the next {0} seconds the Receiving Doc you started will be aborted and all quantites disregarded and the linked Purchase Order will be unlocked for other users.", 60000, true))
                {
                    prompt.SetLogo(POS2_5.Properties.Resources.Logo_Tray);
                    if (prompt.ShowDialog() == DialogResult.OK)
                    {
                        _resetTimer = false;
                        ReceivingIdleTimer.Start();
                    }
                    else
                    {
                        // On timeout or decline, all pending changes in the shared persistence
                        // manager are rejected. Closing the form with Abort then runs FormClosing,
                        // which unlocks the purchase order.
                        GlobalPM.Instance.PersistenceManager.RejectChanges();
                        DialogResult = DialogResult.Abort;
                    }
                }
            }
        }


        /// <summary>
        /// Gives up the session the same way the idle timeout does: every pending change is
        /// rejected and the form closes with Abort.
        /// </summary>
        private void btnAbort_Click(object sender, EventArgs e)
        {
            GlobalPM.Instance.PersistenceManager.RejectChanges();
            DialogResult = DialogResult.Abort;
        }



        /// <summary>
        /// Runs on every close, whatever the DialogResult, so the order lock is released after
        /// save, abort or timeout. The user's grid layout is stored afterwards.
        /// </summary>
        private void POSReceiving_FormClosing(object sender, FormClosingEventArgs e)
        {
            var pOrder = EntityServices.Utilities.PurchaseOrderOperations.UnLockPurchaseOrder(GlobalPM.Instance.PersistenceManager, _purchaseOrder, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            SaveEmployeeLayout();
        }

        /// <summary>
        /// Collects the product ids of lines flagged for labels and opens one print dialog for all
        /// of them. The flags are then cleared so a later call doesn't print the same labels again.
        /// </summary>
        private void PrintLabels()
        {
            var receivingsToPrint = _vm.ReceivingDetails.Where(x => x.PrintLabels).ToList();
            if (receivingsToPrint.Count > 0)
            {
                var receivingIds = receivingsToPrint.Select(x => x.ProductId).ToList();
                PrintLabelsFromList(receivingIds);
                receivingsToPrint.ForEach(f => f.PrintLabels = false);
                gvItemsToReceive.RefreshData();
            }
        }
        /// <summary>
        /// Shows the label print form modally; its result has no effect on this form.
        /// </summary>
        private void PrintLabelsFromList(List<long> productIds)
        {
            using (PrintProductLabelsForm printForm = new PrintProductLabelsForm(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), GlobalPM.Instance.InvGroup, productIds, ImageUtils.Instance.ProgramIcon))
            {
                if (printForm.ShowDialog() == DialogResult.OK)
                {

                }
            }
        }

        /// <summary>
        /// Flags every line for label printing and refreshes the grid so the checkboxes show the
        /// change.
        /// </summary>
        private void btnLabelSelectAll_Click(object sender, EventArgs e)
        {
            foreach (var x in _vm.ReceivingDetails)
            {
                x.PrintLabels = true;
            }
            gvItemsToReceive.RefreshData();
        }

        /// <summary>
        /// Clears the label flag on every line.
        /// </summary>
        private void btnLabelSelectNone_Click(object sender, EventArgs e)
        {
            foreach (var x in _vm.ReceivingDetails)
            {
                x.PrintLabels = false;
            }
            gvItemsToReceive.RefreshData();
        }


        /// <summary>
        /// Lets the user edit the order's freight and discount. On OK the new values are stored on
        /// _vm and each line's cost is updated with them. The totals are then recomputed.
        /// Exceptions are logged and shown.
        /// </summary>
        private void btnModifyFreightDiscount_Click(object sender, EventArgs e)
        {
            try
            {
                using (FreightAndDiscountPrompt prompt = new FreightAndDiscountPrompt(_vm.FreightCost, _vm.DiscountAmount))
                {
                    if (prompt.ShowDialog() == DialogResult.OK)
                    {
                        var freight = prompt.Freight;
                        var discount = prompt.Discount;
                        var trackedEntitiyList = new EntityList<Entity>();
                        _vm.FreightCost = freight;
                        _vm.DiscountAmount = discount;

                        // Walks a copy of the details, so changes to the collection during
                        // UpdateCost can't break the enumeration.
                        foreach (var rec in _vm.ReceivingDetails.ToList())
                        {
                            UpdateCost(rec, rec.Cost, freight, discount);
                        }

                        Recalculate();
                        gvItemsToReceive.RefreshData();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }



        /// <summary>
        /// After confirmation, disables the buttons that could save, abort or change labels, then
        /// starts the background removal. The completion handler re-enables the others but not this
        /// button.
        /// </summary>
        private void btnRemoveRemainingFromPO_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Are you sure you would like to remove the remaining quantities from the original PO?\r\nThis may effect Average Cost Calculations.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                btnRemoveRemainingFromPO.Enabled = false;
                btnSave.Enabled = false;
                btnLabelSelectNone.Enabled = false;
                btnLabelSelectAll.Enabled = false;
                btnAbort.Enabled = false;
                btnReceivingRemaining.Enabled = false;
                bgwRemoveRemaining.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Runs on the worker thread. For each order line it lowers the ordered quantity to what
        /// has actually been received and takes the same amount off the store's on-order quantity.
        /// For example, 10 ordered and 6 received gives 4 remaining, so OrderQuantity becomes 6 and
        /// OnOrderQty drops by 4.
        /// </summary>
        private void RemoveRemaining()
        {

            var purchaseOrderDetails = _purchaseOrder.PurchaseOrderDetails?.ToList();

            EntityList<Entity> saveList = new EntityList<Entity>();


            foreach (var x in purchaseOrderDetails)
            {
                try
                {
                    // A line with no receiving details counts as nothing received because of the
                    // ?? 0.
                    var qtyReceived = x.ReceivingDetails?.Sum(s => s.Quantity) ?? 0;
                    var uomQtyReceive = x.ReceivingDetails?.Sum(s => s.UOMQuantity) ?? 0;
                    // Math.Max keeps the remaining amount from going negative when more than
                    // ordered was received.
                    var remainingQty = Math.Max(x.OrderQuantity - qtyReceived, 0);
                    var uomRemainingQty = Math.Max(x.UOMOrderQuantity - uomQtyReceive, 0);

                    if (remainingQty > 0 || uomRemainingQty > 0)
                    {
                        x.OrderQuantity -= remainingQty;
                        x.UOMOrderQuantity -= uomRemainingQty;
                        saveList.Add(x);
                        var invStoreQtyRow = EntityServices.Utilities.EntityTools.GetInvStoreQty(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), x.ProductVendor.ProductId, GlobalPM.Instance.InvGroupId);

                        // On-order quantities and the audit are touched only when an inventory row
                        // exists for the product in the current inventory group.
                        if (invStoreQtyRow != null && !invStoreQtyRow.IsNullEntity)
                        {
                            var oldQtyValue = invStoreQtyRow.OnOrderQty;
                            var oldUomQty = invStoreQtyRow.UOMOnOrderQty;
                            invStoreQtyRow.OnOrderQty -= remainingQty;
                            invStoreQtyRow.UOMOnOrderQty -= uomRemainingQty;
                            saveList.Add(invStoreQtyRow);

                            var product = invStoreQtyRow.Product;
                            InvStoreQtyAudit audit = null;
                            // A base-quantity change is audited with the base amounts. When only
                            // the UOM quantity changed, the audit is created with zero base values
                            // and its UOM fields are filled in by hand.
                            if (remainingQty > 0)
                            {
                                audit = EntityServices.Utilities.EntityTools.CreateQuantityAuditRecord(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId, invStoreQtyRow.Id, x.ProductVendor.ProductId, GlobalPM.Instance.Workstation.WorkstationId, GlobalPM.Instance.Employee.EmployeeId, x.ProductVendorId, remainingQty, oldQtyValue, false, (long)InvAuditReason.QuantityRelease, (long)InvAuditSourceType.ReceivingProcedure, "Purchase Order", unitPrice: x.UnitCost, productPrice: product?.Price ?? 0, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
                            }
                            else
                            {
                                audit = EntityServices.Utilities.EntityTools.CreateQuantityAuditRecord(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId, invStoreQtyRow.Id, x.ProductVendor.ProductId, GlobalPM.Instance.Workstation.WorkstationId, GlobalPM.Instance.Employee.EmployeeId, x.ProductVendorId, 0, 0, false, (long)InvAuditReason.QuantityRelease, (long)InvAuditSourceType.ReceivingProcedure, "Purchase Order", unitPrice: x.UnitCost, productPrice: product?.Price ?? 0, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
                                audit.UOMInitialQty = oldUomQty;
                                audit.UOMQtyChanged = uomRemainingQty;
                                audit.UOMResultingQTY = invStoreQtyRow.UOMOnOrderQty;
                            }

                            if (audit != null && !audit.IsNullEntity)
                            {
                                saveList.Add(audit);
                            }

                        }
                    }

                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                }

                // Save outcomes are only logged here; the user is told on completion that
                // quantities were saved, whatever the result.
                if (saveList.Count > 0)
                {

                    var logLevel = GlobalPM.Instance.ExCoreInfo.LoggingLevel;
                    var rv = GlobalPM.Instance.SaveEntitesSafely(saveList, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
                    if (rv?.SaveResult != null && !rv.SaveResult.SaveOperation.Equals(SaveOperation.Nothing))
                    {
                        LoggingService.Instance.LogInfo($"Saved Result:{rv.SaveResult?.SaveOperation} ", logLevel);
                    }
                    if (rv == null || rv.SaveResult == null)
                    {
                        LoggingService.Instance.LogInfo("SaveEntitiesSafely returned NULL", logLevel);
                    }
                }
            }
        }
        private void bgwRemoveRemaining_DoWork(object sender, DoWorkEventArgs e)
        {
            RemoveRemaining();
        }

        /// <summary>
        /// Back on the UI thread, this re-enables the controls and offers to finish the session. On
        /// Yes, it sets the bypass flag and Closed status before starting the save worker, so that
        /// worker's completion skips its own close prompt.
        /// </summary>
        private void bgwRemoveRemaining_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanel1.Hide();
            btnSave.Enabled = true;
            btnLabelSelectNone.Enabled = true;
            btnLabelSelectAll.Enabled = true;
            btnAbort.Enabled = true;
            btnReceivingRemaining.Enabled = true;
            gvItemsToReceive.RefreshData();

            if (XtraMessageBox.Show($"Remaining Quantities have been adjusted and saved.\r\nWould you like to save the Receiving Document and Close the Purchase Order?", "Would you like to save the Receiving Document and close the Purchase Order?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                progressPanel1.Show();
                _bypassPrompt = true;
                _purchaseOrder.OrderStatusId = (long)RT2_5.Models.PurchaseOrder.PurchaseOrderStatus.Closed;
                bgwSaveReceiving.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Prints labels for the flagged lines on demand, outside the save flow.
        /// </summary>
        private void btnPrintLabels_Click(object sender, EventArgs e)
        {
            PrintLabels();
        }



        private void POSReceiving_Load(object sender, EventArgs e)
        {

        }
        private void btnModifyCost_Click(object sender, EventArgs e)
        {
            ChangeCostOfSelected();
        }
        /// <summary>
        /// Passes whether the employee may see product cost, so the layout loader can take that
        /// into account when applying the saved grid layout.
        /// </summary>
        private void LoadEmployeeLayout()
        {
            var canSeeCost = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");
            LayoutsManager.LoadCustomLayout(GlobalPM.Instance.PersistenceManager, gvItemsToReceive, canSeeCost, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }
        public void SaveEmployeeLayout()
        {
            // The layout is stored under the grid control's name.
            LayoutsManager.SaveCustomLayout(GlobalPM.Instance.PersistenceManager, gvItemsToReceive, gcItemsToReceive.Name, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        /// <summary>
        /// Opens the invoice editor for this purchase order. On OK the resulting invoice is wrapped
        /// in a view model and its number, received date and notes button are shown.
        /// </summary>
        private void btnCreatePOInvoice_Click(object sender, EventArgs e)
        {
            var exInfo = GlobalPM.Instance.ExCoreInfo;
            try
            {
                using (var invoiceCreateForm = new POS2_5.Receiving.AddOrUpdatePOInvoicePOS(_purchaseOrder.Id))
                {
                    if (invoiceCreateForm.ShowDialog() == DialogResult.OK)
                    {
                        var poInvoice = invoiceCreateForm.ResultingPOInvoice;
                        _poInvoiceViewModel = new POInvoiceViewModel(poInvoice);
                        txtInvoiceNumber.EditValue = _poInvoiceViewModel?.InvoiceNumber ?? string.Empty;
                        txtReceivedOn.Text = _poInvoiceViewModel?.InvoiceReceivedOn.ToString("G");
                        btnViewNotes.Visible = !string.IsNullOrWhiteSpace(_poInvoiceViewModel?.Notes);
                    }
                }
                // Visibility is reset after the dialog whatever its result, based on whether an
                // invoice view model now exists, so that either create or update is offered.
                btnUpdatePOInvoice.Visible = _poInvoiceViewModel != null;
                btnCreatePOInvoice.Visible = _poInvoiceViewModel == null;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exInfo);
            }
        }
    }
}
