/*
 * Product picker dialog for a sales, order or return transaction. The constructor configures
 * columns and buttons from company settings and employee permissions, locks the action buttons,
 * and starts a background worker that fills _vm.ProductsToSelect; when the worker completes, that
 * list is bound to the grid and the buttons are unlocked. Quantities are built up through the QTY
 * spin editor, the increment and subtract buttons, double clicks or style selection, each guarded
 * by the transaction type, stock level and variable-price rules. Every handler turns the focused
 * grid row into an index into _vm.ProductsToSelect, so the grid's data source must stay that same
 * list. On OK the caller reads ResultingItems, and the employee's grid layout is saved on every
 * close.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common;
using POS2_5.Prompts;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Utilities;
using RT_CoreUi.AWS;
using RT_CoreUi.Models;
using RT_CoreUi.Forms.ProductForms;
using RT_CoreUi.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.Products
{
    public partial class SelectProducts : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds ProductsToSelect. That list is the grid's data source once loading finishes, and
        /// every row lookup in this form indexes into it.
        /// </summary>
        private ProductSelectionViewModel _vm;
        /// <summary>
        /// Optional customer passed by the caller; it is null when the argument is omitted.
        /// </summary>
        private Customer _customer;
        /// <summary>
        /// Compared against the literals "Sales Order", "Work Order", "Sales" and "Return" to
        /// choose the increment rules; the leave check applies only to "Sales".
        /// </summary>
        private string _transactionType;
        /// <summary>
        /// Key of the last cell the tooltip handler acted on, in the form "rowHandle - sku". A
        /// repeated key skips rebuilding the image panel while the mouse stays on the same row.
        /// </summary>
        private string _mousePosition;
        /// <summary>
        /// Copied from the company setting; when false, hovering over the grid only hides the image
        /// panel.
        /// </summary>
        private bool _showImageOnHover;
        /// <summary>
        /// Either this flag or _quickSelect switches the dialog to one-row mode: Add Selected
        /// replaces the quantity buttons, and a double click returns the focused row.
        /// </summary>
        private bool _selectSingleOnly;
        private bool _quickSelect;

        /// <summary>
        /// The order of steps matters. Controls must exist before anything touches them, the saved
        /// layout is applied before the permission-driven column settings so those settings win,
        /// and the buttons are locked before the worker starts filling the list.
        /// </summary>
        public SelectProducts(string transactionType, Customer customer = null, bool singleSelectionOnly = false)
        {          
            InitializeComponent();
            _vm = new ProductSelectionViewModel();
            _customer = customer;
            _transactionType = transactionType;
            // Stays visible until RunWorkerCompleted hides it.
            progressPanel1.Show();
            _showImageOnHover = GlobalPM.Instance.CompanyInfo.DisplayProductImages;
            // A layout failure is logged inside LoadEmployeeLayout, so construction continues with
            // the designer layout.
            LoadEmployeeLayout();
            SetCompanyLabels();
            // Clears any find-panel text so the list always opens unfiltered.
            gvProductSelectionList.ClearFindFilter();         
            _selectSingleOnly = singleSelectionOnly;
            _quickSelect = GlobalPM.Instance.InvGroup.ProductListQuickSelect;
            // Hides the multi-quantity buttons and shows Add Selected.
            if (_quickSelect || _selectSingleOnly)
            {
                ConfigureQuickSelect();
            }
            // The QTY column only makes sense when several rows can carry quantities. VisibleIndex
            // -1 removes it from view, and 0 puts it first when shown.
            colSelectedQuantity.Visible = !_quickSelect && !_selectSingleOnly;
            colSelectedQuantity.VisibleIndex = colSelectedQuantity.Visible ? 0 : -1;
            colSelectedQuantity.Width = 80;
            // Custom sort mode routes comparisons for these columns to
            // gvProductSelectionList_CustomColumnSort; Default keeps the grid's own ordering.
            colSku.SortMode = GlobalPM.Instance.CompanyInfo.UseNaturalSortForSku ? DevExpress.XtraGrid.ColumnSortMode.Custom : DevExpress.XtraGrid.ColumnSortMode.Default;
            colSkuExtended.SortMode = GlobalPM.Instance.CompanyInfo.UseNaturalSortForSkuExt ? DevExpress.XtraGrid.ColumnSortMode.Custom : DevExpress.XtraGrid.ColumnSortMode.Default;
            // Each permission string controls one feature: price editing, creating products and
            // updating products.
            pnlEditPrices.Visible = GlobalPM.Instance.EmployeeHasPermission("POS_EDIT_CATALOG_PRICE");
            btnAddNewProduct.Visible = GlobalPM.Instance.EmployeeHasPermission("CREATE_NEW_PRODUCT");
            btnUpdateProduct.Visible = GlobalPM.Instance.EmployeeHasPermission("POS_UPDATE_PRODUCT");
            // Without the cost permission, both cost columns are hidden and removed from the
            // customization form, so the user cannot show them again from the grid menu.
            bool useCost = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");
            colCost.Visible = useCost;
            colCost.OptionsColumn.AllowShowHide = useCost;
            colCost.OptionsColumn.ShowInCustomizationForm = useCost;
            colVendorCost.Visible = useCost;
            colVendorCost.OptionsColumn.AllowShowHide = useCost;
            colVendorCost.OptionsColumn.ShowInCustomizationForm = useCost;
            // Keeps the action buttons disabled until the product list has been bound.
            LockUI();
            // Sets whole-unit steps for the QTY spin editor.
            repositoryItemSpinEdit1.Increment = Decimal.One;
            // SetProductsToSelect runs off the UI thread; binding happens later in
            // RunWorkerCompleted.
            bgwLoadData.RunWorkerAsync();
        }
        /// <summary>
        /// Disables the actions that read or change the product list. Cancel, Edit Price and Add
        /// New Product stay enabled.
        /// </summary>
        private void LockUI()
        {
            btnAddQuantites.Enabled = false;
            btnAddFromStyle.Enabled = false;
            btnAddQuantity.Enabled = false;
            btnAddSelected.Enabled = false;
            btnClearSelection.Enabled = false;
            btnSubtractQuantity.Enabled = false;
            btnViewStyleMatrix.Enabled = false;
            btnUpdateProduct.Enabled = false;
        }
        /// <summary>
        /// Re-enables the same buttons LockUI disabled; it is called once the worker has completed.
        /// </summary>
        private void UnlockUI()
        {
            btnAddQuantites.Enabled = true;
            btnAddFromStyle.Enabled = true;
            btnAddQuantity.Enabled = true;
            btnAddSelected.Enabled = true;
            btnClearSelection.Enabled = true;
            btnSubtractQuantity.Enabled = true;
            btnViewStyleMatrix.Enabled = true;
            btnUpdateProduct.Enabled = true;
        }
        /// <summary>
        /// Set to null by Cancel, to the positive-quantity rows by Add Quantities, or to a single
        /// row by Add Selected. The caller reads it after the dialog closes with OK.
        /// </summary>
        public List<SelectCartItemViewModel> ResultingItems { get; set; }

        /// <summary>
        /// Raised from Ap_ToggleVisibility so the caller can follow a child product form's show and
        /// hide requests. The empty delegate lets the event be raised when nobody has subscribed.
        /// </summary>
        internal event ToggleUIVisibility ToggleVisibility = delegate { };

        /// <summary>
        /// Returns rows with a positive quantity in SelectSequence order. Example: A (sequence 2,
        /// qty 1), B (sequence 0, qty 3) and C (qty 0) give [B, A].
        /// </summary>
        private void btnAddQuantites_Click(object sender, EventArgs e)
        {
            var filtered = _vm.ProductsToSelect?
                                .Where(i => i.SelectedQuantity > Decimal.Zero)
                                .OrderBy(o => o.SelectSequence);
            // When no row qualifies, ResultingItems keeps its current value, but the dialog still
            // closes with OK.
            if (filtered?.Count() > 0)
            {
                ResultingItems = filtered.ToList();
            }   
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// One-row mode: only Add Selected (or a double click) can end the dialog with a result.
        /// </summary>
        private void ConfigureQuickSelect()
        {
            btnClearSelection.Visible = false;
            btnAddQuantity.Visible = false;
            btnSubtractQuantity.Visible = false;
            btnAddFromStyle.Visible = false;
            btnViewStyleMatrix.Visible = false;
            btnAddQuantites.Visible = false;
            btnAddSelected.Visible = true;
        }

        /// <summary>
        /// Counter handed out by CellValueChanged the first time a row's QTY becomes positive; Add
        /// Quantities sorts by the numbers it hands out.
        /// </summary>
        private int _selectSequence = 0;
        /// <summary>
        /// A null result tells the caller nothing was chosen.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ResultingItems = null;
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Resets every row's quantity to zero. SelectSequence is not reset, so a row chosen again
        /// keeps its earlier position in the result order.
        /// </summary>
        private void btnClearSelection_Click(object sender, EventArgs e)
        {
            try
            {
                ResultingItems?.Clear();
                // Iterates a snapshot copy of the list rather than the live list.
                foreach (var item in _vm?.ProductsToSelect?.ToList())
                {
                    item.SelectedQuantity = Decimal.Zero;
                }
                gvProductSelectionList.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Exceptions are logged and swallowed, so RunWorkerCompleted
        /// still runs and binds whatever ProductsToSelect holds at that point.
        /// </summary>
        private void bgwLoadData_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _vm.SetProductsToSelect();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, includeStackTrace: true);
            }
        }

        /// <summary>
        /// Runs back on the UI thread, so the grid can be rebound here. Layout is suspended around
        /// the data source swap.
        /// </summary>
        private void bgwLoadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            gcProductSelectionList.SuspendLayout();
            bsProductList.DataSource = _vm.ProductsToSelect;
            gcProductSelectionList.ResumeLayout();
            progressPanel1.Hide();
            UnlockUI();
        }

        /// <summary>
        /// Adds one unit to the focused row, after the checks for the current transaction type.
        /// Each failed guard logs a trace and changes nothing.
        /// </summary>
        private void btnAddQuantity_Click(object sender, EventArgs e)
        {
            try
            {
                if (_vm?.ProductsToSelect?.Count > 0)
                {
                    int rowHandle = gvProductSelectionList.FocusedRowHandle;
                    if (rowHandle >= 0)
                    {
                        // Converts the visible row handle, which moves with sorting and filtering,
                        // into the row's index in ProductsToSelect.
                        int index = gvProductSelectionList.GetDataSourceRowIndex(rowHandle);
                        if (index >= 0 && index < _vm.ProductsToSelect.Count)
                        {
                            var item = _vm.ProductsToSelect[index];
                            // Sales and work orders check only the AllowOnSalesOrder flag; stock
                            // levels are not checked on this path.
                            if (_transactionType == "Sales Order" || _transactionType == "Work Order")
                            {
                                if (item.AllowOnSalesOrder)
                                {
                                    // The price prompt appears only until a price has been set for
                                    // the row. If the prompt is dismissed, the quantity is still
                                    // incremented with the existing price.
                                    if (item.IsVariablePrice && !item.VariablePriceSet)
                                    {
                                        using (VariablePriceAndUnitPrompt prompt = new VariablePriceAndUnitPrompt(item.IsVariablePrice, false,
                                            string.Empty, item.VariableMinPrice, item.VariableMaxPrice, item.Sku, item.Description, item.Sku == "DISCOUNT" ? "Discount" : "Price"))
                                        {
                                            if (prompt.ShowDialog() == DialogResult.OK)
                                            {
                                                if (item.IsVariablePrice)
                                                {
                                                    // A "DISCOUNT" row stores the entered amount as a
                                                    // negative, so entering 5 gives a price of -5.
                                                    // CatalogPrice and Orig_CatalogPrice are updated as
                                                    // well, so cancelling a price edit keeps this value.
                                                    item.Price = item.Sku == "DISCOUNT" ? (Decimal.Zero - prompt.VariablePrice) : prompt.VariablePrice;
                                                    item.CatalogPrice = item.Price;
                                                    item.Orig_CatalogPrice = item.Price;
                                                    item.VariablePriceSet = true;
                                                }
                                            }
                                        }
                                    }
                                    item.SelectedQuantity += 1;
                                    gvProductSelectionList.RefreshRow(rowHandle);
                                }
                                else
                                {
                                    XtraMessageBox.Show("Product is not allowed on Sales Orders!");
                                    return;
                                }
                            }
                            else if (_transactionType == "Sales")
                            {
                                // Sales receipts need AllowOnSales, then pass the stock check
                                // described below before the variable-price prompt.
                                if (item.AllowOnSales)
                                {
                                    // The check runs on the quantity after the increment, so with
                                    // 5 available the count stops at 5. Option 2 and
                                    // non-inventory items are never blocked,
                                    // and options other than 0 and 2 only pass through.
                                    if (item.SelectedQuantity + 1 > item.AvailableQuantity || item.AvailableQuantity == Decimal.Zero)
                                    {
                                        if (GlobalPM.Instance.CompanyInfo.InvManagementOption != 2 && !item.IsNonInventory)
                                        {
                                            if (item.AvailableQuantity < item.SelectedQuantity + 1)
                                            {
                                                if (GlobalPM.Instance.CompanyInfo.InvManagementOption == 0)
                                                {
                                                    XtraMessageBox.Show("Not Enough On hand to fulfill request!");
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    if (item.IsVariablePrice && !item.VariablePriceSet)
                                    {
                                        using (VariablePriceAndUnitPrompt prompt = new VariablePriceAndUnitPrompt(item.IsVariablePrice, false,
                                            string.Empty, item.VariableMinPrice, item.VariableMaxPrice, item.Sku, item.Description, item.Sku == "DISCOUNT" ? "Discount" : "Price" ))
                                        {
                                            if (prompt.ShowDialog() == DialogResult.OK)
                                            {
                                                if (item.IsVariablePrice)
                                                {
                                                    item.Price = item.Sku == "DISCOUNT" ? (Decimal.Zero - prompt.VariablePrice) : prompt.VariablePrice;
                                                    item.CatalogPrice = item.Price;
                                                    item.Orig_CatalogPrice = item.Price;
                                                    item.VariablePriceSet = true;
                                                }
                                            }
                                        }
                                    }
                                    // Reached only when no stock rule returned early.
                                    item.SelectedQuantity += 1;
                                    gvProductSelectionList.RefreshRow(rowHandle);
                                }
                                else
                                {
                                    XtraMessageBox.Show("Product is not allowed on Sales Receipts!");
                                    return;
                                }
                            }
                            else if (_transactionType == "Return")
                            {
                                // Returns skip the stock and variable-price checks; only
                                // non-returnable products are refused.
                                if (item.IsNonReturnable)
                                {
                                    XtraMessageBox.Show("Product is not returnable!");
                                }
                                else
                                {
                                    if (_selectSingleOnly)
                                    {
                                        // In single-select mode the quantity is set to exactly 1
                                        // rather than incremented, so repeated presses do not grow
                                        // it. The row is not refreshed in this branch.
                                        item.SelectedQuantity = 1;
                                    }
                                    else
                                    {
                                        item.SelectedQuantity += 1;
                                        gvProductSelectionList.RefreshRow(rowHandle);
                                    }
                                }
                            }
                            else
                            {
                                // Any transaction type not listed above leaves the quantity
                                // unchanged and only logs a trace.
                                LoggingService.Instance.LogTrace("SelectProducts Trace", "Invalid TransactionType", GlobalPM.Instance.LoggingLevel);
                            }
                        }
                        else
                        {
                            LoggingService.Instance.LogTrace("SelectProducts Trace", "Invalid DataSource Index", GlobalPM.Instance.LoggingLevel);
                        }
                    }
                    else
                    {
                        LoggingService.Instance.LogTrace("SelectProducts Trace", "Invalid RowHandle", GlobalPM.Instance.LoggingLevel);
                    }
                }
                else
                {
                    LoggingService.Instance.LogTrace("SelectProducts Trace", "No Products in list to increment", GlobalPM.Instance.LoggingLevel);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, includeStackTrace: true);
            }
        }

        /// <summary>
        /// Takes one unit from the focused row and floors the result at zero; for example, 0.5
        /// becomes -0.5 and is then reset to 0. No transaction-type rules apply here.
        /// </summary>
        private void btnSubtractQuantity_Click(object sender, EventArgs e)
        {
            try
            {
                if (_vm?.ProductsToSelect?.Count > 0)
                {
                    int rowHandle = gvProductSelectionList.FocusedRowHandle;
                    if (rowHandle >= 0)
                    {
                        int index = gvProductSelectionList.GetDataSourceRowIndex(rowHandle);
                        if (index >= 0 && index < _vm.ProductsToSelect.Count)
                        {
                            var item = _vm.ProductsToSelect[index];
                            item.SelectedQuantity -= 1;
                            if (item.SelectedQuantity < Decimal.Zero)
                            {
                                item.SelectedQuantity = Decimal.Zero;
                            }
                            gvProductSelectionList.RefreshRow(rowHandle);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// In one-row mode a double click acts like Add Selected; otherwise it adds one unit and
        /// confirms, as described inside.
        /// </summary>
        private void gvProductSelectionList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (_quickSelect || _selectSingleOnly)
                {
                    btnAddSelected.PerformClick();
                }
                else
                {
                    if (_vm?.ProductsToSelect?.Count > 0)
                    {
                        int rowHandle = gvProductSelectionList.FocusedRowHandle;
                        if (rowHandle >= 0)
                        {
                            int index = gvProductSelectionList.GetDataSourceRowIndex(rowHandle);
                            if (index >= 0 && index < _vm.ProductsToSelect.Count)
                            {
                                var item = _vm.ProductsToSelect[index];

                                // The row gets one more unit through the increment button, with its
                                // transaction-type, stock and variable-price rules; a refused row
                                // keeps the dialog open. The quantity is floored at 1 before
                                // confirming. The double click then acts as "add this row" and
                                // closes the dialog through the Add Quantities path.
                                decimal before = item.SelectedQuantity;
                                btnAddQuantity_Click(sender, e);
                                if (item.SelectedQuantity <= before)
                                {
                                    return;
                                }
                                if (item.SelectedQuantity <= Decimal.Zero)
                                {
                                    item.SelectedQuantity = Decimal.One;
                                }
                                gvProductSelectionList.RefreshRow(rowHandle);
                                btnAddQuantites.PerformClick();
                            }
                           
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, includeStackTrace: true);
            }
        }
        /// <summary>
        /// The grid's tooltip controller asks for tip information as the mouse moves. The handler
        /// uses that event to show the hovered product's image in toolTipPanel instead of a text
        /// tip.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.Info == null && e.SelectedControl == gcProductSelectionList && _showImageOnHover)
            {
                GridView view = gcProductSelectionList.FocusedView as GridView;
                // Works out which row and column lie under the mouse position.
                GridHitInfo info = view.CalcHitInfo(e.ControlMousePosition);
                if (info.InRowCell)
                {
                    try
                    {
                        string sku = view.GetRowCellDisplayText(info.RowHandle, colSku);
                        // Row handle plus SKU identifies the hovered row. It is also the object
                        // key of the tooltip info set below.
                        string id = info.RowHandle.ToString() + " - " + sku;
                        // Only a new key does any work; repeated events over the same row return
                        // with e.Info still null and leave the panel as it is.
                        if (_mousePosition == null || id != _mousePosition)
                        {
                            _mousePosition = id;
                            // Only the SKU, extended SKU and description cells trigger an image;
                            // hovering other cells hides the panel.
                            if (info.Column.Name == colSkuExtended.Name || info.Column.Name == colSku.Name || info.Column.Name == colDescription.Name)
                            {
                                e.Info = new DevExpress.Utils.ToolTipControlInfo(id, sku);
                                try
                                {
                                    // Negative handles, such as group or filter rows, have no data
                                    // item.
                                    if (info.RowHandle <= -1) return;
                                    // bsProductList is bound to _vm.ProductsToSelect, so the
                                    // data-source index selects the same item.
                                    var item = this.bsProductList[gvProductSelectionList.GetDataSourceRowIndex(info.RowHandle)] as SelectCartItemViewModel;
                                    if (!string.IsNullOrWhiteSpace(item.PrimaryImage))
                                    {      
                                        // AWSImageTools builds an HTML page for the image URL, and
                                        // the embedded browser renders it.
                                        webBrowser1.DocumentText = AWSImageTools.BuildHTMLScalableImg(item.PrimaryImage);
                                        toolTipPanel.Visible = true;
                                        // Centres the panel on the form. For example, a 262x422
                                        // panel on a 1100x700 form is placed at (550-131, 350-211)
                                        // = (419, 139).
                                        int origY = toolTipPanel.Height / 2;
                                        int origX = toolTipPanel.Width / 2;
                                        int newOrigY = (this.Height / 2);
                                        int newOrigX = (this.Width / 2);
                                        toolTipPanel.Location = new Point(newOrigX - origX, newOrigY - origY);                                     
                                    }
                                    else
                                    {
                                        toolTipPanel.Visible = false;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, includeStackTrace: true);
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
                        // Any failure while reading the hovered row hides the panel rather than
                        // leaving a stale image.
                        toolTipPanel.Visible = false;
                    }
                }
            }
            else if (e.Info == null && e.SelectedControl == gcProductSelectionList)
            {
                toolTipPanel.Visible = false;
            }
        }
        /// <summary>
        /// Restores this employee's saved grid layout, passing the cost permission to the layout
        /// manager. The layout is left editable only for employees with EDIT_GRID_LAYOUTS. Failures
        /// are logged and the designer layout is kept.
        /// </summary>
        private void LoadEmployeeLayout()
        {
            try
            {
                bool useCost = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");
                LayoutsManager.LoadCustomLayout(GlobalPM.Instance.PersistenceManager, gvProductSelectionList, 
                    useCost, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                bool isModifyable = GlobalPM.Instance.EmployeeHasPermission("EDIT_GRID_LAYOUTS");
                LayoutsManager.SetLayoutModifyable(gvProductSelectionList, isModifyable);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException( ex, GlobalPM.Instance.ExCoreInfo, includeStackTrace: true);
            }
        }

        /// <summary>
        /// Replaces the description and UDF column captions with the company's own labels. Blank
        /// labels keep the designer captions, and a missing or null company label changes nothing.
        /// </summary>
        private void SetCompanyLabels()
        {
            CompanyLabel companyLabel = null;
            GlobalPM gpm = GlobalPM.Instance;
            companyLabel = gpm.CompanyLabel;
            if (companyLabel != null && !companyLabel.IsNullEntity)
            {
                if (!string.IsNullOrWhiteSpace(companyLabel.Description1Label))
                {
                    colDescription.Caption = companyLabel.Description1Label;
                }
                if (!string.IsNullOrWhiteSpace(companyLabel.Description2Label))
                {
                    colDescription2.Caption = companyLabel.Description2Label;
                }
                if (!string.IsNullOrWhiteSpace(companyLabel.Description3Label))
                {
                    colDescription3.Caption = companyLabel.Description3Label;
                }
                if (!string.IsNullOrWhiteSpace(companyLabel.Description4Label))
                {
                    colDescription4.Caption = companyLabel.Description4Label;
                }
                if (!string.IsNullOrWhiteSpace(companyLabel.UDF1Label))
                {
                    colUDF1.Caption = companyLabel.UDF1Label;
                }
                if (!string.IsNullOrWhiteSpace(companyLabel.UDF2Label))
                {
                    colUDF2.Caption = companyLabel.UDF2Label;
                }
                if (!string.IsNullOrWhiteSpace(companyLabel.UDF3Label))
                {
                    colUDF3.Caption = companyLabel.UDF3Label;
                }
                if (!string.IsNullOrWhiteSpace(companyLabel.UDF4Label))
                {
                    colUDF4.Caption = companyLabel.UDF4Label;
                }
                if (!string.IsNullOrWhiteSpace(companyLabel.UDF5Label))
                {
                    colUDF5.Caption = companyLabel.UDF5Label;
                }
                if (!string.IsNullOrWhiteSpace(companyLabel.UDF6Label))
                {
                    colUDF6.Caption = companyLabel.UDF6Label;
                }
                if (!string.IsNullOrWhiteSpace(companyLabel.UDF7Label))
                {
                    colUDF7.Caption = companyLabel.UDF7Label;
                }
                if (!string.IsNullOrWhiteSpace(companyLabel.UDF8Label))
                {
                    colUDF8.Caption = companyLabel.UDF8Label;
                }
            }

        }
        /// <summary>
        /// Stores the current grid layout under the view's name for the current employee.
        /// </summary>
        private void SaveEmployeeLayout()
        {
            LayoutsManager.SaveCustomLayout(GlobalPM.Instance.PersistenceManager, gvProductSelectionList,
                                    gvProductSelectionList.Name, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        /// <summary>
        /// Runs on every close, including Cancel, so column changes made during the session
        /// persist.
        /// </summary>
        private void SelectProducts_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveEmployeeLayout();
        }

        /// <summary>
        /// Reads the focused row rather than e.RowHandle, so it relies on the edited cell belonging
        /// to the focused row.
        /// </summary>
        private void gvProductSelectionList_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                int rowHandle = gvProductSelectionList.GetFocusedDataSourceRowIndex();
                if (rowHandle > -1 && rowHandle < (_vm.ProductsToSelect.Count))
                {
                    SelectCartItemViewModel item = _vm.ProductsToSelect[rowHandle];
                    if (item != null)
                    {
                        // A unit-of-measure row is flagged as set whenever any cell change leaves
                        // it with a positive quantity.
                        if (item.SelectedQuantity > Decimal.Zero && item.IsUOM)
                        {
                            item.UOMSet = true;
                        }
                        // Each row gets a sequence number only once, on its first positive QTY
                        // edit, which fixes its place in the Add Quantities result.
                        if (e.Column == colSelectedQuantity && item.SelectedQuantity > Decimal.Zero && item.SelectSequence == -1)
                        {
                            item.SelectSequence = _selectSequence++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Loads all products in the focused row's style, lets the user pick quantities in
        /// StyleSelection, and merges the picks into the grid list.
        /// </summary>
        private void btnAddFromStyle_Click(object sender, EventArgs e)
        {
            try
            {
                int rowHandle = gvProductSelectionList.GetFocusedDataSourceRowIndex();
                if (rowHandle >= 0)
                {
                    // Suspends grid updates while the list is changed; the finally block ends the
                    // update and refreshes the grid.
                    gvProductSelectionList.BeginDataUpdate();
                    SelectCartItemViewModel item = _vm.ProductsToSelect[rowHandle];
                    var itemsFromStyle = EntityTools.GetStyleBySku(GlobalPM.Instance.PersistenceManager, item.Sku, GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                    using (StyleSelection prompt = new StyleSelection(itemsFromStyle))
                    {
                        if (prompt.ShowDialog() == DialogResult.OK)
                        {
                            var productIds = _vm.ProductsToSelect
                                            .Select(s => s.ProductId)
                                            .ToList();

                            // existingStyle holds the ids of picked style items that are not yet
                            // in the grid list; only these need view rows fetched.
                            var existingStyle = prompt.StyleItems?
                                                .Where(w => !productIds.Contains(w.ProductId))
                                                    .Select(s => s.ProductId)
                                                        ?.ToList();

                            if (existingStyle == null)
                            {
                                existingStyle = new List<long>();
                            }
                            EntityList<viewStoreProductListItems> viewListItems = new EntityList<viewStoreProductListItems>();
                            if (existingStyle?.Count > 0)
                            {
                                using (viewStoreProductListItemsService sr = new viewStoreProductListItemsService())
                                {
                                    // The view has no Id column, so the rows are read by product id.
                                    var query = new RdbQuery(typeof(viewStoreProductListItems));
                                    // Fetches every missing product in one query with an IN clause
                                    // on product id.
                                    query.AddClause(viewStoreProductListItemsDataRow.ProductIdEntityColumn, EntityQueryOp.In, existingStyle);
                                    viewListItems = sr.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                                }
                            }
                            // Style items already in the grid get the picked quantity added to the
                            // amount already there; the others are added as rows holding it.
                            foreach (var sItem in prompt.StyleItems?.ToList())
                            {
                                // Example: the grid has product 10 with quantity 2, and the prompt
                                // returns 10 with quantity 3 and 11 with quantity 1. Product 10
                                // becomes 5, and a new row for 11 is added with quantity 1.
                                var found = _vm.ProductsToSelect.FirstOrDefault(i => i.ProductId.Equals(sItem.ProductId));
                                if (found == null)
                                {
                                    viewStoreProductListItems existingItem = viewListItems?.FirstOrDefault(i => i.ProductId.Equals(sItem.ProductId));

                                    // A new row is built from the fetched view row and its average
                                    // cost.
                                    _vm.ProductsToSelect.Add(new SelectCartItemViewModel((int)sItem.ProductId, existingItem,
                                        existingItem.AverageCost, LoggingService.Instance, false, false, true) { SelectedQuantity = (Decimal)sItem.Qty });
                                }
                                else
                                {
                                    found.SelectedQuantity += (Decimal)sItem.Qty;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
               LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                // Runs on success and failure, so the grid shows the merged rows either way.
                gvProductSelectionList.EndDataUpdate();
                gvProductSelectionList.RefreshData();
            }

        }

        private void btnScanSearchStyle_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the inventory report form for the focused row's SKU. The button's Tag supplies the
        /// report key passed to that form.
        /// </summary>
        private void btnViewStyleMatrix_Click(object sender, EventArgs e)
        {
            try
            {
                int rowHandle = gvProductSelectionList.GetFocusedDataSourceRowIndex();
                if (rowHandle >= 0)
                {
                    SelectCartItemViewModel item = _vm.ProductsToSelect[rowHandle];
                    if (item != null)
                    {
                        using (POS2_5.Reporting.Forms.InventoryReportsForm ivForm = new POS2_5.Reporting.Forms.InventoryReportsForm(btnViewStyleMatrix?.Tag?.ToString(), false, item.Sku, true))
                        {
                            ivForm.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, includeStackTrace: true);
                // Errors are logged and also shown to the user.
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Vets each QTY value before the grid accepts it. Blank input is rejected, and zero or
        /// negative input becomes 0. Serialized items allow only 0 or 1. Other whole-unit items
        /// snap fractional input to the next or previous whole unit. Unit-of-measure items keep any
        /// positive value.
        /// </summary>
        private void repositoryItemSpinEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(e.NewValue.ToString()))
                {
                    e.Cancel = true;
                    return;
                }
               
                // Uses the focused row, which is the row being edited in the spin editor.
                int rowHandle = gvProductSelectionList.GetFocusedDataSourceRowIndex();
           
                if (rowHandle > -1)
                {
                    SelectCartItemViewModel item = _vm.ProductsToSelect[rowHandle];
                    decimal oldValue = Convert.ToDecimal(e.OldValue?.ToString() ?? "0");
                    decimal newValue = Convert.ToDecimal(e.NewValue?.ToString() ?? "0");

                    if (newValue <= Decimal.Zero)
                    {
                        e.NewValue = 0;
                        return;
                    }

                    // For a serialized item, typing 2 cancels the change, so the old value stays;
                    // non-integer text is also rejected.
                    if (item.EnforceSN) // We can't have more than one serialized product per key
                    {
                        if(Int32.TryParse(e.NewValue?.ToString(), out int quantity)){
                            e.Cancel = quantity > 1 || quantity < 0;
                            if (quantity < 0) return; // don't change anything, but item is still cancelled for adding    
                        }
                        else                       
                        {
                            e.Cancel = true;
                            return;
                        }
                        
                    }
                    else if (!item.IsUOM)
                    {
                        
                        // Whole numbers are accepted as they are; only fractional values reach the
                        // adjustments below.
                        if (Int32.TryParse(e.NewValue?.ToString(), out int iQuantity))
                        {
                            e.NewValue = iQuantity;
                            return;
                        }

                        if (newValue < Decimal.Zero)
                        {
                            e.NewValue = 0;
                        }
                        else if (oldValue > newValue)
                        {
                            // Any fractional decrease drops one whole unit from the old value; for
                            // example, 2 changed to 1.5 becomes 1.
                            e.NewValue = Convert.ToInt32(oldValue) - 1;
                        }
                        else if (newValue > oldValue)
                        {
                            // Any fractional increase adds exactly one whole unit. For example, 2
                            // changed to 2.3 rounds the difference to 0 and gives 3, while 2
                            // changed to 3.7 rounds it to 2, truncates 2 + 1 and also gives 3.
                            decimal value = Math.Round(newValue - oldValue);
                            if (value < Decimal.One)
                            {
                                e.NewValue = Convert.ToInt32(oldValue) + 1;
                            }
                            else
                            {
                                e.NewValue = DecimalTools.Truncate(oldValue + Decimal.One, 0);
                            }
                        }
                        else
                        {
                            e.NewValue = e.OldValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
               LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        private void SelectProducts_Load(object sender, EventArgs e)
        {
            FormUtilities.SetFormRelativeSize(this, 0.9M, 0.9M); // Size the form to 90% x 90% of the desktop screen area
        }

        /// <summary>
        /// Returns the focused row alone with a quantity of exactly 1. No stock, allow-on-sale or
        /// variable-price checks run on this path.
        /// </summary>
        private void btnAddSelected_Click(object sender, EventArgs e)
        {
            var idx = GridControlUtilities.GetDataSourceRowIndex(gvProductSelectionList, _vm.ProductsToSelect.Count);

            if (idx > -1)
            {
                SelectCartItemViewModel item = _vm.ProductsToSelect[idx];
                item.SelectedQuantity = Decimal.One;
                ResultingItems = new List<SelectCartItemViewModel> { item };
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Runs only for columns whose SortMode the constructor set to Custom. Field names starting
        /// with "Sku" cover both SKU columns, which are compared with NaturalSort.NatCompare.
        /// </summary>
        private void gvProductSelectionList_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if (e.Column?.FieldName?.StartsWith("Sku") == true)
            {
                e.Result = NaturalSort.NatCompare(e.Value1?.ToString(), e.Value2?.ToString());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Unit-of-measure rows step the spin editor by 0.01 with fractional values allowed; all
        /// other rows step by whole units.
        /// </summary>
        private void repositoryItemSpinEdit1_BeforePopup(object sender, EventArgs e)
        {
            var idx = GridControlUtilities.GetDataSourceRowIndex(gvProductSelectionList, _vm.ProductsToSelect.Count);

            if (idx > -1)
            {
                SelectCartItemViewModel item = _vm.ProductsToSelect[idx];

                if (item.IsUOM)
                {
                    repositoryItemSpinEdit1.Increment = 0.01M;
                    repositoryItemSpinEdit1.IsFloatValue = true;
                }
                else
                {
                    repositoryItemSpinEdit1.Increment = Decimal.One;
                    repositoryItemSpinEdit1.IsFloatValue = false;
                }
            }
        }
        /// <summary>
        /// Snapshots each row's catalog price and vendor cost, then unlocks both columns for
        /// editing and tints them green. btnEditPrice_Click uses the catalog column's AllowEdit
        /// flag to tell which mode is active.
        /// </summary>
        private void EditPriceAndCost()
        {
            try
            {
                foreach (var item in _vm.ProductsToSelect)
                {
                    //store the original prices for cancel operation just in case they are mashed
                    item.Orig_CatalogPrice = item.CatalogPrice;
                    item.Orig_VendorCost = item.VendorCost;
                }
                btnEditPrice.Text = "Cancel Edits";
                btnSavePrices.Visible = true;
                colCatalogPrice.OptionsColumn.AllowEdit = true;
                colCatalogPrice.OptionsColumn.AllowFocus = true;
                colCatalogPrice.AppearanceCell.BackColor = Color.LightGreen;
                colVendorCost.OptionsColumn.AllowEdit = true;
                colVendorCost.OptionsColumn.AllowFocus = true;
                colVendorCost.AppearanceCell.BackColor = Color.LightGreen;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        /// <summary>
        /// Locks the columns again, restores their colour from the SKU column and copies the
        /// snapshot values back into every row.
        /// </summary>
        private void CancelEditPriceAndCost()
        {
            try
            {
                btnEditPrice.Text = "Edit Prices";
                btnSavePrices.Visible = false;
                colCatalogPrice.OptionsColumn.AllowEdit = false;
                colCatalogPrice.OptionsColumn.AllowFocus = false;
                colCatalogPrice.AppearanceCell.BackColor = colSku.AppearanceCell.BackColor;
                colVendorCost.OptionsColumn.AllowEdit = false;
                colVendorCost.OptionsColumn.AllowFocus = false;
                colVendorCost.AppearanceCell.BackColor = colSku.AppearanceCell.BackColor;
                foreach (var item in _vm.ProductsToSelect)
                {
                    //restore orig pricing
                    item.CatalogPrice = item.Orig_CatalogPrice;
                    item.VendorCost = item.Orig_VendorCost;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            // Runs even if the restore failed, so the grid shows whatever values the rows now
            // hold.
            gvProductSelectionList.RefreshData();
        }

        /// <summary>
        /// Writes edited catalog prices to Product.Price and edited vendor costs to
        /// ProductVendor.Cost, then saves both in one call. A checkpoint is opened first so a
        /// failed save or an exception can roll back the in-memory entity changes.
        /// </summary>
        private void UpdatePriceAndCost()
        {
            var gpm = GlobalPM.Instance;
            gpm.BeginCheckpoint();
            try
            {
                btnEditPrice.Text = "Edit Prices";
                btnSavePrices.Visible = false;
                colCatalogPrice.OptionsColumn.AllowEdit = false;
                colCatalogPrice.OptionsColumn.AllowFocus = false;
                colCatalogPrice.AppearanceCell.BackColor = colSku.AppearanceCell.BackColor;
                colVendorCost.OptionsColumn.AllowEdit = false;
                colVendorCost.OptionsColumn.AllowFocus = false;
                colVendorCost.AppearanceCell.BackColor = colSku.AppearanceCell.BackColor;
                EntityList<Entity> entList = new EntityList<Entity>();
                // These change flags come from the view model and compare each row with its loaded
                // values.
                List<SelectCartItemViewModel> switems = _vm.ProductsToSelect.Where(w => w.CatalogPriceChanged)?.ToList();
                List<SelectCartItemViewModel> switems2 = _vm.ProductsToSelect.Where(w => w.VendorCostHasChanged)?.ToList();               
                //Get product ids for items changed
                List<long> productIds = _vm.ProductsToSelect.Where(w => w.CatalogPriceChanged || w.VendorCostHasChanged)
                                        ?.Select(s => s.ProductId)
                                        ?.Distinct()?.ToList()
                                        ?? new List<long>();
                //Get vendor ids of Products with Price or vendor cost changes
                List<long> vendorIds = _vm.ProductsToSelect.Where(w => (w.CatalogPriceChanged || w.VendorCostHasChanged) && w.PrimaryVendorId > 0)
                                        ?.Select(s => s.PrimaryVendorId.GetValueOrDefault())?.Distinct()?.ToList()
                                        ?? new List<long>();
                EntityList<Product> products = new EntityList<Product>();
                if (productIds.Count > 0)
                {
                    using (ProductService sr = new ProductService())
                    {
                        products = sr.GetByIdList(gpm.PersistenceManager, productIds.ToList(), LoggingService.Instance, gpm.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    }
                }
                // ProductVendor rows are fetched by the rows' PrimaryVendorId values and matched
                // on Id below, so that id is treated as the ProductVendor key.
                EntityList<ProductVendor> prodVendors = new EntityList<ProductVendor>();

                if (vendorIds.Count > 0)
                {
                    using (ProductVendorService sr = new ProductVendorService())
                    {
                        prodVendors = sr.GetByIdList(gpm.PersistenceManager, vendorIds.ToList(), LoggingService.Instance, gpm.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    }
                }

                if (switems?.Count > 0)
                {
                    foreach (var item in switems)
                    {
                        var prod = products.FirstOrDefault(f => f.Id.Equals(item.ProductId));

                        // A product missing from the fetch is skipped, so its price edit is not
                        // saved.
                        if (prod != null && !prod.IsNullEntity)
                        {
                            prod.Price = item.CatalogPrice;

                            // A product appears once in the save list even when several rows point
                            // to it.
                            if (!entList.Contains(prod))
                            {
                                entList.Add(prod);
                            }
                        }
                    }

                }
                if (switems2?.Count > 0)
                {
                    foreach (var item in switems2)
                    {
                        var prod = prodVendors.FirstOrDefault(f => f.Id.Equals(item.PrimaryVendorId));
                        if (prod != null && !prod.IsNullEntity) // If for whatever reason vendors specific to the products cannot be found, don't try to set the null variable
                        {
                            prod.Cost = item.VendorCost;

                            if (!entList.Contains(prod))
                            {
                                entList.Add(prod);
                            }
                        }
                    }
                }
                // When nothing changed, nothing is saved and no message is shown.
                if (entList.Count > 0)
                {
                    // On an OK result the user sees confirmation; on any other result the
                    // checkpoint rollback discards the changes made since BeginCheckpoint.
                    var saveResult = gpm.SaveEntitesSafely(entities: entList, logger: LoggingService.Instance, gpm.LoggingLevel);
                    if (saveResult?.SaveResult?.Ok == true)
                    {
                        XtraMessageBox.Show("Update Saved");
                    }
                    else
                    {
                        gpm.RollbackCheckpoint();
                        XtraMessageBox.Show("Update Failed");
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                gpm.RollbackCheckpoint();
            }
        }

        /// <summary>
        /// Toggles between starting an edit and cancelling it, using the column's edit flag as the
        /// mode.
        /// </summary>
        private void btnEditPrice_Click(object sender, EventArgs e)
        {
            if (colCatalogPrice.OptionsColumn.AllowEdit)
            {
                CancelEditPriceAndCost();
            }
            else
            {
                EditPriceAndCost();
            }
        }
        private void btnSavePrices_Click(object sender, EventArgs e)
        {
            UpdatePriceAndCost();
        }
        /// <summary>
        /// Loads the full Product entity for the focused row and opens it for editing; a missing
        /// product does nothing.
        /// </summary>
        private void btnUpdateProduct_Click(object sender, EventArgs e)
        {
            int rowHandle = gvProductSelectionList.GetFocusedDataSourceRowIndex();
            if (rowHandle < 0) return;
            SelectCartItemViewModel item = _vm.ProductsToSelect[rowHandle];
            Product product = EntityTools.GetProductById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), item.ProductId);
            if (product != null && !product.IsNullEntity)
            {
                UpdateProduct(product);
            }
        }
        /// <summary>
        /// Shows AddProduct in update mode. On OK the matching grid row is refreshed from the saved
        /// product and store quantity through UpdateVM.
        /// </summary>
        private void UpdateProduct( Product product)
        {
            try
            {
                using (AddProduct ap = new AddProduct(product))
                {
                    ap.SetHeader("Update Product");
                    // Lets the child form hide and show this form through Ap_ToggleVisibility.
                    ap.ToggleVisibility += this.Ap_ToggleVisibility;
                    if (ap.ShowDialog() == DialogResult.OK)
                    {
                        var resultingProd = ap.ResultingProduct;
                        var resultingSQ = ap.ResultingStoreQty;
                        var item = _vm.ProductsToSelect.FirstOrDefault(i => i.ProductId.Equals(resultingProd.Id));

                        item.UpdateVM(resultingProd, resultingSQ);
                        
                        gvProductSelectionList.RefreshData();
                       
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, includeStackTrace: true);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Hides or shows this form and forwards the request to this form's own subscribers, so a
        /// chain of dialogs hides together.
        /// </summary>
        private void Ap_ToggleVisibility(bool visible)
        {
            Visible = visible;ToggleVisibility(visible);
        }
        private void btnAddNewProduct_Click(object sender, EventArgs e)
        {
            AddNewProduct();
        }

        /// <summary>
        /// Creates products either with the wizard, which can return several new product ids, or
        /// with the single-product AddProduct form. The company setting chooses the path, and each
        /// new product is appended to the grid list.
        /// </summary>
        private void AddNewProduct()
        {
            try
            {
                if (GlobalPM.Instance.CompanySettings.UseModernProductCreate)
                {                    
                    // The wizard receives the company's default minimum and maximum stock levels.
                    RtCoreFormParams formParams = GlobalPM.Instance.GetRtCoreFormParams();
                    formParams.DefaultMin = GlobalPM.Instance.CompanyInfo.DefaultCompanyMin;
                    formParams.DefaultMax = GlobalPM.Instance.CompanyInfo.DefaultCompanyMax;

                    using (var modernCreate = new CreateProductWizardForm(GlobalPM.Instance.PersistenceManager, formParams))
                    {
                        if (modernCreate.ShowDialog() == DialogResult.OK)
                        {
                            QueryStrategy qs = GlobalPM.Instance.GetQueryStrategy();
                            EntityList<RT2_5.Models.Product> resultingProducts = EntityTools.GetProductsByIds(GlobalPM.Instance.PersistenceManager, modernCreate.NewProductIds, qs,
                                LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                            EntityList<InvStoreQty> resultingStoreQtys = EntityTools.GetInvStoreQtyByProductIds(GlobalPM.Instance.PersistenceManager, qs, modernCreate.NewProductIds,
                                GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                            //Create new selection product list items, and add them to the product data grid.

                            for (int i = 0; i < resultingProducts.Count(); i++)
                            {
                                RT2_5.Models.Product rawProduct = resultingProducts[i];
                                // Pairs each new product with its store quantity record by product
                                // id; sq is null when none was found.
                                InvStoreQty sq = resultingStoreQtys.FirstOrDefault(o => o.ProductId.Equals(rawProduct.Id));
                                // The sale permissions are copied from the product status so the
                                // increment rules apply to the new row.
                                SelectCartItemViewModel nsci = new SelectCartItemViewModel(rawProduct, sq)
                                {
                                    AllowOnSales = rawProduct.ProductStatus.AllowOnSales,
                                    AllowOnSalesOrder = rawProduct.ProductStatus.AllowOnSalesOrder
                                };

                                _vm.ProductsToSelect.Add(nsci);
                                gvProductSelectionList.RefreshData();
                            }
                        }
                    }
                }
                else
                {
                    // The true argument opens AddProduct for a new product, in contrast to the
                    // Product overload used for updates.
                    using (AddProduct ap = new AddProduct(true))
                    {
                        ap.SetHeader("Add New Product");
                        ap.ToggleVisibility += this.Ap_ToggleVisibility;
                        if (ap.ShowDialog() == DialogResult.OK)
                        {
                            var resultingProd = ap.ResultingProduct;
                            SelectCartItemViewModel nsci = new SelectCartItemViewModel(resultingProd, ap.ResultingStoreQty)
                            {
                                AllowOnSales = resultingProd.ProductStatus.AllowOnSales,
                                AllowOnSalesOrder = resultingProd.ProductStatus.AllowOnSalesOrder
                            };

                            _vm.ProductsToSelect.Add(nsci);
                            gvProductSelectionList.RefreshData();

                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void repositoryItemSpinEdit1_EditValueChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// PostEditor commits the spin editor's pending value first; otherwise the row would still
        /// hold the old quantity. Only sales receipts then apply the stock check.
        /// </summary>
        private void repositoryItemSpinEdit1_Leave(object sender, EventArgs e)
        {
            try
            {
                gvProductSelectionList.PostEditor();

                int rowHandle = gvProductSelectionList.GetFocusedDataSourceRowIndex();
                if (rowHandle >= 0 && rowHandle < _vm.ProductsToSelect.Count)
                {
                    SelectCartItemViewModel item = _vm.ProductsToSelect[rowHandle];
                                                      
                    // A zero quantity needs no stock check.
                    if (item.SelectedQuantity == 0) return;
                    if (_transactionType == "Sales")
                    {
                        if (item.SelectedQuantity > item.AvailableQuantity || item.AvailableQuantity == Decimal.Zero)
                        {
                            if (GlobalPM.Instance.CompanyInfo.InvManagementOption != 2 && !item.IsNonInventory)
                            {
                                if (item.AvailableQuantity < item.SelectedQuantity)
                                {
                                    // Under inventory option 0 the quantity is cut back to the
                                    // available stock. For example, with 3 available and 5 typed,
                                    // the user sees the message and the quantity becomes 3;
                                    // negative stock gives 0. Option 2 and non-inventory items
                                    // keep the typed quantity.
                                    if (GlobalPM.Instance.CompanyInfo.InvManagementOption == 0)
                                    {
                                        XtraMessageBox.Show("Not Enough On hand to fulfill request!");
                                        item.SelectedQuantity = item.AvailableQuantity >= 0 ? item.AvailableQuantity : 0;
                                        gvProductSelectionList.RefreshRow(gvProductSelectionList.FocusedRowHandle);
                                        return;
                                    }
                                }
                            }
                        }
                        // The whole grid is refreshed so the format rules re-evaluate after the
                        // committed edit.
                        gvProductSelectionList.RefreshData();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, includeStackTrace: true);
            }
        }
    }
}
