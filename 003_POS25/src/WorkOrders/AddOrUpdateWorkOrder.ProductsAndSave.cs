/*
 * Handles the work order form's product, labor, property and comment edits, its deletions, saving,
 * and loading of lines from a sales order. A product picked from the lookup goes to
 * AddProductById, which reads that product for this location and can create a missing stock
 * record. It then runs the variable price and unit prompt, adds the line to the view model and
 * refreshes the totals. Adding a property or comment first saves the work order through
 * PerformSave when _vm.Saved is false, because the new record is tied to the work order's id.
 * Deletions remove the stored entity, save, then drop the row from the view model and refresh the
 * grid, and removing the last product voids the work order.
 */
using EntityServices.Enums;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.ViewModels;
using POS2_5.WorkOrders;
using System;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using EntityServices.Services;
using EntityServices.Utilities;
using System.IO;
using System.Diagnostics;
using RT2_5.Models;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraScheduler;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using POS2_5.Prompts;
using System.Collections.Generic;
using System.Drawing.Printing;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Tile;
using POS2_5.InformationForms;
using RT_CoreUi.ViewModels;

namespace POS2_5.WorkOrders
{
    public partial class AddOrUpdateWorkOrder : XtraForm
    {
        private void searchLookupProducts_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {

            // A completed work order takes no new products.
            if (_vm.WorkOrderStatus == "COMPLETE") return;
            // Only a normal popup close adds a product, so a cancelled or dismissed lookup changes
            // nothing.
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Normal)
            {
                long productId;
                // Convert the selected value to long
                if (long.TryParse(e.Value?.ToString(), out productId))
                {
                    AddProductById(productId);
                }
            }
        }

        /// <summary>
        /// Builds one work order line for the product id, with quantity 1 unless the price and unit
        /// prompt changes it. The line is added only when the product is shown at this location or
        /// a stock record is made for it, and the prompt is not cancelled. It also marks the work
        /// order unsaved and refreshes the totals and the product grid.
        /// </summary>
        private void AddProductById(long id)
        {
            GlobalPM gl = GlobalPM.Instance;
            // Times the catalog lookup, and the time is written to the trace log just after the
            // query.
            Stopwatch sw = new Stopwatch();
            sw.Start();
            viewGetProductForWorkOrder product = null;
            // The view is keyed by ProductId; a product it does not show leaves product null.
            RdbQuery query = new RdbQuery(typeof(viewGetProductForWorkOrder));
            query.AddClause(viewGetProductForWorkOrderDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, id);
            using (EntityServices.Services.viewGetProductForWorkOrderService svcP = new EntityServices.Services.viewGetProductForWorkOrderService())
            {
                // FirstOrDefault returns null when the view has no row for the id, which leads
                // into the stock record branch below.
                product = svcP.ToEntityList(GlobalPM.Instance.PersistenceManager,
                    LoggingService.Instance,
                    query,
                    GlobalPM.Instance.GetQueryStrategy(),
                    GlobalPM.Instance.LoggingLevel).FirstOrDefault();
                
            }
            LoggingService.Instance.LogTrace(EntityServices.LogLineUtil.Timing(
            "AddOrUpdateWorkOrder.AddProductById", ref sw),
            GlobalPM.Instance.LoggingLevel);
            

            if (product == null)
            {
                // Answering No abandons the add without creating anything.
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Item Is not shown at this location, mark item as 1 in stock?", "No Stock Record found", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)== DialogResult.Yes)
                {
                    // The stock record uses the current company and inventory group and the
                    // product's SkuExtended, read from the product entity because the view
                    // returned nothing.
                    InvStoreQty storeQty = EntityServices.Utilities.InvStoreQtyUtil.CreateStoreQuantity(gl.PersistenceManager,
                        gl.CompanyCode,
                        gl.InvGroupId,
                        id,
                        EntityTools.GetProductById(gl.PersistenceManager, gl.GetQueryStrategy(), id).SkuExtended,
                        0,
                        0,LoggingService.Instance,gl.ExCoreInfo);

                    // The new record is saved before the query runs again, since the repeat query
                    // uses DataSourceOnly and reads the database rather than the cache.
                    GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity> { storeQty }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    // The product is read again now that it has a stock record here; one still
                    // not shown is not added.
                    product = gl.PersistenceManager.GetEntities<viewGetProductForWorkOrder>(query, QueryStrategy.DataSourceOnly).FirstOrDefault();
                    if (product == null) return;
                }
                else
                {
                    return;
                }
            }

            // The line starts at quantity 1, and the prompt below may replace it.
            WorkOrderProductViewModel newWorkOrderProductViewModel = new WorkOrderProductViewModel(product) { Quantity = 1 };
            // The line is dropped when the prompt is cancelled or fails.
            if (!CheckVariablePriceAndUOMFlags(newWorkOrderProductViewModel, _vm.Customer)) return;
            _vm.AddProductToWorkOrder(newWorkOrderProductViewModel);

            CalculateTotals();
            // Marking the order unsaved makes the save button and the property and comment
            // handlers save it before their next step.
            _vm.Saved = false;
            _vm.CalculateTotals();
            gvWorkOrderProducts.RefreshData();

        }

        /// <summary>
        /// Returns true with no prompt when the line has neither the variable price flag nor the
        /// unit flag. When the prompt returns OK, a variable price item gets the entered price as
        /// both Price and CatalogPrice. Quantity becomes the entered unit count for a unit item
        /// (2.5 units gives quantity 2.5), otherwise 1. Cancel returns false, and any exception is
        /// logged and also returns false, so the caller drops the line.
        /// </summary>
        private bool CheckVariablePriceAndUOMFlags(WorkOrderProductViewModel wop, Customer selectedCustomer)
        {
            
            try {
                if (wop.IsVariablePrice || wop.IsUOM)
                {

                    using (VariablePriceAndUnitPrompt vp = new VariablePriceAndUnitPrompt(wop.IsVariablePrice, wop.IsUOM, wop.WeightUnit,
                    wop.VariableMinPrice, wop.VariableMaxPrice, wop.SkuExtended, wop.Description, "Price"))
                    {
                        if (vp.ShowDialog() == DialogResult.OK)
                        {
                            if (wop.IsVariablePrice)
                            {
                                wop.Price = vp.VariablePrice;
                                wop.CatalogPrice = vp.VariablePrice;
                            }
                            if (wop.IsUOM)
                            {
                                wop.Quantity = vp.UnitCount;
                            }
                            else
                            {
                                wop.Quantity = 1.0m;
                            }
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            catch(Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                return false;
            }
        }
        /// <summary>
        /// Recomputes the view model totals, then shows labor and product subtotals as currency in
        /// the current culture and the product count as a plain number.
        /// </summary>
        private void CalculateTotals()
        {
            _vm.CalculateTotals();
            this.lblEstLaborCharge.Text = string.Format("{0:C}", _vm.TotalLabor);
            this.lblSubtotal.Text = string.Format("{0:C}",_vm.TotalProductPrice);
            this.lblProductCount.Text = string.Format("{0}", _vm.TotalProducts);
        }

        /// <summary>
        /// A technician is added only if the id is in _vm.Employees and still exists in the
        /// database. Hours come from the labor prompt, and a cancelled prompt adds nothing.
        /// </summary>
        private void searchLookupTechnician_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            long technicianId;
            // Convert the selected value to long
            if (long.TryParse(e.Value?.ToString(), out technicianId))
            {

                var employee = _vm.Employees.FirstOrDefault(i => i.EmployeeId.Equals(technicianId));
                if (employee != null)
                {
                    Employee dbEmployee = EntityTools.GetEmployeeById(GlobalPM.Instance.PersistenceManager, technicianId, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    if (dbEmployee != null && !dbEmployee.IsNullEntity)
                    {
                        using (BuildLaborRecordPrompt lrp = new BuildLaborRecordPrompt(dbEmployee))
                        {
                            if (lrp.ShowDialog() == DialogResult.OK)
                            {
                                decimal hoursWorked = lrp.HoursWorked;
                                // The labor record is built from the database employee rather than
                                // the lookup entry, together with the entered hours and the
                                // company code.
                                _vm.WorkOrderTechnicians.Add(new WorkOrderTechnicianViewModel(GlobalPM.Instance.CompanyCode, dbEmployee, hoursWorked));
                                CalculateTotals();
                                gvLaborRecords.RefreshData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a name and value property to the work order after the property prompt returns OK.
        /// </summary>
        private void hyperlinkAddProperty_Click(object sender, EventArgs e)
        {
            using (WorkOrderPropertyPrompt wpp = new WorkOrderPropertyPrompt())
            {
                if (wpp.ShowDialog() == DialogResult.OK)
                {
                    if (_vm.Saved == false)
                    {
                        SetProgressPanel("Saving Work Order", true);
                        PerformSave(true);
                        SetProgressPanel(string.Empty, false);
                    }

                    // Checked again because the save just attempted may have failed and left the
                    // order unsaved; a property is never created against an unsaved order.
                    if (_vm.Saved == true)
                    {
                        string propertyname = wpp.PropertyName;
                        string propertyvalue = wpp.PropertyValue;
                        WorkOrderProperty prop = WorkOrderProperty.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, _vm.Id, propertyname, propertyvalue, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        // The property is saved at once, and its view model is added to the grid
                        // only after that save.
                        GlobalPM.Instance.SaveChanges();
                        _vm.WorkOrderProperties.Add(new WorkOrderPropertyViewModel(prop));
                        CalculateTotals();
                        gvWorkOrderProperties.RefreshData();
                    }
                    else
                    {
                        XtraMessageBox.Show("Issue Saving Property");
                    }

                }
            }
        }

        /// <summary>
        /// Deletes the focused property from the database when it is stored there, then removes it
        /// from the list.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = gvWorkOrderProperties.FocusedRowHandle;
            // A negative row handle means no data row is focused, such as an empty grid or a group
            // row.
            if (index < 0) return;
            // GetDataSourceRowIndex maps the visible row to its place in the list, so a sorted or
            // filtered grid still removes the right item.
            var prop = _vm.WorkOrderProperties[gvWorkOrderProperties.GetDataSourceRowIndex(index)];
            if (prop != null)
            {
                WorkOrderProperty wop = EntityTools.GetWorkOrderPropertyById(GlobalPM.Instance.PersistenceManager, prop.Id, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                if (wop?.IsNullEntity != true)
                {
                    PmUtilities.DeleteEntity(wop, "from Work Order " + _vm.WorkOrderNum, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    GlobalPM.Instance.SaveChanges();
                }
                // The row leaves the list even when no stored entity was found for it.
                _vm.WorkOrderProperties.Remove(prop);
            }
            gvWorkOrderProducts.RefreshData();

        }

        /// <summary>
        /// A labor row is only flagged with IsMarkedForDeletion here. It stays in the list and
        /// nothing is saved.
        /// </summary>
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int index = gvLaborRecords.FocusedRowHandle;
            if (index < 0) return;
            var prop = _vm.WorkOrderTechnicians[gvLaborRecords.GetDataSourceRowIndex(index)];
            if (prop != null)
            {
                prop.IsMarkedForDeletion = true;
            }
            CalculateTotals();
            gvLaborRecords.RefreshData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A read-only form never saves, and a saved order is not saved again.
            if (_readOnly)
            {
                return;
            }
            if (_vm.Saved == false)
            {
                SetProgressPanel("Saving Work Order", true);
                PerformSave(true);
                SetProgressPanel(string.Empty, false);
            }
        }
        

        /// <summary>
        /// Fills the work order from selected sales order lines. The sales order id comes from the
        /// first item, or 0 for an empty list, and the transaction is loaded only when that id is
        /// above 0. Products and customers are each loaded in one batch query and then matched per
        /// line. A line whose product is not found is skipped, and any exception is logged and
        /// swallowed, so lines added before it remain.
        /// </summary>
        internal void SetFromSO(List<SO_To_WO_ViewModel> items)
        {
            try
            {
                this._vm.TransactionId = items.FirstOrDefault()?.TransactionId ?? 0;
                if (_vm.TransactionId > 0)
                {
                    Transaction transaction = EntityServices.Utilities.EntityTools.GetTransactionById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy()
                        , (long)_vm.TransactionId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    _vm.Transaction = transaction;
                }
                CompanyInfo ci = GlobalPM.Instance.CompanyInfo;

                // Line customer codes are gathered without duplicates, and the work order's own
                // customer is added so one query covers every code used.
                List<long> customerIds = items
                                            .Where(w => w.LineCustomerId > 0)
                                            .Select(i => i.LineCustomerId.GetValueOrDefault())
                                            .Distinct().ToList();
                customerIds.Add(_vm.Customer.CustomerCode);

                IEnumerable<long> productIds = items.Select(i => i.ProductId).Distinct();
                EntityList<viewProductCatalog> products = EntityServices.Utilities.EntityTools.GetViewProductsByIds(GlobalPM.Instance.PersistenceManager, productIds?.ToList(), GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                EntityList<viewCustomerFullNames> customers = EntityServices.Utilities.EntityTools.GetviewCustomerFullNamesByCustomerCodes(GlobalPM.Instance.PersistenceManager, customerIds.ToList(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                var cvms = new List<CustomerViewModel>();
                _vm.Origin = OriginEnum.SalesOrder;
                foreach (var item in items.ToList())
                {
                    
                    viewCustomerFullNames resultCustomer = null;
                    // A line without its own customer passes a null customer to the line view
                    // model.
                    if (item.LineCustomerId > 0)
                    {
                        resultCustomer = customers.FirstOrDefault(i => i.CustomerCode.Equals(item.LineCustomerId));
                    }

                    viewProductCatalog product = products.FirstOrDefault(i => i.Id.Equals(item.ProductId));
                    if (product != null && !product.IsNullEntity)
                    {
                        // The third argument is true when the customer's IsTaxExempt is false or
                        // null, and false only when it is true.
                        WorkOrderProductViewModel wop = new WorkOrderProductViewModel(product, item, !_vm.Customer.IsTaxExempt ?? true, resultCustomer) { Origin = OriginEnum.SalesOrder, UOMQty = item.UOMQty};

                        _vm.WorkOrderProducts.Add(wop);
                    }
                }
                this.lblSaleOrderNum.Text = _vm.Transaction.TransactionNumber;
                // Lines loaded from a sales order are unsaved until the user saves.
                _vm.Saved = false;
                SetProgressPanel(string.Empty, false);
                CalculateTotals();
            }
            catch(Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void labelControl6_Click(object sender, EventArgs e)
        {

        }

        private void memoNotes1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            int len = memoNotes.Text.Length;
            // The note is capped at 500 characters. Once that length is reached, only changes
            // that make the note shorter are accepted.
            if (len >= 500 && (e.NewValue as string ?? string.Empty).Length >= len)
            {
                e.Cancel = true;
                return;
            }
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Records whether the order came from a sales order, and setting DialogResult closes
            // the modal form.
            SendToSO = _vm.Origin == OriginEnum.SalesOrder;
            this.DialogResult = DialogResult.Cancel;
            return;
        }

        /// <summary>
        /// Deletes the focused product line from the database and the list, optionally removing its
        /// sales order line too. Rows with no ProductId above 0 are left in place, and the grid is
        /// only refreshed.
        /// </summary>
        private void deleteToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            int index = gvWorkOrderProducts.FocusedRowHandle;
            if (index < 0) return;
            var prop = _vm.WorkOrderProducts[gvWorkOrderProducts.GetDataSourceRowIndex(index)];
            if (prop != null)
            {
                if (prop.ProductId > 0)
                {
                    //delete actual entity
                    WorkOrderDetail wod = null;
                    // Uses the detail already attached to the row when there is one, otherwise
                    // fetches it by id.
                    if(prop.WorkOrderDetail != null && !prop.WorkOrderDetail.IsNullEntity)
                    {
                        wod = prop.WorkOrderDetail;
                    }
                    else
                    {
                        wod = EntityTools.GetWorkOrderDetailById(GlobalPM.Instance.PersistenceManager, prop.WorkOrderDetail?.Id ?? prop.WorkOrderDetailId, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    }
                    if (wod?.IsNullEntity != true)
                    {
                        long? transactionDetailId = wod.TransactionDetailId;
                        // Only a line linked to a sales order line asks whether to delete that
                        // line as well.
                        if (transactionDetailId > 0 && transactionDetailId != null)
                        {
                            DialogResult result = XtraMessageBox.Show("Would you like to Delete this item from the SALES ORDER as well? \r\n" +
                                "'YES' will remove both WORK ORDER and SALES ORDER item. \r\n" +
                                "'NO' will only remove the WORK ORDER item. \r\n" +
                                "'CANCEL' will cancel the action entirely", 
                                "Delete from SALES ORDER as Well?", 
                                MessageBoxButtons.YesNoCancel, 
                                MessageBoxIcon.Hand);
                            if (result == DialogResult.Yes)
                            {
                                // Yes unlinks the detail from the sales order line and deletes
                                // that line, and _forceRefreshOfSO is set.
                                _forceRefreshOfSO = true;
                                
                                //delete corresponding sales order item
                                TransactionDetail td = EntityTools.GetTransactionDetailById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), transactionDetailId ?? 0, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                if (td?.IsNullEntity != true)
                                {
                                    wod.TransactionDetailId = null;
                                    PmUtilities.DeleteEntity(td, "from Transaction " +  td.Transaction.TransactionNumber, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                }
                            }
                            else if (result == DialogResult.Cancel)
                            {
                                // Cancel leaves the database and the list untouched.
                                return;
                            }
                            else
                            {
                                // No copies the work order id, status, technician and number onto
                                // the sales order line before the work order line is deleted.
                                wod.TransactionDetail.WorkOrderId = wod.WorkOrderId;
                                wod.TransactionDetail.WorkOrderStatus = wod.Status;
                                wod.TransactionDetail.WorkOrderTechId = wod.WorkOrderTechId;
                                wod.TransactionDetail.WorkOrderNum = wod.WorkOrder.WorkOrderNum;
                            }
                        }
                        PmUtilities.DeleteEntity(wod, "from Work Order " + _vm.WorkOrderNum, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        // One SaveChanges commits the work order line deletion together with any
                        // sales order line deletion or update from above.
                        GlobalPM.Instance.SaveChanges();

                        // The quantity is handed to RemoveQuantity while the line is still in the
                        // list, and only then is the line removed.
                        _vm.RemoveQuantity(prop);

                        _vm.WorkOrderProducts.Remove(prop);
                        CalculateTotals();
                        // A work order with no products left is voided, after a message tells the
                        // user.
                        if ((_vm.WorkOrderProducts?.Count ?? 0) == 0)
                        {
                            string message = "There are no more items on this Work Order. Marking this Work Order as Voided.";
                            XtraMessageBox.Show(message);
                            VoidWorkOrder();
                        }

                    }
                }
            }
            gvWorkOrderProducts.RefreshData();
        }

        private void stackPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Attaches a comment entered in the comment form to the work order, first saving an
        /// unsaved order. The comment records the company, inventory group, workstation and
        /// employee from GlobalPM.
        /// </summary>
        private void hyperlinkAddComment_Click(object sender, EventArgs e)
        {
            try
            {
                using (POS2_5.InformationForms.CommentsAddForm cdf = new POS2_5.InformationForms.CommentsAddForm())
                {
                    if (cdf.ShowDialog() == DialogResult.OK)
                    {
                        if (_vm.Saved == false)
                        {
                            SetProgressPanel("Saving Work Order", true);
                            PerformSave(true);
                            SetProgressPanel(string.Empty, false);
                        }

                        Comment comment = Comment.Create
                        (GlobalPM.Instance.PersistenceManager,
                        GlobalPM.Instance.CompanyCode,
                        GlobalPM.Instance.InvGroupId,
                        GlobalPM.Instance.Workstation.WorkstationId,
                        GlobalPM.Instance.Employee.EmployeeId,
                        LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                        comment.Comment = cdf.GetComment();
                        comment.WorkOrderId = _vm.ResultingWorkOrder?.Id;

                        // With no work order id, for example when the save above did not produce
                        // one, the handler returns before saving and the comment is not shown.
                        if (comment.WorkOrderId == null || comment.WorkOrderId == 0)
                        {
                            return;
                        }

                        SaveResult result = GlobalPM.Instance.SaveChanges();
                        // The comment shows in the grid only after a successful save. A failed
                        // save shows its exception message when it has one.
                        if (result.Ok)
                        {
                            CommentViewModel cvm = new CommentViewModel(comment);
                            _vm.Comments.Add(cvm);
                            gvComments.RefreshData();
                        }
                        else if (result.Exception != null)
                        {
                            XtraMessageBox.Show(result.Exception.Message);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception is logged and its message shown to the user.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
