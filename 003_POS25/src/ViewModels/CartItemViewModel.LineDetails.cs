/*
 * Builds a cart line view model from a stored transaction detail row, a product lookup row and an
 * optional store-quantity recall row, then records a snapshot of its property values so later
 * edits can be detected. The constructor copies fields, derives quantity, return status and price,
 * overlays flash-item data last, and calls BuildOriginalValues in its finally block even after a
 * logged exception. The Set methods attach customer, promotion, commission and spiff data
 * afterward. HasChanges reflects over the property list held by GlobalPM, minus an exclude list,
 * and compares each settable value against that snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Collections.ObjectModel;

using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;

namespace POS2_5.ViewModels
{
    public partial class CartItemViewModel : ProductViewModel
    {
        public CartItemViewModel(int sequenceNum, TransactionDetail transactionDetail, procGetProductsByTransactionId viewProduct, procTransRecallQtys recallQtys, ILoggingService logger, bool isNew = false)
        {
            // These are created before the try block so the snapshot and HasChanges always have a
            // dictionary and exclude list, even if population fails partway; the exclude list
            // keeps HasChanges itself out of the snapshot and out of its own comparison.
            _originalValues = new Dictionary<string, object>();
            _fieldExludeList = new List<string>() { "HasChanges" };
            _cartItemGuid = Guid.NewGuid();

            try
            {
                TransactionDetail = transactionDetail;
                CustomerPriceBookUsed = transactionDetail.CustomerPriceBookUsed;
                LastModified = transactionDetail.ModifyDate;
                ProductId = viewProduct.Id;

                // A line counts as a return when either the base quantity or the UOM quantity is
                // negative, whichever one is used for Quantity below.
                IsReturnItem = transactionDetail.Quantity < 0 || transactionDetail.UOMQty < 0;

                TransactionShippingDetailId = transactionDetail.TransactionShippingDetailId;
                IsShipped = transactionDetail.IsShipped;
                PickedUp = transactionDetail.PickedUp ?? false;
                PickedUpOn = TransactionDetail.PickedUpOn;
                SpecialPO_Id = transactionDetail.SpecialPOId;
                AddSequenceNum = sequenceNum;

                OnWorkOrder = transactionDetail.OnWorkOrder;
                WorkOrderId = transactionDetail.WorkOrderId;
                WorkOrderNumber = transactionDetail.WorkOrderNum;

                IsUOM = transactionDetail.UOMUsed;
                IsSpecialOrder = transactionDetail.IsSpecialOrder;
                
                // The displayed quantity follows the unit the sale was recorded in; for example,
                // UOMUsed true with UOMQty 2 and Quantity 24 gives Quantity 2.
                Quantity = transactionDetail.UOMUsed ? transactionDetail.UOMQty : transactionDetail.Quantity;
                
                _logger = logger;
                Guid = Guid.NewGuid();
                
                Sku = viewProduct.Sku;
                SkuExtended = viewProduct.SkuExtended;
                Description = viewProduct.Description;
                Description2 = viewProduct.Description2;
                Description3 = viewProduct.Description3;
                Description4 = viewProduct.Description4;
                Size1Description = viewProduct.Size1Description;
                Size1 = viewProduct.Size1;
                Size2Description = viewProduct.Size2Description;
                Size2 = viewProduct.Size2;
                Color = viewProduct.Color;
                DepartmentCode = viewProduct.DepartmentCode;
                CategoryCode = viewProduct.CategoryCode;
                UDF1 = viewProduct.Udf1;
                UDF2 = viewProduct.Udf2;
                UDF3 = viewProduct.Udf3;
                UDF4 = viewProduct.Udf4;
                UDF5 = viewProduct.Udf5;
                UDF6 = viewProduct.Udf6;
                UDF7 = viewProduct.Udf7;
                UDF8 = viewProduct.Udf8;
                ManualPriceChange = transactionDetail.ManualPriceChange;
                ManagerOverrideId = transactionDetail.ManagerOverrideId;

                LabelLayoutId = viewProduct.LabelLayoutId;
                LastCost = viewProduct.LastCost ?? 0M;
                LastPrice = viewProduct.LastPrice;
                Margin = viewProduct.Margin;
                MfgPartNum = viewProduct.MfgPartNum;
                MinAdvertisedPrice = viewProduct.MinAdvertisedPrice;
                MinAgeRestriction = viewProduct.MinAgeRestriction;
                IsAgeRestricted = viewProduct.IsAgeRestricted;
                IsArPayment = viewProduct.IsARPayment;
                IsCaseProduct = viewProduct.IsCaseProduct;
                IsFlashItem = viewProduct.IsFlashItem;
                IsFood = viewProduct.IsFood;
                IsGiftCard = viewProduct.IsGiftCard;
                IsLabor = viewProduct.IsLabor;
                IsNonInventory = viewProduct.IsNonInventory;
                IsStyleItem = viewProduct.IsStyleItem;
                IsTobacco = viewProduct.IsTobacco;
                IsUOM = viewProduct.IsUOM;
                IsVariablePrice = viewProduct.IsVariablePrice;
                VariableMaxPrice = viewProduct.VariableMaxPrice ?? 0M;
                VariableMinPrice = viewProduct.VariableMinPrice ?? 0M;
                IsWebFeatured = viewProduct.IsWebFeatured;
                IsWebItem = viewProduct.IsWebItem;
                IsWebPublished = viewProduct.IsWebPublished;
                ItemDimensions = viewProduct.ItemDimensions;
                MSRP = viewProduct.Msrp;
                NonCommission = viewProduct.NonCommission;
                IsNonDiscount = viewProduct.Nondiscount;
                IsNonReturnable = viewProduct.NonReturnable;
                // Line-level notes typed on the transaction win over the product's notes; blank or
                // whitespace-only detail notes fall back to the product text.
                Notes = !string.IsNullOrWhiteSpace(transactionDetail.Notes) ? transactionDetail.Notes : viewProduct.Notes;
                InternalNotes = viewProduct.NotesInternal;
                PrimaryImage = viewProduct.PrimaryImageUrl;
                PrimaryVendor = viewProduct.PrimaryVendor;
                PrimaryVendorId = viewProduct.PrimaryVendorId;
                PrimaryVendorItemNum = viewProduct.PrimaryVendorItemNum;
                Inactive = viewProduct.ProductInactive;

                EnableSN = viewProduct.EnableSN;
                EnforceSN = viewProduct.EnforceSN;
                SpiffAmount = viewProduct.SpiffAmount;
                WeightUnit = viewProduct.WeightUnit;
                WholesalePrice = viewProduct.WholesalePrice;
                SupplementalTaxRequired = viewProduct.SupplementalTaxRequired;
                AverageCost = viewProduct.AverageCost;

                BundleGUID = transactionDetail.BundleGUID;
                BundleId = transactionDetail.BundleId;

                EnableSN = viewProduct.EnableSN;
                EnforceSN = viewProduct.EnforceSN;

                // The bundle prefix is added to the product description, but a flash item later
                // replaces Description entirely, so the prefix does not survive for flash bundle
                // lines.
                if(BundleId != null)
                {
                    Description = "Bundle - " + Description;
                }

                IsTaxable = viewProduct.IsTaxable;

                // A null-entity recall row is treated like no row here, so AvailableQuantity is
                // left unset; the quantity chosen follows the recall row's own UOM flag, not the
                // transaction detail's.
                if (recallQtys != null && !recallQtys.IsNullEntity)
                {
                    UseStorePrice = recallQtys.UseStorePrice;
                    AvailableQuantity = recallQtys.IsUOM ? recallQtys.UOMStoreQty : recallQtys.StoreQuantity;
                }

                IsNew = isNew;
                TransactionDetailId = transactionDetail.Id;
                TransactionId = transactionDetail.TransactionId;
                DiscountReason = transactionDetail.DiscountReason ?? string.Empty;
                DiscountPercent = transactionDetail.DiscPerc ?? 0;
                DiscountAmount = transactionDetail.DiscountAmount;
                IsNonInventory = viewProduct.IsNonInventory;

                Commissions = new ObservableCollection<CommissionViewModel>();
                Promotions = new ObservableCollection<PromotionViewModel>();
                ProductStatusId = viewProduct.ProductStatusId;

                // A promotion or coupon counts as applied only for an id greater than zero, so a
                // zero or missing id leaves the flag false.
                PromotionApplied = transactionDetail.PromotionId > 0;
                CouponId = transactionDetail.CouponId;
                CouponApplied = transactionDetail.CouponId > 0;
                Tax = transactionDetail.Tax ?? 0M;
                Spiffs = new ObservableCollection<SpiffViewModel>();
                LineItemCustomerCode = transactionDetail.LineItemCustomerCode;
                IsNonDiscount = viewProduct.Nondiscount;

                // Store price fields are set from recallQtys whenever it is non-null, including a
                // null entity, and fall back to false and 0 otherwise; the price branches below
                // may override them again.
                UseStorePrice = recallQtys != null ? recallQtys.UseStorePrice : false;
                StorePrice = recallQtys != null ? recallQtys.StorePrice : 0M;
                CatalogPrice = viewProduct.CatalogPrice;
                PromotionId = transactionDetail.PromotionId;

                // Positive quantities take the stored unit price plus the stored discount amount,
                // for example unit price 8 with discount 2 gives Price 10.
                if (Quantity > 0)
                {
                    //this is an item with a positive quantity
                    Price = transactionDetail.UnitPrice + DiscountAmount;

                    // Only non-bundle variable-price lines drop the store price and keep the price
                    // originally recorded on the detail row.
                    if (BundleId == null)
                    {
                        if (IsVariablePrice)
                        {
                            UseStorePrice = false;
                            StorePrice = 0;
                            Orig_VarPrice = transactionDetail.OrigPrice;
                        }
                    }
                }
                else if (IsReturnItem)
                {
                    // This branch is reached when Quantity is zero or negative and either recorded
                    // quantity is negative, so a line whose chosen quantity is zero but whose
                    // other quantity is negative is priced as a return.
                    if (IsVariablePrice)
                    {
                        UseStorePrice = false;
                        StorePrice = 0;
                        // A positive stored unit price is made negative after removing the
                        // discount: unit 10, discount 2 gives -8; an already negative unit price
                        // has the discount subtracted, so unit -10, discount 2 gives -12.
                        Price = transactionDetail.UnitPrice > 0M ? 0M - (transactionDetail.UnitPrice - DiscountAmount) : transactionDetail.UnitPrice - DiscountAmount;
                    }
                    else
                    {
                        // Same price formula as the variable-price case; only the store price and
                        // catalog price handling differs.
                        Price = transactionDetail.UnitPrice > 0M ? 0M - (transactionDetail.UnitPrice - DiscountAmount) : transactionDetail.UnitPrice - DiscountAmount;
                        UseStorePrice = recallQtys != null ? recallQtys.UseStorePrice : false;
                        StorePrice = recallQtys != null ? recallQtys.StorePrice : 0M;
                        CatalogPrice = viewProduct.CatalogPrice;
                    }
                }
                else
                {
                    //this is an item with a zero quantity
                    CatalogPrice = viewProduct.CatalogPrice;
                    // Zero-quantity lines use the same unit-price-plus-discount formula as
                    // positive lines.
                    Price = transactionDetail.UnitPrice + transactionDetail.DiscountAmount;
                }

                // Flash items run after pricing so their recorded data overrides the product row;
                // FlashPrice replaces Price only when it is non-zero, and CatalogPrice is then
                // pinned to whatever Price ended up as.
                if (IsFlashItem)
                {
                    Description = transactionDetail.FlashDescription;
                    if (transactionDetail.FlashPrice != 0M)
                    {
                        Price = transactionDetail.FlashPrice;
                    }
                    CatalogPrice = Price;
                    Sku = transactionDetail.FlashBarcode;
                    SkuExtended = transactionDetail.FlashBarcode;
                    Barcode = transactionDetail.FlashBarcode;
                    IsNonReturnable = transactionDetail.FlashIsNonReturnable;
                    NonCommission = transactionDetail.FlashIsNonCommission;
                    Size1 = transactionDetail.FlashSize1;
                    Size2 = transactionDetail.FlashSize2;
                    Color = transactionDetail.FlashColor;
                    IsTaxable = transactionDetail.FlashIsTaxable;
                    FlashVendorId = transactionDetail.FlashVendorId;
                    PrimaryVendor = transactionDetail.PrimaryVendor;
                    PrimaryVendorItemNum = transactionDetail.FlashBarcode;
                    IsNonDiscount = viewProduct.Nondiscount;

                    // The category is looked up through the shared persistence manager only for a
                    // flash category code above zero; a null code compares false and skips the
                    // lookup.
                    if (transactionDetail.FlashCategoryCode > 0)
                    {
                        var cat = EntityTools.GetCategoryById(GlobalPM.Instance.PersistenceManager, transactionDetail.FlashCategoryCode ?? 0L, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
                        CategoryCode = cat.CategoryCode;
                        Category = cat.Description;
                    }

                    if (transactionDetail.FlashDepartmentCode != null && transactionDetail.FlashDepartmentCode > 0)
                    {
                        Department = transactionDetail.FlashDepartment;
                        DepartmentCode = transactionDetail.FlashDepartmentCode ?? 0;
                    }
                }

                // Tax and every rate are taken as recorded on the detail row rather than
                // recomputed, so a recalled line keeps the rates in effect when it was saved.
                Tax = transactionDetail.Tax ?? 0M;
                AppliedTaxRate = transactionDetail.RecordedTaxRate;
                StateTaxRate = transactionDetail.StateTaxRate;
                CountyTaxRate = transactionDetail.CountyTaxRate;
                CityTaxRate = transactionDetail.CityTaxRate;
                SupplementalTaxRate = transactionDetail.SupplementalTaxRate;
                WholesaleTaxRate = transactionDetail.WholesaleTaxRate;
                FoodTaxRate = transactionDetail.FoodTaxRate;
                TobaccoTaxRate = transactionDetail.TobaccoTaxRate;
                SpecialTaxRate = TransactionDetail.SpecialTaxRate;
                AltTaxRate = TransactionDetail.AltTaxRate;
                UseAltTaxRate = viewProduct.UseAltTaxRate;
                PromoTag = viewProduct.PromoTag;
                OnWorkOrder = transactionDetail.OnWorkOrder;
                WorkOrderId = transactionDetail.WorkOrderId;
                WorkOrderNumber = transactionDetail.WorkOrderNum;
                // A null or negative department multiplier becomes 0, since a null nullable
                // compares false to 0; for example -1 gives 0 and 1.5 stays 1.5.
                DeptLoyaltyMultiplier = viewProduct.DeptLoyaltyMultiplier >= 0 ? viewProduct.DeptLoyaltyMultiplier.Value : 0;

                Received = TransactionDetail.Received;
                ReceivedOn = TransactionDetail.ReceivedOn;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller receives a partly populated
                // item; a failure before the logger field is assigned goes unlogged.
                if (_logger != null)
                {
                    _logger.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, ".ctor");
                }
            }
            finally
            {
                // The snapshot captures whatever state the constructor reached, so values set
                // later by the Set methods or the UI are measured against it.
                BuildOriginalValues();
            }
        }

        #region Set methods
        /// <summary>
        /// Null or null-entity customers leave the existing line customer fields untouched; a
        /// missing name or phone becomes an empty string.
        /// </summary>
        public void SetLineItemCustomer(viewLineItemCustomer customer)
        {
            if (customer != null && !customer.IsNullEntity)
            {
                LineItemCustomerCode = customer?.LineItemCustomerCode;
                LineItemCustomerName = customer?.CustomerName ?? string.Empty;
                LineItemCustomerPhone = customer?.Phone ?? string.Empty;
            }
        }

        /// <summary>
        /// Each call appends another promotion and never clears PromotionApplied, so repeated calls
        /// accumulate entries in Promotions.
        /// </summary>
        public void SetLineItemPromotion(Promotion promo)
        {
            if (promo != null && !promo.IsNullEntity)
            {
                PromotionApplied = true;

                Promotions.Add(new PromotionViewModel(promo));
            }

        }

        /// <summary>
        /// Commission rows are added only when commissions are enabled globally and the list is
        /// non-empty; otherwise CommEmployee and Commissions keep their current contents.
        /// </summary>
        public void SetCommissions(List<TransactionCommission> transactionCommissions)
        {
            if (GlobalPM.Instance.EnableCommissions)
            {
                if (transactionCommissions?.Count() > 0)
                {
                    string comEmployee = string.Empty;
                    foreach (var trComm in transactionCommissions?.ToList())
                    {
                        Commissions.Add(new CommissionViewModel(trComm));
                        // The duplicate check is a substring test on the joined text, so names
                        // "ann", "bob", "ann" give "ann & bob", and a later name contained in an
                        // earlier one is also skipped.
                        if (!comEmployee.Contains(trComm.CommissionEmployee.UserName))
                        {
                            if (!string.IsNullOrWhiteSpace(comEmployee))
                            {
                                comEmployee += " & ";
                            }
                            comEmployee += trComm.CommissionEmployee.UserName;
                        }
                    }
                    CommEmployee = comEmployee;
                }
            }
        }

        /// <summary>
        /// Spiffs are appended only when spiffs are enabled globally; repeated calls with the same
        /// list add duplicate entries.
        /// </summary>
        public void SetSpiffs(List<TransactionDetailSpiff> spiffs)
        {
            if (GlobalPM.Instance.EnableSpiffs)
            {
                if (spiffs?.Count() > 0)
                {
                    foreach (var spiff in spiffs?.ToList())
                    {
                        Spiffs.Add(new SpiffViewModel(spiff));
                    }
                }
            }
        }
        #endregion

        #region Original Value Methods
        /// <summary>
        /// When tracking is off this returns early, leaving the empty dictionary from the
        /// constructor, so HasChanges then reports any non-null settable property as a change.
        /// </summary>
        internal void BuildOriginalValues()
        {
            if (!_trackOrigValues) { return; }

            try
            {
                List<PropertyInfo> modelProperties = GetProperties();

                // A fresh dictionary replaces any previous snapshot, so calling this again resets
                // the baseline to the current values.
                _originalValues = new Dictionary<string, object>();
                for (int i = 0; i < modelProperties.Count(); i++)
                {
                    var modelProperty = modelProperties[i];
                    // The getter's result is stored as is; for a reference type the snapshot holds
                    // the same object, so changes made inside that object are not seen as
                    // differences.
                    var value = modelProperty.GetValue(this);
                    SetValue(modelProperty.Name, value);
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "BuildOriginalValues");
            }
        }

        /// <summary>
        /// The reflected property list is read from GlobalPM instead of being built here, then
        /// names on the exclude list are removed.
        /// </summary>
        private List<PropertyInfo> GetProperties()
        {
            List<PropertyInfo> propsList = GlobalPM.Instance.CartItemViewModelProperties.ToList();
            List<PropertyInfo> filteredList = propsList.Where(w => !_fieldExludeList.Contains(w.Name)).ToList();
            return filteredList;
        }

        /// <summary>
        /// Only the first value for a key is kept, so a repeated property name cannot overwrite the
        /// earlier entry.
        /// </summary>
        private void SetValue(string key, object value)
        {
            if (!_originalValues.ContainsKey(key))
            {
                _originalValues.Add(key, value);
            }
        }

        /// <summary>
        /// A missing key yields null, so a property absent from the snapshot counts as unchanged
        /// only while its current value is null.
        /// </summary>
        private object GetValue(string key)
        {
            if (_originalValues.ContainsKey(key))
            {
                return _originalValues[key];
            }
            else
            {
                return null;
            }
        }

        public bool HasChanges
        {
            get
            {
                List<PropertyInfo> modelProperties = GetProperties();

                // Properties are checked in list order, and the first difference ends the loop
                // with true.
                for (int i = 0; i < modelProperties.Count(); i++)
                {
                    var modelProperty = modelProperties[i];
                    // GetSetMethod with no arguments returns only a public setter, so read-only
                    // and privately settable properties are ignored.
                    MethodInfo getter = modelProperty.GetSetMethod();
                    if (getter == null)
                    {
                        continue;
                    }

                    var modelValue = modelProperty.GetValue(this);
                    // Null entities on either side are normalised to null so that a null entity
                    // and a plain null compare equal.
                    if (modelValue is Entity)
                    {
                        Entity modelEntity = (Entity)modelValue;
                        if (modelEntity.IsNullEntity)
                        {
                            modelValue = null;
                        }
                    }
                    // Nested view model values are skipped and never count as a change.
                    if (modelValue is BaseViewModel) { continue; }

                    var originalValue = GetValue(modelProperty.Name);
                    if (originalValue is Entity)
                    {
                        Entity origEntity = (Entity)originalValue;
                        if (origEntity.IsNullEntity)
                        {
                            originalValue = null;
                        }
                    }

                    // object.Equals compares boxed numbers, booleans and strings by value, and
                    // other types by reference unless they override Equals.
                    if (!object.Equals(modelValue, originalValue))
                    {
                        return true;
                    }
                }

                return false;
            }            
        }
        #endregion
    }
}
