/*
 * Handles printing, product adding, grid row interactions and background-load completions for the
 * work-order editor, all working on the shared view model _vm. PrintWOChit merges the selected
 * product lines into one printable tag and hands it to the receipt printer. AddNewProduct opens a
 * product-creation dialog, reloads the created products by id and adds those that pass
 * CheckVariablePriceAndUOMFlags, then recalculates totals and refreshes the product grid. The grid
 * handlers toggle row selection with Ctrl-click, mark the order unsaved after edits, and push UOM
 * quantity edits onto the detail and transaction entities. bgwLoadWorkOrder loads an existing
 * order off the UI thread, and its completion handler builds the UI and may offer to complete a
 * blank open order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using POS2_5.Common.Utils;
using POS2_5.Products;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi.Forms.ProductForms;

namespace POS2_5.WorkOrders
{
    public partial class AddOrUpdateWorkOrder : XtraForm
    {
        #region Printing

        /// <summary>
        /// Prints only the product lines whose Selected flag is set, which the Ctrl-click row
        /// handlers toggle; any failure is logged without a message to the user.
        /// </summary>
        private void PrintWOChit()
        {
            try
            {
                List<WorkOrderPrintableTagViewModel> printJobs = [];
                var selectedProducts = _vm.WorkOrderProducts.Where(o => o.Selected);

                // An empty selection shows a warning and returns before any tag is built or
                // printed.
                if (selectedProducts.Count() == 0)
                {
                    XtraMessageBox.Show("No Line Items Selected", "No Items Selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Lines that share SkuExtended, Price, Notes and LineItemCustomerCode merge into
                // one printed row. For example, two selected lines of the same SKU at 5.00 with
                // quantities 1 and 2 and the same notes and customer print as one row of quantity
                // 3.
                var items = from p in selectedProducts
                            group p by new
                            {
                                p.SkuExtended,
                                p.Price,
                                p.Notes,
                                p.LineItemCustomerCode
                            }
                    into g
                            select g;

                List<WorkOrderProductViewModel> products = [];

                foreach (var i in items)
                {
                    // A group always has at least one element, so first is set; sizes, colour,
                    // descriptions and the technician come from this first line only.
                    var first = i.FirstOrDefault();

                    // Quantity is summed over the group. The technician name is looked up by id in
                    // _vm.Employees, and a null list or no match gives an empty string.
                    products.Add(new WorkOrderProductViewModel
                    {
                        Sku = first.Sku,
                        SkuExtended = first.SkuExtended,
                        Quantity = i.Sum(q => q.Quantity),
                        Price = first.Price,
                        Size1 = first.Size1,
                        Size2 = first.Size2,
                        Color = first.Color,
                        Department = first.Department,
                        Description = first.Description,
                        Description2 = first.Description2,
                        Description3 = first.Description3,
                        Description4 = first.Description4,
                        UDF1 = first.UDF1,
                        UDF2 = first.UDF2,
                        UDF3 = first.UDF3,
                        UDF4 = first.UDF4,
                        UDF5 = first.UDF5,
                        UDF6 = first.UDF6,
                        UDF7 = first.UDF7,
                        UDF8 = first.UDF8,
                        Notes = first.Notes,
                        LineCustomerFullName = first.LineCustomerFullName,
                        WorkOrderTech = _vm.Employees?.FirstOrDefault(f => f.EmployeeId == first.WorkOrderTechnicianId.GetValueOrDefault())?.UserName ?? string.Empty
                    });
                }


                // A single tag covers the whole work order. Properties takes every work order
                // property whatever its Selected flag, and StartDate uses the "G" general
                // date/long time format of the current culture.
                var print = new WorkOrderPrintableTagViewModel
                {
                    CompanyName = GlobalPM.Instance.CompanyInfo.CompanyName,
                    CustomerCode = _vm.Customer.CustomerCode,
                    CustomerName = _vm.Customer.FullName,
                    CustomerPhone = _vm.Customer.Phone,
                    Properties = new ObservableCollection<WorkOrderPropertyViewModel>(_vm.WorkOrderProperties?.ToList()),
                    Products = new ObservableCollection<WorkOrderProductViewModel>(products),
                    StoreName = GlobalPM.Instance.InvGroup.DisplayName,
                    WorkOrderNum = _vm.WorkOrderNum,
                    StartDate = _vm.StartDate.ToString("G"),
                };

                printJobs.Add(print);

                ReceiptPrinterTools.PrintWorkOrderChit(printJobs, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                // Reached only after the print call returns; an exception skips it and goes
                // straight to logging.
                SetProgressPanel(string.Empty, false);
            }
            catch (Exception e)
            {
                LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo);
            }
        }

        #endregion

        private void txtBarcode_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void searchLookupProducts_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void btnAddNewProduct_Click(object sender, EventArgs e)
        {
            AddNewProduct();
        }

        /// <summary>
        /// Chooses between the wizard flow and the older AddProduct dialog by the
        /// UseModernProductCreate company setting. Any exception is logged and its message shown.
        /// </summary>
        private void AddNewProduct()
        {
            try
            {
                if (GlobalPM.Instance.CompanySettings.UseModernProductCreate)
                {
                    var formParams = GlobalPM.Instance.GetRtCoreFormParams();

                    using CreateProductWizardForm af = new(GlobalPM.Instance.PersistenceManager, formParams);

                    var productIds = new List<long>();
                    // Cancelling the wizard leaves the work order unchanged.
                    if (af.ShowDialog() == DialogResult.OK)
                    {
                        productIds = af.NewProductIds;
                    }
                    else
                        return;

                    if (productIds.Count == 0) return;

                    // The wizard result is read as ids, so the matching view products are fetched
                    // in one query before any line is built.
                    var products = EntityTools.GetViewProductsByIds(GlobalPM.Instance.PersistenceManager, productIds, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                    // One new product is added straight away with quantity 1; if
                    // CheckVariablePriceAndUOMFlags rejects it, the method returns without
                    // touching totals.
                    if (productIds.Count == 1)
                    {
                        var p2 = products.FirstOrDefault();
                        var newProduct = new WorkOrderProductViewModel(p2, 1);
                        if (!CheckVariablePriceAndUOMFlags(newProduct, _vm.Customer)) return;
                        _vm.AddProductToWorkOrder(newProduct);

                        CalculateTotals();

                        _vm.Saved = false;
                        gvWorkOrderProducts.RefreshData();
                    }
                    else if (productIds.Count > 1)
                    {
                        // When several products were created, the user picks among them here.
                        // QuantityToAdd acts only as a filter, and each product above zero is
                        // added once with quantity 1.
                        using (var dispProds = new DisplayAndSelectProducts(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), productIds, IconOptions.Icon))
                        {
                            if (dispProds.ShowDialog() == DialogResult.OK)
                            {
                                var prodsToAdd = dispProds.Products.Where(o => o.QuantityToAdd > 0)?.ToList();

                                for (int i = 0; i < prodsToAdd.Count; i++)
                                {
                                    var item = prodsToAdd[i];
                                    // Matches each chosen row to a fetched product by id; rows
                                    // with no match or a null entity are skipped.
                                    var p = products.FirstOrDefault(o => o.Id.Equals(item.ProductId));
                                    if (p != null && !p.IsNullEntity)
                                    {
                                        var newProduct = new WorkOrderProductViewModel(p, 1);
                                        // continue lets a product that fails the price/UOM check
                                        // be skipped while the rest are still added.
                                        if (!CheckVariablePriceAndUOMFlags(newProduct, _vm.Customer)) continue;
                                        _vm.AddProductToWorkOrder(newProduct);
                                        _vm.Saved = false;
                                    }
                                }
                            }
                        }
                    }

                    // Runs after both the single-product and multi-product branches, including
                    // when the selection dialog was cancelled.
                    CalculateTotals();
                    gvWorkOrderProducts.RefreshData();
                }
                else
                {
                    // The older dialog's ToggleVisibility event is forwarded, so this form hides
                    // and shows along with it.
                    using (var ap = new AddProduct(true))
                    {
                        ap.SetHeader("Add New Product");
                        ap.ToggleVisibility += Ap_ToggleVisibility;

                        if (ap.ShowDialog() == DialogResult.OK)
                        {
                            // Re-reads the one created product by its id so the line is built from
                            // the same view product type as in the wizard flow.
                            var products = EntityTools.GetViewProductsByIds(GlobalPM.Instance.PersistenceManager, [ap.ResultingProduct.Id], GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                            // Matches only a non-null first product that is not a null entity;
                            // otherwise the user is told to find the item by search.
                            if (products?.FirstOrDefault() is { IsNullEntity: false } p)
                            {
                                var newProduct = new WorkOrderProductViewModel(p, 1);
                                if (!CheckVariablePriceAndUOMFlags(newProduct, _vm.Customer)) return;
                                _vm.AddProductToWorkOrder(newProduct);

                                CalculateTotals();

                                _vm.Saved = false;
                                gvWorkOrderProducts.RefreshData();
                            }
                            else
                            {
                                XtraMessageBox.Show("Server connection issue. Try and search for the item.", "Connection Issue", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                }

            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Sets this form's visibility, then re-raises its own ToggleVisibility event so its
        /// subscribers see the same change.
        /// </summary>
        private void Ap_ToggleVisibility(bool visible)
        {
            Visible = visible;
            ToggleVisibility?.Invoke(visible);
        }

        private void bgwLoadComments_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        private void bgwLoadComments_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

        }


        private void bgwTaxCategories_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        private void bgwLoadTechnicians_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }

        private void bgwLoadTechnicians_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

        }

        private void bgwTaxCategories_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }

        private void bgwLoadImages_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }

        private void bgwLoadImages_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Only changes to a property named Image make the images grid recalculate its layout;
            // other property changes on the list are ignored.
            _vm.Images.ListChanged += (s, args) =>
            {
                if (args.PropertyDescriptor?.Name == "Image")
                    gvImages.LayoutChanged();
            };

            // Writes the images load timing at trace level, passing _timeLoadImages by reference
            // to LogLineUtil.Timing.
            LoggingService.Instance.LogTrace("Work Order Edit", LogLineUtil.Timing("bgwLoadImages", ref _timeLoadImages, false), GlobalPM.Instance.LoggingLevel);
        }


        private void bgwLoadCustomers_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        private void bgwLoadCustomers_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            LoggingService.Instance.LogTrace("Work Order Edit",
                LogLineUtil.Timing("bgwLoadCustomers", ref _timeLoadCustomers, false), GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Ctrl-click flips the row's Selected flag, which PrintWOChit reads. ModifierKeys must
        /// equal Control exactly, so Ctrl+Shift does not toggle.
        /// </summary>
        private void gvWorkOrderProducts_RowClick(object sender, RowClickEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                var fh = gvWorkOrderProducts.FocusedRowHandle;
                // Negative handles are group or new-item rows, which have no item in
                // _vm.WorkOrderProducts.
                if (fh < 0)
                    return;

                // GetDataSourceRowIndex turns the visible row handle into the list index, so
                // sorting or filtering the grid still picks the right item.
                var item = _vm.WorkOrderProducts[gvWorkOrderProducts.GetDataSourceRowIndex(fh)];

                item.Selected = !item.Selected;

                gvWorkOrderProducts.RefreshData();
            }
        }

        /// <summary>
        /// Same Ctrl-click toggle as the products grid, applied to _vm.WorkOrderProperties.
        /// </summary>
        private void gvWorkOrderProperties_RowClick(object sender, RowClickEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                var fh = gvWorkOrderProperties.FocusedRowHandle;
                if (fh < 0)
                    return;

                var item = _vm.WorkOrderProperties[gvWorkOrderProperties.GetDataSourceRowIndex(fh)];

                item.Selected = !item.Selected;

                gvWorkOrderProperties.RefreshData();
            }
        }

        /// <summary>
        /// Same Ctrl-click toggle, applied to _vm.Images.
        /// </summary>
        private void gvImages_RowClick(object sender, RowClickEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                var fh = gvImages.FocusedRowHandle;
                if (fh < 0)
                    return;

                var item = _vm.Images[gvImages.GetDataSourceRowIndex(fh)];

                item.Selected = !item.Selected;

                gvImages.RefreshData();
            }
        }

        /// <summary>
        /// Same Ctrl-click toggle, applied to _vm.Comments.
        /// </summary>
        private void gvComments_RowClick(object sender, RowClickEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                var fh = gvComments.FocusedRowHandle;
                if (fh < 0)
                    return;

                var item = _vm.Comments[gvComments.GetDataSourceRowIndex(fh)];

                item.Selected = !item.Selected;

                gvComments.RefreshData();
            }
        }

        private void repositoryPriceEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // PostEditor commits the editor value to the row first, so Price already holds the
                // new value when it is compared below.
                gvWorkOrderProducts.PostEditor();

                var fh = gvWorkOrderProducts.GetFocusedDataSourceRowIndex();
                if (fh < 0)
                    return;

                var product = _vm.WorkOrderProducts[fh];
                // The flag follows the current difference. For example, OrigPrice 10 edited to 8
                // sets it true, and editing back to 10 clears it.
                product.ManualPriceChange = product.OrigPrice != product.Price;

                CalculateTotals();

                _vm.Saved = false;
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void lblNotes1CharsLeft_Click(object sender, EventArgs e)
        {

        }

        private void openNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenNotesForSelected();
        }

        /// <summary>
        /// Runs on the worker thread. A new order has nothing to load, so it returns at once;
        /// otherwise comments and images are fetched by _vm.Id after LoadWorkOrder.
        /// </summary>
        private void bgwLoadWorkOrder_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (_vm.IsNew)
                return;

            _vm.LoadWorkOrder();
            _vm.GetWorkOrderComments(_vm.Id);
            _vm.GetWorkOrderImages(_vm.Id);
        }

        /// <summary>
        /// On a load error, the exception is logged, the progress panel hidden and the message
        /// shown, and SetupUI is skipped.
        /// </summary>
        private void bgwLoadWorkOrder_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LoggingService.Instance.LogException(e.Error, GlobalPM.Instance.ExCoreInfo);
                progressPanel1.Hide();
                XtraMessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SetupUI();

            // An order with no product lines and status OPEN triggers the prompt. On Yes, a fresh
            // copy of the order is read without joins, set to COMPLETE and saved with concurrency
            // detection, and the form is then closed through the Cancel button.
            if ((_vm.WorkOrderProducts?.Count ?? 0) == 0 && _vm.WorkOrderStatus == "OPEN")
            {
                string txt = "This Work Order is blank. Do you want to mark it as complete?";
                if (XtraMessageBox.Show(txt, "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    var wo = WorkOrderUtils.GetWorkOrderById_NoJoins(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), _vm.Id,
                        LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                    if (wo != null && !wo.IsNullEntity)
                    {
                        wo.WorkOrderStatus = "COMPLETE";
                        var result = GlobalPM.Instance.SaveChanges(SaveOptions.DetectConcurrencyViolations);

                        // PerformClick runs btnCancel's Click handler as if the user had clicked
                        // it.
                        btnCancel.PerformClick();
                    }
                }
            }

            // On the success path the panel is hidden whether or not the prompt was shown.
            progressPanel1.Hide();
        }

        #region bgwLoadAll

        /// <summary>
        /// Only loads technicians through _vm.GetTechniciansForThisLocation; no customers are
        /// loaded in this handler.
        /// </summary>
        private void bgwLoadCustAndTechs_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _vm.GetTechniciansForThisLocation();
        }

        #endregion

        #region Cell value/editshowing

        /// <summary>
        /// The quantity cell opens only on a UOM line that is not yet picked up, and an
        /// out-of-range focused index always cancels. Editing other columns is not restricted here.
        /// </summary>
        private void gvWorkOrderProducts_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (gvWorkOrderProducts.FocusedColumn == colQuantity)
                {
                    var fh = gvWorkOrderProducts.GetFocusedDataSourceRowIndex();
                    if (fh > -1 && fh < _vm.WorkOrderProducts.Count)
                    {
                        // For example, a UOM line already picked up gives Cancel true from the
                        // second assignment, and a non-UOM line gives true from the first.
                        e.Cancel = !_vm.WorkOrderProducts[fh].IsUOM;
                        e.Cancel = e.Cancel || _vm.WorkOrderProducts[fh].PickedUp;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// A quantity or notes edit marks the order unsaved. A quantity edit on a UOM line is also
        /// copied onto the stored detail and transaction entities; nothing is saved in this
        /// handler.
        /// </summary>
        private void gvWorkOrderProducts_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {

                if (gvWorkOrderProducts.FocusedColumn == colQuantity || gvWorkOrderProducts.FocusedColumn == colNotes)
                {
                    var fh = gvWorkOrderProducts.GetFocusedDataSourceRowIndex();
                    if (fh > -1 && fh < _vm.WorkOrderProducts.Count)
                    {
                        _vm.Saved = false;
                    }
                }

                if (gvWorkOrderProducts.FocusedColumn == colQuantity)
                {
                    var fh = gvWorkOrderProducts.GetFocusedDataSourceRowIndex();
                    if (fh > -1 && fh < _vm.WorkOrderProducts.Count)
                    {
                        var product = _vm.WorkOrderProducts[fh];
                        if (product != null && product.IsUOM)
                        {
                            // On a UOM line the edited amount is read from UOMQty.
                            decimal uomQty = product.UOMQty;
                            RT2_5.Models.WorkOrderDetail wod = product.WorkOrderDetail;

                            // The detail comes from the view model when it is loaded. Otherwise it
                            // is fetched by WorkOrderDetailId: always when it is null, but only
                            // for a positive id when it is a null entity, since && binds before
                            // ||.
                            if (wod == null || wod.IsNullEntity && product.WorkOrderDetailId > 0)
                            {
                                using WorkOrderDetailService svc = new();
                                wod = svc.GetById(GlobalPM.Instance.PersistenceManager, product.WorkOrderDetailId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                            }

                            if (wod != null && !wod.IsNullEntity)
                            {
                                // On a UOM line the amount is held in UOMQty, so the integer
                                // quantity is set to zero on the view model line, the detail and
                                // the transaction line alike.
                                product.Quantity_Int = 0;
                                wod.UOMQty = uomQty;
                                wod.Quantity = 0;

                                RT2_5.Models.TransactionDetail transDetail = wod.TransactionDetail;

                                if (transDetail == null || transDetail.IsNullEntity)
                                {
                                    using TransactionDetailService svc1 = new();
                                    // Falls back to a fetch by TransactionDetailId, using 0 when
                                    // the detail has none.
                                    transDetail = svc1.GetById(GlobalPM.Instance.PersistenceManager, wod.TransactionDetailId.GetValueOrDefault(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                                }

                                if (transDetail != null && !transDetail.IsNullEntity)
                                {
                                    transDetail.UOMQty = uomQty;
                                    // The line total is the measured quantity times the unit
                                    // price; for example, 2.5 at 4.00 gives 10.00.
                                    transDetail.TotalLineItemPrice = uomQty * transDetail.UnitPrice;
                                    transDetail.Quantity = 0;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors are logged only, and the edited cell keeps its value.
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }

        }


        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer's container; it stays null when the designer created no
            // components that need disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
