/*
 * Builds a new product from the form's inputs and saves it with the records that depend on it: a
 * store quantity, a vendor link, an optional opening-stock audit, an optional uploaded image and
 * two barcodes. ProductCreated opens a checkpoint and saves the Product alone first. It then
 * builds the dependent entities from prod.Id and saves them as one batch, and saves the barcodes
 * last. ResultingProduct, ResultingStoreQty and ResultingProductVendor expose what was created,
 * and _allowQtyUpdate carries the store-quantity outcome into the audit step. CanCreate relies on
 * _skuExists and _skuExtendedExists already being set before it runs, and the control handlers
 * show or hide fields to match their checkboxes.
 */
using Amazon;
using Amazon.S3;
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.Api2Cart_v1_1;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using POS2_5.Common;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Utilities;
using RT_CoreUi.AWS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.Products
{
    /// <summary>
    /// User can enter a product name and sku like usual. We will hide the UseAltTaxRate button, 
    /// Alt Tax Rate System pref must be enabled in order to view
    /// Hide the standard pricing fields, 
    /// The variable pricing is visibile and editable
    /// Show the standard qty pricing fields IF the track inventory is checked, else hide
    /// 
    /// </summary>
    public partial class AddProduct : XtraForm
    {


        /// <summary>
        /// Returns true only when the product save and the batch save of its dependent entities
        /// both report Ok. Each step is appended to the log string, which is written as one info
        /// entry after the try/catch. Any exception is logged, the checkpoint is rolled back, and
        /// the result stays false.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> ProductCreated()
        {

            var result = false;
            var log = "Beginning ProductCreated() Function Call";
            GlobalPM inst = GlobalPM.Instance;
            try
            {
                // Starts the checkpoint that RollbackCheckpoint undoes, both after a failed
                // product save and in the catch block below.
                inst.BeginCheckpoint();
                Product prod = Product.Create(GlobalPM.Instance.PersistenceManager, txtDescription.Text,
                                              txtSku.Text, txtSkuExt.Text, inst.CompanyCode,
                                              inst.Employee.EmployeeId,
                                              false,
                                              0);

                // The log always records IsStyle as false for products created through this path.
                log += $"{Environment.NewLine}Product IsStyle:{false}";

                prod.Description2 = txtDescription2.Text;
                prod.Description3 = txtDescription3.Text;
                prod.Description4 = txtDescription4.Text;

                prod.Size1Description = txtSize1Description.Text;
                prod.Size1 = txtSize1.Text;

                prod.Size2Description = txtSize2Description.Text;
                prod.Size2 = txtSize2.Text;

                prod.Color = txtSimpleColor.Text;

                prod.UDF1 = txtUDF1.Text;
                prod.UDF2 = txtUDF2.Text;
                prod.UDF3 = txtUDF3.Text;
                prod.UDF4 = txtUDF4.Text;
                prod.UDF5 = txtUDF5.Text;
                prod.UDF6 = txtUDF6.Text;
                prod.UDF7 = txtUDF7.Text;
                prod.UDF8 = txtUDF8.Text;

                // A variable-price product stores its min and max and gets a Price of 0.
                // InitialPrice and LastPrice copy prod.Price further down, so they become 0 too.
                // For example, min 5 and max 20 give Price, InitialPrice and LastPrice all 0.
                if (chkIsVariablePrice.Checked)
                {
                    prod.IsVariablePrice = true;
                    prod.VariableMinPrice = spinVarMinPrice.Value;
                    prod.VariableMaxPrice = spinVarMaxPrice.Value;
                    prod.Price = 0M;
                }
                else
                {
                    prod.Price = spinPrice.Value;
                }

                prod.UseAltTaxRate = chkAlternateTaxRate.Checked;
                prod.IsWebItem = chkIsWebItem.Checked;
                prod.ItemDimensions = txtDimesions.Text;
                // Base cost seeds both AverageCost and LastCost. LastCost later becomes the
                // ProductVendor cost, and AverageCost goes into the quantity audit.
                prod.AverageCost = spinBaseCost.Value;
                prod.LastCost = spinBaseCost.Value;
                prod.Msrp = spinMSRP.Value;
                prod.MinAdvertisedPrice = spinMinAdvertisedPrice.Value;
                prod.InitialPrice = prod.Price;
                prod.LastPrice = prod.Price;
                prod.WholesalePrice = spinWholeSalePrice.Value;
                prod.SupplementalTaxRequired = chkUseSupplementalTax.Checked;
                prod.SpiffAmount = spinSpiff.Value;
                prod.SkuGenerationType = 0;
                prod.PromoTag = txtPromoTag.Text;
                prod.NotesInternal = memoInternalNotes.Text;
                prod.Notes = memoNotes.Text;
                prod.ReturnRequiresManager = chkReturnRequiresManager.Checked;
                // These flags are stored inverted from their checkboxes. An unchecked Discountable
                // box gives Nondiscount true, and the same holds for Returnable and Commission.
                prod.Nondiscount = !chkDiscountable.Checked;
                prod.NonReturnable = !chkReturnable.Checked;
                // The restocking fee is only assigned for returnable items. Otherwise
                // ApplyRestockingFee keeps whatever Product.Create gave it.
                if (chkReturnable.Checked) prod.ApplyRestockingFee = chkApplyRestockingFee.Checked;
                prod.NonCommission = !chkCommission.Checked;
                prod.MfgPartNum = txtMfgPartNum.Text;
                prod.IsUOM = chkIsUOM.Checked;
                prod.WeightUnit = txtWeightUnit.Text;
                prod.IsTobacco = chkTobacco.Checked;
                prod.IsTaxable = chkTaxable.Checked;
                // When inventory is tracked, min and max are copied from the spinners. When it is
                // not, DefaultMin and DefaultMax keep their values from Create, and those values
                // still flow into CreateStoreQuantity below.
                prod.IsNonInventory = !chkTrackInventory.Checked; //make sure these toggles are set to icon right side up
                if(chkTrackInventory.Checked)
                {
                    // Convert.ToInt32 on a decimal rounds to the nearest even integer on ties, so
                    // 2.5 becomes 2 and 3.5 becomes 4.
                    prod.DefaultMin = Convert.ToInt32(spinMin.Value);
                    prod.DefaultMax = Convert.ToInt32(spinMax.Value);
                }
                prod.EnableSN = chkEnableSN.Checked;
                // The serial-number prompts are only set when serial numbers are enabled, and then
                // the complete-prompt is always on. EnforceSN is set from its checkbox either way.
                if(prod.EnableSN)
                {
                    prod.EnableSNPromptAddItem = chkPromptSNAtAdd.Checked;
                    prod.EnableSNPromptTender = chkPromptSNAtTender.Checked;
                    prod.EnableSNPromptComplete = true;
                }      
                prod.EnforceSN = chkEnforceSn.Checked;
                prod.PrimaryVendorItemNum = txtVendorItemNum.Text;
                prod.IsFood = chkFood.Checked;
                prod.PromoTag = txtPromoTag.Text;

                prod.SoldAs = txtSoldAs.Text;

                log += (Environment.NewLine + "Props all set no issue");

                // Each lookup's EditValue is parsed as a long. An empty selection gives a null
                // string, TryParse fails, and the property keeps its Create default. For example,
                // an EditValue of 42 sets BrandId to 42.
                if (long.TryParse(lookupBrand.EditValue?.ToString(), out long brandId)) prod.BrandId = brandId;

                if (long.TryParse(lookupVendor.EditValue?.ToString(), out long vendorId))
                {
                    prod.PrimaryVendorId = vendorId;
                    prod.PrimaryVendor = lookupVendor.Text;
                }
                if (long.TryParse(lookupDepartments.EditValue?.ToString(), out long deptCode))
                    prod.DepartmentCode = deptCode;

                if (long.TryParse(lookupCategory.EditValue?.ToString(), out long catagoryCode))
                    prod.CategoryCode = catagoryCode;

                if (long.TryParse(lookupSubCategory.EditValue?.ToString(), out long subcatagoryCode))
                    prod.SubCategoryCode = subcatagoryCode;

                if (long.TryParse(lookupProductStatus.EditValue?.ToString(), out long productStatusId))
                {
                    prod.ProductStatusId = productStatusId;
                    prod.ProductStatusName = lookupProductStatus.Text;
                }

                log += (Environment.NewLine + "Save Product");
                // The product is saved by itself before any dependent row is built. A null
                // wrapper, a null SaveResult or Ok being false all count as failure: the
                // checkpoint is rolled back and false is returned.
                SaveResultWrapper srProduct = GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity>() { prod }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                if (srProduct?.SaveResult?.Ok != true)
                {
                    inst.RollbackCheckpoint();
                    log += (Environment.NewLine + "Product Creation Failed: " + srProduct?.SaveResult?.Exception?.Message);
                    return false;
                }

                // ResultingProduct is set as soon as the product row saves, even if a later step
                // fails.
                ResultingProduct = prod;

                // Creates the store-quantity row for the current inventory group with the
                // product's min and max. If it comes back null or as a null entity, creation
                // carries on but _allowQtyUpdate is cleared. That keeps sq from being used in the
                // quantity block.
                InvStoreQty sq = InvStoreQtyUtil.CreateStoreQuantity(GlobalPM.Instance.PersistenceManager,
                                                                     GlobalPM.Instance.CompanyCode,
                                                                     GlobalPM.Instance.InvGroupId,
                                                                     prod.Id,
                                                                     prod.SkuExtended,
                                                                     prod.DefaultMin,
                                                                     prod.DefaultMax,
                                                                     LoggingService.Instance,
                                                                     GlobalPM.Instance.ExCoreInfo);
                if (sq != null && !sq.IsNullEntity)
                {
                    ResultingStoreQty = sq;
                    log += (Environment.NewLine + "InvStoreQty Created");
                }
                else
                {
                    log += (Environment.NewLine + "InvStoreQty Creation Failed! Continuing on");
                    _allowQtyUpdate = false;
                }

                // A product with no primary vendor passes 0 here through GetValueOrDefault. The
                // vendor cost mirrors the base cost entered on the form.
                ProductVendor pv = ProductVendor.Create(inst.PersistenceManager, inst.CompanyCode, prod.Id, prod.PrimaryVendorId.GetValueOrDefault(), prod.SkuExtended, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                pv.Cost = prod.LastCost;
                log += (Environment.NewLine + "ProductVendor Created");

                // eList gathers every dependent entity so they can be pushed together in the batch
                // save further down.
                EntityList<Entity> eList = new EntityList<Entity>()
                {
                    pv
                };
                if (_allowQtyUpdate)
                {
                    InvStoreQtyAudit audit = null;

                    // Unit-of-measure items keep a decimal quantity, and other items keep an
                    // integer. Either way, an audit record is created only when the entered
                    // quantity is above zero. The audit is labeled as Receiving and carries the
                    // average cost and price.
                    if (chkIsUOM.Checked)
                    {
                        sq.UOMStoreQty = spinStoreQty.Value;
                        if (sq.UOMStoreQty > 0M)
                            audit = EntityTools.CreateUOMQuantityAuditRecord(inst.PersistenceManager,
                                                                        inst.CompanyCode,
                                                                        inst.InvGroupId,
                                                                        sq.Id,
                                                                        prod.Id,
                                                                        inst.Workstation.WorkstationId,
                                                                        inst.Employee.EmployeeId,
                                                                        prod.PrimaryVendorId,
                                                                        sq.UOMStoreQty,
                                                                        0M, true, 1L,
                                                                        7L,
                                                                        "Receiving",
                                                                        prod.AverageCost,
                                                                        prod.Price,
                                                                        LoggingService.Instance,
                                                                        GlobalPM.Instance.LoggingLevel);
                    }
                    else
                    {
                        // The spinner value is rounded to an integer, so 3.6 stores 4. For non-UOM
                        // items, HandleUOMCheckChanged keeps the spinner in whole steps.
                        sq.StoreQuantity = Convert.ToInt32(spinStoreQty.Value);

                        if (sq.StoreQuantity > 0)
                            audit = EntityTools.CreateQuantityAuditRecord(inst.PersistenceManager,
                                                                          inst.CompanyCode,
                                                                          inst.InvGroupId,
                                                                          sq.Id,
                                                                          (Int64)prod.Id,
                                                                          inst.Workstation.WorkstationId,
                                                                          inst.Employee.EmployeeId,
                                                                          prod.PrimaryVendorId,
                                                                          sq.StoreQuantity,
                                                                          0, true, 1L,
                                                                          7L,
                                                                          "Receiving",
                                                                          prod.AverageCost,
                                                                          prod.Price,
                                                                          LoggingService.Instance,
                                                                          GlobalPM.Instance.LoggingLevel);
                    }
                    // The store quantity is queued only if it is new or changed, so an unchanged
                    // row is not sent again.
                    if (sq.RowState == DataRowState.Added || sq.RowState == DataRowState.Modified)
                        eList.Add(sq);


                    // Links the audit to the vendor record created above before queuing it.
                    if (audit != null && !audit.IsNullEntity)
                    {
                        audit.ProductVendorId = pv.Id;
                        log += (Environment.NewLine + "InvStoreQtyAudit Created");
                        eList.Add(audit);
                    }
                }

                //we need to up here if we have a file 
                if (_productImage != null)
                {
                    // Joins the sku, a yyyyMMddHHmmss timestamp and ".png" with underscores, so
                    // sku ABC gives ABC_<timestamp>_.png with an underscore before the extension.
                    string fileName = String.Join("_", prod.Sku, DateTime.Now.ToString("yyyyMMddHHmmss"), ".png");
                    // The image is first written to a folder under the common application data
                    // directory, which is created if it is missing.
                    string tmpDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"DaldaRix\POS2_5\ScreenCapture");
                    if (!Directory.Exists(tmpDir)) Directory.CreateDirectory(tmpDir);
                    string wholePath = Path.Combine(tmpDir, fileName);

                    //save the image to our temp location
                    try
                    {
                        // A failed save is logged and swallowed. The File.Exists check below then
                        // skips the upload, and the product still saves without an image.
                        _productImage.Save(wholePath, ImageFormat.Png);
                        _productImage.Dispose(); //free that mem now.
                    }
                    catch (Exception ex1)
                    {
                        LoggingService.Instance.LogException(ex1, GlobalPM.Instance.ExCoreInfo);
                    }

                    if (File.Exists(wholePath))
                    {
                        //we need to upload our S3 Object and get a fresh keyname and URL to set in our prod.
                        //convert our keyname for uploading the image to Amazon S3 bucket, 
                        //we will use the Company Code as the Folder name in our bucket for updating our prod images

                        string s3Key = String.Join("_", GlobalPM.Instance.CompanyCode, fileName);
                        // The S3 key prefixes the file name with the company code and an
                        // underscore. The client is built from _awsSettings credentials plus the
                        // ServiceURL and ForcePathStyle app settings. If the upload or entity
                        // setup throws, the exception is logged and no image entity is queued, but
                        // the product batch still saves. The finally block always deletes the temp
                        // file and ignores any error doing so.
                        try
                        {
                            //upload our image to the S3 Bucket for this company.
                            string imageUrl = await AWSImageTools.UploadImageOnly(wholePath, s3Key, new AmazonS3Client(_awsSettings.AccessKey, _awsSettings.SecretAccessKey, new Amazon.S3.AmazonS3Config { ServiceURL = POS2_5.Properties.Settings.Default.S3ServiceUrl, ForcePathStyle = POS2_5.Properties.Settings.Default.S3ForcePathStyle }), _awsSettings.S3BucketName, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                            //now we need to create a new ProductImage Entity to be added to our other ADD/UPDATE entities to push to server to our Products Table
                            //for further update/deletion of product images from S3 later.
                            ProductImage pi = RT2_5.Models.ProductImage.Create(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            // The stored S3 key and URL let the image row be found again for later
                            // updates or deletion.
                            pi.S3Key = s3Key;
                            pi.ProductId = prod.Id;
                            pi.ImageUrl = imageUrl;
                            pi.Inactive = false;
                            pi.CreatedBy = GlobalPM.Instance.Employee.EmployeeId;
                            pi.Caption = txtCaption.Text;
                            // The image name is the sku followed by " DisplayImage".
                            pi.Name = prod.Sku + " DisplayImage";

                            //we need to now track the PrimaryImageProps via the Product Row, so we will also set those Props -short term.
                            prod.PrimaryImageUrl = pi.ImageUrl;

                            // prod.PrimaryImageUrl was set just above, so the product row also
                            // carries the uploaded URL.
                            eList.Add(pi);
                        } 
                        catch (Exception ex)
                        {
                            LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                        }
                        finally
                        {
                            //delete our local temp file
                            try
                            {
                                // Note that no lock is put on the
                                // file and the possibility exists
                                // that another process could do
                                // something with it between
                                // the calls to Exists and Delete.
                                File.Delete(wholePath);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }

                //check to see if we need to add to our api2cart queue                
                if (!GlobalPM.Instance.IsApi2Cart_v1_1 && prod.IsWebItem)
                {
                    // Push requests are made only for web items when the IsApi2Cart_v1_1 flag is
                    // off. The call receives eList after every dependent entity has been added.
                    a2cUtilities.CreatePushRequests(GlobalPM.Instance.PersistenceManager, eList, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                }

                // ResultingProductVendor and the barcodes are only produced when this batch save
                // reports Ok. Otherwise result stays false.
                var srw = GlobalPM.Instance.SaveEntitesSafely(eList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                if (srw?.SaveResult?.Ok == true)
                {

                    ResultingProductVendor = pv;
                    // Two barcodes are created: "P-" plus the product Id, for example P-1234 for
                    // Id 1234, and the extended sku.
                    var pbSku = ProductBarcode.Create(inst.PersistenceManager, inst.CompanyCode, prod.Id, $"P-{prod.Id}", LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    var pbSkuExt = ProductBarcode.Create(inst.PersistenceManager, inst.CompanyCode, prod.Id, prod.SkuExtended, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                    SaveResultWrapper srwBarcode = GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity>() { pbSku, pbSkuExt }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    
                    // result becomes true only after the barcode save call has returned.
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // The exception message is added to the log, logged with its details, and the
                // checkpoint is rolled back.
                log += (Environment.NewLine + ex.Message);
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                inst.RollbackCheckpoint();
            }

            // The accumulated log is written once here, after the try/catch.
            LoggingService.Instance.LogInfo(log, GlobalPM.Instance.LoggingLevel);
            return result;
        }

        /// <summary>
        /// The one input string is matched against both the Sku and SkuExtended columns, and the
        /// two clauses are combined with Or. The method returns true if any row matches either
        /// column.
        /// </summary>
        private bool VerifySkuAndSkuExtDontExistAlready(String sku)
        {
            using (viewProductSkuExtendedListService itemService = new viewProductSkuExtendedListService())
            {
                IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(viewProductSkuExtendedList));
                query.AddClause(viewProductSkuExtendedListDataRow.SkuEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, sku);
                query.AddClause(viewProductSkuExtendedListDataRow.SkuExtendedEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, sku);
                query.AddOperator(IdeaBlade.Persistence.EntityBooleanOp.Or);

                var results = itemService.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                return results.Count() > 0;
            }
        }

        /// <summary>
        /// Searches active entries by sku, then counts only returned rows whose Sku passes
        /// BoolCompare.IsEqual against the input. It returns true if at least one does.
        /// </summary>
        private bool DoesSkuExist(String sku)
        {
            using (viewProductSkuExtendedListService listService = new viewProductSkuExtendedListService())
            {
                viewProductSkuExtendedListSearchDTO searchDTO = new viewProductSkuExtendedListSearchDTO(){ Sku = sku, Inactive = false };
                var results = listService.SearchBy(GlobalPM.Instance.PersistenceManager, searchDTO, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                return results.Count(i => BoolCompare.IsEqual(i.Sku, sku)) > 0;
            }
        }

        /// <summary>
        /// Same as DoesSkuExist but for the extended sku: it searches active entries and keeps only
        /// rows whose SkuExtended compares equal.
        /// </summary>
        private bool DoesSkuExtendedExist(String skuExtended)
        {
            using (viewProductSkuExtendedListService listService = new viewProductSkuExtendedListService())
            {
                viewProductSkuExtendedListSearchDTO searchDTO = new viewProductSkuExtendedListSearchDTO() { SkuExtended = skuExtended, Inactive = false };
                var results = listService.SearchBy(GlobalPM.Instance.PersistenceManager, searchDTO, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                return results.Count(i => BoolCompare.IsEqual(i.SkuExtended, skuExtended)) > 0;
            }
        }


        /// <summary>
        /// Duplicate sku checks come first, each with its own message and an immediate false. The
        /// required fields are then collected into one message. For example, an empty description
        /// and no vendor list Description and Vendor on separate lines. An exception is logged,
        /// shown to the user, and returns false.
        /// </summary>
        private bool CanCreate()
        {
            var errMsg = String.Empty;
            try
            {
                if (_skuExists)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("The Sku is already in use! Please Enter a new SKU to continue");
                    return false;
                }

                if (_skuExtendedExists)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("The SkuExtended is already in use! Please enter a new SkuExtended to continue.");
                    return false;
                }

                // A description of only whitespace counts as missing. Vendor and Department are
                // checked only for a null EditValue.
                if (String.IsNullOrWhiteSpace(txtDescription.Text))
                {
                    errMsg += ("Description" + Environment.NewLine);
                }

                if (lookupVendor.EditValue == null)
                {
                    errMsg += ("Vendor" + Environment.NewLine);
                }

                if (lookupDepartments.EditValue == null)
                {
                    errMsg += ("Department" + Environment.NewLine);
                }

                if (!String.IsNullOrWhiteSpace(errMsg))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("These fields are required:" + Environment.NewLine + errMsg);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                return false;
            }
        }

        private void bgwSaveProduct_DoWork(object sender, DoWorkEventArgs e)
        {

        }


        private void flowLayoutProperties_Paint(object sender, PaintEventArgs e)
        {

        }

        #region Control Events
        private void chkIsVariablePrice_CheckedChanged(object sender, EventArgs e)
        {
            HandleIsVarPriceCheckChanged();
        }

        /// <summary>
        /// Checking the box shows the min and max price rows and hides the price and wholesale
        /// rows. ProductCreated still reads the wholesale spinner either way.
        /// </summary>
        private void HandleIsVarPriceCheckChanged()
        {
            var var = chkIsVariablePrice.Checked;
            tblVarMinPrice.Visible = var;
            tblVarMaxPrice.Visible = var;
            tblPrice.Visible = !var;
            tblWholesalePrice.Visible = !var;
        }

        private void chkTrackInventory_CheckedChanged(object sender, EventArgs e)
        {
            HandleTrackInvCheckedChanged();
        }

        /// <summary>
        /// Min and max rows are visible only while inventory is tracked, matching ProductCreated,
        /// which copies them only in that case.
        /// </summary>
        private void HandleTrackInvCheckedChanged()
        {
            tblMinQty.Visible = chkTrackInventory.Checked;
            tblMaxQty.Visible = chkTrackInventory.Checked;
        }

        private void chkIsUOM_CheckedChanged(object sender, EventArgs e)
        {
            HandleUOMCheckChanged();
        }

        /// <summary>
        /// Unit-of-measure mode shows the unit label and lets the quantity spinner take decimals in
        /// steps of 0.01. Otherwise it steps by 1, matching the decimal UOMStoreQty and integer
        /// StoreQuantity used when saving.
        /// </summary>
        private void HandleUOMCheckChanged()
        {
            tblUnitLable.Visible = chkIsUOM.Checked;
            spinStoreQty.Properties.IsFloatValue = chkIsUOM.Checked;
            spinStoreQty.Properties.Increment = chkIsUOM.Checked ? .01M : 1M;
        }

        #endregion
    }
}
