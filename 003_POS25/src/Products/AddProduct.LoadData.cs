/*
 * Loads the lookup data for the add/edit product form on a background worker, then binds it and
 * fills in defaults once the worker completes. LoadCoreDataObjects runs one general-lookup search
 * for the company and splits the rows by TypeEnum into per-type view-model collections. It loads
 * product statuses through a separate query. For a new product it also fetches the next SKU and
 * looks for a free extended SKU. The create button locks the form while ProductCreated is awaited,
 * and SetUpLabels renames captions from company settings.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

#endregion

namespace POS2_5.Products
{
    public partial class AddProduct : XtraForm
    {
        /// <summary>
        /// Stores the next SKU from EntityTools and clears _skuExists. If GetSku throws, the
        /// exception is logged and _nextSku and _skuExists keep their earlier values. Must run
        /// before SetNextSkuExt, which builds its candidates from _nextSku.
        /// </summary>
        internal void SetNextSku()
        {
            try
            {
                _nextSku = GetSku();
                _skuExists = false;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Each caption is overwritten only when the company label has non-blank text for it, so
        /// otherwise the designer caption stays. A null CompanyLabel leaves every label unchanged.
        /// </summary>
        private void SetUpLabels()
        {
            // Taken before the try so the catch can pass ExCoreInfo to the logger.
            var c = GlobalPM.Instance;
            try
            {
                var companyLabel = c.CompanyLabel;

                if (companyLabel != null)
                {
                    if (!string.IsNullOrWhiteSpace(companyLabel.Description1Label))
                    {
                        lblDescription.Text = companyLabel.Description1Label;
                    }

                    if (!string.IsNullOrWhiteSpace(companyLabel.Description2Label))
                    {
                        lblDescription2.Text = companyLabel.Description2Label;
                    }

                    if (!string.IsNullOrWhiteSpace(companyLabel.Description3Label))
                    {
                        lblDescription3.Text = companyLabel.Description3Label;
                    }

                    if (!string.IsNullOrWhiteSpace(companyLabel.Description4Label))
                    {
                        lblDescription4.Text = companyLabel.Description4Label;
                    }

                    if (!string.IsNullOrWhiteSpace(companyLabel.UDF1Label))
                    {
                        lblUDF1.Text = companyLabel.UDF1Label;
                    }

                    if (!string.IsNullOrWhiteSpace(companyLabel.UDF2Label))
                    {
                        lblUDF2.Text = companyLabel.UDF2Label;
                    }

                    if (!string.IsNullOrWhiteSpace(companyLabel.UDF3Label))
                    {
                        lblUDF3.Text = companyLabel.UDF3Label;
                    }

                    if (!string.IsNullOrWhiteSpace(companyLabel.UDF4Label))
                    {
                        lblUDF4.Text = companyLabel.UDF4Label;
                    }

                    if (!string.IsNullOrWhiteSpace(companyLabel.UDF5Label))
                    {
                        lblUDF5.Text = companyLabel.UDF5Label;
                    }

                    if (!string.IsNullOrWhiteSpace(companyLabel.UDF6Label))
                    {
                        lblUDF6.Text = companyLabel.UDF6Label;
                    }

                    if (!string.IsNullOrWhiteSpace(companyLabel.UDF7Label))
                    {
                        lblUDF7.Text = companyLabel.UDF7Label;
                    }

                    if (!string.IsNullOrWhiteSpace(companyLabel.UDF8Label))
                    {
                        lblUDF8.Text = companyLabel.UDF8Label;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, c.ExCoreInfo);
            }
        }

        /// <summary>
        /// Runs inside bgwLoadData_DoWork on the worker thread and only fills fields and
        /// collections. Controls are bound afterwards in bgwLoadData_RunWorkerCompleted. Any
        /// exception is logged and swallowed, so whatever was filled before the failure is what the
        /// completion handler binds.
        /// </summary>
        private void LoadCoreDataObjects()
        {
            try
            {
                using (procGetGeneralLookupService service = new procGetGeneralLookupService())
                {
                    procGetGeneralLookupSearchDTO searchDTO = new procGetGeneralLookupSearchDTO();
                    searchDTO.CompanyCode = GlobalPM.Instance.CompanyCode;
                    searchDTO.ExcludeInactive = true;
                    searchDTO.IncludeBrand = true;
                    searchDTO.IncludeCatg = true;
                    searchDTO.IncludeColor = true;
                    searchDTO.IncludeDept = true;
                    searchDTO.IncludeInvGroup = true;
                    searchDTO.IncludeReturnReason = true;
                    searchDTO.IncludeSubCatg = true;
                    searchDTO.IncludeVend = true;
                    // q holds rows of every requested lookup type together; the rows are told
                    // apart only by TypeEnum, which the filters below rely on.
                    var q = service.SearchBy(GlobalPM.Instance.PersistenceManager, searchDTO
                        , LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                    // SKU values are generated only for a new product. An update keeps the SKU
                    // fields already on the form, which the completion handler also leaves alone.
                    if (!_isUpdate)
                    {
                        SetNextSku();
                        SetNextSkuExt();
                    }
                    // TypeEnum codes used in this method: 8 inventory groups, 0 departments, 1
                    // categories, 2 subcategories, 4 vendors, 3 brands.
                    var invGroupData = q.Where(w => w.TypeEnum.Equals(8)).ToList();
                    GetInvGroups(invGroupData);
                    var departments = q.Where(w => w.TypeEnum.Equals(0)).ToList();
                    GetDepartmentViewModels(departments);

                    var categories = q.Where(w => w.TypeEnum.Equals(1)).ToList();
                    GetCategoryViewModels(categories);

                    var subCategories = q.Where(w => w.TypeEnum.Equals(2)).ToList();
                    GetSubCategoryViewModels(subCategories);

                    var vendors = q.Where(w => w.TypeEnum.Equals(4)).ToList();
                    GetVendorViewModels(vendors);
                    // Product statuses are not part of the lookup result and come from their own
                    // ProductStatus query.
                    GetProductStatusViewModels();

                    var brands = q.Where(w => w.TypeEnum.Equals(3)).ToList();
                    GetBrandViewModels(brands);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Starts from _nextSku, or empty when it is null, and while DoesSkuExtendedExist reports
        /// the candidate taken, tries "{sku}-1", "{sku}-2" and so on. Example: "1000" taken,
        /// "1000-1" free gives _nextSkuExt "1000-1" and _skuExtendedExists false. A null _nextSku
        /// formats candidates as "-1", "-2".
        /// </summary>
        private void SetNextSkuExt()
        {
            _nextSkuExt = _nextSku ?? "";
            var cnt = 100;
            for (var i = 1; ; i++)
            {
                // Caps the search at 100 taken candidates. With sku "1000", after "1000" through
                // "1000-99" are all taken, cnt reaches 0 with _nextSkuExt holding "1000-100". The
                // method then returns with _skuExtendedExists true.
                if (cnt <= 0)
                {
                    _skuExtendedExists = true;
                    return;
                }
                if (!DoesSkuExtendedExist(_nextSkuExt))
                {
                    break;
                }
                cnt--;
                // Stays true until a free candidate breaks the loop, after which it is reset to
                // false.
                _skuExtendedExists = true;
                _nextSkuExt = string.Format("{0}-{1}", _nextSku, i);
            }

            _skuExtendedExists = false;
        }

        /// <summary>
        /// Each Get...ViewModels method assigns a new collection before filling it, so calling it
        /// again replaces earlier items. If a view-model constructor throws midway, the items added
        /// so far remain and the error is only logged.
        /// </summary>
        public void GetBrandViewModels(List<procGetGeneralLookup> brands)
        {
            try
            {
                Brands = new ObservableCollection<BrandViewModel>();

                foreach (var item in brands)
                {
                    Brands.Add(new BrandViewModel(item));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        /// <summary>
        /// Same replace-then-fill pattern as GetBrandViewModels, for rows with TypeEnum 4.
        /// </summary>
        public void GetVendorViewModels(List<procGetGeneralLookup> vendor)
        {
            try
            {
                Vendors = new ObservableCollection<VendorViewModel>();

                foreach (var item in vendor)
                {
                    Vendors.Add(new VendorViewModel(item));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Same replace-then-fill pattern, for rows with TypeEnum 2.
        /// </summary>
        public void GetSubCategoryViewModels(List<procGetGeneralLookup> subCatg)
        {
            try
            {
                SubCategories = new ObservableCollection<SubCategoryViewModel>();

                foreach (var item in subCatg)
                {
                    SubCategories.Add(new SubCategoryViewModel(item));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        /// <summary>
        /// Same replace-then-fill pattern, for rows with TypeEnum 1.
        /// </summary>
        public void GetCategoryViewModels(List<procGetGeneralLookup> catgs)
        {
            try
            {
                Categories = new ObservableCollection<CategoryViewModel>();

                foreach (var item in catgs)
                {
                    Categories.Add(new CategoryViewModel(item));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Same replace-then-fill pattern, for rows with TypeEnum 0.
        /// </summary>
        internal void GetDepartmentViewModels(List<procGetGeneralLookup> depts)
        {
            try
            {
                Departments = new ObservableCollection<DepartmentViewModel>();

                foreach (var item in depts)
                {
                    Departments.Add(new DepartmentViewModel(item));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Queries ProductStatus rows filtered only by the current company code. It wraps each row
        /// in a ProductStatusViewModel.
        /// </summary>
        public void GetProductStatusViewModels()
        {
            try
            {
                ProductStatuses = new ObservableCollection<ProductStatusViewModel>();
                var productStatus = new EntityList<ProductStatus>();
                using (ProductStatusService service = new ProductStatusService())
                {
                    var q = new RdbQuery(typeof(ProductStatus));
                    q.AddClause(ProductStatusDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    // The results are copied into the local list inside the using block, before
                    // the service is disposed.
                    productStatus.AddRange(service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, q, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel));
                }

                foreach (var item in productStatus)
                {
                    ProductStatuses.Add(new ProductStatusViewModel(item));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException((ex), GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Despite the parameter name, receives the TypeEnum 8 rows from LoadCoreDataObjects.
        /// Unlike the other lookup view models, each InvGroupViewModel is also given the logger and
        /// logging level.
        /// </summary>
        public void GetInvGroups(List<procGetGeneralLookup> storeList)
        {
            try
            {
                InvGroups = new ObservableCollection<InvGroupViewModel>();

                foreach (var item in storeList)
                {
                    InvGroups.Add(new InvGroupViewModel(item, LoggingService.Instance, GlobalPM.Instance.LoggingLevel));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Returns true only when no product matches the search. Any exception, including one from
        /// a null manuallyEnteredSku reaching ToUpper, is logged and reported as false, meaning not
        /// available.
        /// </summary>
        internal bool IsSkuAvailable(string manuallyEnteredSku)
        {
            try
            {
                var list = SearchSkuandSkuExt(manuallyEnteredSku);
                return list.Count() == 0;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            return false;
        }

        private static EntityList<Product> SearchSkuandSkuExt(string manuallyEnteredSku)
        {
            var list = new EntityList<Product>();
            using (ProductService service = new ProductService())
            {
                // The clauses are added in order: company code, exact Sku, upper-cased Sku,
                // lower-cased Sku, then lower-cased SkuExtended. The Or operator below applies
                // only to the last two.
                var query = new RdbQuery(typeof(Product));
                query.AddClause(ProductDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                query.AddClause(ProductDataRow.SkuEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, manuallyEnteredSku);
                query.AddClause(ProductDataRow.SkuEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, manuallyEnteredSku.ToUpper());
                query.AddClause(ProductDataRow.SkuEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, manuallyEnteredSku.ToLower());

                query.AddClause(ProductDataRow.SkuExtendedEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, manuallyEnteredSku.ToLower());
                // Or joins the last two clauses (the lower-cased Sku and SkuExtended); the company
                // code and the other Sku clauses must match as well.
                query.AddOperator(IdeaBlade.Persistence.EntityBooleanOp.Or);
                // Replaces the empty list created above. A query failure is not caught here and
                // propagates to the caller.
                list = service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
            }

            return list;
        }
        private void AddProduct_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Exceptions never reach RunWorkerCompleted through e.Error, because LoadCoreDataObjects
        /// catches them itself.
        /// </summary>
        private void bgwLoadData_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadCoreDataObjects();
        }

        /// <summary>
        /// Failures propagate to SetNextSku, which logs them and leaves _nextSku unchanged.
        /// </summary>
        private string GetSku() => EntityTools.GetNextAvailableSkuWithRetry(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.GetQueryStrategy(), false, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

        /// <summary>
        /// Runs after loading finishes, on the thread that started the worker. For a new product, a
        /// blank SKU or extended SKU shows the error icon instead of the check icon, then both
        /// values are copied into the text boxes.
        /// </summary>
        private void bgwLoadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!_isUpdate)
            {
                if (string.IsNullOrWhiteSpace(_nextSku))
                {
                    picError_Sku.Visible = true;
                    picCheck_Sku.Visible = false;
                }
                // _nextSkuExt is blank, for example, when _nextSku was null and the empty first
                // candidate was reported free.
                if (string.IsNullOrWhiteSpace(_nextSkuExt))
                {
                    picError_Ext.Visible = true;
                    picCheck_Ext.Visible = false;
                }
                txtSku.Text = _nextSku;
                txtSkuExt.Text = _nextSkuExt;
            }
            HandleTrackInvCheckedChanged();
            // Binding sources receive the collections built on the worker. A collection left null
            // by a failed load is bound as null.
            bsBrands.DataSource = Brands;
            bsSubcategories.DataSource = SubCategories;
            bsCategories.DataSource = Categories;
            bsDepartments.DataSource = Departments;
            bsVendors.DataSource = Vendors;
            bsImages.DataSource = Images;
            bsProductStatuses.DataSource = ProductStatuses;
            progressPanel1.Hide();
            // A product being updated keeps its own status, department and category.
            if (_isUpdate)
                return;
            // Defaults a new product to the status whose DisplayName is "CORE" and the department
            // described "DEFAULT". If either collection is null or has no match, the ?. chain
            // yields null and the lookup stays empty.
            lookupProductStatus.EditValue = ProductStatuses?.FirstOrDefault(i => i.DisplayName.Equals("CORE"))?.Id;
            lookupDepartments.EditValue = Departments?.FirstOrDefault(i => i.Description.Equals("DEFAULT"))?.DepartmentCode;
            // Category and subcategory start cleared, so the user must pick them for a new
            // product.
            lookupCategory.EditValue = null;
            lookupSubCategory.EditValue = null;
        }

        private void tabAdvanced_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Setting DialogResult closes a form shown with ShowDialog and reports Cancel to the
        /// caller.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// async void event handler, so every exception is caught here rather than escaping. The
        /// finally re-enables btnCreate on every path, including after success and when CanCreate
        /// returns false.
        /// </summary>
        private async void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                btnCreate.Enabled = false;
                // Lets the disabled button repaint before CanCreate runs its checks on the UI
                // thread.
                Application.DoEvents();
                if (CanCreate())
                {
                    progressPanel1.Show();
                    // Locks every input while ProductCreated runs, so the entered values cannot
                    // change mid-save.
                    SetUI(false);
                    Application.DoEvents();
                    if (await ProductCreated())
                    {
                        XtraMessageBox.Show("Product Created!");
                        // Closes a modally shown form with OK once the product is saved.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // On a failed save, every input is unlocked again so the user can correct
                        // values and retry.
                        SetUI(true);
                        btnCancel.Enabled = true;
                        btnCreate.Enabled = true;
                    }
                    progressPanel1.Hide();
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                btnCreate.Enabled = true;
            }
        }

        /// <summary>
        /// Enables or disables all editable controls together. The variable min/max price spins are
        /// enabled only while chkIsVariablePrice is checked, and the wholesale price only while it
        /// is not, so re-enabling keeps that rule.
        /// </summary>
        private void SetUI(bool enabled)
        {
            btnCancel.Enabled = enabled;
            btnCreate.Enabled = enabled;
            txtDescription.Enabled = enabled;
            txtDescription2.Enabled = enabled;
            txtDescription3.Enabled = enabled;
            txtDescription4.Enabled = enabled;
            txtUDF1.Enabled = enabled;
            txtUDF2.Enabled = enabled;
            txtUDF3.Enabled = enabled;
            txtUDF4.Enabled = enabled;
            txtUDF5.Enabled = enabled;
            txtUDF6.Enabled = enabled;
            txtUDF7.Enabled = enabled;
            txtUDF8.Enabled = enabled;
            txtVendorItemNum.Enabled = enabled;
            txtWeightUnit.Enabled = enabled;
            txtSoldAs.Enabled = enabled;
            txtSize2Description.Enabled = enabled;
            txtSize2.Enabled = enabled;
            txtSize1Description.Enabled = enabled;
            txtSize1.Enabled = enabled;
            txtSimpleColor.Enabled = enabled;
            txtPromoTag.Enabled = enabled;
            txtMfgPartNum.Enabled = enabled;
            txtDimesions.Enabled = enabled;
            chkApplyRestockingFee.Enabled = enabled;
            spinBaseCost.Enabled = enabled;
            spinMax.Enabled = enabled;
            spinMin.Enabled = enabled;
            spinMinAdvertisedPrice.Enabled = enabled;
            spinMSRP.Enabled = enabled;
            spinPrice.Enabled = enabled;
            spinSpiff.Enabled = enabled;
            spinStoreQty.Enabled = enabled;
            spinVarMaxPrice.Enabled = enabled && (chkIsVariablePrice.Checked);
            spinVarMinPrice.Enabled = enabled && (chkIsVariablePrice.Checked);
            spinWholeSalePrice.Enabled = enabled && (!chkIsVariablePrice.Checked);
            chkIsUOM.Enabled = enabled;
            lookupBrand.Enabled = enabled;
            lookupCategory.Enabled = enabled;
            lookupDepartments.Enabled = enabled;
            lookupProductStatus.Enabled = enabled;
            lookupSubCategory.Enabled = enabled;
            // A vendor already set (_vendorId above 0, for example 12) keeps the vendor lookup
            // disabled even when enabled is true.
            lookupVendor.Enabled = _vendorId > 0 ? false : enabled;
        }
    }
}
