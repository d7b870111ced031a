/*
 * Hosts a paged product list control inside panelControl1, with a right-hand column of action
 * buttons that work on that list. The constructor builds the list from the global persistence
 * settings and the employee's permissions, sets SKU sort modes, loads the first page, and shows
 * only the buttons the employee may use. Each button handler asks the list for its selected or
 * visible rows, then opens a dialog or raises an event. Three events carry results to the host:
 * SendMessage for screen changes, SendProduct with a product id, and ToggleVisibility, which is
 * passed on from the legacy add-product dialog. A host that calls SetForModernSO switches the
 * control into the add-to-SO mode.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Enums;
using POS2_5.InformationForms;
using POS2_5.Reporting.Forms;
using RT2_5.Models;
using RT2_5.Models.Enums;
using RT_CoreUi.Controls;
using RT_CoreUi.Forms.ProductForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;


namespace POS2_5.Products
{
    public partial class ProductListWrapper : XtraUserControl
    {
        #region Props
        /// <summary>
        /// The embedded list that every button handler reads from. It is created in the constructor
        /// right after InitializeComponent, so it exists before any button can be clicked.
        /// </summary>
        private RT_CoreUi.Forms.ProductForms.ProductPagedListUC _uc;

        /// <summary>
        /// Each event starts with an empty handler, so raising it finds no null delegate even when
        /// the host has not subscribed.
        /// </summary>
        internal event ToggleUIVisibility ToggleVisibility = visible => { };
        public event MainMessagePumpEvent SendMessage = (a, b) => { };
        internal event ProductSelected SendProduct = a => { };
        #endregion
        #region Constructor & Private Methods
        public ProductListWrapper()
        {
            InitializeComponent();
            // The two permission flags are read once, here. A permission change after the control
            // is built does not reach the list.
            _uc = new RT_CoreUi.Forms.ProductForms.ProductPagedListUC(GlobalPM.Instance.PersistenceManager,
               GlobalPM.Instance.GetQueryStrategy(), EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, GlobalPM.Instance.CompanyLabel, 
                GlobalPM.Instance.EmployeeHasPermission("UPDATE_AVG_COST"), GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST"));
            _uc.SetGridTag("gvPagedProductList_POS");
            _uc.Dock = DockStyle.Fill;
            _uc.RT_CoreMessage += _uc_RT_CoreMessage;
            panelControl1.Controls.Add(_uc);
            // The company's natural-sort settings pick Custom or Default sorting. For example,
            // natural sort on for SKU and off for SKU extension gives (Custom, Default). This is
            // set before ApplyFilters so the first load already uses these sort modes.
            ColumnSortMode modeSku = GlobalPM.Instance.CompanyInfo.UseNaturalSortForSku ? ColumnSortMode.Custom : ColumnSortMode.Default;
            ColumnSortMode modeSkuExt = GlobalPM.Instance.CompanyInfo.UseNaturalSortForSkuExt ? ColumnSortMode.Custom : ColumnSortMode.Default;
            _uc.SetSortMode(modeSku, modeSkuExt);
            _uc.ApplyFilters();
            // These two buttons start hidden in the designer and are shown only if the employee
            // holds the matching permission.
            btnAddNewProduct.Visible = GlobalPM.Instance.EmployeeHasPermission("CREATE_NEW_PRODUCT");
            btnUpdateProduct.Visible = GlobalPM.Instance.EmployeeHasPermission("POS_UPDATE_PRODUCT");
        }
        /// <summary>
        /// Switches the control into add-to-SO mode: Main Menu is hidden, Add Product To SO is
        /// shown, and grid double-click is enabled. Nothing in this control switches it back.
        /// </summary>
        public void SetForModernSO()
        {
            btnMainMenuGrid.Visible = false;
            btnAddProductToSO.Visible = true;
            _uc.EnableGridDoubleClick();
        }
        /// <summary>
        /// Of the list's messages, only POSScreenChange does anything here; the other cases are
        /// ignored.
        /// </summary>
        private void _uc_RT_CoreMessage(RT_CoreUi.Enums.RT_CoreMessageEnum messageEnum, object payload = null)
        {
            switch(messageEnum)
            {
                case RT_CoreUi.Enums.RT_CoreMessageEnum.DoubleClick:

                    break;
                case RT_CoreUi.Enums.RT_CoreMessageEnum.LoadComplete:
                    break;
                case RT_CoreUi.Enums.RT_CoreMessageEnum.SelectionChanged:
                    break;
                case RT_CoreUi.Enums.RT_CoreMessageEnum.CustomKeyDown:
                    break;
                case RT_CoreUi.Enums.RT_CoreMessageEnum.POSScreenChange:
                    // A screen-change enum payload is passed up unchanged, with null as the second
                    // argument.
                    if(payload is POS_ScreenChangeEnums ducks)
                    {
                        SendMessage?.Invoke(ducks, null);
                    }
                    // The string "Select Current Product" adds the selection to the SO only when
                    // the button is visible and enabled, which happens only after SetForModernSO.
                    // PerformClick runs the same handler as a mouse click, so the layout is saved
                    // too.
                    if (payload?.GetType() == typeof(string))
                    {
                        if(payload.ToString() == "Select Current Product")
                        {
                            if(btnAddProductToSO.Visible && btnAddProductToSO.Enabled)
                            {
                                btnAddProductToSO.PerformClick();
                            }
                        }
                    }
                    break;
            }
        }
        #endregion

        #region Buttons

        private void btnAddNewProduct_Click(object sender, EventArgs e)
        {
            AddNewProduct();
        }

        /// <summary>
        /// The company setting decides between the creation wizard and the legacy AddProduct
        /// dialog. In both cases, on OK the list is filtered to the new SKU alone, so the new
        /// product is the row on screen. Any exception is logged and shown to the user.
        /// </summary>
        private void AddNewProduct()
        {
            try
            {
                if (GlobalPM.Instance.CompanySettings.UseModernProductCreate)
                {
                    var coreFormParams = GlobalPM.Instance.GetRtCoreFormParams();
                    // The wizard gets the company's default min and max through the shared form
                    // parameters.
                    coreFormParams.DefaultMin = GlobalPM.Instance.CompanyInfo.DefaultCompanyMin;
                    coreFormParams.DefaultMax = GlobalPM.Instance.CompanyInfo.DefaultCompanyMax;

                    using (var wizard = new CreateProductWizardForm(GlobalPM.Instance.PersistenceManager, coreFormParams, null))
                    {
                        if (wizard.ShowDialog() == DialogResult.OK)
                        {
                            var newSku = wizard.ResultingSku;
                            _uc.SetAndApplyFilters(new EntityServices.Models.ProductsFilterProperties() { Sku = newSku });
                        }
                    }
                }
                else
                {
                    using (var ap = new AddProduct(true))
                    {
                        ap.SetHeader("Add New Product");
                        // Visibility requests from the legacy dialog are passed on to this
                        // control's own ToggleVisibility subscribers.
                        ap.ToggleVisibility += Ap_ToggleVisibility;
                        if (ap.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            var newProduct = ap.ResultingProduct;
                            _uc.SetAndApplyFilters(new EntityServices.Models.ProductsFilterProperties() { Sku =  newProduct.Sku });
                        }
                    }
                }
            }
            catch (Exception eAdd)
            {
                LoggingService.Instance.LogException(eAdd, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(eAdd.Message);
            }
        }
        private void Ap_ToggleVisibility(bool visible)
        {
            ToggleVisibility?.Invoke(visible);
        }

        private void btnUpdateProduct_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selection nothing happens. The product is reloaded from persistence by
                // id rather than built from the grid row, and a null or null-entity result is
                // skipped without a message. Exceptions are only logged.
                var selected = _uc.GetSelected();
                if (selected == null)
                    return;
                var product = EntityTools.GetProductById(GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.GetQueryStrategy(), selected.ProductId);
                if (product != null && !product.IsNullEntity)
                {
                    UpdateProduct(product);
                }
            }
            catch (Exception eUp)
            {
                LoggingService.Instance.LogException(eUp, GlobalPM.Instance.ExCoreInfo);
            }
        }
        private void UpdateProduct(Product product)
        {
            try
            {
                using (var ap = new AddProduct(product))
                {
                    ap.SetHeader("Update Product");
                    if (ap.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        var updatedProduct = ap.ResultingProduct;
                        // The saved product is wrapped in a new view model and replaces its row in
                        // the grid, without querying the list again.
                        _uc.UpdateProductInGrid(new ProductViewModel(updatedProduct));
                    }
                }
            }
            catch (Exception eUp)
            {
                LoggingService.Instance.LogException(eUp, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(eUp.Message);
            }
        }
        private void btnViewCompanyQuantitiesGrid_Click(object sender, EventArgs e)
        {
            try
            {
                var pvm = _uc.GetSelected();
                if (pvm == null)
                    return;
                // Queries the quantity view for rows whose ProductId equals the selected product's
                // id, and copies the results into a local EntityList.
                EntityList<viewQtyOtherStores> qtyOtherStores = new EntityList<viewQtyOtherStores>();
                using (var service = new viewQtyOtherStoresService())
                {
                    RdbQuery qtoQuery = new RdbQuery(typeof(viewQtyOtherStores));
                    qtoQuery.AddClause(viewQtyOtherStoresDataRow.ProductIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, pvm.ProductId);
                    qtyOtherStores.ReplaceRange(service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, qtoQuery,
                        GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel));
                }
                // No rows means no location holds the product, so the user gets a warning and no
                // grid opens.
                if(qtyOtherStores?.Count() == 0)
                {
                    XtraMessageBox.Show("There are no stores that have this product in stock", "No Available Inventory", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Each location row is paired with the selected product's view model for the
                // quantities form.
                ObservableCollection<InvStoreQtyProductViewModel> vms = new ObservableCollection<InvStoreQtyProductViewModel>();
                foreach (var q in qtyOtherStores?.ToList())
                {
                    vms.Add(new InvStoreQtyProductViewModel(pvm, q));
                }
                using (var fm = new POS2_5.InformationForms.ProductStoreQuantities(vms))
                {
                    fm.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnPrintLabels_Click(object sender, EventArgs e)
        {
            try
            {
                var pvm = _uc.GetSelected();
                if (pvm == null)
                    return;
                // A single product goes through the same path as the visible-rows print, as a
                // one-element id list.
                PrintLabelsFromList(new List<long> { pvm.ProductId });
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }
        /// <summary>
        /// Opens the shared label form for the given product ids, with the persistence manager,
        /// form parameters, inventory group and program icon.
        /// </summary>
        private void PrintLabelsFromList(List<long> productIds)
        {
            using (var labelForm = new RT_CoreUi.Forms.ProductForms.PrintProductLabelsForm(GlobalPM.Instance.PersistenceManager,
              GlobalPM.Instance.GetRtCoreFormParams(), GlobalPM.Instance.InvGroup, productIds, ImageUtils.Instance.ProgramIcon))
            {
                if (labelForm.ShowDialog() == DialogResult.OK)
                {

                }
            }
        }
        private void btnPrintLabelsVisible_Click(object sender, EventArgs e)
        {
            try
            {
                var info = GlobalPM.Instance.CompanyInfo;
                List<ProductLabelViewModel> productLabelViewModels = new List<ProductLabelViewModel>();
                // Takes every row now visible in the grid. For example, 40 visible rows produce
                // the question "...for the 40 visible items?", and labels are printed only if the
                // user answers Yes.
                var vms = _uc.GetVisibleVms();
                List<long> productIds = vms.Select(s => s.ProductId).ToList();
                int count = productIds.Count;
                string msg = string.Format("Do you want to print labels for the {0} visible items? This could take a while.", count);
                if (XtraMessageBox.Show(msg, "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    PrintLabelsFromList(productIds);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnMainMenuGrid_Click(object sender, EventArgs e)
        {
            // The employee's grid layout is saved before the host is asked to switch to the main
            // menu.
            _uc.SaveEmployeeLayout();
            SendMessage?.Invoke(POS_ScreenChangeEnums.MainMenu, null);
        }

        private void btnAddProductToSO_Click(object sender, EventArgs e)
        {
            // The product is sent first, then the grid layout is saved, whether the click came
            // from the user or from a "Select Current Product" message.
            AddSelectedItemToReceipt();
            _uc.SaveEmployeeLayout();

        }

        private void AddSelectedItemToReceipt()
        {
            try
            {
                var pvm = _uc.GetSelected();
                if (pvm != null)
                {
                    // Only the product id is sent. With no selection, no event is raised.
                    SendProduct?.Invoke(pvm.ProductId);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        private void btnViewStyleMatrix_Click(object sender, EventArgs e)
        {
            try
            {
                var pvm = _uc.GetSelected();
                if (pvm != null)
                {
                    // The report name comes from this button's Tag, set in the designer, and the
                    // report is opened for the selected product's SKU.
                    using (InventoryReportsForm s = new InventoryReportsForm(btnViewStyleMatrix?.Tag?.ToString(), false, pvm.Sku, true))
                    {
                        s.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion

    }
}
