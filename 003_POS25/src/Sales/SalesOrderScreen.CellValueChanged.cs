/*
 * Propagates edits made in the sales order items grid from a cart row onto the transaction detail
 * and work order detail entities behind it, then refreshes totals, lookups and bound lists to
 * match. Each cart item in the view model can stand for several transaction details, so price,
 * notes, work order and line item customer changes are copied to every one of them. Changes are
 * written through the shared GlobalPM persistence manager, mostly only once the view model reports
 * the transaction as created. Assigning a work order first saves the transaction so the ids it
 * links to exist. Price and note edits also record a transaction audit entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi;
using RT_CoreUi.Forms;
using RT_CoreUi.Modals;
using System.Device.Location;
using DevExpress.XtraGrid.Views.Base;

namespace POS2_5.Sales
{
    public partial class SalesOrderScreen : XtraUserControl
    {
        #region Grid Events

        /// <summary>
        /// Handles an edit to one cell of the items grid. The branch taken depends on the focused
        /// column, and each branch touches only the focused row. An exception rolls back the
        /// edit's entity changes and is shown to the user, and focus always goes back to the
        /// barcode field afterwards.
        /// </summary>
        private async void gvItems_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Entity changes made from here on are undone with RollbackCheckpoint when the edit
            // fails partway.
            GlobalPM.Instance.BeginCheckpoint();
            try
            {
                // Price edit: the row is flagged as a manual price change whenever the new price
                // differs from its original price. The discount amount and taxes are then
                // recomputed from the new price, and the results are pushed down to every
                // transaction detail of the row.
                if (gvItems_SO.FocusedColumn == colPrice)
                {
                    int index = gvItems_SO.GetFocusedDataSourceRowIndex();
                    // An index of -1 or one beyond the cart list leaves the entities untouched,
                    // but the totals below are still recalculated.
                    if (index > -1 && index < _vm.CartItems.Count)
                    {
                        var cartItem = _vm.CartItems[index];
                        cartItem.ManualPriceChange = cartItem.OrigPrice != cartItem.Price;
                        // The discount percent is left unchanged, and the amount is recomputed
                        // through GetDiscountAmount from that percent and the new price.
                        cartItem.DiscountAmount = GetDiscountAmount(0, cartItem.DiscountPercent, cartItem.Price);
                        RecalculateItemTaxes(cartItem);
                        // ToList iterates over a copy of the detail collection. Each detail gets
                        // the row's discount percent, its discounted unit price, its tax as a
                        // non-negative value and its manual price flag.
                        foreach (var td in cartItem.TransactionDetails?.ToList())
                        {
                            td.DiscPerc = cartItem.DiscountPercent;
                            td.UnitPrice = cartItem.PriceAfterDiscount;
                            td.Tax = Math.Abs(cartItem.Tax);
                            // The detail's discount amount is the undiscounted price times the
                            // percent: a price of 20 with DiscPerc 0.1 gives 2, and a null percent
                            // gives 0.
                            td.DiscountAmount = cartItem.Price * (td.DiscPerc ?? 0);
                            td.ManualPriceChange = cartItem.ManualPriceChange;
                        }

                        // Work order details are refreshed only when work orders are enabled for
                        // the company. They are saved right away only when the view model reports
                        // the transaction as created.
                        if (GlobalPM.Instance.CompanyInfo.EnableWorkOrder)
                        {
                            foreach (var td in cartItem.TransactionDetails)
                            {
                                UpdateWorkOrderDetails(td);
                            }

                            if (_vm.TransactionCreated)
                                GlobalPM.Instance.SaveChanges(SaveOptions.UseMethodPredicates);
                        }

                        // The audit text gives the number of details changed, followed by the
                        // row's identifying and pricing fields, each on its own line.
                        CreateTransactionAudit($"Price Updated on {cartItem.TransactionDetails.Count} " +
                                               $"\r\nSku:{cartItem.Sku}\r\nSkuExt:{cartItem.SkuExtended}\r\n" +
                                               $"Description:{cartItem.FullProductDescription}\r\nPrice:{cartItem.Price}\r\n" +
                                               $"DiscountAmount:{cartItem.DiscountAmount}\r\nNotes:{cartItem.Notes}");
                    }

                    // Totals are recalculated even when the focused index was out of range.
                    RecalculateTotals(false);
                }

                // Work order column: the edited value chooses the action. A value of 1 creates a
                // new work order for the row, and 2 takes the row off its work order. Any other
                // value that differs from WorkOrderId_Current moves the row to that existing work
                // order.
                if (gvItems_SO.FocusedColumn == colWorkOrderId)
                {
                    // The transaction is saved first, with status Held when it has none, so that
                    // the transaction and its details are stored before work order entities refer
                    // to their ids.
                    if (!_vm.TransactionCreated)
                        await SaveTransactionAsync(_transaction.TransactionStatus ?? "Held");

                    int index = gvItems_SO.GetFocusedDataSourceRowIndex();
                    if (index > -1 && index < _vm.CartItems.Count)
                    {
                        var cartItem = _vm.CartItems[index];
                        if (cartItem != null)
                        {
                            // A work order needs a customer, taken from either the transaction or
                            // the selected customer. Without one, the row's work order value is
                            // reset to 0 and no work order entity is touched.
                            if (_transaction.CustomerCode is null && _vm.SelectedCustomer is null)
                            {
                                XtraMessageBox.Show("You must set a customer before assigning items to a Work Order");
                                cartItem.WorkOrderId = 0;
                            }
                            else
                            {
                                // Value 1: a work order is created and tied to this transaction,
                                // and each of the row's transaction details is copied onto it as a
                                // work order detail.
                                if (cartItem.WorkOrderId == 1)
                                {
                                    // The new work order starts open, empty and with zero totals.
                                    // Its customer and tax exemption come from the selected
                                    // customer. When no customer is selected, the transaction's
                                    // customer code is used instead.
                                    var wo = WorkOrder.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId
                                        , EntityServices.Services.LoggingService.Instance
                                        , GlobalPM.Instance.ExCoreInfo);
                                    wo.WorkOrderStatus = "OPEN";
                                    wo.CreatedBy = GlobalPM.Instance.Employee.EmployeeId;
                                    wo.CustomerCode = _vm.SelectedCustomer?.CustomerCode ?? _transaction.CustomerCode;
                                    wo.WorkOrderNum = WorkOrderUtils.GetWorkOrderNum(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.InvGroupId
                                        , EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy()
                                        , GlobalPM.Instance.ExCoreInfo);
                                    wo.TransactionId = _transaction.Id;
                                    wo.StartDate = DateTime.Now;
                                    wo.DueDate = null;
                                    wo.IsTaxExempt = _vm.SelectedCustomer?.IsTaxExempt ?? false;
                                    wo.IsVoided = false;
                                    wo.Notes = String.Empty;
                                    wo.SubTotal = 0;
                                    wo.Taxes = 0;
                                    wo.Total = 0;
                                    wo.TotalDiscounts = 0;
                                    // Origin records that the order was started from this screen.
                                    wo.Origin = (byte)WorkOrderOriginEnum.SalesOrderScreen;
                                    // The new order is added to the view model's entity list and
                                    // also passed to AddWorkOrderToLists.
                                    _vm.WorkOrderEntities.Add(wo);
                                    _vm.AddWorkOrderToLists(wo);

                                    //Move transaction detail items to the workorder
                                    foreach (var td in cartItem.TransactionDetails)
                                    {
                                        // Each detail copies quantity, UOMQty, unit price and line
                                        // item customer from its transaction detail. It keeps
                                        // TransactionDetailId as the link back to that transaction
                                        // detail.
                                        var dtl = WorkOrderDetail.Create(GlobalPM.Instance.PersistenceManager, td.TaxRateId ?? 0, GlobalPM.Instance.CompanyCode
                                            , GlobalPM.Instance.InvGroupId, wo.Id, td.ProductId, 0
                                            , EntityServices.Services.LoggingService.Instance
                                            , GlobalPM.Instance.ExCoreInfo);
                                        dtl.Quantity = td.Quantity;
                                        dtl.UOMQty = td.UOMQty;
                                        dtl.UnitPrice = td.UnitPrice;
                                        dtl.TransactionDetailId = td.Id;
                                        dtl.LineItemCustomerCode = td.LineItemCustomerCode;
                                        cartItem.WorkOrderDetails.Add(dtl);
                                    }

                                    // The first save stores the work order and its new details.
                                    // Only afterwards are the back links written onto the
                                    // transaction details through each detail's TransactionDetail,
                                    // and a second save stores those.
                                    var transDone = GlobalPM.Instance.SaveChanges(SaveOptions.UseMethodPredicates);

                                    foreach (var dtl in cartItem.WorkOrderDetails)
                                    {
                                        dtl.TransactionDetail.WorkOrderId = wo.Id;
                                        // A detail that has no status yet marks its transaction
                                        // detail as UNASSIGNED.
                                        dtl.TransactionDetail.WorkOrderStatus = dtl.Status ?? "UNASSIGNED";
                                        dtl.TransactionDetail.WorkOrderTechId = dtl.WorkOrderTechId;
                                        dtl.TransactionDetail.WorkOrderNum = wo.WorkOrderNum;
                                        dtl.TransactionDetail.OnWorkOrder = true;
                                    }

                                    GlobalPM.Instance.SaveChanges(SaveOptions.UseMethodPredicates);

                                    // The row's value changes from 1 to the new order's id so the
                                    // grid shows that order.
                                    cartItem.WorkOrderId = wo.Id;
                                    cartItem.WorkOrderStatus = "UNASSIGNED";
                                }
                                else if (cartItem.WorkOrderId == 2)
                                {
                                    // Value 2: every work order detail under the row's transaction
                                    // details is deleted, and the transaction details lose their
                                    // work order fields. oldWo ends up holding the order of the
                                    // last detail deleted.
                                    WorkOrder oldWo = null;
                                    //Remove the from their Work Order
                                    foreach (var td in cartItem.TransactionDetails)
                                    {
                                        if (td.WorkOrderDetails != null && td.WorkOrderDetails.Count > 0)
                                        {
                                            // The loop works on a copy of the collection, because
                                            // details are removed from the row and deleted while
                                            // it runs. It takes the first entry on each pass until
                                            // the copy is empty.
                                            var tdList = td.WorkOrderDetails.ToList();
                                            while (tdList.Count > 0)
                                            {
                                                var woDetail = tdList[0];
                                                td.WorkOrderId = null;
                                                td.WorkOrderStatus = String.Empty;
                                                td.WorkOrderTechId = null;
                                                td.WorkOrderNum = null;
                                                tdList.RemoveAt(0);
                                                cartItem.WorkOrderDetails.Remove(woDetail);
                                                // Null entities are still removed from the row, but
                                                // they are not deleted and do not set oldWo.
                                                if (woDetail != null && !woDetail.IsNullEntity)
                                                {
                                                    oldWo = woDetail.WorkOrder;
                                                    woDetail.Delete();
                                                }
                                            }
                                        }
                                    }

                                    // Only the order held in oldWo is checked. Once it has no
                                    // details left, the user decides whether it is also removed
                                    // from the view model and deleted.
                                    if (oldWo != null && !oldWo.IsNullEntity && oldWo.WorkOrderDetails?.Count == 0)
                                    {
                                        string message = $"Work Order {oldWo.WorkOrderNum} no longer has any details on it. " +
                                                         "Do you want to delete it?";
                                        if (XtraMessageBox.Show(message, "Confirm Delete WO"
                                                , MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            _vm.WorkOrderEntities.Remove(oldWo);
                                            oldWo.Delete();
                                        }
                                    }

                                    // Without a created transaction, the deletions are not saved
                                    // here.
                                    if (_vm.TransactionCreated)
                                    {
                                        GlobalPM.Instance.SaveChanges(SaveOptions.UseMethodPredicates);
                                    }

                                    // The row's value returns to 0, leaving it on no work order.
                                    cartItem.WorkOrderId = 0;
                                }
                                else if (cartItem.WorkOrderId != cartItem.WorkOrderId_Current)
                                {
                                    //assigning to a different work order
                                    var wo = _vm.WorkOrders.FirstOrDefault(x => x.Id == cartItem.WorkOrderId);
                                    // The target order is looked up in the view model's
                                    // WorkOrders. An id not found there changes no entity, but the
                                    // lists are still rebuilt below.
                                    if (wo != null)
                                    {
                                        // Only an OPEN work order accepts items.
                                        if (wo.WorkOrderStatus.Equals("OPEN"))
                                        {
                                            var companyCode = GlobalPM.Instance.CompanyCode;
                                            var invGroupId = GlobalPM.Instance.InvGroupId;
                                            var workOrderId = cartItem.WorkOrderId;

                                            foreach (var sitem in cartItem.TransactionDetails)
                                            {
                                                // Transaction details that already have work order
                                                // details are moved by re-pointing those details'
                                                // WorkOrderId. The others get new work order details
                                                // under the target order, with the same copied
                                                // fields as in the create branch.
                                                if (sitem.WorkOrderDetails != null && sitem.WorkOrderDetails.Count > 0)
                                                {
                                                    foreach (var wod in sitem.WorkOrderDetails)
                                                    {
                                                        wod.WorkOrderId = cartItem.WorkOrderId;
                                                    }
                                                }
                                                else
                                                {
                                                    var dtl = WorkOrderDetail.Create(GlobalPM.Instance.PersistenceManager, sitem.TaxRateId ?? 0, companyCode,
                                                        invGroupId, workOrderId, sitem.ProductId, 0
                                                        , EntityServices.Services.LoggingService.Instance,
                                                        GlobalPM.Instance.ExCoreInfo);
                                                    dtl.TransactionDetailId = sitem.Id;
                                                    dtl.Quantity = sitem.Quantity;
                                                    dtl.UOMQty = sitem.UOMQty;
                                                    dtl.UnitPrice = sitem.UnitPrice;
                                                    dtl.TransactionDetailId = sitem.Id;
                                                    dtl.LineItemCustomerCode = sitem.LineItemCustomerCode;
                                                    cartItem.WorkOrderDetails.Add(dtl);
                                                }
                                            }

                                            // As in the create branch, the details are saved
                                            // first. Then the target order's id, its number, each
                                            // detail's status and its technician are written back
                                            // onto each linked transaction detail, and a second
                                            // save follows. Here the detail status is copied
                                            // without the UNASSIGNED default.
                                            var transDone = GlobalPM.Instance.SaveChanges(SaveOptions.UseMethodPredicates);

                                            foreach (var dtl in cartItem.WorkOrderDetails)
                                            {
                                                dtl.TransactionDetail.WorkOrderId = wo.Id;
                                                dtl.TransactionDetail.WorkOrderStatus = dtl.Status;
                                                dtl.TransactionDetail.WorkOrderTechId = dtl.WorkOrderTechId;
                                                dtl.TransactionDetail.WorkOrderNum = wo.WorkOrderNum;
                                                dtl.TransactionDetail.OnWorkOrder = true;
                                            }

                                            GlobalPM.Instance.SaveChanges(SaveOptions.UseMethodPredicates);
                                        }
                                        else
                                        {
                                            // A non-OPEN order restores the row's previous value.
                                            // The early return skips the list rebuild and the
                                            // final focus call, so FocusBarcode is called here.
                                            cartItem.WorkOrderId = cartItem.WorkOrderId_Current;
                                            XtraMessageBox.Show(
                                                $"Cannot assign this item to a Work Order that is marked as {wo.WorkOrderStatus}.");
                                            FocusBarcode();
                                            return;
                                        }
                                    }
                                }

                                // After a work order change, the view model rebuilds its work
                                // order lists. Both binding sources are then pointed at the
                                // rebuilt lists before the work order grid and details panel
                                // refresh.
                                _vm.RebuildWorkOrderLists();
                                bsWorkOrders.DataSource = _vm.WorkOrders;
                                bsWoLookup.DataSource = _vm.WorkOrderLookup;
                                gvWorkOrders.RefreshData();
                                SetWoDetails();
                            }
                        }
                    }
                }

                // Status and technician edits only need saving, and only once the transaction is
                // created.
                if (gvItems_SO.FocusedColumn == colWorkOrderStatus ||
                    gvItems_SO.FocusedColumn == colWoTechnician)
                {
                    int index = gvItems_SO.GetFocusedDataSourceRowIndex();
                    if (index > -1 && index < _vm.CartItems.Count)
                    {
                        var cartItem = _vm.CartItems[index];

                        if (_vm.TransactionCreated)
                        {
                            GlobalPM.Instance.SaveChanges(SaveOptions.UseMethodPredicates);
                        }
                    }
                }

                // Line item customer column: a value of 1 opens a customer search, and 2 clears
                // the row's customer. Any other value that differs from
                // LineItemCustomerCode_Current is copied to the row's transaction and work order
                // details.
                if (gvItems_SO.FocusedColumn == colLineItemCustomerCode)
                {
                    int index = gvItems_SO.GetFocusedDataSourceRowIndex();
                    if (index > -1 && index < _vm.CartItems.Count)
                    {
                        var cartItem = _vm.CartItems[index];
                        if (cartItem != null)
                        {
                            if (cartItem.LineItemCustomerCode == 1)
                            {
                                using (var form = new CustomerSearchLookupForm(GlobalPM.Instance.PersistenceManager,
                                           GlobalPM.Instance.CompanyLabel, GlobalPM.Instance.CompanySettings
                                           , GlobalPM.Instance.GetQueryStrategy(), EntityServices.Services.LoggingService.Instance
                                           , GlobalPM.Instance.ExCoreInfo))
                                {
                                    // The search outcome picks the handler. Cancelling the dialog
                                    // clears the row's line item customer code instead.
                                    if (form.ShowDialog() == DialogResult.OK)
                                    {
                                        var searchResult = form.CustomerSearchResult;
                                        switch (searchResult)
                                        {
                                            case CustomerSearchResultEnum.SelectedCustomer:
                                                LineItemCustomerUseSelected(cartItem, form.SelectedCustomer);
                                                break;
                                            case CustomerSearchResultEnum.AddedNew:
                                                LineItemCustomerAddNew(cartItem);
                                                break;
                                            case CustomerSearchResultEnum.StartSearch:
                                                LineItemCustomerSearchStart(cartItem);
                                                break;
                                        }
                                    }
                                    else
                                        cartItem.LineItemCustomerCode = null;

                                    gvItems_SO.RefreshData();
                                }
                            }
                            else if (cartItem.LineItemCustomerCode == 2)
                            {
                                // The row, each of its transaction details and each of its work
                                // order details lose their line item customer code.
                                cartItem.LineItemCustomerCode = null;

                                foreach (var td in cartItem.TransactionDetails)
                                {
                                    td.LineItemCustomerCode = null;
                                }

                                foreach (var wd in cartItem.WorkOrderDetails)
                                {
                                    wd.LineItemCustomerCode = null;
                                }

                                if (_vm.TransactionCreated)
                                {
                                    GlobalPM.Instance.SaveChanges(SaveOptions.UseMethodPredicates);
                                }

                                gvItems_SO.RefreshData();
                            }
                            else if (cartItem.LineItemCustomerCode !=
                                     cartItem.LineItemCustomerCode_Current)
                            {
                                // Both detail collections are given the row's code so that they
                                // match each other and the row when saved.
                                foreach (var td in cartItem.TransactionDetails)
                                {
                                    td.LineItemCustomerCode = cartItem.LineItemCustomerCode;
                                }

                                foreach (var wd in cartItem.WorkOrderDetails)
                                {
                                    wd.LineItemCustomerCode = cartItem.LineItemCustomerCode;
                                }

                                if (_vm.TransactionCreated)
                                {
                                    GlobalPM.Instance.SaveChanges(SaveOptions.UseMethodPredicates);
                                }

                                gvItems_SO.RefreshData();
                            }

                            // The line item customer lookup is rebuilt after every branch here,
                            // including when the value did not change.
                            _vm.RebuildLineItemCustomerLookup();
                        }
                    }
                }

                if (gvItems_SO.FocusedColumn == colNotes)
                {
                    int index1 = gvItems_SO.GetFocusedDataSourceRowIndex();
                    if (index1 > -1 && index1 < _vm.CartItems.Count)
                    {
                        var cartItem = _vm.CartItems[index1];
                        if (cartItem != null)
                        {
                            // Notes column: the edited text overwrites the notes on every
                            // transaction detail and every work order detail of the row. An audit
                            // entry then records the cashier, the row's quantity and product, and
                            // the note.
                            string notes = e.Value.ToString();
                            foreach (var td in cartItem.TransactionDetails)
                            {
                                td.Notes = notes;
                            }

                            // ToList iterates over a copy of the work order detail collection.
                            foreach (var wd in cartItem.WorkOrderDetails?.ToList())
                            {
                                wd.Notes = notes;
                            }

                            gvItems_SO.RefreshData();
                            CreateTransactionAudit($"Note Added by {GlobalPM.Instance.CurrentCashier.UserName} to "
                                                   + $"{cartItem.Quantity} of {cartItem.FullProductDescription}: {notes}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure, the exception is logged and every entity change made since
                // BeginCheckpoint is rolled back, including changes from earlier steps of the same
                // edit. The message is then shown to the user.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                GlobalPM.Instance.RollbackCheckpoint();
                XtraMessageBox.Show(ex.Message);
            }

            // Focus returns to the barcode field after both success and a handled failure. The
            // non-OPEN work order branch returns early and sets the focus itself.
            FocusBarcode();
        }

        #endregion Grid Events
    }
}
