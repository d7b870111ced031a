/*
 * Drives the lookup side of the product form. It fills the editors from an existing product when
 * updating and resets the lookup collections. It wires the cascading department, category and
 * subcategory pickers and lets the user clear or create departments, categories, subcategories,
 * brands and vendors through dialogs. The handlers share the in-memory collections (Departments,
 * Categories, SubCategories, Brands, Vendors) and the bsCategories and bsSubcategories binding
 * sources: each dialog result is wrapped in a view model, appended to its collection and then
 * selected in its lookup. Category and subcategory lists are filtered copies, so after any change
 * to the parent selection or the collection they are rebuilt from the full list.
 */
using DevExpress.XtraEditors.Controls;
using EntityServices.Services;
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Linq;
using System.Windows.Forms;
using RT_CoreUi.Forms.ProductForms;
using IdeaBlade.Persistence;
using EntityServices.ViewModels;
using RT_CoreUi.Utilities;
using System.Drawing;
using DevExpress.XtraEditors;

namespace POS2_5.Products
{
    public partial class AddProduct : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Copies every stored field of _productToUpdate into its editor, so it must only run when
        /// that product is set. Several checkboxes show the opposite of a stored negative flag:
        /// Track Inventory is !IsNonInventory, Returnable is !NonReturnable, Discountable is
        /// !Nondiscount and Commission is !NonCommission.
        /// </summary>
        private void LoadProductToUpdate()
        {
            txtSku.Text = _productToUpdate.Sku;
            txtSkuExt.Text = _productToUpdate.SkuExtended;
            txtDescription.Text = _productToUpdate.Description;
            txtDescription2.Text = _productToUpdate.Description2;
            txtDescription3.Text = _productToUpdate.Description3;
            txtDescription4.Text = _productToUpdate.Description4;
            txtSize1.Text = _productToUpdate.Size1;
            txtSize1Description.Text = _productToUpdate.Size1Description;
            txtSize2.Text = _productToUpdate.Size2;
            txtSize2Description.Text = _productToUpdate.Size2Description;
            txtDimesions.Text = _productToUpdate.ItemDimensions;
            txtMfgPartNum.Text = _productToUpdate.MfgPartNum;
            txtPromoTag.Text = _productToUpdate.PromoTag;
            txtSimpleColor.Text = _productToUpdate.Color;
            txtSoldAs.Text = _productToUpdate.SoldAs;
            txtUDF1.Text = _productToUpdate.UDF1;
            txtUDF2.Text = _productToUpdate.UDF2;
            txtUDF3.Text = _productToUpdate.UDF3;
            txtUDF4.Text = _productToUpdate.UDF4;
            txtUDF5.Text = _productToUpdate.UDF5;
            txtUDF6.Text = _productToUpdate.UDF6;
            txtUDF7.Text = _productToUpdate.UDF7;
            txtUDF8.Text = _productToUpdate.UDF8;
            spinSpiff.EditValue = _productToUpdate.SpiffAmount;

            // Keeps the cost and price as they were loaded, apart from the spin editors, so these
            // two fields hold the stored values whatever the user later types into spinBaseCost or
            // spinPrice.
            _startingCost = _productToUpdate.LastCost;
            _startingPrice = _productToUpdate.Price;

            spinMin.EditValue = _productToUpdate.DefaultMin;
            spinMax.EditValue = _productToUpdate.DefaultMax;
            spinBaseCost.EditValue = _productToUpdate.LastCost;
            spinMinAdvertisedPrice.EditValue = _productToUpdate.MinAdvertisedPrice;
            spinMSRP.EditValue = _productToUpdate.Msrp;
            spinPrice.EditValue = _productToUpdate.Price;
            chkIsVariablePrice.Checked = _productToUpdate.IsVariablePrice;
            spinVarMinPrice.EditValue = _productToUpdate.VariableMinPrice;
            spinVarMaxPrice.EditValue = _productToUpdate.VariableMaxPrice;
            spinWholeSalePrice.EditValue = _productToUpdate.WholesalePrice;
            // Inverted on purpose: a product marked non-inventory shows Track Inventory unchecked,
            // and one with IsNonInventory false shows it checked.
            chkTrackInventory.EditValue = !_productToUpdate.IsNonInventory;
            chkIsUOM.Checked = _productToUpdate.IsUOM;
            txtWeightUnit.EditValue = _productToUpdate.WeightUnit;
            chkFood.Checked = _productToUpdate.IsFood;
            chkReturnRequiresManager.Checked = _productToUpdate.ReturnRequiresManager;
            chkTaxable.EditValue = _productToUpdate.IsTaxable;
            chkTobacco.EditValue = _productToUpdate.IsTobacco;
            chkUseSupplementalTax.EditValue = _productToUpdate.SupplementalTaxRequired;
            chkReturnable.EditValue = !_productToUpdate.NonReturnable;
            chkDiscountable.Checked = !_productToUpdate.Nondiscount;
            chkCommission.Checked = !_productToUpdate.NonCommission;
            chkPriceLevels.Checked = _productToUpdate.AllowPriceLevels;
            chkEnableSN.Checked = _productToUpdate.EnableSN;
            chkPromptSNAtAdd.Checked = _productToUpdate.EnableSNPromptAddItem;
            chkPromptSNAtTender.Checked = _productToUpdate.EnableSNPromptTender;
            chkEnforceSn.Checked = _productToUpdate.EnforceSN;
            chkIsWebItem.EditValue = _productToUpdate.IsWebItem;
            chkApplyRestockingFee.EditValue = _productToUpdate.ApplyRestockingFee;
            // Department, category and subcategory lookups are keyed by their codes, while brand,
            // status and vendor lookups are keyed by ids, so each EditValue must match that
            // lookup's value member.
            lookupDepartments.EditValue = _productToUpdate.DepartmentCode;
            lookupCategory.EditValue = _productToUpdate.CategoryCode;
            lookupSubCategory.EditValue = _productToUpdate.SubCategoryCode;
            lookupBrand.EditValue = _productToUpdate.BrandId;
            lookupProductStatus.EditValue = _productToUpdate.ProductStatusId;
            lookupVendor.EditValue = _productToUpdate.PrimaryVendorId;
            memoNotes.Text = _productToUpdate.Notes;
            memoInternalNotes.Text = _productToUpdate.NotesInternal;
        }

        /// <summary>
        /// Prepares the form for either create or update mode. The optional vendorId, when given,
        /// is preselected in the vendor lookup in place of the default vendor search.
        /// </summary>
        private void SetupControls(long? vendorId = null)
        {
            // Each collection is replaced with a new empty one, so anything added earlier,
            // including items created through the dialogs, is dropped whenever setup runs.
            ProductStatuses = [];
            InvGroups = [];
            Vendors = [];
            SubCategories = [];
            Categories = [];
            Departments = [];
            Brands = [];
            Images = [];

            // The visible fields, labels and tab order are set before HandleUOMCheckChanged runs,
            // so the UOM-dependent controls are adjusted against the layout already built.
            SetupVisibleFields();
            SetUpLabels();
            SetupTabOrder();
            HandleUOMCheckChanged();

            // The configuration tab is shown only when the current employee holds the
            // POS_CONFIG_NEW_PRODUCT permission; otherwise the page stays hidden.
            tabConfiguration.PageVisible = GlobalPM.Instance.EmployeeHasPermission("POS_CONFIG_NEW_PRODUCT");
            ShowInTaskbar = false;
            WindowState = System.Windows.Forms.FormWindowState.Normal;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            // Reflects the variable-price checkbox as it stands at this call: when checked, the
            // fixed price table is hidden and the min/max variable price spins are enabled, and
            // when unchecked the reverse.
            tblPrice.Visible = !chkIsVariablePrice.Checked;
            spinVarMinPrice.Enabled = chkIsVariablePrice.Checked;
            spinVarMaxPrice.Enabled = chkIsVariablePrice.Checked;


            // The EditValueChanging handlers keep the category and subcategory lookups filtered to
            // the current parent selection; the ButtonClick handlers route the Delete and Plus
            // buttons of each lookup.
            lookupDepartments.EditValueChanging += LookupDepartments_EditValueChanging;
            lookupCategory.EditValueChanging += LookupCategory_EditValueChanging;
            lookupDepartments.ButtonClick += lookupDepartments_Properties_ButtonClick;
            lookupCategory.ButtonClick += lookupCategory_Properties_ButtonClick;
            lookupSubCategory.ButtonClick += lookupSubCategory_Properties_ButtonClick;
            lookupBrand.ButtonClick += lookupBrand_Properties_ButtonClick;
            lookupVendor.ButtonClick += lookupVendor_Properties_ButtonClick;

            // RunWorkerAsync returns at once and the worker runs in the background, so the lines
            // after it do not wait for it to finish.
            bgwLoadData.RunWorkerAsync();
            propertyProductCreation.SelectedObject = NewProductConfig.Default;
            // An explicit vendorId wins. Otherwise the first vendor that equals "[DEFAULT]" or
            // whose text starts with "DEFAULT" is chosen, and if none matches the lookup is left
            // null. For example, vendorId 7 selects vendor 7 whatever the list holds.
            lookupVendor.EditValue = vendorId ?? Vendors.FirstOrDefault(i => i.Equals("[DEFAULT]") || i.ToString().StartsWith("DEFAULT"))?.Id;

            // In update mode only the Update button shows and the stock table is hidden; in create
            // mode only Create shows and stock entry is available.
            btnUpdate.Visible = _isUpdate;
            btnCreate.Visible = !_isUpdate;
            tblStock.Visible = !_isUpdate;
        }

        /// <summary>
        /// Delete clears the selected department and Plus opens the department dialog; any other
        /// button kind does nothing.
        /// </summary>
        private void lookupDepartments_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete) //Clear
            {
                lookupDepartments.EditValue = null;
            }
            else if (e.Button.Kind == ButtonPredefines.Plus) //Add/Edit
            {
                LaunchAddOrUpdateDepartment();
            }
        }

        /// <summary>
        /// Opens the department dialog with the shared persistence manager. On OK the resulting
        /// department is wrapped in a view model, added to Departments and selected by its
        /// DepartmentCode; on cancel nothing changes. Any exception is logged and its message shown
        /// to the user.
        /// </summary>
        private void LaunchAddOrUpdateDepartment()
        {
            try
            {
                using var adDialog = new AddOrUpdateDepartment(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams());

                if (adDialog.ShowDialog() == DialogResult.OK)
                {
                    var department = adDialog.ResultingDepartment;
                    var newDepartmentViewModel = new DepartmentViewModel(department);
                    Departments.Add(newDepartmentViewModel);
                    lookupDepartments.EditValue = newDepartmentViewModel.DepartmentCode;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Exceptions here are only logged and not shown; LaunchAddBrand handles and displays its
        /// own errors, so this catch covers only the button routing.
        /// </summary>
        private void lookupBrand_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Kind == ButtonPredefines.Delete)
                {
                    lookupBrand.EditValue = null;
                }
                if (e.Button.Kind == ButtonPredefines.Plus)
                {
                    LaunchAddBrand();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

        }

        private void lookupSubCategory_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete) //Clear
            {
                lookupSubCategory.EditValue = null;
            }
            if (e.Button.Kind == ButtonPredefines.Plus) //Add/Edit
            {
                LaunchAddOrUpdateSubCategory();
            }
        }

        /// <summary>
        /// Needs a selected department. Convert.ToInt64 turns a null EditValue into 0, so with
        /// nothing selected the search looks for code 0 and, if no department has it, the method
        /// returns without opening a dialog. The department is reloaded as an entity because the
        /// dialog takes the data object, not the view model.
        /// </summary>
        private void LaunchAddOrUpdateCategory()
        {
            try
            {
                var department = Departments?.FirstOrDefault(i => i.DepartmentCode == Convert.ToInt64(lookupDepartments.EditValue));
                if (department is null) return;

                var deptDataObject = EntityTools.GetDepartmentById(GlobalPM.Instance.PersistenceManager, department.DepartmentCode, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                using var selectDialog = new AddOrUpdateCategory(deptDataObject);

                if (selectDialog.ShowDialog() == DialogResult.OK)
                {
                    var category = selectDialog.ResultingCategory;
                    var newCategoryViewModel = new CategoryViewModel(selectDialog.ResultingCategory);
                    Categories.Add(newCategoryViewModel);
                    // bsCategories holds a filtered copy made by ToList, so adding to Categories
                    // alone would not show the new category; the source is rebuilt for the current
                    // department before the new code is selected.
                    bsCategories.DataSource = Categories?.Where(i => i.DepartmentCode == Convert.ToInt64(lookupDepartments.EditValue)).ToList();
                    lookupCategory.EditValue = category.CategoryCode;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Filters categories to the department being chosen before the change completes. A null
        /// value hides and clears the category lookup. A numeric value, for example 12, binds only
        /// categories with DepartmentCode 12 and shows the lookup. If Categories is empty the
        /// source is set to null and visibility is left as it was. A non-numeric value hides and
        /// clears the lookup.
        /// </summary>
        private void LookupDepartments_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                if (e.NewValue == null)
                {
                    lookupCategory.Visible = false;
                    lookupCategory.EditValue = null;
                    return;
                }

                if (long.TryParse(e.NewValue?.ToString(), out long deptCode))
                {
                    if (Categories?.Count > 0)
                    {
                        bsCategories.DataSource = Categories?.Where(i => i.DepartmentCode == deptCode).ToList();
                        lookupCategory.Visible = true;
                    }
                    else
                    {
                        bsCategories.DataSource = null;
                    }
                }
                else
                {
                    lookupCategory.Visible = false;
                    lookupCategory.EditValue = null;
                }

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Same cascade one level down: the parsed value, named deptCode, is the category code
        /// being chosen, and subcategories with that CategoryCode are bound. Unlike the department
        /// handler there is no empty-collection branch, so an empty match still shows the lookup
        /// with no rows.
        /// </summary>
        private void LookupCategory_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                if (e.NewValue == null)
                {
                    lookupSubCategory.Visible = false;
                    lookupSubCategory.EditValue = null;
                    return;
                }

                if (long.TryParse(e.NewValue?.ToString(), out long deptCode))
                {
                    bsSubcategories.DataSource = SubCategories?.Where(i => i.CategoryCode == deptCode).ToList();
                    lookupSubCategory.Visible = true;
                }
                else
                {
                    lookupSubCategory.Visible = false;
                    lookupSubCategory.EditValue = null;
                }

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Delete clears the selected category and Plus opens the category dialog for the current
        /// department.
        /// </summary>
        private void lookupCategory_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete) //Clear
            {
                lookupCategory.EditValue = null;
            }
            if (e.Button.Kind == ButtonPredefines.Plus) //Add/Edit
            {
                LaunchAddOrUpdateCategory();
            }
        }

        /// <summary>
        /// Loads the category entity for the current category selection; a null selection converts
        /// to 0. On OK the new subcategory is added to SubCategories, the filtered source is
        /// rebuilt for the subcategory's own CategoryCode, and it is selected by its Id. Errors are
        /// logged and shown.
        /// </summary>
        private void LaunchAddOrUpdateSubCategory()
        {
            try
            {
                var category = EntityTools.GetCategoryById(GlobalPM.Instance.PersistenceManager, Convert.ToInt64(lookupCategory.EditValue), GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                using var selectDialog = new CreateSubCategory(category);

                if (selectDialog.ShowDialog() == DialogResult.OK)
                {
                    var sc = selectDialog.ResultingSubCategory;
                    var newSubCategory = new SubCategoryViewModel(sc);
                    SubCategories.Add(newSubCategory);
                    bsSubcategories.DataSource = SubCategories?.Where(i => i.CategoryCode == sc.CategoryCode).ToList();
                    lookupSubCategory.EditValue = sc.Id;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Delete clears the vendor and Plus opens the vendor creation dialog; other button kinds
        /// are ignored.
        /// </summary>
        private void lookupVendor_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete) //Clear
            {
                lookupVendor.EditValue = null;
            }
            if (e.Button.Kind == ButtonPredefines.Plus) //Add/Edit
            {
                LaunchAddOrUpdateVendor();
            }
        }

        /// <summary>
        /// On OK the created vendor is wrapped, appended to Vendors and selected by Id. Vendors is
        /// not filtered, so no binding source has to be rebuilt; on cancel the selection stays as
        /// it was.
        /// </summary>
        private void LaunchAddOrUpdateVendor()
        {
            try
            {
                using var selectDialog = new CreateVendor();

                if (selectDialog.ShowDialog() == DialogResult.OK)
                {
                    var newVendor = selectDialog.ResultingVendor;
                    var newVendorModel = new VendorViewModel(newVendor);
                    Vendors.Add(newVendorModel);
                    lookupVendor.EditValue = newVendorModel.Id;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// On OK the created brand is wrapped, added to Brands and selected by its BrandCode, which
        /// is the key the brand lookup uses. Errors are logged and shown here rather than in the
        /// button handler.
        /// </summary>
        private void LaunchAddBrand()
        {
            try
            {
                using var selectDialog = new CreateBrand();

                if (selectDialog.ShowDialog() == DialogResult.OK)
                {
                    var brand = selectDialog.ResultingBrand;
                    var newBrand = new BrandViewModel(selectDialog.ResultingBrand);
                    Brands.Add(newBrand);
                    lookupBrand.EditValue = newBrand.BrandCode;
                }

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds a FlowLayoutUtility sized from the flow panel's height and the SKU table's width,
        /// then passes every property panel to it. The order of the AddTablePanel calls is the
        /// order the panels are laid out, so moving a call moves that field in the form.
        /// </summary>
        private void SetupTabOrder()
        {
            var layout = new FlowLayoutUtility(flowLayoutProperties.Height, tblSKU.Width);

            layout.AddTablePanel(tblSKU);
            layout.AddTablePanel(tblSkuExtended);
            layout.AddTablePanel(tblDescription);
            layout.AddTablePanel(tblDescription2);
            layout.AddTablePanel(tblDescription3);
            layout.AddTablePanel(tblDescription4);
            layout.AddTablePanel(tblDepartment);
            layout.AddTablePanel(tblCategory);
            layout.AddTablePanel(tblSubCategory);
            layout.AddTablePanel(tblBrand);
            layout.AddTablePanel(tblVendor);
            layout.AddTablePanel(tblVendorItemNum);
            layout.AddTablePanel(tblMFGPartNum);
            layout.AddTablePanel(tblProductStatus);
            layout.AddTablePanel(tblSize1Desc);
            layout.AddTablePanel(tblSize1);
            layout.AddTablePanel(tblSize2Desc);
            layout.AddTablePanel(tblSize2);
            layout.AddTablePanel(tblColor);
            layout.AddTablePanel(tblUDF1);
            layout.AddTablePanel(tblUDF2);
            layout.AddTablePanel(tblUDF3);
            layout.AddTablePanel(tblUDF4);
            layout.AddTablePanel(tblUDF5);
            layout.AddTablePanel(tblUDF6);
            layout.AddTablePanel(tblUDF7);
            layout.AddTablePanel(tblUDF8);
            layout.AddTablePanel(tblCost);
            layout.AddTablePanel(tblIsVarPrice);
            layout.AddTablePanel(tblVarMinPrice);
            layout.AddTablePanel(tblVarMaxPrice);
            layout.AddTablePanel(tblPrice);
            layout.AddTablePanel(tblMSRP);
            layout.AddTablePanel(tblMinAdvertisedPrice);
            layout.AddTablePanel(tblTrackInv);
            layout.AddTablePanel(tblMinQty);
            layout.AddTablePanel(tblMaxQty);
            layout.AddTablePanel(tblUOM);
            layout.AddTablePanel(tblUnitLable);
            layout.AddTablePanel(tblDimensions); 
            layout.AddTablePanel(tblSoldAs);
            layout.AddTablePanel(tblSpiffAmt);
            layout.AddTablePanel(tblWholesalePrice);
            layout.AddTablePanel(tblPromoTag);
            layout.AddTablePanel(tblInternalNotes);
            layout.AddTablePanel(tblNotes);
            layout.AddTablePanel(tblTaxable);
            layout.AddTablePanel(tblTobacco);
            layout.AddTablePanel(tblFood);
            layout.AddTablePanel(tblUseSupplemental);
            layout.AddTablePanel(tblAltTax);
            layout.AddTablePanel(tblPriceLevels);
            layout.AddTablePanel(tblCommissionable);
            layout.AddTablePanel(tblEnableSN);
            layout.AddTablePanel(tblEnforeSN);
            layout.AddTablePanel(tblWebItem);
            layout.AddTablePanel(tblReturnable);
            layout.AddTablePanel(tblReturnRequiresManager);
            layout.AddTablePanel(tblApplyRestockingFee);
            layout.AddTablePanel(tblDiscountable);
            layout.AddTablePanel(tblProductImage);
            // The stock panel is added last; in update mode SetupControls hides it.
            layout.AddTablePanel(tblStock);

            // The flow panel takes the width the layout computed from all added panels, then
            // Refresh repaints it at that size.
            flowLayoutProperties.Width = layout.ContentWidth;
            flowLayoutProperties.Refresh();
        }
    }
}
