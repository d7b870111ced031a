/*
 * Grid editing, product adding, row removal and printing for a form that receives stock without a
 * purchase order. Grid edit events find the focused row by its data-source index in
 * _receiveWitoutPurchaseOrderVM.ProductsToOrder and enforce the case-versus-unit rules:
 * pallet-only rows are edited by case quantity and case cost, while other rows are edited by unit
 * quantity and unit cost. They then derive the dependent field and usually run
 * CalculateFreightDiscount, RecalculateCounts, RefreshData and ReviewProductsForCaseRequirments in
 * that order. New products come from either a wizard or an older add dialog, chosen by a company
 * setting, and are pushed into _searchItems before AddQty sets their quantity. PrintReceiving
 * reloads a saved receiving from a detail view and shows it in a print preview.
 */
#region [ Directives ]

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Utilities;
using RT2_5.Models;
using RT_CoreUi.Controls;
using RT_CoreUi.Forms.ProductForms;
using RT_CoreUi.ReportPrintouts;
using RT_CoreUi.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Device.Location;
using System.Linq;
using System.Windows.Forms;
using POS2_5.Products;
using RT_CoreUi.Models;

#endregion

namespace POS2_5.Receiving
{
    public partial class CreateReceivingWithoutPO : XtraForm
    {
        #region [ Methods ]

        /// <summary>
        /// Opens a product-creation dialog for the current vendor, turns each created product
        /// vendor into a search item, and gives it a quantity through AddQty. Any exception is
        /// logged and swallowed, so work done before the failure stays in the order.
        /// </summary>
        private void AddNewProduct()
        {
            GlobalPM gpm = GlobalPM.Instance;

            try
            {
                // Build RtCoreFormParams from GlobalPM
                RtCoreFormParams productFormParams = GlobalPM.Instance.GetRtCoreFormParams();

                // The company-wide default minimum and maximum are copied into the form parameters
                // so the wizard starts from them.
                decimal defaultMin = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).DefaultCompanyMin;
                decimal defaultMax = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).DefaultCompanyMax;

                productFormParams.DefaultMin = defaultMin;
                productFormParams.DefaultMax = defaultMax;



                // UseModernProductCreate chooses the wizard path; when it is false the older
                // AddProduct dialog is used instead.
                if (((CompanySettingsDataRow)GlobalPM.Instance.CompanySettings).UseModernProductCreate)
                {
                    using (CreateProductWizardForm directAdd =
                       new CreateProductWizardForm(GlobalPM.Instance.PersistenceManager, productFormParams, this._vendorVM.Id))
                    {
                        List<long> newProdIds = new List<long>();
                        List<RT2_5.Models.ProductVendor> products = new List<RT2_5.Models.ProductVendor>();

                        DialogResult dResult = directAdd.ShowDialog();

                        // A cancelled wizard or any other non-OK result leaves the order untouched
                        // and skips all recalculation.
                        if (dResult != DialogResult.OK)
                        {
                            return;
                        }
                        newProdIds = directAdd.NewProductIds;

                        // An OK result with no new product ids also returns before any rows are
                        // added.
                        if (!newProdIds.Any()) return;

                        // Results list contains all of the vendor records created during the "create new" process.
                        products = directAdd.ResultingProductVendors?.ToList();

                        // if We have new product created and we need to add them to order

                        // if one created without cat selection
                        if (newProdIds.Count == 1)
                        {
                            // Exactly one new id is added straight away with a quantity of 1,
                            // without showing the selection dialog.
                            RT2_5.Models.ProductVendor prodVendor = products.FirstOrDefault();

                            if (prodVendor != null)
                            {
                                VendorProductOrderViewModel vposVm = new VendorProductOrderViewModel(prodVendor, gpm.InvGroupId, ((InvGroupDataRow)gpm.InvGroup).DisplayName, this._canSeeCost);
                                this._searchItems.Add(vposVm);
                                this.AddQty(prodVendor.ProductId, 1);
                            }
                        }
                        else
                        {
                            // if multiple are created or only one with cat selection
                            using (DisplayAndSelectProducts dasp = new DisplayAndSelectProducts(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), newProdIds, IconOptions.Icon))
                            {
                                // When several products were created, the user picks quantities in
                                // DisplayAndSelectProducts, and only entries with QuantityToAdd
                                // above zero are used.
                                if (dasp.ShowDialog() == DialogResult.OK)
                                {
                                    var newProductsToAdd = dasp.Products.Where(o => o.QuantityToAdd > 0)?.ToList();

                                    for (int i = 0; i < newProductsToAdd.Count; ++i)
                                    {
                                        SelectableProductViewModel prod = newProductsToAdd[i];

                                        // Matches the selected product to its vendor record from
                                        // the wizard. If no record matches, no search item is
                                        // added, but AddQty still runs for that product id.
                                        var productVendor = products.FirstOrDefault(o => o.ProductId.Equals(prod.ProductId));

                                        if (productVendor != null)
                                        {
                                            VendorProductOrderViewModel vposVm = new VendorProductOrderViewModel(productVendor, gpm.InvGroupId, ((InvGroupDataRow)gpm.InvGroup).DisplayName, this._canSeeCost);
                                            this._searchItems.Add(vposVm);
                                        }

                                        this.AddQty(prod.ProductId, prod.QuantityToAdd);
                                    }

                                }
                            }

                        }


                        // This recalculation runs after both the single-product and the
                        // multiple-product branches, including when the selection dialog was not
                        // confirmed.
                        this.CalculateFreightDiscount();
                        this.RecalculateCounts();
                        this.gvVendorProductOrders.RefreshData();

                        this.ReviewProductsForCaseRequirments();
                    }
                }
                else
                {
                    // In the older path, subscribing to ToggleVisibility lets the AddProduct
                    // dialog hide and reshow this form while it is open.
                    using (Products.AddProduct ap = new Products.AddProduct(false))
                    {
                        ap.SetHeader("Add New Product");
                        ap.ToggleVisibility += this.Ap_ToggleVisibility;

                        ap.SetVendor(this._vendorVM.Id);
                        
                        if (ap.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            var product = ap.ResultingProduct;
                            var productVendor = ap.ResultingProductVendor;
                            VendorProductOrderViewModel vposVm = new VendorProductOrderViewModel(productVendor, gpm.InvGroupId, ((InvGroupDataRow)gpm.InvGroup).DisplayName, this._canSeeCost);
                            this._searchItems.Add(vposVm);
                            // The quantity is keyed by ResultingProduct.Id, while the search item
                            // is built from ResultingProductVendor.
                            this.AddQty(product.Id, 1);
                            this.CalculateFreightDiscount();
                            this.RecalculateCounts();
                            this.gvVendorProductOrders.RefreshData();

                            this.ReviewProductsForCaseRequirments();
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
        /// Applies the requested visibility to this form and then raises this form's own
        /// ToggleVisibility, so any form listening to this one is hidden or shown along with it.
        /// </summary>
        private void Ap_ToggleVisibility(bool visible)
        {
            this.Visible = visible;
            this.ToggleVisibility?.Invoke(visible);
        }

        private void btnRemoveRow_Click(object sender, EventArgs e)
        {
            try
            {
                // GetFocusedDataSourceRowIndex returns an index into the bound list rather than a
                // grid row handle, so it can index ProductsToOrder directly even when the grid is
                // sorted or filtered. A value of -1 means no data row is focused.
                int focusedIndex = this.gvVendorProductOrders.GetFocusedDataSourceRowIndex();

                if (focusedIndex > -1)
                {
                    var row = this._receiveWitoutPurchaseOrderVM.ProductsToOrder[focusedIndex];

                    if (XtraMessageBox.Show("Confirm Removal of " + row.Description + " row.", "Confirm", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The row is removed only after the user confirms with Yes; answering No
                        // leaves the list as it was.
                        this._receiveWitoutPurchaseOrderVM.ProductsToOrder.Remove(row);
                        this.gvVendorProductOrders.RefreshData();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and their message is also shown to the user.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                XtraMessageBox.Show(ex.Message);
            }
        }


        private void barcodeQtyScan1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads every detail row for the given receiving, filtered by company name, inventory
        /// group and receiving id. It builds one ReceivingViewModel per receiving id and opens a
        /// print preview of them.
        /// </summary>
        private void PrintReceiving(RT2_5.Models.Receiving receivingDoc)
        {

            EntityList<viewReceivingFullDetail> tmpResults = new EntityList<viewReceivingFullDetail>();

            using (viewReceivingFullDetailService svc = new viewReceivingFullDetailService())
            {
                RdbQuery query = new RdbQuery(typeof(viewReceivingFullDetail));
                query.AddClause(viewReceivingFullDetailDataRow.CompanyNameEntityColumn, EntityQueryOp.EQ, ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).CompanyName);
                query.AddClause(viewReceivingFullDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, ((ReceivingDataRow)receivingDoc).InvGroupId);
                query.AddClause(viewReceivingFullDetailDataRow.ReceivingIdEntityColumn, EntityQueryOp.EQ, ((ReceivingDataRow)receivingDoc).Id);
                tmpResults.AddRange(svc.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel));
            }

            List<ReceivingViewModel> RvmList = new List<ReceivingViewModel>();

            // Looks up this workstation's printer layout for the layout id passed here. When no
            // record is found, printerLayout is null and the view models are built with a null
            // layout.
            var printerLayoutWsInfo = EntityTools.GetMyWorkstationPrinterLayout(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.Workstation, 102, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

            var printerLayout = printerLayoutWsInfo?.PrinterLayout;


            try
            {
                bool canSeeCost = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");

                // The query filters on a single receiving id, so this yields at most one group.
                // Empty results give an empty list and an empty preview.
                var orderGrp = tmpResults.GroupBy(x => x.ReceivingId).ToList();

                foreach (var gItem in orderGrp)
                {
                    var first = gItem.First();
                    var items = gItem.ToList();

                    var rvm = new ReceivingViewModel(first, items, canSeeCost, GlobalPM.Instance.CostFormatString, printerLayout);

                    if (rvm != null)
                    {
                        // Serial numbers are loaded into each view model before it is added to the
                        // print list.
                        SerialNumberUtility.LoadIntoReceivingViewModel(rvm);
                        RvmList.Add(rvm);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while building view models are only logged; printing still goes ahead
                // with whatever was added to RvmList.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

            try
            {
                // The printout uses the same cost format string as the view models, so costs look
                // the same in both.
                ReceivingPrintout rp = new ReceivingPrintout(GlobalPM.Instance.CostFormatString);
                rp.DataSource = RvmList;
                PrinterTools.ShowPreviewDialog(rp, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

        }

        #endregion

        #region [ UI Methods ]

        private void txtFreight_EditValueChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs before the new case quantity is committed. Setting e.Cancel rejects the edit on
        /// rows that are not pallet-only and keeps the old value.
        /// </summary>
        private void repositoryItemCaseQty_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int focusedIndex = this.gvVendorProductOrders.GetFocusedDataSourceRowIndex();

            if (focusedIndex < 0) return;

            var row = this._receiveWitoutPurchaseOrderVM.ProductsToOrder[focusedIndex];

            e.Cancel = !row.ByPalletOnly;

            if (e.Cancel)
            {
                XtraMessageBox.Show("This is not a case item, Please adjust the Unit Quantity", "Not a case item", MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// PostEditor pushes the editor value into the row before Quantity is derived from it. For
        /// example, CaseQty 3 with QtyOnPallet 12 gives Quantity 36. When QtyOnPallet is zero or
        /// negative, Quantity becomes 0 and the row is then removed.
        /// </summary>
        private void repositoryItemCaseQty_EditValueChanged(object sender, EventArgs e)
        {
            int focusedIndex = this.gvVendorProductOrders.GetFocusedDataSourceRowIndex();

            if (focusedIndex < 0) return;

            var row = this._receiveWitoutPurchaseOrderVM.ProductsToOrder[focusedIndex];

            if (row == null) return;

            this.gvVendorProductOrders.PostEditor();

            if (row.ByPalletOnly)
            {
                row.Quantity = row.CaseQty * (row.QtyOnPallet > 0 ? row.QtyOnPallet : 0);
            }

            // Rows whose quantity ends at zero or below are dropped from the order list.
            if (row.Quantity <= 0)
            {
                this._receiveWitoutPurchaseOrderVM.ProductsToOrder.Remove(row);
            }


            // Closes the active editor and commits the current row before totals are recomputed.
            this.gvVendorProductOrders.CloseEditor();
            this.gvVendorProductOrders.UpdateCurrentRow();


            // Freight discount is computed before counts, the grid is refreshed, and then the case
            // columns are re-evaluated, because a removal may leave no pallet-only rows.
            this.CalculateFreightDiscount();
            this.RecalculateCounts();
            this.gvVendorProductOrders.RefreshData();

            this.ReviewProductsForCaseRequirments();
        }

        /// <summary>
        /// Derives CaseQty from the unit Quantity for pallet-only rows, rounding up to whole cases.
        /// For example, 25 units with QtyOnPallet 12 gives 25 / 12 = 2.08, which becomes 3 cases.
        /// When QtyOnPallet is not positive the divisor is 1, so CaseQty becomes the quantity
        /// rounded up.
        /// </summary>
        private void repositoryItemUnitQty_EditValueChanged(object sender, EventArgs e)
        {
            int focusedIndex = this.gvVendorProductOrders.GetFocusedDataSourceRowIndex();

            if (focusedIndex < 0) return;

            var row = this._receiveWitoutPurchaseOrderVM.ProductsToOrder[focusedIndex];

            if (row == null) return;

            this.gvVendorProductOrders.PostEditor();

            if (row.ByPalletOnly)
            {
                decimal prevQty = row.Quantity;

                var total = prevQty / (decimal)(row.QtyOnPallet > 0 ? row.QtyOnPallet : 1);

                // Round Up Total
                total = Math.Ceiling(total);

                row.CaseQty = (int)total;
            }
            else
            {
                // Rows that are not pallet-only never carry a case quantity.
                row.CaseQty = 0;
            }

            if (row.Quantity <= 0)
            {
                this._receiveWitoutPurchaseOrderVM.ProductsToOrder.Remove(row);
            }


            this.gvVendorProductOrders.CloseEditor();
            this.gvVendorProductOrders.UpdateCurrentRow();


            this.CalculateFreightDiscount();
            this.RecalculateCounts();
            this.gvVendorProductOrders.RefreshData();

            this.ReviewProductsForCaseRequirments();
        }

        /// <summary>
        /// For pallet-only rows, the unit Cost is derived from the case price. For example,
        /// PalletPrice 120 with QtyOnPallet 12 gives a Cost of 10. The divisor falls back to 1 when
        /// QtyOnPallet is not positive, so Cost then equals PalletPrice.
        /// </summary>
        private void repositoryItemCaseCost_EditValueChanged(object sender, EventArgs e)
        {
            int focusedIndex = this.gvVendorProductOrders.GetFocusedDataSourceRowIndex();

            if (focusedIndex < 0) return;

            var row = this._receiveWitoutPurchaseOrderVM.ProductsToOrder[focusedIndex];

            if (row == null) return;


            if (row.ByPalletOnly)
            {
                row.Cost = row.PalletPrice / (decimal)(row.QtyOnPallet > 0 ? row.QtyOnPallet : 1);
            }

            this.CalculateFreightDiscount();
            this.RecalculateCounts();
            this.gvVendorProductOrders.RefreshData();
        }

        /// <summary>
        /// Commits the typed unit cost into the row before totals and freight are recomputed.
        /// </summary>
        private void repositoryItemCost_EditValueChanged(object sender, EventArgs e)
        {
            this.gvVendorProductOrders.PostEditor();

            this.CalculateFreightDiscount();
            this.RecalculateCounts();
            this.gvVendorProductOrders.RefreshData();
        }

        private void repositoryItemUnitQty_EditValueChanging(object sender, ChangingEventArgs e)
        {

        }

        /// <summary>
        /// The mirror of the case-cost guard: pallet-only rows reject unit-cost edits, so their
        /// Cost only comes from PalletPrice.
        /// </summary>
        private void repositoryItemCost_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int focusedIndex = this.gvVendorProductOrders.GetFocusedDataSourceRowIndex();

            if (focusedIndex < 0) return;

            var row = this._receiveWitoutPurchaseOrderVM.ProductsToOrder[focusedIndex];

            e.Cancel = row.ByPalletOnly;

            if (e.Cancel)
            {
                XtraMessageBox.Show("This Item Is By Case Only, Please adjust the Case Cost", "By Case Only Item", MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
            }
        }


        private void gvVendorProductOrders_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }


        /// <summary>
        /// When the Quantity cell opens a SpinEdit on a pallet-only row, the spin step is set to
        /// QtyOnPallet, so the arrow buttons move by one full case.
        /// </summary>
        private void gvVendorProductOrders_ShownEditor(object sender, EventArgs e)
        {
            VendorProductOrderViewModel vposvm = (VendorProductOrderViewModel)this.gvVendorProductOrders.GetFocusedRow();
            SpinEdit se = this.gvVendorProductOrders.ActiveEditor as SpinEdit;
            if (this.gvVendorProductOrders.FocusedColumn == this.colQuantity)
            {
                if (vposvm.ByPalletOnly)
                {
                    if (se != null)
                    {
                        se.Properties.Increment = vposvm.QtyOnPallet;
                    }
                }
            }
        }

        /// <summary>
        /// Only pallet-only rows may change their case cost; other rows are cancelled and told to
        /// edit the unit cost instead.
        /// </summary>
        private void repositoryItemCaseCost_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int focusedIndex = this.gvVendorProductOrders.GetFocusedDataSourceRowIndex();

            if (focusedIndex < 0) return;

            var row = this._receiveWitoutPurchaseOrderVM.ProductsToOrder[focusedIndex];

            e.Cancel = !row.ByPalletOnly;

            if (e.Cancel)
            {
                XtraMessageBox.Show("This is not a case item, Please adjust the Unit Cost", "Not a Case Item", MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
            }
        }

        #endregion

        private void btnPrintLabels_Click(object sender, EventArgs e)
        {
            PrintLabels();
        }

        /// <summary>
        /// Shows the case quantity, pallet-only and pallet price columns only when at least one row
        /// is pallet-only. When ProductsToOrder is null, the lifted comparison null &gt; 0 is
        /// false, so the columns are hidden.
        /// </summary>
        private void ReviewProductsForCaseRequirments()
        {
            try
            {
                bool caseItem = this._receiveWitoutPurchaseOrderVM.ProductsToOrder?.Count(o => o.ByPalletOnly) > 0;
                colCaseQty.Visible = caseItem;
                colByPalletOnly.Visible = caseItem;
                colPalletPrice.Visible = caseItem;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Adds a row on the UI thread. When called from another thread, BeginInvoke queues the add
        /// without waiting, so the row appears in the list only after the UI thread processes it.
        /// </summary>
        private void AddItemSafely(VendorProductOrderViewModel vm)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => _receiveWitoutPurchaseOrderVM.ProductsToOrder.Add(vm)));
            }
            else
            {
                _receiveWitoutPurchaseOrderVM.ProductsToOrder.Add(vm);
            }
        }

        /// <summary>
        /// Forwards the grid's column-chooser request to rtGroupClosable1 so that control shows the
        /// customization form.
        /// </summary>
        private void gvVendorProductOrders_ShowCustomizationForm(object sender, EventArgs e)
        {
            rtGroupClosable1.ShowCustomizationForm(gvVendorProductOrders);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components container only on an explicit dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
