/*
 * Saves the edits made on the form to an existing product. It first checks the Sku and SkuExtended
 * for clashes, then copies the control values onto the product entity. Every entity that changed
 * or was created is collected into one list and saved in a single call: store quantities, the
 * vendor, price and cost audits, quantity audits and an optional new image record. The vendor and
 * the store quantity are resolved first through SetProductVendor and SetStoreQty, because the cost
 * blend, the quantity addition and the audits later read ResultingProductVendor and
 * ResultingStoreQty. If the save succeeds, the form closes with OK and sets ResultingProduct; any
 * exception is logged and its message shown.
 */
using Amazon.S3;
using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT_CoreUi;
using RT_CoreUi.AWS;
using RT2_5.Models;
using RT2_5.Models.Enumerations;
using RT2_5.Models.Interfaces;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EntityServices.Api2Cart_v1_1;

namespace POS2_5.Products
{
    public partial class AddProduct : XtraForm
    {
        #region Events

        /// <summary>
        /// The handler is async void because it awaits the S3 image upload. The clash checks below
        /// run only in update mode, and each can end the handler before anything is staged.
        /// </summary>
        private async void Update_Click(object sender, EventArgs e)
        {
            // Additional information for safe updating 
            if (_isUpdate)
            {
                // If the new Sku already exists, the product joins an existing style. Answering No
                // cancels, and answering Yes continues with the shared Sku.
                if (_origSku != txtSku.Text && _skuExists)
                {
                    if (XtraMessageBox.Show(
                        $"You have updated the Sku from the original value {_origSku} " +
                            $"to {txtSku.Text}, however the requested change would add to an existing style, is this correct?"
                        , "Verify Adding to style", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                }

                // SkuExtended must stay unique, so a changed value that is already in use stops
                // the update with no option to continue.
                if (_origSkuExtended != txtSkuExt.Text && _skuExtendedExists)
                {
                    XtraMessageBox.Show(
                        $"You have updated the SkuExtended from the original value {_origSkuExtended} " +
                            $"to {txtSkuExt.Text}, however the requested SkuExtended is already in use");

                    return;
                }
            }

            // Track an error point
            string ep = string.Empty;

            // The same GlobalPM instance is reused in the catch block to log against its
            // ExCoreInfo.
            var pm = GlobalPM.Instance;
            try
            {
                // Entities are added here only when they were created or modified. Nothing reaches
                // the database until the single save near the end.
                var entities = new EntityList<IdeaBlade.Persistence.Entity>();

                // Set up vendor stuff first off 
                #region Vendor

                SetProductVendor(pm);

                // The vendor result may be missing or a null entity. When it is real, its cost is
                // overwritten with the base cost entered on the form.
                if (ResultingProductVendor != null && !ResultingProductVendor.IsNullEntity)
                {
                    // Update the base cost in place of the current cost pass
                    ResultingProductVendor.Cost = spinBaseCost.Value;

                    var pId = _productToUpdate.PrimaryVendorId;
                    // The primary vendor is switched only to a vendor that already has a stored Id
                    // (greater than zero). The vendor lookup further down can still override this
                    // value.
                    if (pId != ResultingProductVendor.Id && ResultingProductVendor.Id > 0)
                    {
                        _productToUpdate.PrimaryVendorId = ResultingProductVendor.Id;
                    }
                }
                #endregion

                // This must run before the average-cost block and the quantity addition, which
                // read ResultingStoreQty without a null check.
                SetStoreQty(pm, _productToUpdate.Id, _productToUpdate.Sku);

                // If in UoM convert the qty to UoM qty 
                if (chkIsUOM.Checked && !_productToUpdate.IsUOM)
                {
                    // Switching the product to UoM moves each store row's whole-unit quantity into
                    // UOMStoreQty. For example, StoreQuantity 12 becomes UOMStoreQty 12 and
                    // StoreQuantity 0.
                    foreach(var item in EntityTools.GetAllInvStoreQtyByProductId(
                        GlobalPM.Instance.PersistenceManager,
                        GlobalPM.Instance.GetQueryStrategy(),
                        _productToUpdate.Id,
                        LoggingService.Instance,
                        GlobalPM.Instance.LoggingLevel))
                    {
                        item.UOMStoreQty = item.StoreQuantity;
                        item.StoreQuantity = 0;
                        entities.Add(item);
                    }
                }

                // Verify Something was not missed 
                if (!chkIsUOM.Checked && _productToUpdate.IsUOM)
                {
                    // Switching back truncates the fractional part: UOMStoreQty 3.75 becomes
                    // StoreQuantity 3. Both checks compare against IsUOM before it is overwritten
                    // from the checkbox further down.
                    foreach(var item in EntityTools.GetAllInvStoreQtyByProductId(
                        GlobalPM.Instance.PersistenceManager,
                        GlobalPM.Instance.GetQueryStrategy(),
                        _productToUpdate.Id,
                        LoggingService.Instance,
                        GlobalPM.Instance.LoggingLevel))
                    {
                        item.StoreQuantity = (int)Math.Truncate(item.UOMStoreQty);
                        item.UOMStoreQty = 0;
                        entities.Add(item);
                    }

                }

                
                // Text fields are copied as they are, so a cleared box stores an empty string.
                _productToUpdate.Sku = txtSku.Text;
                _productToUpdate.SkuExtended = txtSkuExt.Text;
                _productToUpdate.Description = txtDescription.Text;
                _productToUpdate.Description2 = txtDescription2.Text;
                _productToUpdate.Description3 = txtDescription3.Text;
                _productToUpdate.Description4 = txtDescription4.Text;
                _productToUpdate.Size1Description = txtSize1Description.Text;
                _productToUpdate.Size1 = txtSize1.Text;
                _productToUpdate.Size2Description = txtSize2Description.Text;
                _productToUpdate.Size2 = txtSize2.Text;
                _productToUpdate.Color = txtSimpleColor.Text;
                _productToUpdate.UDF1 = txtUDF1.Text;
                _productToUpdate.UDF2 = txtUDF2.Text;
                _productToUpdate.UDF3 = txtUDF3.Text;
                _productToUpdate.UDF4 = txtUDF4.Text;
                _productToUpdate.UDF5 = txtUDF5.Text;
                _productToUpdate.UDF6 = txtUDF6.Text;
                _productToUpdate.UDF7 = txtUDF7.Text;
                _productToUpdate.UDF8 = txtUDF8.Text;

                // With variable pricing, the fixed Price is left as it is and only the min and max
                // bounds are stored. A fixed price zeroes both bounds.
                if (chkIsVariablePrice.Checked)
                {
                    _productToUpdate.IsVariablePrice = true;
                    _productToUpdate.VariableMinPrice = spinVarMinPrice.Value;
                    _productToUpdate.VariableMaxPrice = spinVarMaxPrice.Value;
                }
                else
                {
                    _productToUpdate.Price = spinPrice.Value;
                    _productToUpdate.VariableMinPrice = decimal.Zero;
                    _productToUpdate.VariableMaxPrice = decimal.Zero;
                }

                _productToUpdate.UseAltTaxRate = chkAlternateTaxRate.Checked; 
                _productToUpdate.IsWebItem = chkIsWebItem.Checked;
                _productToUpdate.ItemDimensions = txtDimesions.Text;
                // LastPrice is read after the branch above. With variable pricing it therefore
                // receives the unchanged stored Price.
                _productToUpdate.LastPrice = _productToUpdate.Price;

                // The audit is written only for a fixed price that changed. From 10.00 to 12.50,
                // amChange is 2.50, ValueForFormula is 2.50 and Operator is "Add". From 10.00 to
                // 8.00, amChange is -2.00, ValueForFormula is 2.00 (the absolute value) and
                // Operator is "Subtract".
                if (!chkIsVariablePrice.Checked && _startingPrice != spinPrice.Value)
                {
                    // Create the Price Audit Record
                    var amChange = spinPrice.Value - _startingPrice;

                    var priceChangePreviewRecord = new RT2_5.Models.Unmapped.PriceChangeAuditPreview
                    {
                        CompanyCode = GlobalPM.Instance.CompanyCode,
                        ProductId = _productToUpdate.Id,
                        ChangedBy = GlobalPM.Instance.Employee.EmployeeId,
                        ModifiedField = "Catalog Price",
                        FieldModifier = "Catalog Price",
                        ModifierFieldValue = _startingPrice,
                        PercentUsed = false,
                        ValueForFormula = amChange > decimal.Zero ? amChange : decimal.Zero - amChange,
                        ResultingFieldValue = spinPrice.Value,
                        Rounded = false,
                        RoundedToValue = decimal.Zero,
                        RoundingDirection = "N/A",
                        Operator = amChange > decimal.Zero ? "Add" : "Subtract"
                    };

                    // The audit entity is only staged here and is saved together with the product.
                    var priceChangeAudit =
                        PriceChangeAudit.Create(
                            GlobalPM.Instance.PersistenceManager,
                            priceChangePreviewRecord,
                            LoggingService.Instance,
                            GlobalPM.Instance.LoggingLevel);

                    entities.Add(priceChangeAudit);
                }

                // The average cost is kept unless the cost changed; then it starts as the new base
                // cost and is blended.
                if(_startingCost != spinBaseCost.Value)
                {
                    // The blend uses the quantity held before this edit's addition, which is
                    // applied further down. Example: 10 units at an average of 4.00, a new base
                    // cost of 5.00 and 5 units entered give newQty 15 and (40 + 25) / 15 = 4.333,
                    // rounded to 4.33. When newQty is 0 or less, the average is simply the new
                    // base cost.
                    var oldAverageCost = _productToUpdate.AverageCost;
                    _productToUpdate.AverageCost = spinBaseCost.Value;
                    // Both the whole-unit and the UoM quantity of the row are summed. One of them
                    // is normally zero, because of the conversion above.
                    var oldQty = (decimal)ResultingStoreQty.StoreQuantity + ResultingStoreQty.UOMStoreQty;
                    var newQty = oldQty + spinStoreQty.Value;
                    var newCost = spinBaseCost.Value;


                    if (newQty > 0)
                        _productToUpdate.AverageCost = Math.Round( (oldQty * oldAverageCost + spinStoreQty.Value * spinBaseCost.Value) / newQty, 2);



                    // The cost change audit receives the new base cost and the blended average
                    // (passed for two arguments). It is tied to the resolved vendor, or 0 when
                    // there is none.
                    var newPCCA = ProductCostChangeAudit.Create(
                        GlobalPM.Instance.PersistenceManager,
                        GlobalPM.Instance.CompanyCode,
                        newCost,
                        _productToUpdate.AverageCost,
                        _productToUpdate.AverageCost,
                        GlobalPM.Instance.Employee.EmployeeId,
                        "Receiving W/O PO Cost Update",
                        _productToUpdate.Id,
                        ResultingProductVendor?.Id ?? 0);

                    newPCCA.ProductVendorId = ResultingProductVendor?.Id ?? 0;
                    entities.Add(newPCCA);
                }
                
                // LastCost takes the base cost on every save, whether or not the cost changed.
                _productToUpdate.LastCost = spinBaseCost.Value;

                _productToUpdate.Msrp = spinMSRP.Value;
                _productToUpdate.MinAdvertisedPrice = spinMinAdvertisedPrice.Value;
                _productToUpdate.WholesalePrice = spinWholeSalePrice.Value;
                
                _productToUpdate.SupplementalTaxRequired = chkUseSupplementalTax.Checked;
                _productToUpdate.SpiffAmount = spinSpiff.Value;
                _productToUpdate.PromoTag = txtPromoTag.Text;
                _productToUpdate.NotesInternal = memoInternalNotes.Text;
                _productToUpdate.Notes = memoNotes.Text;

                // Flags 
                _productToUpdate.Nondiscount = !chkDiscountable.Checked;
                _productToUpdate.NonReturnable = !chkReturnable.Checked;

                // A restocking fee can only apply to a returnable item, so an unreturnable item
                // always clears it.
                if (chkReturnable.Checked)
                {
                    _productToUpdate.ApplyRestockingFee = chkApplyRestockingFee.Checked;
                }
                else
                {
                    _productToUpdate.ApplyRestockingFee = false;
                }

                _productToUpdate.NonCommission = !chkCommission.Checked;
                _productToUpdate.MfgPartNum = txtMfgPartNum.Text;
                // IsUOM is overwritten only here, after the conversion checks above have read its
                // previous value.
                _productToUpdate.IsUOM = chkIsUOM.Checked;
                _productToUpdate.WeightUnit = txtWeightUnit.Text;
                _productToUpdate.IsTobacco = chkTobacco.Checked;
                _productToUpdate.IsTaxable = chkTaxable.Checked;
                _productToUpdate.IsNonInventory = !chkTrackInventory.Checked;

                // Convert.ToInt32 on a decimal rounds to the nearest integer, with ties going to
                // the even number (2.5 becomes 2). Untracked items store zero for both min and
                // max.
                if (chkTrackInventory.Checked)
                {
                    _productToUpdate.DefaultMin = Convert.ToInt32(spinMin.Value);
                    _productToUpdate.DefaultMax = Convert.ToInt32(spinMax.Value);
                }
                else
                {
                    _productToUpdate.DefaultMin = 0;
                    _productToUpdate.DefaultMax = 0;
                }

                _productToUpdate.EnableSN = chkEnableSN.Checked;

                // When serial numbers are enabled, the prompt at completion is always on and the
                // other two prompts follow their checkboxes. When disabled, all three prompts are
                // cleared.
                if (_productToUpdate.EnableSN)
                {
                    _productToUpdate.EnableSNPromptAddItem = chkPromptSNAtAdd.Checked;
                    _productToUpdate.EnableSNPromptTender = chkPromptSNAtTender.Checked;
                    _productToUpdate.EnableSNPromptComplete = true;
                }
                else
                {
                    _productToUpdate.EnableSNPromptAddItem = false;
                    _productToUpdate.EnableSNPromptTender = false;
                    _productToUpdate.EnableSNPromptComplete = false;
                }

                _productToUpdate.EnforceSN = chkEnforceSn.Checked;

                _productToUpdate.PrimaryVendorItemNum = txtVendorItemNum.Text;
                _productToUpdate.IsFood = chkFood.Checked;
                _productToUpdate.PromoTag = txtPromoTag.Text;
                _productToUpdate.SoldAs = txtSoldAs.Text;

                #region Display Image

                // The image block runs only when a captured image is held. Joining with "_" puts
                // an underscore before ".png", giving a name shaped like Sku_yyyyMMddHHmmss_.png.
                if (_productImage != null)
                {
                    string fileName = string.Join(
                        "_",
                        _productToUpdate.Sku,
                        DateTime.Now.ToString("yyyyMMddHHmmss"),
                        ".png");

                    // Define the path for the temporary directory
                    string tempDirPath = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        "RealtimePOS",
                        "POS2_5",
                        "ScreenCapture"
                        );

                    // Check if the directory exists, and if not, create it
                    if (!Directory.Exists(tempDirPath))
                    {
                        // The shared application-data folder may not exist on a fresh machine, so
                        // it is created before the save.
                        Directory.CreateDirectory(tempDirPath);
                    }

                    // Combine the directory path and file name to get the full path of the temporary file
                    string tempFilePath = Path.Combine(tempDirPath, fileName);

                    // Save the image to the temporary file
                    try
                    {
                        // The image is disposed only after a successful save. If the save throws,
                        // the error is logged and the existence check below skips the upload.
                        _productImage.Save(tempFilePath, System.Drawing.Imaging.ImageFormat.Png);
                        _productImage.Dispose();
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    }
                      

                    if ( File.Exists(tempFilePath) )
                    {
                        // Prefixing the company code keeps keys distinct when two companies save
                        // the same Sku in the same second.
                        var s3key = string.Join(
                            "_",
                            GlobalPM.Instance.CompanyCode,
                            fileName);

                        //Create the Cloud Version 
                        try
                        {
                            // A new S3 client is built for this upload from the stored
                            // credentials, with the service URL and path style taken from the
                            // application settings. The returned value becomes the image URL.
                            var result = await
                            AWSImageTools.UploadImageOnly(
                                tempFilePath,
                                s3key, // Key to save the image as on S3
                                new AmazonS3Client(
                                    _awsSettings.AccessKey,
                                    _awsSettings.SecretAccessKey,
                                    new Amazon.S3.AmazonS3Config { ServiceURL = POS2_5.Properties.Settings.Default.S3ServiceUrl, ForcePathStyle = POS2_5.Properties.Settings.Default.S3ForcePathStyle }),
                                    _awsSettings.S3BucketName,
                                LoggingService.Instance
                                ,
                                GlobalPM.Instance.ExCoreInfo);

                            // The image record is staged only after the upload returns. If the
                            // upload throws, the error is logged, no image record is added and the
                            // product save still goes ahead.
                            var newImage = ProductImage.Create(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                            newImage.S3Key = s3key;
                            newImage.ProductId = _productToUpdate.Id;
                            newImage.ImageUrl = result;
                            newImage.Inactive = false;
                            newImage.CreatedBy = GlobalPM.Instance.Employee.EmployeeId;
                            newImage.Caption = txtCaption.Text;
                            newImage.Name = $"{_productToUpdate.Sku} DisplayImage";

                            // The product's primary image now points at the newly uploaded image.
                            _productToUpdate.PrimaryImageUrl = newImage.ImageUrl;


                            entities.Add(newImage);

                        }
                        catch (Exception ex)
                        {
                            LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                        }
                        finally
                        {
                            // Cleanup the Temporary File
                            try
                            {
                                // The temporary file is removed whether or not the upload
                                // succeeded, and any failure to delete it is ignored.
                                File.Delete(tempFilePath);
                            }
                            catch (Exception)
                            {
                            }
                        }

                        

                        s3key = null;
                        
                        
                    }

                    fileName = null;
                    tempDirPath = null;
                    tempFilePath = null;
                }
                #endregion

                ep = string.Concat(ep, Environment.NewLine, "Props all set no issue");

                // Each lookup overwrites its id only when the editor value parses as a long. A
                // null or empty selection keeps the stored value, and this vendor lookup takes
                // precedence over the vendor set earlier.
                if (long.TryParse(lookupBrand.EditValue?.ToString(), out long brandId))
                {
                    _productToUpdate.BrandId = brandId;
                }

                if (long.TryParse(lookupVendor.EditValue?.ToString(), out long vendorId))
                {
                    _productToUpdate.PrimaryVendorId = vendorId;
                }

                if (long.TryParse(lookupDepartments.EditValue?.ToString(), out long deptId))
                {
                    _productToUpdate.DepartmentCode = deptId;
                }

                if (long.TryParse(lookupCategory.EditValue?.ToString(), out long catCode))
                {
                    _productToUpdate.CategoryCode = catCode;
                }

                if (long.TryParse(lookupSubCategory.EditValue?.ToString(), out long subCatCode))
                {
                    _productToUpdate.SubCategoryCode = subCatCode;
                }

                if (long.TryParse(lookupProductStatus.EditValue?.ToString(), out long productStatusId))
                {
                    _productToUpdate.ProductStatusId = productStatusId;
                }

                // Stage the Store Qty
                if (ResultingStoreQty?.IsNullEntity == false || ResultingStoreQty?.RowState == DataRowState.Modified)
                {
                    // The store quantity row is staged when it is a real entity or has been
                    // modified.
                    entities.Add(ResultingStoreQty);
                }

                // The product is staged only if at least one assignment actually changed it.
                if (_productToUpdate.RowState == DataRowState.Modified)
                {
                    entities.Add(_productToUpdate);
                }

                // The quantity entered on the form is added to the stock, not set as the new
                // stock. An audit is written only when the quantity entered is positive, and it
                // records that quantity as the addition to the stock held before.
                if (_allowQtyUpdate)
                {
                    // The entered quantity is added to the existing stock. UoM example: 4.50 held
                    // plus 2.25 entered gives 6.75, and the audit records 2.25 added to a previous
                    // 4.50.
                    InvStoreQtyAudit qtyAudit = null;
                    if (chkIsUOM.Checked)
                    {
                        ResultingStoreQty.UOMStoreQty += spinStoreQty.Value;

                        if (spinStoreQty.Value > decimal.Zero)
                        {
                            qtyAudit = EntityTools.CreateUOMQuantityAuditRecord(
                                pm.PersistenceManager,
                                pm.CompanyCode,
                                pm.InvGroupId,
                                ResultingStoreQty.Id,
                                _productToUpdate.Id,
                                pm.Workstation.WorkstationId,
                                pm.Employee.EmployeeId,
                                _productToUpdate.PrimaryVendorId,
                                spinStoreQty.Value,
                                ResultingStoreQty.UOMStoreQty - spinStoreQty.Value,
                                isInitial: true,
                                (long)InvAdjustType.Addition,
                                (long)InvMoveType.Delivery,
                                "Receiving",
                                _productToUpdate.AverageCost,
                                _productToUpdate.Price,
                                LoggingService.Instance,
                                GlobalPM.Instance.LoggingLevel);
                        }

                    }
                    else
                    {
                        // Whole-unit stock rounds the entered value through Convert.ToInt32, so
                        // 2.6 adds 3. The audit's previous quantity is recovered by subtracting
                        // the same rounded amount.
                        ResultingStoreQty.StoreQuantity += Convert.ToInt32(spinStoreQty.Value);

                        if (Convert.ToInt32(spinStoreQty.Value) > 0)
                        {
                            qtyAudit = EntityTools.CreateQuantityAuditRecord(
                                pm.PersistenceManager,
                                pm.CompanyCode,
                                pm.InvGroupId,
                                ResultingStoreQty.Id,
                                _productToUpdate.Id,
                                pm.Workstation.WorkstationId,
                                pm.Employee.EmployeeId,
                                _productToUpdate.PrimaryVendorId,
                                Convert.ToInt32(spinStoreQty.Value),
                                ResultingStoreQty.StoreQuantity - Convert.ToInt32(spinStoreQty.Value),
                                isInitial: true,
                                (long)InvAdjustType.Addition,
                                (long)InvMoveType.Delivery,
                                "Receiving",
                                _productToUpdate.AverageCost,
                                _productToUpdate.Price,
                                LoggingService.Instance,
                                GlobalPM.Instance.LoggingLevel);
                        }
                    }
                    
                    // A newly created row is staged here as well, since the check above covers
                    // only real or modified rows.
                    if(ResultingStoreQty.RowState == DataRowState.Added || ResultingStoreQty.RowState == DataRowState.Modified )
                    {
                        entities.Add(ResultingStoreQty);
                    }

                    // The audit exists only when a positive quantity was entered, and it is linked
                    // to the resolved vendor, or 0.
                    if(qtyAudit?.IsNullEntity == false)
                    {
                        qtyAudit.ProductVendorId = ResultingProductVendor?.Id ?? 0;
                        ep = string.Concat(ep, Environment.NewLine, "InvStoreQtyAudit Created");
                        entities.Add(qtyAudit);
                    }
                }

                // The vendor is saved only when its cost or other fields changed, or when it was
                // newly created.
                if (ResultingProductVendor?.RowState == DataRowState.Modified ||
                    ResultingProductVendor?.RowState == DataRowState.Added)
                {
                    entities.Add(ResultingProductVendor);
                }

                // With nothing staged, the handler neither saves nor closes the form.
                if(entities.Count > 0)
                {
                    // Push requests are created from the same entity list before the save.
                    a2cUtilities.CreatePushRequests(
                        GlobalPM.Instance.PersistenceManager,
                        entities,
                        LoggingService.Instance,
                        GlobalPM.Instance.ExCoreInfo);
                    // The form closes with OK and exposes the product only when the save result
                    // reports Ok. Otherwise the form stays open with no message.
                    var saveOp = pm.SaveEntitesSafely(
                        entities,
                        LoggingService.Instance,
                        GlobalPM.Instance.LoggingLevel);
                    if (saveOp?.SaveResult?.Ok == true)
                    {
                        XtraMessageBox.Show(
                            $"{_productToUpdate.SkuExtended} - {_productToUpdate.Description} was updated successfully");
                        ResultingProduct = _productToUpdate;
                        DialogResult = DialogResult.OK;
                    }
                }
                

                entities = null;
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is logged and its message shown, leaving the form
                // open for another attempt.
                LoggingService.Instance.LogException(ex, pm.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
                
            }

        }

        #endregion
    }
}
