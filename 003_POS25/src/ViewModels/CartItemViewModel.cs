/*
 * Builds a cart line view model from a saved transaction detail row, a product view row and an
 * optional store-inventory row by copying their fields into this view model's properties.
 * Line-level values such as quantity, discounts, work-order links, tax rates and the UOM flag come
 * from the detail row. Catalog data such as SKU, sizes, descriptions, department and costs comes
 * from the product row. For flash items, values stored on the detail row replace the product data,
 * and the department is resolved by looking up its stored description. Failures are logged and
 * rethrown, and BuildOriginalValues runs in every case.
 */
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence.Rdb;
using System.Windows.Forms;

namespace POS2_5.ViewModels
{
    public partial class CartItemViewModel : ProductViewModel
    {
        /// <summary>
        /// The sequenceNum parameter becomes AddSequenceNum and isNew becomes IsNew;
        /// viewInvStoreQty may be null, while transactionDetail and viewProduct are dereferenced at
        /// once and must not be.
        /// </summary>
        public CartItemViewModel(int sequenceNum, TransactionDetail transactionDetail, viewProductRecoverTransaction viewProduct, viewInvStoreQty viewInvStoreQty, ILoggingService logger, bool isNew = false)
            : base()
        {
            try
            {
                TransactionDetail = transactionDetail;
                CustomerPriceBookUsed = transactionDetail.CustomerPriceBookUsed;
                LastModified = transactionDetail.ModifyDate;
                ProductId = viewProduct.Id;
                IsSpecialOrder = transactionDetail.IsSpecialOrder;
                OnWorkOrder = transactionDetail.OnWorkOrder;
                WorkOrderId = transactionDetail.WorkOrderId;
                WorkOrderNumber = transactionDetail.WorkOrderNum;
                TransactionShippingDetailId = transactionDetail.TransactionShippingDetailId;
                IsShipped = transactionDetail.IsShipped;
                // A null PickedUp value on the detail row becomes false.
                PickedUp = transactionDetail.PickedUp.GetValueOrDefault();
                SpecialPO_Id = transactionDetail.SpecialPOId;
                // A fresh Guid is generated on every construction, so two view models built from
                // the same detail row get different Guids.
                Guid = Guid.NewGuid();
                IsFlashItem = transactionDetail.IsFlashItem;
                // Only a strictly negative quantity marks a return; a zero quantity is treated as
                // a sale line.
                IsReturnItem = transactionDetail.Quantity < 0;
                IsArPayment = transactionDetail.IsArPayment;
                IsLabor = transactionDetail.IsLabor;
                IsCaseProduct = viewProduct.IsCaseProduct;
                IsFood = viewProduct.IsFood;
                IsTobacco = viewProduct.IsTobacco;
                IsUOM = viewProduct.IsUOM;
                IsVariablePrice = viewProduct.IsVariablePrice;
                AddSequenceNum = sequenceNum;
                ManualPriceChange = transactionDetail.ManualPriceChange;
                // When the line was sold by unit of measure, the UOM quantity is shown instead of
                // the base quantity.
                Quantity = transactionDetail.UOMUsed ? transactionDetail.UOMQty : transactionDetail.Quantity;
                _logger = logger;
                BundleGUID = transactionDetail.BundleGUID;
                BundleId = transactionDetail.BundleId;
                ManagerOverrideId = transactionDetail.ManagerOverrideId;
                if (BundleId != null)
                {
                    Description = "Bundle - " + Description;
                }
                // A missing or null-entity store row leaves UseStorePrice and AvailableQuantity at
                // their existing values.
                if (viewInvStoreQty != null && !viewInvStoreQty.IsNullEntity)
                {
                    UseStorePrice = viewInvStoreQty.UseStorePrice;
                    // The store row's own IsUOM flag chooses which quantity column counts as
                    // available stock.
                    AvailableQuantity = viewInvStoreQty.IsUOM ? viewInvStoreQty.UOMStoreQty : viewInvStoreQty.StoreQuantity;
                }
                IsNew = isNew;
                Sku = viewProduct.Sku;
                SkuExtended = viewProduct.SkuExtended;
                Size1 = viewProduct.Size1;
                Size1Description = viewProduct.Size1Description;
                Size2 = viewProduct.Size2;
                Size2Description = viewProduct.Size2Description;
                Color = viewProduct.Color;
                Description = viewProduct.Description;
                Description2 = viewProduct.Description2;
                Description3 = viewProduct.Description3;
                Description4 = viewProduct.Description4;
                Department = viewProduct.Department;
                // A null department code on the product becomes 0.
                DepartmentCode = viewProduct.DepartmentCode ?? 0;
                Category = viewProduct.Category;
                CategoryCode = viewProduct.CategoryCode;
                SubCategory = viewProduct.SubCategory;
                SubCategoryCode = viewProduct.SubCategoryCode;
                Brand = viewProduct.Brand;
                BrandId = viewProduct.BrandId;
                UDF1 = viewProduct.Udf1;
                UDF2 = viewProduct.Udf2;
                UDF3 = viewProduct.Udf3;
                UDF4 = viewProduct.Udf4;
                UDF5 = viewProduct.Udf5;
                UDF6 = viewProduct.Udf6;
                UDF7 = viewProduct.Udf7;
                UDF8 = viewProduct.Udf8;
                Notes = viewProduct.Notes;
                InternalNotes = viewProduct.NotesInternal;
                TransactionDetailId = transactionDetail.Id;
                TransactionId = transactionDetail.TransactionId;
                // A null discount reason becomes an empty string, so later reads need no null
                // check.
                DiscountReason = transactionDetail.DiscountReason ?? String.Empty;
                DiscountPercent = transactionDetail.DiscPerc.GetValueOrDefault();
                DiscountAmount = transactionDetail.DiscountAmount;
                // The related Product entity of the detail row is read here, so that navigation
                // must resolve.
                IsNonInventory = transactionDetail.Product.IsNonInventory;
                Commissions = new ObservableCollection<CommissionViewModel>();
                Promotions = new ObservableCollection<PromotionViewModel>();
                ProductStatusId = viewProduct.ProductStatusId;
                PromotionId = transactionDetail.PromotionId;
                // A null or zero PromotionId gives false, because a lifted comparison with null is
                // false; only a positive id counts as applied.
                PromotionApplied = transactionDetail.PromotionId > 0;
                CouponId = transactionDetail.CouponId;
                // The same rule applies to coupons: only a positive CouponId sets CouponApplied.
                CouponApplied = transactionDetail.CouponId > 0;
                Tax = transactionDetail.Tax.GetValueOrDefault();
                Spiffs = new ObservableCollection<SpiffViewModel>();
                SpiffAmount = transactionDetail.SpiffAmount;
                WholesalePrice = viewProduct.WholesalePrice;
                WeightUnit = viewProduct.WeightUnit;
                // This assignment replaces the product's IsUOM value set earlier, so the detail
                // row's UOMUsed flag decides the final value.
                IsUOM = transactionDetail.UOMUsed;
                LineItemCustomerCode = transactionDetail.LineItemCustomerCode;
                AverageCost = viewProduct.AverageCost;
                LastCost = viewProduct.LastCost;
                LastPrice = viewProduct.LastPrice;
                EnableSN = viewProduct.EnableSN;
                EnforceSN = viewProduct.EnforceSN;
                // For a positive line-item customer code, the name and phone are reset to empty
                // strings rather than loaded here.
                if (LineItemCustomerCode != null && LineItemCustomerCode > 0)
                {
                    LineItemCustomerName = "";
                    LineItemCustomerPhone = "";
                }
                // The unit price and discount are added back together, so Price holds the
                // pre-discount price; a unit price of 8.00 with a 2.00 discount gives 10.00.
                Price = transactionDetail.UnitPrice + transactionDetail.DiscountAmount;
                //logic for flash item
                if (IsFlashItem)
                {
                    Description = transactionDetail.FlashDescription;
                    // A zero flash price keeps the price computed above; in the example,
                    // FlashPrice 0 leaves Price at 10.00.
                    if (transactionDetail.FlashPrice != 0.0m)
                    {
                        Price = transactionDetail.FlashPrice;
                    }
                    // The catalog price is set to whichever price was chosen, flash or computed.
                    CatalogPrice = Price;
                    Sku = transactionDetail.FlashBarcode;
                    SkuExtended = transactionDetail.FlashBarcode;
                    Barcode = transactionDetail.FlashBarcode;
                    IsNonReturnable = transactionDetail.FlashIsNonReturnable;
                    NonCommission = transactionDetail.FlashIsNonCommission;
                    Size1 = transactionDetail.FlashSize1;
                    Size2 = transactionDetail.FlashSize2;
                    Color = transactionDetail.FlashColor;
                    Color = transactionDetail.FlashColor;
                    FlashVendorId = transactionDetail.FlashVendorId;
                    PrimaryVendor = transactionDetail.PrimaryVendor;
                    PrimaryVendorItemNum = transactionDetail.FlashBarcode;
                    // Flash items are always marked non-discountable, whatever the detail row
                    // holds.
                    IsNonDiscount = true;
                    IsTaxable = transactionDetail.FlashIsTaxable;
                    //get dept
                    var dept = EntityTools.GetDepartmentByDescription(GlobalPM.Instance.PersistenceManager, transactionDetail.FlashDepartment, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    // If no matching department is found, the product row's department and code
                    // are kept.
                    if (dept != null && !dept.IsNullEntity)
                    {
                        Department = dept.Description;
                        DepartmentCode = dept.DepartmentCode;
                    }
                }

                // Initialize tax rates
                Tax = transactionDetail.Tax.GetValueOrDefault();
                // These rates are taken as recorded on the detail row, so they are not
                // recalculated from current tax settings.
                AppliedTaxRate = transactionDetail.RecordedTaxRate;
                StateTaxRate = transactionDetail.StateTaxRate;
                CountyTaxRate = transactionDetail.CountyTaxRate;
                CityTaxRate = transactionDetail.CityTaxRate;
                SupplementalTaxRate = transactionDetail.SupplementalTaxRate;
                WholesaleTaxRate = transactionDetail.WholesaleTaxRate;
                FoodTaxRate = transactionDetail.FoodTaxRate;
                TobaccoTaxRate = transactionDetail.TobaccoTaxRate;
                // This reads through the TransactionDetail property assigned at the start of the
                // constructor, which holds the same object as the parameter.
                AltTaxRate = TransactionDetail.AltTaxRate;
                UseAltTaxRate = viewProduct.UseAltTaxRate;

                PromoTag = viewProduct.PromoTag;
                OnWorkOrder = transactionDetail.OnWorkOrder;
                WorkOrderId = transactionDetail.WorkOrderId;
                WorkOrderNumber = transactionDetail.WorkOrderNum;
                // A null or negative multiplier becomes 0, since a comparison with null is false;
                // -1 gives 0 and 1.5 stays 1.5.
                DeptLoyaltyMultiplier = viewProduct.DeptLoyaltyMultiplier >= 0 ? viewProduct.DeptLoyaltyMultiplier.Value : 0;
            }
            catch (Exception ex)
            {
                // The logger is assigned partway through the try block, so the parameter is used
                // when an exception is thrown before that assignment.
                (_logger ?? logger)?.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                // Rethrowing with a bare throw keeps the original stack trace for the caller.
                throw;
            }
            finally
            {
                // Runs even when a step above throws, so the original-value snapshot always
                // exists; after a failure the exception is rethrown, so no partially built item
                // reaches the caller.
                BuildOriginalValues();
            }
        }
    }
}
