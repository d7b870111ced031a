/*
 * Handles the product editor's tab switches, the property filter box, capturing or choosing a
 * product image, and checking that SKU and extended SKU values are unique.
 * NewProductConfig.Default is saved when the user leaves the configuration tab or closes the form,
 * and its Show flags then decide which property controls the filter may reveal. Screen capture
 * minimizes the form and opens one Formless window per monitor; the first ImageCaptured event
 * closes them all, stores the bitmap in _productImage and restores the form. SKU edits start
 * one-shot timers on leave, whose Tick handlers look up the value and set the check and error
 * icons. Exceptions are logged through LoggingService and not rethrown.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Screen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Products;

namespace POS2_5.Products
{
    public partial class AddProduct : DevExpress.XtraEditors.XtraForm
    {
        #region Methods

        #region UI Controls

        // SwitchTab
        private void tabControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Only leaving the configuration page triggers this, so switching between other pages
            // does no saving.
            if (e.PrevPage == tabConfiguration)
            {
                // Settings are saved before SetupVisibleFields runs, so the field layout is
                // rebuilt after the configuration page's edits are stored.
                NewProductConfig.Default.Save();

                SetupVisibleFields();
            }
        }

        // Multiple Methods of closing the form will run into this eventually.

        private void AddProduct_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saving here keeps configuration edits even when the user closes the form while still
            // on the configuration tab, since the tab handler only runs on a page switch.
            NewProductConfig.Default.Save();
        }

        // Max Restocking Fee Handling
        private void chkReturnable_CheckedChanged(object sender, EventArgs e)
        {
            HandleReturnableCheckChanged();
        }

        /// <summary>
        /// The restocking-fee row follows the Returnable check box only when the configuration
        /// allows the row; when ShowApplyRestockingFee is false its visibility is not touched here.
        /// </summary>
        private void HandleReturnableCheckChanged()
        {
            if (NewProductConfig.Default.ShowApplyRestockingFee)
            {
                tblApplyRestockingFee.Visible = chkReturnable.Checked;
            }
        }

        private void chkCommission_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Looks up the store quantity record for one product and keeps the first result in
        /// ResultingStoreQty.
        /// </summary>
        private void SetStoreQty(GlobalPM inst, long productId, string skuExt)
        {
            try
            {
                // RetrieveQuantityRecords takes a map from product id to extended SKU, so the
                // single product is wrapped in a one-entry dictionary.
                Dictionary<long, string> d = new Dictionary<long, string>();
                d.Add(productId, skuExt);
                MethodResult<InvStoreQty> rqResult = InvStoreQtyUtil.RetrieveQuantityRecords(
                    GlobalPM.Instance.PersistenceManager, d,
                    GlobalPM.Instance.InvGroupId,
                    LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);
                // When the lookup says not to continue, ResultingStoreQty keeps whatever value it
                // already had instead of being cleared.
                if (rqResult.ContinueOn != true)
                    return;
                // A null or empty ResultList leaves ResultingStoreQty null, through the
                // null-conditional and FirstOrDefault.
                ResultingStoreQty = rqResult.ResultList?.FirstOrDefault();
            }
            catch (Exception ex) { LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo); }
        }

        /// <summary>
        /// Finds or creates the ProductVendor link for the vendor in lookupVendor and stores it in
        /// ResultingProductVendor; exceptions are logged and swallowed.
        /// </summary>
        private void SetProductVendor(GlobalPM inst)
        {
            try
            {
                // When the lookup value is null or does not parse as a long, nothing is fetched or
                // created and ResultingProductVendor stays as it was.
                if (long.TryParse(lookupVendor.EditValue?.ToString(), out long vendorId))
                {
                    // Example: with PrimaryVendorId 12 and lookup 15, the link for vendor 15 is
                    // fetched here; with lookup 12 the next branch fetches the link for vendor 12.
                    if (_productToUpdate.PrimaryVendorId != vendorId)
                    {
                        ResultingProductVendor = EntityTools.GetProductVendorByProductIdAndVendorId(inst.PersistenceManager, inst.GetQueryStrategy(), _productToUpdate.Id, vendorId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    }
                    else if (_productToUpdate.PrimaryVendorId > 0)
                    {
                        // Reached only when the chosen vendor equals a positive primary vendor id,
                        // so the ?? 0 fallback does not change the id passed.
                        ResultingProductVendor = EntityTools.GetProductVendorByProductIdAndVendorId(inst.PersistenceManager, inst.GetQueryStrategy(), _productToUpdate.Id, _productToUpdate.PrimaryVendorId ?? 0, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                    }

                    // When no record is found, a new one is created for the vendor picked in the
                    // lookup.
                    if (ResultingProductVendor == null || ResultingProductVendor.IsNullEntity)
                        ResultingProductVendor = ProductVendor.Create(inst.PersistenceManager, inst.CompanyCode, _productToUpdate.Id, vendorId, _productToUpdate.SkuExtended, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                }
            }
            catch (Exception ex) { LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo); }
        }
        #endregion UI Controls

        #region Supporting Methods
        /// <summary>
        /// Filters the property controls as the user types: a control stays visible only when its
        /// Tag starts with the typed text, ignoring case, and the configuration allows that field.
        /// </summary>
        private void txtFilterFields_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                // Clearing the filter, or typing only whitespace, returns every field to the
                // standard layout.
                if (string.IsNullOrWhiteSpace(e.NewValue?.ToString()))
                {
                    ResetToDefault();
                    return;
                }
                // The company's custom field labels are read once per keystroke and used for tags
                // that match none of the fixed names.
                CompanyLabel cl = GlobalPM.Instance.CompanyLabel;

                foreach (Control control in flowLayoutProperties.Controls)
                {
                    // A control with no Tag gets an empty string, which never starts with
                    // non-empty filter text, so untagged controls are hidden while a filter is
                    // active.
                    string tagName = control.Tag?.ToString() ?? string.Empty;


                    // Example: typing "ud" matches tags UDF1 through UDF8, and each is then
                    // limited by its ShowUDF flag; controls that do not match are hidden whatever
                    // the configuration says.
                    bool visible = tagName.ToLower().StartsWith(e.NewValue?.ToString()?.ToLower() ?? "x");
                    // Only matched controls enter the switch; its cases compare tags with exact
                    // case, while the prefix match above ignores case.
                    if (visible)
                        switch (tagName)
                        {
                            case "SKU":
                                visible = NewProductConfig.Default.ShowSku;
                                break;
                            case "SKUExtended":
                                visible = NewProductConfig.Default.ShowSkuExtended;
                                break;
                            case "Description":
                                // The main description is always shown when it matches.
                                visible = true;
                                break;
                            case "Description2":
                                visible = NewProductConfig.Default.ShowDesc2;
                                break;
                            case "Description3":
                                visible = NewProductConfig.Default.ShowDesc3;
                                break;
                            case "Description4":
                                visible = NewProductConfig.Default.ShowDesc4;
                                break;
                            case "Department":
                                visible = NewProductConfig.Default.ShowDepartment;
                                break;
                            case "Category":
                                visible = NewProductConfig.Default.ShowCategory;
                                break;
                            case "SubCategory":
                                visible = NewProductConfig.Default.ShowSubCategory;
                                break;
                            case "Size1Desc":
                                visible = NewProductConfig.Default.ShowSize1Desc;
                                break;
                            case "Size1":
                                visible = NewProductConfig.Default.ShowSize1;
                                break;
                            case "Size2Desc":
                                visible = NewProductConfig.Default.ShowSize2Desc;
                                break;
                            case "Size2":
                                visible = NewProductConfig.Default.ShowSize2;
                                break;
                            case "Color":
                                visible = NewProductConfig.Default.ShowColor;
                                break;
                            case "UDF1":
                                visible = NewProductConfig.Default.ShowUDF1;
                                break;
                            case "UDF2":
                                visible = NewProductConfig.Default.ShowUDF2;
                                break;
                            case "UDF3":
                                visible = NewProductConfig.Default.ShowUDF3;
                                break;
                            case "UDF4":
                                visible = NewProductConfig.Default.ShowUDF4;
                                break;
                            case "UDF5":
                                visible = NewProductConfig.Default.ShowUDF5;
                                break;
                            case "UDF6":
                                visible = NewProductConfig.Default.ShowUDF6;
                                break;
                            case "UDF7":
                                visible = NewProductConfig.Default.ShowUDF7;
                                break;
                            case "UDF8":
                                visible = NewProductConfig.Default.ShowUDF8;
                                break;
                            case "EnableUOM":
                                visible = NewProductConfig.Default.ShowUOM;
                                break;
                            case "UnitLabel":
                                visible = NewProductConfig.Default.ShowUnitLabel;
                                break;
                            case "VariablePrice":
                                visible = NewProductConfig.Default.ShowVariablePrice;
                                break;
                            case "VarMinPrice":
                                visible = NewProductConfig.Default.ShowVarMinPrice;
                                break;
                            case "VarMaxPrice":
                                visible = NewProductConfig.Default.ShowVarMaxPrice;
                                break;
                            case "Vendor":
                                visible = NewProductConfig.Default.ShowVendor;
                                break;
                            case "Brand":
                                visible = NewProductConfig.Default.ShowBrand;
                                break;
                            case "Commissionable":
                                visible = NewProductConfig.Default.ShowCommissionable;
                                break;
                            case "Dimensions":
                                visible = NewProductConfig.Default.ShowDimensions;
                                break;
                            case "Discountable":
                                visible = NewProductConfig.Default.ShowDiscountable;
                                break;
                            case "EnableSN":
                                visible = NewProductConfig.Default.ShowEnableSN;
                                break;
                            case "EnforceSN":
                                visible = NewProductConfig.Default.ShowEnforceSN;
                                break;
                            case "Food":
                                visible = NewProductConfig.Default.ShowIsFood;
                                break;
                            case "Tobacco":
                                visible = NewProductConfig.Default.ShowIsTobacco;
                                break;
                            case "MAP":
                                visible = NewProductConfig.Default.ShowMAP;
                                break;
                            case "MFGPartNum":
                                visible = NewProductConfig.Default.ShowMFGPartNum;
                                break;
                            case "MSRP":
                                visible = NewProductConfig.Default.ShowMSRP;
                                break;
                            case "Notes":
                                visible = NewProductConfig.Default.ShowNotes;
                                break;
                            case "InternalNotes":
                                visible = NewProductConfig.Default.ShowNotesInternal;
                                break;
                            case "PriceLevels":
                                visible = NewProductConfig.Default.ShowPriceLevels;
                                break;
                            case "ProductStatus":
                                visible = NewProductConfig.Default.ShowProductStatus;
                                break;
                            case "ProductType":
                                visible = NewProductConfig.Default.ShowProductType;
                                break;
                            case "PromoTag":
                                visible = NewProductConfig.Default.ShowPromoTag;
                                break;
                            case "ReturnRequiresManager":
                                visible = NewProductConfig.Default.ShowReturnRequiresManager;
                                break;
                            case "SoldAs":
                                visible = NewProductConfig.Default.ShowSoldAs;
                                break;
                            case "SupplementalTax":
                                visible = NewProductConfig.Default.ShowSupplementalTax;
                                break;
                            case "AltTax":
                                visible = NewProductConfig.Default.ShowAltTax;
                                break;
                            case "TrackInventory":
                                visible = NewProductConfig.Default.ShowTrackInventory;
                                break;
                            case "VendorItem#":
                                visible = NewProductConfig.Default.ShowVendorItemNum;
                                break;
                            case "WebItem":
                                visible = NewProductConfig.Default.ShowWebItem;
                                break;
                            case "WholesalePrice":
                                visible = NewProductConfig.Default.ShowWholesalePrice;
                                break;
                            case "progressPanel":
                                // The progress panel is never revealed by the filter, even when
                                // its tag matches.
                                visible = false;
                                break;


                            default:
                                // Tags outside the fixed list are compared with the company's
                                // custom labels in order, Description1 through UDF8, and the first
                                // label the tag starts with decides visibility through the
                                // matching Show flag.
                                if (tagName.StartsWith(cl.Description1Label ?? string.Empty))
                                {
                                    visible = true;
                                }
                                else if (tagName.StartsWith(cl.Description2Label ?? string.Empty))
                                {
                                    visible = NewProductConfig.Default.ShowDesc2;
                                }
                                else if (tagName.StartsWith(cl.Description3Label ?? string.Empty))
                                {
                                    visible = NewProductConfig.Default.ShowDesc3;
                                }
                                else if (tagName.StartsWith(cl.Description4Label ?? string.Empty))
                                {
                                    visible = NewProductConfig.Default.ShowDesc4;
                                }
                                else if (tagName.StartsWith(cl.UDF1Label ?? string.Empty))
                                {
                                    visible = NewProductConfig.Default.ShowUDF1;
                                }
                                else if (tagName.StartsWith(cl.UDF2Label ?? string.Empty))
                                {
                                    visible = NewProductConfig.Default.ShowUDF2;
                                }
                                else if (tagName.StartsWith(cl.UDF3Label ?? string.Empty))
                                {
                                    visible = NewProductConfig.Default.ShowUDF3;
                                }
                                else if (tagName.StartsWith(cl.UDF4Label ?? string.Empty))
                                {
                                    visible = NewProductConfig.Default.ShowUDF4;
                                }
                                else if (tagName.StartsWith(cl.UDF5Label ?? string.Empty))
                                {
                                    visible = NewProductConfig.Default.ShowUDF5;
                                }
                                else if (tagName.StartsWith(cl.UDF6Label ?? string.Empty))
                                {
                                    visible = NewProductConfig.Default.ShowUDF6;
                                }
                                else if (tagName.StartsWith(cl.UDF7Label ?? string.Empty))
                                {
                                    visible = NewProductConfig.Default.ShowUDF7;
                                }
                                else if (tagName.StartsWith(cl.UDF8Label ?? string.Empty))
                                {
                                    visible = NewProductConfig.Default.ShowUDF8;
                                }
                                else
                                {
                                    // A tag that matches no custom label is shown.
                                    visible = true;
                                }
                                break;
                        }

                    // Every control is assigned, so a control hidden by an earlier keystroke
                    // reappears once it matches again and is allowed.
                    control.Visible = visible;
                }
            }
            catch (Exception ex)
            {
                // On any failure the field layout is rebuilt and the pending filter text is
                // replaced with an empty string, so the box and the visible fields stay in step.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                SetupVisibleFields();
                e.NewValue = string.Empty;
                return;
            }
        }

        /// <summary>
        /// Clearing the filter only needs the standard layout, so this defers to
        /// SetupVisibleFields.
        /// </summary>
        private void ResetToDefault()
        {
            SetupVisibleFields();
        }


        private void btnScreenCapture_Click(object sender, EventArgs e)
        {
            LaunchScreenCap();
        }

        /// <summary>
        /// Starts a screen capture by covering each monitor with a Formless window;
        /// Area_ImageCaptured ends it when one of them reports an image.
        /// </summary>
        private void LaunchScreenCap()
        {
            // The form is minimized before the capture windows open and set back to Normal in
            // Area_ImageCaptured.
            WindowState = FormWindowState.Minimized;
            try
            {
                // Get all available screens (monitors)
                Screen[] screens = Screen.AllScreens;

                // Capture windows left open from an earlier capture are closed before a new list
                // is built, so repeated clicks do not stack windows.
                if (_formlessList?.Count() > 0)
                {
                    foreach (Formless formless in _formlessList.ToList())
                    {
                        formless.Close();
                    }
                }
                _formlessList = new List<Formless>();

                // Iterate through each screen and perform screen capture
                for (int i = 0; i < screens.Count(); i++)
                {
                    // Each window is placed at its screen's top-left corner with a manual start
                    // position and then maximized, so it fills the monitor it starts on.
                    Screen screen = screens[i];

                    // Create a new Formless for each screen
                    Formless Area = new Formless();

                    // Set the position and size of the Formless to match the current screen
                    Area.Left = screen.Bounds.Left;
                    Area.Top = screen.Bounds.Top;

                    // Subscribe to the image captured event of the Formless
                    Area.ImageCaptured += Area_ImageCaptured;

                    // Set the properties of the Formless window
                    Area.StartPosition = FormStartPosition.Manual;
                    Area.WindowState = FormWindowState.Maximized;

                    // The list is the only record of open capture windows; Area_ImageCaptured and
                    // the next capture use it to close them.
                    _formlessList.Add(Area);
                }

                // Hide the current form
                ToggleVisibility?.Invoke(false);

                // Show all Formless windows on their respective screens
                foreach (Formless formless in _formlessList.ToList())
                {
                    // Windows are shown only after ToggleVisibility(false), so the form is hidden
                    // before any capture window appears.
                    formless.Show();
                    formless.BringToFront();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                // On failure the form is shown again, because Area_ImageCaptured, which normally
                // restores it, will not run.
                ToggleVisibility?.Invoke(true);
            }
            finally
            {

            }
        }

        /// <summary>
        /// Receives the image from whichever capture window finishes first and ends the capture on
        /// every screen.
        /// </summary>
        private void Area_ImageCaptured(Bitmap image, string name)
        {
            try
            {
                // Windows are taken from the front of the list and removed before closing, so the
                // loop ends when the list is empty, and unsubscribing stops any other window from
                // sending a second image to this form.
                while (_formlessList.Count > 0)
                {
                    Formless formless = _formlessList[0];
                    _formlessList.RemoveAt(0);

                    // Unsubscribe from the ImageCaptured event
                    formless.ImageCaptured -= Area_ImageCaptured;

                    // Close the Formless
                    formless.Close();
                }




                WindowState = FormWindowState.Normal;


                // The captured bitmap replaces any earlier product image and is shown in the
                // picture box.
                _productImage = image;


                picProductImage.Image = _productImage;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                // In finally, so the form becomes visible again even when showing the image
                // throws.
                ToggleVisibility?.Invoke(true);
            }
        }

        /// <summary>
        /// Lets the user pick an image file, which becomes the product image and is shown in the
        /// picture box.
        /// </summary>
        private void btnBrowseImages_Click(object sender, EventArgs e)
        {

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // Set the filter to allow image files only
                openFileDialog.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png, *.bmp, *.gif) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png; *.bmp; *.gif";
                openFileDialog.Title = "Please select an image file to upload.";
                openFileDialog.InitialDirectory = @"C:\";

                // Show the OpenFileDialog and check if the user clicked OK
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Get the selected file path
                    string filePath = openFileDialog.FileName;

                    // A Bitmap built from a file path keeps the file open for the bitmap's
                    // lifetime under GDI+, unlike the copy made in GetBitmapFromUrl.
                    _productImage = new Bitmap(filePath);
                    picProductImage.Image = _productImage;
                }
            }
        }

        private void txtSku_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Downloads an image and returns it as a Bitmap, or null on any failure, so callers must
        /// check for null.
        /// </summary>
        private Bitmap GetBitmapFromUrl(string url)
        {
            try
            {
                // The whole response is read into memory; GDI+ needs the source stream open while
                // a stream-based bitmap lives, so a copy is returned and both the stream and the
                // first bitmap can be disposed.
                using (WebClient webClient = new WebClient())
                {
                    // Download the image data as a byte array
                    byte[] imageBytes = webClient.DownloadData(url);

                    // Create a MemoryStream from the byte array
                    using (MemoryStream imageStream = new MemoryStream(imageBytes))
                    {
                        // Create a Bitmap from the MemoryStream and copy it so it does not rely on the stream
                        using (Bitmap streamBitmap = new Bitmap(imageStream))
                            return new Bitmap(streamBitmap);
                    }
                }
            }
            catch (Exception ex)
            {
                // Network errors and data that is not a valid image both end here and give null.
                Console.WriteLine("Error: " + ex.Message);
                return null;
            }
        }

        // SKU Check

        private void txtSkuExt_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks whether the typed SKU is already in use once the timer started by txtSku_Leave
        /// fires.
        /// </summary>
        private void skuCheckTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first makes the timer one-shot: each Start in txtSku_Leave yields one
                // check.
                skuCheckTimer.Stop();

                // When editing an existing product, the first tick after loading is used up
                // without a lookup, and clearing _firstLoad lets later ticks check normally.
                if (_isUpdate && _firstLoad)
                {
                    _firstLoad = false;
                    return;
                }

                // The result is kept in _skuExists for use elsewhere in the form.
                _skuExists = DoesSkuExist(txtSku.Text);
                // When updating, a taken SKU is refused: the user is told, the text goes back to
                // _origSku, and the check icon is shown because the original SKU is the product's
                // own.
                if (_skuExists && _isUpdate)
                {
                    XtraMessageBox.Show("Sku Exists already, cannot update this product to SKU:" + txtSku.Text, "Conflict", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtSku.Text = _origSku;
                    picCheck_Sku.Visible = true;
                    picError_Sku.Visible = false;
                    return;
                }

                // For a new product the text is kept, and the icons show whether the SKU is free
                // or taken.
                picCheck_Sku.Visible = !_skuExists;
                picError_Sku.Visible = _skuExists;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Checks whether the typed extended SKU is already in use, the same way skuCheckTimer_Tick
        /// does for the SKU, but without a first-load skip.
        /// </summary>
        private void SkuExtCheckTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped first so that each Start in txtSkuExt_Leave gives exactly one check.
                SkuExtCheckTimer.Stop();

                // An unchanged value skips the lookup, so the product's own extended SKU is never
                // reported as a conflict.
                if (txtSkuExt.Text == _origSkuExtended)
                    return;

                _skuExtendedExists = DoesSkuExtendedExist(txtSkuExt.Text);
                // When updating, a taken extended SKU is refused and the text goes back to
                // _origSkuExtended; a new product keeps the text and only the icons change.
                if (_skuExtendedExists && _isUpdate)
                {
                    XtraMessageBox.Show("SkuExtended: " + txtSkuExt.Text + " is already in use!", "Conflict", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtSkuExt.Text = _origSkuExtended;
                    picCheck_Ext.Visible = true;
                    picError_Ext.Visible = false;
                    return;
                }

                picCheck_Ext.Visible = !_skuExtendedExists;
                picError_Ext.Visible = _skuExtendedExists;

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Leaving the SKU box starts the uniqueness check only when the value differs from
        /// _origSku.
        /// </summary>
        private void txtSku_Leave(object sender, EventArgs e)
        {
            if (_origSku != txtSku.Text)
            {
                // Both icons are hidden until the check finishes, and Stop before Start restarts
                // the timer's interval, so quick edits lead to one check.
                picCheck_Sku.Visible = false;
                picError_Sku.Visible = false;
                skuCheckTimer.Stop();
                skuCheckTimer.Start();
            }
            else
            {
                // An unchanged SKU is the product's own, so it is marked valid without a lookup.
                picCheck_Sku.Visible = true;
                return;
            }
        }

        /// <summary>
        /// Same as txtSku_Leave for the extended SKU, except that an unchanged value leaves the
        /// icons as they are.
        /// </summary>
        private void txtSkuExt_Leave(object sender, EventArgs e)
        {
            if (_origSkuExtended != txtSkuExt.Text)
            {
                picCheck_Ext.Visible = false;
                picError_Ext.Visible = false;
                SkuExtCheckTimer.Stop();
                SkuExtCheckTimer.Start();
            }
        }

        /// <summary>
        /// Ties the two serial-number prompt boxes to the Enable Serial Number box.
        /// </summary>
        private void chkEnableSN_CheckedChanged(object sender, EventArgs e)
        {
            // While settings of an existing product are being loaded, the handler does nothing, so
            // the prompt boxes keep their loaded values instead of being disabled or cleared as
            // EnableSN changes.
            if (_isUpdate && _stillLoadingSettings)
                return;

            chkPromptSNAtAdd.Enabled = chkEnableSN.Checked;
            chkPromptSNAtTender.Enabled = chkEnableSN.Checked;

            // Turning serial numbers off also clears both prompts, so neither stays checked while
            // it is disabled.
            if (!chkEnableSN.Checked)
            {
                chkPromptSNAtAdd.Checked = false;
                chkPromptSNAtTender.Checked = false;
            }
        }

        /// <summary>
        /// Disposes the form's components container, when there is one, before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Supporting Methods
        #endregion Methods
    }
}
