/*
 * Drives the work-order tab of the sales order screen. It keeps labels, buttons, comments, images
 * and the serviced-item panel in step with the focused row of gvWorkOrders. Edits to due date,
 * completion and customer are written to two places: the view-model copy in _vm.WorkOrders and the
 * entity in _vm.WorkOrderEntities at the same focused data-source row index. SetWoDetails is the
 * central refresh that most handlers end with. While it rebinds controls it sets
 * _woInfoUpdateInProgress, so that focus and edit-value events raised by its own updates are
 * ignored. Changes are persisted through GlobalPM.Instance.SaveChanges(3), and failures are logged
 * rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Enums;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Controls;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using POS2_5.WorkOrders;
using POS2_5.Common.Utils;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using EntityServices.Services;

namespace POS2_5.Sales
{
    public partial class SalesOrderScreen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Finds work orders that have no detail lines and, after a Yes/No prompt, removes each
        /// from _vm.WorkOrderEntities and calls Delete on it. This method does not call SaveChanges
        /// itself, and any exception is only logged.
        /// </summary>
        private void CheckBlankWOs()
        {
            try
            {
                // A null detail collection counts as zero, so it is treated as blank. A null
                // WorkOrderEntities gives an empty list, and then no prompt is shown.
                var woEntitiesToDelete = _vm.WorkOrderEntities?
                    .Where(w => (w.WorkOrderDetails?.Count ?? 0) == 0).ToList() ?? new List<WorkOrder>();

                if (woEntitiesToDelete?.Count > 0)
                {
                    var result = XtraMessageBox.Show(@"There are WorkOrders that no longer have any items on them." +
                                                     Environment.NewLine +
                                                     "Do you want to delete them?",
                        "Confirm Delete WO",
                        MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes)
                    {
                        // The local list is a separate ToList snapshot, so removing from
                        // _vm.WorkOrderEntities does not disturb this loop. Each pass takes the
                        // first item and drops it from both lists until the snapshot is empty.
                        while (woEntitiesToDelete?.Count > 0)
                        {
                            var entity = woEntitiesToDelete[0];
                            woEntitiesToDelete.Remove(entity);
                            _vm.WorkOrderEntities.Remove(entity);
                            entity.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Reloads every work-order field on the tab from the focused row, including the comments,
        /// the serviced item, the images and the rebuilt lists. Handlers call it after they change
        /// a work order.
        /// </summary>
        private void SetWoDetails()
        {
            // While this is true, gvWorkOrders_FocusedRowChanged and
            // dateWoDueDate_EditValueChanged do nothing. That stops rebinding and setting
            // dateWoDueDate from re-entering this method or writing the date back. Because the
            // catch swallows errors, the reset at the end always runs.
            _woInfoUpdateInProgress = true;
            try
            {
                // This is the data-source row index, not the visible row handle, so it indexes
                // _vm.WorkOrders correctly even when the grid is sorted. It is -1 when no row is
                // focused.
                var irow = gvWorkOrders.GetFocusedDataSourceRowIndex();
                _vm.SelectedWorkOrder = null;
                // An out-of-range index leaves SelectedWorkOrder null. The lines below then blank
                // the labels and disable the buttons.
                if (irow > -1 && irow < _vm.WorkOrders.Count)
                {
                    _vm.SelectedWorkOrder = _vm.WorkOrders[irow];
                    _vm.SelectedWorkOrder.Id = _vm.WorkOrders[irow].Id;
                }

                lblWoNumber.Text = _vm.SelectedWorkOrder?.WorkOrderNum ?? String.Empty;
                // With no selection, ?. skips ToString and the label gets an empty string instead
                // of a formatted date.
                lblWoStartDate.Text = _vm.SelectedWorkOrder?.StartDate.ToString("MM/dd/yyyy") ?? string.Empty;
                dateWoDueDate.EditValue = _vm.SelectedWorkOrder?.DueDate;
                // A null selection compares as not equal, so the edit controls are enabled only
                // when the status is exactly "OPEN". Adding a comment needs only a selection.
                dateWoDueDate.Enabled = _vm.SelectedWorkOrder?.WorkOrderStatus == "OPEN";
                memoWoNotes.Text = _vm.SelectedWorkOrder?.Notes;
                btnWoComplete.Enabled = _vm.SelectedWorkOrder?.WorkOrderStatus == "OPEN";
                btnSelectServicedItem.Enabled = _vm.SelectedWorkOrder?.WorkOrderStatus == "OPEN";
                btnAddWOComment.Enabled = _vm.SelectedWorkOrder != null;
                customerSearchLookup2.Enabled = _vm.SelectedWorkOrder?.WorkOrderStatus == "OPEN";
                lblWoCustomerEmail.Text = _vm.SelectedWorkOrder?.CustomerEmail ?? String.Empty;
                lblWoCustomerName.Text = _vm.SelectedWorkOrder?.CustomerName ?? String.Empty;
                lblWoCustomerPhone.Text = _vm.SelectedWorkOrder?.CustomerPhone ?? String.Empty;

                // Stamps every cart item with the selected work order's Id, or -1 when none is
                // selected. Leaving the tab resets the same field to -1.
                foreach (var cartItem in _vm.CartItems)
                {
                    cartItem.WorkOrderIdCompare = _vm.SelectedWorkOrder?.Id ?? -1;
                }

                _vm.WOComments.Clear();
                // With no selection the query is made for Id 0. WOComments was cleared just above,
                // so it ends up holding only the comments returned here.
                var comments = EntityTools.GetWorkOrderComments(GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.GetQueryStrategy(), _vm.SelectedWorkOrder?.Id ?? 0,
                    LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                if (comments?.Count > 0)
                {
                    foreach (var comment in comments?.ToList())
                    {
                        _vm.WOComments.Add(new CommentViewModel(comment));
                    }
                }

                if (_vm.SelectedWorkOrder != null)
                {
                    // The serviced item is loaded through a disposable service. Both the entity
                    // and a view model are stored: btnWoComplete_Click uses the entity for the
                    // audit record, and SetServicedItemDetails reads the view model.
                    if (_vm.SelectedWorkOrder.ServicedItemId != null)
                    {
                        using (var serviceManager = new ServicedItemService())
                        {
                            var id = _vm.SelectedWorkOrder?.ServicedItemId ?? 0L;
                            var servicedItem = serviceManager.GetById(
                                GlobalPM.Instance.PersistenceManager,
                                id,
                                LoggingService.Instance,
                                GlobalPM.Instance.GetQueryStrategy(),
                                GlobalPM.Instance.LoggingLevel);
                            _vm.SelectedWorkOrder.ServicedItemEntity = servicedItem;
                            _vm.SelectedWorkOrder.ServicedItem = new ServicedItemViewModel(servicedItem);
                        }
                    }
                    else
                    {
                        _vm.SelectedWorkOrder.ServicedItem = null;
                    }
                }
                
                // This must come after the serviced item is assigned, because
                // SetServicedItemDetails reads SelectedWorkOrder.ServicedItem.
                SetServicedItemDetails();
                
                LoadWorkOrderImages(_vm.SelectedWorkOrder?.Id ?? 0);

                bsWOComments.DataSource = _vm.WOComments;
                gvWOComments.RefreshData();
                // Rebuilding and rebinding the work-order sources can raise grid events. They are
                // ignored here because _woInfoUpdateInProgress is still true.
                _vm.RebuildWorkOrderLists();

                bsWorkOrders.DataSource = _vm.WorkOrders;
                bsWoLookup.DataSource = _vm.WorkOrderLookup;
                gvWorkOrders.RefreshData();

                gvItems_SO.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

            _woInfoUpdateInProgress = false;
        }

        /// <summary>
        /// Fills the serviced-item panel, but only when _allowUpdateServicedItemInfo is set. Each
        /// caption uses the company's label plus a colon and falls back to a default. For example,
        /// "Serial" becomes "Serial:", and a blank label gives "Description 1:".
        /// </summary>
        private void SetServicedItemDetails()
        {
            try
            {
                if (_allowUpdateServicedItemInfo)
                {
                    var clabel = GlobalPM.Instance.CompanyLabel;
                    lblServicedDescription1.Text =
                        !string.IsNullOrWhiteSpace(clabel.ServicedItemDesc1Label)
                            ? clabel.ServicedItemDesc1Label + ":"
                            : "Description 1:";
                    lblServicedDescription2.Text =
                        !string.IsNullOrWhiteSpace(clabel.ServicedItemDesc2Label)
                            ? clabel.ServicedItemDesc2Label + ":"
                            : "Description 2:";
                    lblServicedDescription3.Text =
                        !string.IsNullOrWhiteSpace(clabel.ServicedItemDesc3Label)
                            ? clabel.ServicedItemDesc3Label + ":"
                            : "Description 3:";
                    lblServicedDescription4.Text =
                        !string.IsNullOrWhiteSpace(clabel.ServicedItemDesc4Label)
                            ? clabel.ServicedItemDesc4Label + ":"
                            : "Description 4:";

                    lblServicedItemDesc1.Text = _vm.SelectedWorkOrder?.ServicedItem?.Description1;
                    lblServicedItemDesc2.Text = _vm.SelectedWorkOrder?.ServicedItem?.Description2;
                    lblServicedItemDesc3.Text = _vm.SelectedWorkOrder?.ServicedItem?.Description3;
                    lblServicedItemDesc4.Text = _vm.SelectedWorkOrder?.ServicedItem?.Description4;
                    lblServicedItemIdNumber.Text = _vm.SelectedWorkOrder?.ServicedItem?.IdNumber;

                    // The audit list is emptied and refilled by the background worker. If the
                    // worker is still busy from an earlier call, it is not started again.
                    _vm.ServicedItemAudit.Clear();
                    if (bgwServicedItemAudit != null && !bgwServicedItemAudit.IsBusy)
                    {
                        bgwServicedItemAudit.RunWorkerAsync();
                    }
                }
            }
            catch (Exception e)
            {
                LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Copies discount, discount percent, unit price, line total, quantity and UOM quantity
        /// from a transaction line to each work-order detail linked to it. A null DiscPerc is
        /// stored as 0, and a line with no work-order details is left alone.
        /// </summary>
        private void UpdateWorkOrderDetails(TransactionDetail detail)
        {
            if (detail.WorkOrderDetails != null && detail.WorkOrderDetails.Count > 0)
            {
                foreach (var wod in detail.WorkOrderDetails)
                {
                    wod.DiscountAmount = detail.DiscountAmount;
                    wod.DiscPerc = detail.DiscPerc ?? 0m;
                    wod.UnitPrice = detail.UnitPrice;
                    wod.TotalLineItemPrice =
                        detail.TotalLineItemPrice;
                    wod.Quantity = detail.Quantity;
                    wod.UOMQty = detail.UOMQty;
                }
            }
        }

        /// <summary>
        /// Entering the work-order tab refreshes the grid, reloads the details and shows the
        /// work-order columns in the items grid. Leaving the tab hides those columns.
        /// </summary>
        private void xtraTabControl2_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == tabpageWorkOrders)
            {
                gvWorkOrders.RefreshData();
                SetWoDetails();
                ShowHideWorkOrderColumns(true);
                gvItems_SO.RefreshData();
            }
            else
            {
                // -1 is the same "no work order" value that SetWoDetails uses, so no cart item
                // matches a selected work order while the tab is not shown.
                foreach (var cartItem in _vm.CartItems)
                {
                    cartItem.WorkOrderIdCompare = -1;
                }

                ShowHideWorkOrderColumns(false);
                gvItems_SO.RefreshData();
            }

            // These three context-menu items are shown only while the work-order tab is active.
            cmsWoStatusSetSelected.Visible = (e.Page == tabpageWorkOrders);
            cmsWOTechSetSelected.Visible = (e.Page == tabpageWorkOrders);
            cmsWoWorkOrderSetSelected.Visible = (e.Page == tabpageWorkOrders);
        }

        /// <summary>
        /// When the images sub-tab is opened, clears both image lists and reloads the images for
        /// the work-order entity at the focused row. The entity is skipped if it is null or a null
        /// entity.
        /// </summary>
        private void tabControlWODetails_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == tabpageWOImages)
            {
                _vm.ImageEntities.Clear();
                _vm.Images.Clear();
                var irow = gvWorkOrders.GetFocusedDataSourceRowIndex();
                if (irow > -1)
                {
                    var wo = _vm.WorkOrderEntities[irow];
                    if (wo != null && !wo.IsNullEntity)
                    {
                        LoadWorkOrderImages(wo.Id);
                    }
                }

                // The binding is reset even when nothing was loaded, so the grid shows the emptied
                // list rather than the previous work order's images.
                bsWorkOrderImages.DataSource = _vm.Images;
            }
        }

        /// <summary>
        /// Shows or hides the three work-order columns in gvItems_SO, best-fitting them only when
        /// they are shown. It then reapplies the column order.
        /// </summary>
        private void ShowHideWorkOrderColumns(bool status)
        {
            colWorkOrderId.Visible = status;
            colWorkOrderStatus.Visible = status;
            colWoTechnician.Visible = status;

            if (status)
            {
                colWorkOrderId.BestFit();
                colWorkOrderStatus.BestFit();
                colWoTechnician.BestFit();
            }

            GetItemsColumnOrder();
        }

        /// <summary>
        /// Takes the visible columns in their current order and moves the work-order Id, status and
        /// technician columns to the end, in that order, followed by colRemove. It then numbers all
        /// of them from 1. For example, [Desc, Qty, colRemove, colWorkOrderId] becomes [Desc, Qty,
        /// colWorkOrderId, colRemove] with VisibleIndex 1 to 4.
        /// </summary>
        public void GetItemsColumnOrder()
        {
            try
            {
                List<GridColumn> columns = gvItems_SO.Columns.Where(w => w.Visible).OrderBy(o => o.VisibleIndex).ToList();
                if (columns.Contains(colWorkOrderId) && colWorkOrderId.Visible)
                {
                    columns.Remove(colWorkOrderId);
                    columns.Add(colWorkOrderId);
                }

                if (columns.Contains(colWorkOrderStatus) && colWorkOrderStatus.Visible)
                {
                    columns.Remove(colWorkOrderStatus);
                    columns.Add(colWorkOrderStatus);
                }

                if (columns.Contains(colWoTechnician) && colWoTechnician.Visible)
                {
                    columns.Remove(colWoTechnician);
                    columns.Add(colWoTechnician);
                }

                if (columns.Contains(colRemove) && colRemove.Visible)
                {
                    columns.Remove(colRemove);
                    columns.Add(colRemove);
                    colRemove.Visible = true;
                }

                for (var i = 0; i < columns.Count; i++)
                {
                    var col = columns[i];
                    col.VisibleIndex = i + 1;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Focus changes caused by SetWoDetails's own rebinding are ignored. Only user-driven focus
        /// changes reload the details.
        /// </summary>
        private void gvWorkOrders_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (!_woInfoUpdateInProgress)
            {
                SetWoDetails();
            }
        }

        /// <summary>
        /// Writes the new due date to both the view model and the entity at the focused row. It
        /// saves once on entry, and saves again and rebuilds the lists only after the transaction
        /// has been created. The _woInfoUpdateInProgress check skips values that SetWoDetails puts
        /// into the editor.
        /// </summary>
        private void dateWoDueDate_EditValueChanged(object sender, EventArgs e)
        {
            GlobalPM.Instance.SaveChanges(3);
            var irow = gvWorkOrders.GetFocusedDataSourceRowIndex();
            if (irow > -1)
            {
                if (!_woInfoUpdateInProgress && _vm.SelectedWorkOrder != null)
                {
                    _vm.SelectedWorkOrder.DueDate = dateWoDueDate.DateTime;
                    var wo = _vm.WorkOrderEntities[irow];
                    if (wo != null && !wo.IsNullEntity)
                    {
                        wo.DueDate = dateWoDueDate.DateTime;
                        if (_vm.TransactionCreated)
                        {
                            GlobalPM.Instance.SaveChanges(3);
                            _vm.RebuildWorkOrderLists();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the focused work order COMPLETE with EndDate set to now and Origin set to
        /// Register, and stores the notes from the memo. If a serviced item is attached, it records
        /// a TurnIn audit and then saves.
        /// </summary>
        private void btnWoComplete_Click(object sender, EventArgs e)
        {
            // The button is disabled at once to block repeat clicks. SetWoDetails at the end sets
            // it again from the status, so a completed order leaves it disabled.
            btnWoComplete.Enabled = false;
            try
            {
                GlobalPM.Instance.SaveChanges(3);
                var irow = gvWorkOrders.GetFocusedDataSourceRowIndex();
                if (irow > -1)
                {
                    if (_vm.SelectedWorkOrder != null)
                    {
                        _vm.SelectedWorkOrder.WorkOrderStatus = "COMPLETE";
                        var wo = _vm.WorkOrderEntities[irow];
                        if (wo != null && !wo.IsNullEntity)
                        {
                            wo.WorkOrderStatus = "COMPLETE";
                            wo.EndDate = DateTime.Now;
                            wo.Origin = (byte)RequestOrigin.Register;
                            wo.Notes = memoWoNotes.Text;

                            var servicedItemEntity = _vm.SelectedWorkOrder.ServicedItemEntity;
                            if (servicedItemEntity != null && !servicedItemEntity.IsNullEntity)
                            {
                                // The audit has no transaction Id and is tied to this work order,
                                // workstation and employee. It is created before the save below,
                                // so the same SaveChanges call stores it.
                                var audit = ServicedItemAudit.Create(GlobalPM.Instance.PersistenceManager,
                                    new ServicedItemAuditParams()
                                    {
                                        ServicedItemId = servicedItemEntity.Id,
                                        TransactionId = null,
                                        WorkOrderId = wo?.Id,
                                        InvGroupId = GlobalPM.Instance.InvGroupId,
                                        WorkstationId = GlobalPM.Instance.Workstation.WorkstationId,
                                        EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                                        ActionType = (int)ServicedItemActions.TurnIn,
                                        Comment = String.Empty
                                    },
                                    LoggingService.Instance,
                                    GlobalPM.Instance.LoggingLevel);
                            }

                            GlobalPM.Instance.SaveChanges(3);
                            _vm.RebuildWorkOrderLists();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

            // This refresh runs even if the try block failed, so the grid and labels always
            // reflect whatever state was reached.
            gvWorkOrders.RefreshData();
            SetWoDetails();
        }

        /// <summary>
        /// Copies the customer's email, name and phone onto the selected view model and assigns the
        /// customer to the entity at the focused row. A null customer sets all three fields to
        /// null. The entity change is saved only once the transaction exists.
        /// </summary>
        private void SetWoCustomer(Customer customer)
        {
            try
            {
                GlobalPM.Instance.SaveChanges(3);
                var irow = gvWorkOrders.GetFocusedDataSourceRowIndex();
                if (irow > -1)
                {
                    if (_vm.SelectedWorkOrder != null)
                    {
                        _vm.SelectedWorkOrder.CustomerEmail = customer?.Email;
                        _vm.SelectedWorkOrder.CustomerName = customer?.FullName;
                        _vm.SelectedWorkOrder.CustomerPhone = customer?.Phone;
                        var wo = _vm.WorkOrderEntities[irow];
                        if (wo != null && !wo.IsNullEntity)
                        {
                            wo.Customer = customer;
                            if (_vm.TransactionCreated)
                            {
                                GlobalPM.Instance.SaveChanges(3);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

            SetWoDetails();
        }

        /// <summary>
        /// Saves the transaction with its current status, then offers print choices for the focused
        /// work order. Cancelling the dialog, or a result with no case, prints nothing.
        /// </summary>
        private void btnWoPrintOptions_Click(object sender, EventArgs e)
        {
            try
            {
                SaveTransaction(_transaction.TransactionStatus);
                var irow = gvWorkOrders.GetFocusedDataSourceRowIndex();
                if (irow > -1)
                {
                    var wo = _vm.WorkOrderEntities[irow];
                    if (wo != null && !wo.IsNullEntity)
                    {
                        using (var frm = new WO_PrintPrompt())
                        {
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                switch (frm.Result)
                                {
                                    case WOPrintOptionEnums.FullWODoc:
                                        WorkOrderUtils.PrintWorkOrder(wo.Id);
                                        break;
                                    case WOPrintOptionEnums.WOItemTag:
                                        WOItemTag(wo);
                                        break;
                                    case WOPrintOptionEnums.TechServiceRequest:
                                        PrintTSR(wo);
                                        break;
                                    case WOPrintOptionEnums.WOChit:
                                        PrintWOChit(wo);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Builds a one-element list holding a tag for the company, store, customer, work-order
        /// number and start date. The start date uses the general "G" date-time format. If
        /// wo.Customer is null, the resulting exception is caught and logged and no tag is printed.
        /// </summary>
        private void WOItemTag(WorkOrder wo)
        {
            try
            {
                var labelsToPrint = new List<WorkOrderPrintableTagViewModel>();
                var tag = new WorkOrderPrintableTagViewModel()
                {
                    CompanyName = GlobalPM.Instance.CompanyInfo.CompanyName,
                    CustomerName = wo.Customer.FullName,
                    CustomerPhone = wo.Customer.Phone,
                    StoreName = GlobalPM.Instance.InvGroup.DisplayName,
                    WorkOrderNum = wo.WorkOrderNum,
                    StartDate = wo.StartDate.ToString("G")
                };

                labelsToPrint.Add(tag);
                ReceiptPrinterTools.PrintWorkOrderTag(labelsToPrint, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }
    }
}
