/*
 * Shows the product catalog in a read-only grid and serves as the launch point for product actions
 * on the focused or visible rows. The constructor applies the saved layout, captions and
 * permissions, disables the buttons and starts a background worker; the worker refreshes the local
 * product cache and refills the view model's catalog, and the completion handler binds that
 * catalog and re-enables the buttons. Row handles from the grid are always mapped through the
 * data-source index before indexing the catalog, because sorting and filtering change display
 * order. Selection, printing, stock lookup, style matrix, add and update all read the same shared
 * catalog list, and add and update write back into it. Screen changes, product picks and
 * visibility toggles leave the control only through its three events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using POS2_5.Enums;
using POS2_5.InformationForms;
using POS2_5.Products;
using POS2_5.Reporting.Forms;
using POS2_5.ViewModels;
using RT_CoreUi.Controls;
using RT_CoreUi.Forms.ProductForms;
using RT2_5.Models;
using ProductViewModel = EntityServices.ViewModels.ProductViewModel;

namespace POS2_5.UserControls
{
    public partial class ViewProductCatalog : DevExpress.XtraEditors.XtraUserControl
    {
        private const string PleaseWait = "Please Wait";
        private const string Sorting = "Sorting...";
        /// <summary>
        /// Initialised with an empty delegate so raising it needs no subscriber; carries
        /// screen-change requests from this control and from the barcode widget to the host.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = delegate { };
        private ViewProductsCatalogViewModel _vm;
        /// <summary>
        /// Key of the last cell that produced a hover tooltip, built as "rowHandle - SKU text" (row
        /// 5 with SKU A100 gives "5 - A100"), so repeated hover callbacks over the same cell skip
        /// the image work.
        /// </summary>
        private string _mousePosition;
        /// <summary>
        /// Forwarded from the legacy add-product dialog so the host can react while that dialog is
        /// open.
        /// </summary>
        internal event ToggleUIVisibility ToggleVisibility = delegate { };
        /// <summary>
        /// Raised with a product id when grid double-click has been enabled by the host.
        /// </summary>
        internal event ProductSelected SendProduct = delegate { };
        /// <summary>
        /// Copied from company info once at construction; changing the company setting later has no
        /// effect on an open control.
        /// </summary>
        private bool _showImageOnHover;

        public ViewProductCatalog()
        {
            InitializeComponent();

            _vm = new ViewProductsCatalogViewModel(LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            // Must run before the sort-mode and cost-column code below, because those later
            // assignments override whatever the saved layout set.
            LoadEmployeeLayout();
            SetCompanyLabels();
            // The buttons stay disabled until bgwLoadProducts_RunWorkerCompleted re-enables them,
            // so no click can index the catalog while the worker is filling it.
            progressGridPanel.Show();
            SetUiEnabled(false);

            bgwLoadProducts.RunWorkerAsync();
            _showImageOnHover = GlobalPM.Instance.CompanyInfo.DisplayProductImages;

            gcPOS_ProductCatalog.Focus();

            // Without this permission every column whose field name contains "Cost" is hidden and
            // removed from the customization form, expression editor and show/hide menu; among the
            // designer columns only LastCost matches. Doing it after the layout load means a saved
            // layout cannot bring the column back.
            var ccc = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");
            if (!ccc)
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in gvPOS_ProductCatalog.Columns)
                {
                    if (column.FieldName.Contains("Cost"))
                    {
                        column.Visible = false;
                        column.OptionsColumn.ShowInCustomizationForm = false;
                        column.OptionsColumn.ShowInExpressionEditor = false;
                        column.OptionsColumn.AllowShowHide = false;
                    }
                }
            }

            // Overrides the Custom sort mode that LoadEmployeeLayout always sets; only columns
            // left in Custom mode reach gvPOS_ProductCatalog_CustomColumnSort.
            colSku.SortMode = GlobalPM.Instance.CompanyInfo.UseNaturalSortForSku 
                ? DevExpress.XtraGrid.ColumnSortMode.Custom 
                : DevExpress.XtraGrid.ColumnSortMode.Default;
            colSkuExtended.SortMode = GlobalPM.Instance.CompanyInfo.UseNaturalSortForSkuExt
    ? DevExpress.XtraGrid.ColumnSortMode.Custom
    : DevExpress.XtraGrid.ColumnSortMode.Default;

            btnAddNewProduct.Visible = GlobalPM.Instance.EmployeeHasPermission("CREATE_NEW_PRODUCT");
            btnUpdateProduct.Visible = GlobalPM.Instance.EmployeeHasPermission("POS_UPDATE_PRODUCT");


            // Scans are routed to BarcodeScan1_SendScan, which moves grid focus to the scanned
            // product.
            barcodeScan1.SendScan += BarcodeScan1_SendScan;
            barcodeScan1.SendMessage += BarcodeScan1_SendMessage;
        }

        private void BarcodeScan1_SendMessage(POS_ScreenChangeEnums screen, object payload = null)
        {
            SendMessage?.Invoke(screen, payload);
        }

        /// <summary>
        /// Finds the scanned product's position in the catalog list and converts that list index to
        /// a grid row handle, since sorting makes the two differ. Setting the focused handle raises
        /// FocusedRowChanged, which updates the selected product. A product not in the catalog, or
        /// a row filtered out of view (handle below zero), leaves focus unchanged.
        /// </summary>
        private void BarcodeScan1_SendScan(long productId, decimal quantity)
        {
            try
            {
                var firstValue = _vm.ProductCatalog.FirstOrDefault(f => f.ProductId.Equals(productId));
                if (firstValue != null)
                {
                    int index = _vm.ProductCatalog.IndexOf(firstValue);
                    if (index > -1)
                    {
                        var rowHandle = gvPOS_ProductCatalog.GetRowHandle(index);
                        if (rowHandle > -1)
                        {
                            gvPOS_ProductCatalog.FocusedRowHandle = rowHandle;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        #region Loading

        /// <summary>
        /// Runs on the worker thread; the catalog is not yet bound to bsProducts, so filling it
        /// here does not touch the grid.
        /// </summary>
        private void bgwLoadProducts_DoWork(object sender, DoWorkEventArgs e)
        {
            GetProductViewPaged();
        }

        /// <summary>
        /// This runs on the worker thread. It fetches rows changed since the newest row
        /// already cached, then rebuilds the catalog from the whole cache.
        /// </summary>
        private void GetProductViewPaged()
        {
            var count = 0;
            // Emptied first so a reload never duplicates rows already in the list.
            _vm.ProductCatalog.Clear();
            var sw = Stopwatch.StartNew();

            try
            {
                using (var srvc = new viewProductListHOService())
                {
                    // Query Local
                    var query = new RdbQuery(typeof(viewProductListHO));


                    var localR8 = GlobalPM.Instance.PersistenceManager.GetEntities<viewProductListHO>(query, QueryStrategy.CacheOnly);
                    // The newest ModifyDate already in the cache marks where the incremental fetch
                    // starts; an empty cache leaves it null.
                    DateTime? mostRecentModifyDate = localR8?.OrderByDescending(i => i.ModifyDate)?.FirstOrDefault()?.ModifyDate;


                    // With cached rows, only rows modified after that timestamp are fetched. With
                    // an empty cache, every active row is fetched instead.
                    if (mostRecentModifyDate.HasValue)
                    {
                        query.AddClause(viewProductListHO.ModifyDateEntityColumn, EntityQueryOp.GT, mostRecentModifyDate);
                    }
                    else
                    {
                        query.AddClause(viewProductListHO.InactiveEntityColumn, EntityQueryOp.EQ, false);
                    }

                    // Pages of 5000 rows with no overlap, so a 12,000-row result comes in pages of
                    // 5000, 5000 and 2000 and no row is read twice.
                    var pagedQuery = new PagedRdbQuery(query)
                    {
                        PageSize = 5000,
                        PagesShouldOverlap = false
                    };

                    var all = new List<viewProductListHO>();

                    all.AddRange(srvc.ToEntityListPaged(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, pagedQuery, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel));


                    // The catalog is filled from this cache-only read of active rows, so it holds
                    // cached rows plus whatever the fetch above added, with inactive rows
                    // excluded.
                    var query2 = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(viewProductListHO));
                    query2.AddClause(viewProductListHO.InactiveEntityColumn, EntityQueryOp.EQ, false);
                    var entities2 = GlobalPM.Instance.PersistenceManager.GetEntities<viewProductListHO>(query2, QueryStrategy.CacheOnly);


                    foreach (viewProductListHO p in entities2)
                    {
                        _vm.ProductCatalog.Add(new EntityServices.ViewModels.ProductViewModel(p));
                    }

                    count = _vm.ProductCatalog.Count();
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the method still returns normally, so the completion
                // handler binds whatever rows were added before the exception.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, showMessageBox: true);
            }
            LoggingService.Instance.LogTrace("ViewCompanyCatalog", LogLineUtil.Timing("LoadData", ref sw), GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Runs after DoWork returns, on the thread that started the worker. Binding only here
        /// keeps the grid from reading the list while the worker changes it.
        /// </summary>
        private void bgwLoadProducts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bsProducts.DataSource = _vm.ProductCatalog;
            gvPOS_ProductCatalog.RefreshData();
            progressGridPanel.Hide();
            SetUiEnabled(true);
        }

        /// <summary>
        /// Applies one enabled state to all seven action buttons; it does not touch visibility, so
        /// buttons hidden by permission stay hidden.
        /// </summary>
        private void SetUiEnabled(bool status)
        {
            btnAddNewProduct.Enabled = status;
            btnMainMenuGrid.Enabled = status;
            btnPrintLabels.Enabled = status;
            btnPrintLabelsVisible.Enabled = status;
            btnUpdateProduct.Enabled = status;
            btnViewCompanyQuantitiesGrid.Enabled = status;
            btnViewStyleMatrix.Enabled = status;
        }

        #endregion

        #region UI

        private void progressPivotPanel_Click(object sender, EventArgs e)
        {
        }

        private void btnMainMenuGrid_Click(object sender, EventArgs e)
        {
            SendMessage?.Invoke(POS_ScreenChangeEnums.MainMenu, null);
        }

        private void btnMainMenuPivot_Click(object sender, EventArgs e)
        {
            SendMessage?.Invoke(POS_ScreenChangeEnums.MainMenu, null);
        }


        /// <summary>
        /// Handles at or above zero are data rows; negative handles (group or special rows) leave
        /// the previous selection in place. The handle is mapped to the list index first, because
        /// after a sort handle 0 may be list item 41.
        /// </summary>
        private void gvPOS_ProductCatalog_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle > -1)
            {
                int key = gvPOS_ProductCatalog.GetDataSourceRowIndex(e.FocusedRowHandle);
                _vm.SelectedCatalogProduct = _vm.ProductCatalog[key];
            }
        }

        /// <summary>
        /// Does nothing until a row has been focused, since SelectedCatalogProduct is set only by
        /// FocusedRowChanged.
        /// </summary>
        private void btnViewCompanyQuantitiesGrid_Click(object sender, EventArgs e)
        {
            if (_vm.SelectedCatalogProduct != null)
            {
                try
                {
                    EntityList<viewQtyOtherStores> storeQuantities = new EntityList<viewQtyOtherStores>();
                    using (viewQtyOtherStoresService service = new viewQtyOtherStoresService())
                    {
                        RdbQuery storeQuery = new RdbQuery(typeof(viewQtyOtherStores));
                        // Queries per-store quantities for the selected product id only.
                        storeQuery.AddClause(viewQtyOtherStores.ProductIdEntityColumn, EntityQueryOp.EQ, _vm.SelectedCatalogProduct.ProductId);
                        storeQuantities.ReplaceRange(service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, storeQuery, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel));
                    }


                    // An empty result shows a warning and stops before the dialog is built.
                    if (storeQuantities?.Count() == 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("There are no stores that have this product in stock", "No Available Inventory", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    ObservableCollection<InvStoreQtyProductViewModel> aocvm = new ObservableCollection<InvStoreQtyProductViewModel>();
                    // Each store row is paired with the same selected product so the dialog can
                    // show product details beside every store's quantity.
                    foreach (viewQtyOtherStores bbb in storeQuantities?.ToList())
                    {
                        aocvm.Add(new InvStoreQtyProductViewModel(_vm.SelectedCatalogProduct, bbb));
                    }

                    using (ProductStoreQuantities p = new ProductStoreQuantities(aocvm))
                    {
                        p.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, showMessageBox: true);
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Prints labels for the single focused product; the handle is converted to a list index
        /// and bounds-checked against the catalog before use.
        /// </summary>
        private void btnPrintLabels_Click(object sender, EventArgs e)
        {
            try
            {
                int row = gvPOS_ProductCatalog.FocusedRowHandle;
                if (row > -1)
                {
                    int key = gvPOS_ProductCatalog.GetDataSourceRowIndex(row);
                    if (key > -1 && key < _vm.ProductCatalog.Count)
                    {
                        var entity = _vm.ProductCatalog[key];
                        PrintLabelsFromList(new List<long>() { entity.ProductId });
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, showMessageBox: true);
            }
        }

        /// <summary>
        /// Collects the products in every visible row, after filter and sort, and asks for
        /// confirmation before printing them all. Errors are logged without a message box.
        /// </summary>
        private void btnPrintLabelsVisible_Click(object sender, EventArgs e)
        {
            try
            {
                int rowCount = gvPOS_ProductCatalog.RowCount;

                List<ProductViewModel> visibleProducts = new List<ProductViewModel>();

                for (int i = 0; i < rowCount; i++)
                {
                    // Converts the visible position to a row handle; group rows come back negative
                    // and are skipped, so only data rows are counted.
                    int visibleHandle = gvPOS_ProductCatalog.GetVisibleRowHandle(i);
                    if (visibleHandle > -1)
                    {
                        var entity = _vm.ProductCatalog[gvPOS_ProductCatalog.GetDataSourceRowIndex(visibleHandle)];


                        if (entity != null)
                        {
                            visibleProducts.Add(entity);
                        }
                    }
                }

                var visibleProductsIds = visibleProducts.Select(s => s.ProductId).ToList();
                var countVisible = visibleProductsIds.Count;
                // The count shown to the user equals the number of ids that will be printed.
                var message = $"Do you want to print labels for the {countVisible} visible items? This could take a while.";


                if (DevExpress.XtraEditors.XtraMessageBox.Show(message, "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    PrintLabelsFromList(visibleProductsIds);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, showMessageBox: false);
            }
        }

        /// <summary>
        /// Opens the label form modally for the given product ids; nothing is done with its result.
        /// </summary>
        private void PrintLabelsFromList(List<long> productIds)
        {
            using (PrintProductLabelsForm p = new PrintProductLabelsForm(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), GlobalPM.Instance.InvGroup, productIds, ImageUtils.Instance.ProgramIcon))
            {
                if (p.ShowDialog() == DialogResult.OK)
                {
                }
            }
        }

        private void btnMainMenuGrid_Click_1(object sender, EventArgs e)
        {
            SendMessage?.Invoke(POS_ScreenChangeEnums.MainMenu, null);
        }
        /// <summary>
        /// Expects a non-null UserState; its text replaces the progress panel's description.
        /// </summary>
        private void bgwLoadProducts_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressGridPanel.Description = e.UserState.ToString();
        }

        private void progressGridPanel_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region HelpInfo
        /// <summary>
        /// Shows a tooltip with the SKU text and, when hover images are enabled, a picture of the
        /// hovered product. Only hovers over the SKU, extended SKU or description cells show the
        /// image; any other cell or area hides it. A hover over the grid that is not on a row cell
        /// also hides the panel.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.Info == null && e.SelectedControl == gcPOS_ProductCatalog && _showImageOnHover)
            {
                DevExpress.XtraGrid.Views.Grid.GridView grid = gcPOS_ProductCatalog.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = grid.CalcHitInfo(e.ControlMousePosition);
                if (info.InRowCell)
                {
                    try
                    {
                        // The tooltip text and the cache key both use the SKU column's display
                        // text, whatever column is hovered.
                        string sDescription = grid.GetRowCellDisplayText(info.RowHandle, colSku);
                        string mousePosition = "" + info.RowHandle + " - " + sDescription;

                        bool sameObject = _mousePosition != null && mousePosition == _mousePosition;

                        // Hovering the same cell again returns here without building a new tooltip
                        // or reloading the image.
                        if (!sameObject)
                        {
                            _mousePosition = mousePosition;
                            if (info.Column.Name == colSkuExtended.Name || info.Column.Name == colSku.Name || info.Column.Name == colDescription.Name)
                            {
                                e.Info = new DevExpress.Utils.ToolTipControlInfo(mousePosition, sDescription);
                                try
                                {
                                    if (info.RowHandle > -1)
                                    {
                                        int key = gvPOS_ProductCatalog.GetDataSourceRowIndex(info.RowHandle);
                                        // The data-source index is used to read the bound item,
                                        // since the row handle reflects display order.
                                        ProductViewModel vm = bsProducts[key] as ProductViewModel;
                                        if (!string.IsNullOrWhiteSpace(vm.PrimaryImage))
                                        {
                                            if (!string.IsNullOrWhiteSpace(vm.PrimaryImage))
                                            {
                                                pictureBox1.ImageLocation = vm.PrimaryImage;
                                                pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                                                toolTipPanel.Visible = true;
                                                // Centres the image panel on the control: with the
                                                // designer sizes (panel 225x323, control 1005x608)
                                                // the location is (502 - 112, 304 - 161) = (390,
                                                // 143).
                                                int y = toolTipPanel.Height / 2;
                                                int x = toolTipPanel.Width / 2;
                                                int canvasMidHeight = this.Height / 2;
                                                int canvasMidWidth = this.Width / 2;
                                                toolTipPanel.Location = new Point((canvasMidWidth - x), (canvasMidHeight - y));
                                            }
                                            else
                                            {
                                                toolTipPanel.Visible = false;
                                            }
                                        }
                                        else
                                        {
                                            toolTipPanel.Visible = false;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, showMessageBox: true);
                                    toolTipPanel.Visible = false;
                                }
                            }
                            else
                            {
                                toolTipPanel.Visible = false;
                            }
                        }
                    }
                    catch
                    {
                        toolTipPanel.Visible = false;
                    }
                }
            }
            else if (e.Info == null && e.SelectedControl == gcPOS_ProductCatalog)
            {
                toolTipPanel.Visible = false;
            }
        }
        #endregion


        #region Layouts

        /// <summary>
        /// Method to apply the employees saved layout. These are user specific.
        /// </summary>
        private void LoadEmployeeLayout()
        {
            var ccc = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");
            LayoutsManager.LoadCustomLayout(GlobalPM.Instance.PersistenceManager, gvPOS_ProductCatalog, ccc, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

            colSku.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            colSkuExtended.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        }

        /// <summary>
        /// Replaces designer captions with the company's own labels; a blank or missing label keeps
        /// the designer caption. Nothing happens when no company label record exists.
        /// </summary>
        private void SetCompanyLabels()
        {
            {
                var cpl = GlobalPM.Instance.CompanyLabel;
                if (cpl != null && !cpl.IsNullEntity)
                {
                    // Description
                    if (!string.IsNullOrWhiteSpace(cpl.Description1Label))
                    {
                        colDescription.Caption = cpl.Description1Label;
                    }

                    // Description 2
                    if (!string.IsNullOrWhiteSpace(cpl.Description2Label))
                    {
                        colDescription2.Caption = cpl.Description2Label;
                    }

                    // Description 3
                    if (!string.IsNullOrWhiteSpace(cpl.Description3Label))
                    {
                        colDescription3.Caption = cpl.Description3Label;
                    }

                    // Description 4
                    if (!string.IsNullOrWhiteSpace(cpl.Description4Label))
                    {
                        colDescription4.Caption = cpl.Description4Label;
                    }

                    // UDF1
                    if (!string.IsNullOrWhiteSpace(cpl.UDF1Label))
                    {
                        colUDF1.Caption = cpl.UDF1Label;
                    }

                    // UDF 2
                    if (!string.IsNullOrWhiteSpace(cpl.UDF2Label))
                    {
                        colUDF2.Caption = cpl.UDF2Label;
                    }

                    // UDF 3
                    if (!string.IsNullOrWhiteSpace(cpl.UDF3Label))
                    {
                        colUDF3.Caption = cpl.UDF3Label;
                    }

                    // UDF 4
                    if (!string.IsNullOrWhiteSpace(cpl.UDF4Label))
                    {
                        colUDF4.Caption = cpl.UDF4Label;
                    }

                    // UDF5
                    if (!string.IsNullOrWhiteSpace(cpl.UDF5Label))
                    {
                        colUDF5.Caption = cpl.UDF5Label;
                    }

                    // UDF 6
                    if (!string.IsNullOrWhiteSpace(cpl.UDF6Label))
                    {
                        colUDF6.Caption = cpl.UDF6Label;
                    }
                }
            }
        }

        /// <summary>
        /// Method called when the App is closing, save the Layout
        /// </summary>
        public void SaveEmployeeLayout()
        {
            LayoutsManager.SaveCustomLayout(GlobalPM.Instance.PersistenceManager, gvPOS_ProductCatalog, gcPOS_ProductCatalog.Name, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }
        #endregion

        /// <summary>
        /// Handles every column whose field name starts with "Sku", which covers Sku and
        /// SkuExtended. Values are compared as strings, with null values passed as null; other
        /// Custom-mode columns fall back to default ordering.
        /// </summary>
        private void gvPOS_ProductCatalog_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if (e.Column?.FieldName?.StartsWith("Sku") == true)
            {
                e.Result = NaturalSort.NatCompare(e.Value1?.ToString(), e.Value2?.ToString());
                e.Handled = true;
            }
        }

        private void gvPOS_ProductCatalog_StartSorting(object sender, EventArgs e)
        {
        }

        private void gvPOS_ProductCatalog_EndSorting(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// GetFocusedDataSourceRowIndex already maps display order to list order; a negative value
        /// means no data row is focused.
        /// </summary>
        private void btnUpdateProduct_Click(object sender, EventArgs e)
        {
            var selectedRow = gvPOS_ProductCatalog.GetFocusedDataSourceRowIndex();
            if (selectedRow < 0)
                return;


            var selectedProduct = _vm.ProductCatalog[selectedRow] as ProductViewModel;
            // Reloads the full Product entity by id, because the catalog row holds only view-model
            // fields; a null or null-entity result skips the editor.
            var iii = EntityTools.GetProductById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), selectedProduct.ProductId);
            if (iii != null && !iii.IsNullEntity)
            {
                UpdateProduct(iii);
            }
        }

        /// <summary>
        /// Opens the product editor on an existing product. On OK the edited product replaces its
        /// old catalog entry at the same list position, so the row keeps its place in the
        /// underlying list, and the grid is refreshed.
        /// </summary>
        private void UpdateProduct(Product product)
        {
            try
            {
                using (AddProduct ap = new AddProduct(product))
                {
                    ap.SetHeader("Update Product");


                    if (ap.ShowDialog() == DialogResult.OK)
                    {
                        var prod = ap.ResultingProduct;
                        var pVendor = ap.ResultingProductVendor;
                        var invStore = ap.ResultingStoreQty;

                        var first = _vm.ProductCatalog.FirstOrDefault(i => i.ProductId.Equals(prod.Id));
                        var index = _vm.ProductCatalog.IndexOf(first);
                        _vm.ProductCatalog.RemoveAt(index);
                        _vm.ProductCatalog.Insert(index, new POS2_5.ViewModels.SelectCartItemViewModel(prod, invStore));
                        gvPOS_ProductCatalog.RefreshData();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, showMessageBox: true);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnAddNewProduct_Click(object sender, EventArgs e)
        {
            AddNewProduct();
        }

        /// <summary>
        /// Chooses the creation flow from company settings: the wizard can create several products
        /// and returns their ids, while the older dialog returns one product. In both flows, each
        /// new product is appended to the catalog with its store quantity, and the grid is
        /// refreshed.
        /// </summary>
        private void AddNewProduct()
        {
            try
            {
                if (GlobalPM.Instance.CompanySettings.UseModernProductCreate)
                {
                    var fParams = GlobalPM.Instance.GetRtCoreFormParams();
                    // Seeds the wizard with the company's default min and max values.
                    fParams.DefaultMin = GlobalPM.Instance.CompanyInfo.DefaultCompanyMin;
                    fParams.DefaultMax = GlobalPM.Instance.CompanyInfo.DefaultCompanyMax;
                    using (var cpwf = new CreateProductWizardForm(GlobalPM.Instance.PersistenceManager, fParams))
                    {
                        if (cpwf.ShowDialog() == DialogResult.OK)
                        {
                            var ci = GlobalPM.Instance;
                            var engine = ci.PersistenceManager;
                            var qs = ci.GetQueryStrategy();
                            var entities = EntityServices.Utilities.EntityTools.GetProductsByIds(engine, cpwf.NewProductIds, qs, LoggingService.Instance, ci.LoggingLevel);
                            // Store quantities are fetched only for the current inventory group. A
                            // product without a matching row is added with a null store quantity.
                            var stores = EntityServices.Utilities.EntityTools.GetInvStoreQtyByProductIds(engine, qs, cpwf.NewProductIds, ci.InvGroupId, LoggingService.Instance, ci.LoggingLevel);

                            for (int i = 0; i < entities.Count(); i++)
                            {
                                var newProduct = entities[i];
                                var invStore = stores.FirstOrDefault(o => o.ProductId.Equals(newProduct.Id));
                                _vm.ProductCatalog.Add(new SelectCartItemViewModel(newProduct, invStore));
                                gvPOS_ProductCatalog.RefreshData();
                            }
                        }
                    }
                }
                else
                {
                    using (AddProduct ap = new AddProduct(true))
                    {
                        ap.SetHeader("Add New Product");
                        // Relays the dialog's visibility requests to this control's
                        // ToggleVisibility event while the dialog is open.
                        ap.ToggleVisibility += Ap_ToggleVisibility;
                        if (ap.ShowDialog() == DialogResult.OK)
                        {
                            var newProduct = ap.ResultingProduct;
                            _vm.ProductCatalog.Add(new POS2_5.ViewModels.SelectCartItemViewModel(newProduct, ap.ResultingStoreQty));
                            gvPOS_ProductCatalog.RefreshData();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, showMessageBox: false);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        private void Ap_ToggleVisibility(bool visible)
        {
            ToggleVisibility?.Invoke(visible);
        }

        /// <summary>
        /// Double-click selection is opt-in for hosts that use the catalog as a picker. Each call
        /// adds another subscription, so calling it twice raises SendProduct twice per
        /// double-click.
        /// </summary>
        public void EnableGridDoubleClick()
        {
            gvPOS_ProductCatalog.DoubleClick += gvProductList_DoubleClick;
        }

        private void gvProductList_DoubleClick(object sender, EventArgs e)
        {
            var selectedRow = gvPOS_ProductCatalog.GetFocusedDataSourceRowIndex();
            if (selectedRow < 0)
                return;


            var selectedProduct = _vm.ProductCatalog[selectedRow] as ProductViewModel;
            // Re-fetches the product so SendProduct is raised only for an id that still resolves
            // to a real entity.
            var iii = EntityTools.GetProductById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), selectedProduct.ProductId);
            if (iii != null && !iii.IsNullEntity)
            {
                SendProduct?.Invoke(iii.Id);
            }
        }

        private void btnViewStyleMatrix_Click(object sender, EventArgs e)
        {
            try
            {
                var selectedRow = gvPOS_ProductCatalog.GetFocusedDataSourceRowIndex();
                if (selectedRow < 0)
                    return;


                var selectedProduct = _vm.ProductCatalog[selectedRow] as ProductViewModel;
                if (selectedProduct != null)
                {
                    // The button's Tag supplies the report name, and the focused product's SKU
                    // selects the style to show.
                    using (InventoryReportsForm f = new InventoryReportsForm(btnViewStyleMatrix?.Tag?.ToString(), false, selectedProduct.Sku, true))
                    {
                        f.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, showMessageBox: true);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lets a host that embeds the catalog remove the way back to the main menu.
        /// </summary>
        internal void HideMainMenuButton()
        {
            btnMainMenuGrid.Hide();
        }

        /// <summary>
        /// Shows the grid's column chooser inside the closable field-list group instead of the
        /// grid's own floating form.
        /// </summary>
        private void gvPOS_ProductCatalog_ShowCustomizationForm(object sender, EventArgs e)
        {
            groupFieldList.ShowCustomizationForm(gvPOS_ProductCatalog, 250);
        }
    }
}
