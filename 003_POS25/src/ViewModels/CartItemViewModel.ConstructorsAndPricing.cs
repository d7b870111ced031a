/*
 * Builds point-of-sale cart lines from several kinds of product rows, from a typed-in flash item
 * or from a recalled sale's saved detail, and later prices, taxes and credits them. Every
 * constructor first calls Load, which copies the row's values by reflection and sets the quantity,
 * return flag, cost and starting price, then takes an original-value snapshot with
 * BuildOriginalValues. Constructors that overwrite fields after Load rebuild that snapshot last,
 * so it holds the finished line. SetPricing, SetTax, RecalculateCommissions and GetPointsForItem
 * run later and read PriceAfterDiscount or PriceExt, so each reflects whatever price, discount and
 * quantity the line holds when it is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.ViewModels;

namespace POS2_5.ViewModels
{
    public partial class CartItemViewModel : ProductViewModel
    {
        // Row members whose names differ from the cart line's members.
        private static readonly string[][] _renamed =
        {
            new[] { "Udf1", "UDF1" }, new[] { "Udf2", "UDF2" }, new[] { "Udf3", "UDF3" }, new[] { "Udf4", "UDF4" }, new[] { "Udf5", "UDF5" },
            new[] { "Udf6", "UDF6" }, new[] { "Udf7", "UDF7" }, new[] { "Udf8", "UDF8" }, new[] { "Msrp", "MSRP" }, new[] { "Nondiscount", "IsNonDiscount" },
            new[] { "NonReturnable", "IsNonReturnable" }, new[] { "NotesInternal", "InternalNotes" }, new[] { "PrimaryImageUrl", "PrimaryImage" },
            new[] { "IsARPayment", "IsArPayment" }, new[] { "ProductInactive", "Inactive" }, new[] { "DepartmentName", "Department" }
        };

        private Dictionary<string, object> _originalValues = new Dictionary<string, object>();
        private List<string> _fieldExludeList = new List<string>() { "HasChanges" };
        /// <summary>
        /// Each instance gets its own random identifier at construction. This is separate from the
        /// Guid that Load assigns, and the CartItemGuid setter can replace it.
        /// </summary>
        private Guid _cartItemGuid = System.Guid.NewGuid();
        private DateTime? _lastModified;
        private ILoggingService _logger;
        /// <summary>
        /// Starts true, and Load overwrites it from its argument. The flash and recalled-sale
        /// constructors pass false to Load, then set it back to true before their final
        /// BuildOriginalValues.
        /// </summary>
        private bool _trackOrigValues = true;

        /// <summary>
        /// Skips Load, so Commissions, Promotions and Spiffs stay null and no snapshot is taken.
        /// RecalculateCommissions guards against the null Commissions for this case.
        /// </summary>
        public CartItemViewModel()
        {
        }

        /// <summary>
        /// The product-row constructors differ only in the row type they accept. Load reads any row
        /// through reflection, so all of them forward unchanged.
        /// </summary>
        public CartItemViewModel(decimal quantity, int sequenceNum, viewInvStoreQtyProductDetail pe, decimal averageCost, ILoggingService logger, bool isNew = false, bool ageValidated = false, bool trackOrigValues = true)
        {
            Load(quantity, sequenceNum, pe, averageCost, logger, isNew, ageValidated, trackOrigValues);
        }

        public CartItemViewModel(decimal quantity, int sequenceNum, viewUomQtyProductDetail pe, decimal averageCost, ILoggingService logger, bool isNew = false, bool ageValidated = false, bool trackOrigValues = true)
        {
            Load(quantity, sequenceNum, pe, averageCost, logger, isNew, ageValidated, trackOrigValues);
        }

        public CartItemViewModel(decimal quantity, int sequenceNum, viewStoreProductSearch pe, decimal averageCost, ILoggingService logger, bool isNew = false, bool ageValidated = false, bool trackOrigValues = true)
        {
            Load(quantity, sequenceNum, pe, averageCost, logger, isNew, ageValidated, trackOrigValues);
        }

        public CartItemViewModel(decimal quantity, int sequenceNum, viewStoreProductListItems pe, decimal averageCost, ILoggingService logger, bool isNew = false, bool ageValidated = false, bool trackOrigValues = true)
        {
            Load(quantity, sequenceNum, pe, averageCost, logger, isNew, ageValidated, trackOrigValues);
        }

        /// <summary>A line from the store's quantity record of a scanned product; returnMode makes it a return line.</summary>
        public CartItemViewModel(decimal quantity, procCheckQtyRecordExists pe, decimal averageCost, ILoggingService logger, bool isNew = false, bool returnMode = false)
        {
            // Always uses sequence 0, no age validation and tracking on.
            Load(quantity, 0, pe, averageCost, logger, isNew, false, true);
            // Return mode only sets the flag. The quantity keeps the sign it was given and the
            // price is not negated here, so a positive quantity makes a return line with a
            // positive quantity.
            if (returnMode)
            {
                IsReturnItem = true;
                // The snapshot is rebuilt so that the return flag is part of the original values.
                BuildOriginalValues();
            }
        }

        public CartItemViewModel(int sequenceNum, SelectProductCatalogViewModel product, ILoggingService logger, bool isNew = false)
        {
            // A catalog pick always starts at quantity 1 and takes its cost from the product.
            Load(1, sequenceNum, product, product.AverageCost, logger, isNew, false, true);
        }

        /// <summary>A flash item line: the typed-in description, price and codes on the company's flash product.</summary>
        public CartItemViewModel(int sequenceNum, FlashItemViewModel flashItem, ILoggingService logger, bool isNew = false)
        {
            // No row is passed, so nothing is copied and every product field comes from the flash
            // entry below. A quantity of zero or less becomes 1: for example, 0 or -2 both give 1.
            Load(flashItem.Quantity > 0 ? flashItem.Quantity : 1, sequenceNum, null, flashItem.Cost, logger, isNew, false, false);
            IsFlashItem = true;
            ProductId = flashItem.Id;
            // The chained assignment makes all four codes equal the typed SKU.
            Sku = SkuExtended = Barcode = PrimaryVendorItemNum = flashItem.Sku;
            Description = flashItem.Description;
            Department = flashItem.Department;
            DepartmentCode = flashItem.DepartmentCode;
            CategoryCode = flashItem.CategoryCode;
            Color = flashItem.Color;
            // A flash item with no vendor gets vendor 0.
            FlashVendorId = flashItem.VendorId ?? 0;
            Price = CatalogPrice = flashItem.Price;
            Notes = flashItem.Notes;
            IsTaxable = flashItem.IsTaxable;
            NonCommission = flashItem.IsNonCommission;
            IsNonReturnable = flashItem.IsNonReturnable;
            // Flash lines are always marked non-discountable.
            IsNonDiscount = true;
            ProductStatusId = flashItem.ProductStatusId;
            DeptLoyaltyMultiplier = flashItem.DeptLoyaltyMultiplier;
            // Tracking is switched back on only after all flash values are set, so the snapshot
            // below captures them.
            _trackOrigValues = true;
            BuildOriginalValues();
        }

        /// <summary>
        /// A line of a recalled sale: the product row's values, then the quantity, price, discount,
        /// tax and flags recorded on its saved detail, with its commissions and spiffs. The recorded
        /// price and tax stand, so the customer, price levels and tax rules are not applied again.
        /// </summary>
        public CartItemViewModel(int sequenceNum, bool outOfStateTaxExemption, TransactionDetail transactionDetail, viewProductCatalog viewProduct, viewInvStoreQty viewInvStoreQty,
            List<TransactionCommission> commissions, List<TransactionDetailSpiff> spiffs, ILoggingService logger, CompanyInfo companyInfo, InvGroupCategoryTaxRuleViewModel taxCatg,
            Dictionary<int, PriceLevelFormula> defaultPriceLevels, GetPriceLevelFormula priceLevelFormula, Customer customer, bool isNew)
        {
            // Quantity 0 is passed, so Load marks the line as not a return; the real quantity and
            // return flag are set at 112–113. viewProduct.AverageCost is read outside the try, so
            // a null viewProduct throws out of the constructor instead of being logged.
            Load(0, sequenceNum, viewProduct, viewProduct.AverageCost, logger, isNew, false, false);
            try
            {
                TransactionDetail = transactionDetail;
                TransactionDetailId = transactionDetail.Id;
                TransactionId = transactionDetail.TransactionId;
                LastModified = transactionDetail.ModifyDate;
                IsUOM = transactionDetail.UOMUsed;
                // Unit-of-measure lines take the UOM quantity instead of the base quantity.
                Quantity = transactionDetail.UOMUsed ? transactionDetail.UOMQty : transactionDetail.Quantity;
                // The line is a return when either recorded quantity is negative.
                IsReturnItem = transactionDetail.Quantity < 0 || transactionDetail.UOMQty < 0;
                DiscountAmount = transactionDetail.DiscountAmount;
                DiscountPercent = transactionDetail.DiscPerc ?? 0;
                DiscountReason = transactionDetail.DiscountReason ?? string.Empty;
                // Rebuilds the price from the saved unit price, which depends on DiscountAmount
                // being set first at 114. For a sale with UnitPrice 9.00 and DiscountAmount 1.00,
                // the price is 10.00. For a return with UnitPrice -9.00 and DiscountAmount 1.00,
                // it is -(9.00 - 1.00) = -8.00.
                Price = IsReturnItem ? 0M - (Math.Abs(transactionDetail.UnitPrice) - DiscountAmount) : transactionDetail.UnitPrice + DiscountAmount;
                CatalogPrice = transactionDetail.CatalogPrice;
                Tax = transactionDetail.Tax ?? 0M;
                AppliedTaxRate = transactionDetail.RecordedTaxRate;
                StateTaxRate = transactionDetail.StateTaxRate;
                CountyTaxRate = transactionDetail.CountyTaxRate;
                CityTaxRate = transactionDetail.CityTaxRate;
                SpecialTaxRate = transactionDetail.SpecialTaxRate;
                FoodTaxRate = transactionDetail.FoodTaxRate;
                TobaccoTaxRate = transactionDetail.TobaccoTaxRate;
                SupplementalTaxRate = transactionDetail.SupplementalTaxRate;
                WholesaleTaxRate = transactionDetail.WholesaleTaxRate;
                ManualPriceChange = transactionDetail.ManualPriceChange;
                CustomerPriceBookUsed = transactionDetail.CustomerPriceBookUsed;
                PriceLevelUsed = transactionDetail.IsPriceLevelUsed;
                ManagerOverrideId = transactionDetail.ManagerOverrideId;
                LineItemCustomerCode = transactionDetail.LineItemCustomerCode;
                // Blank saved notes keep the notes copied from the product row.
                Notes = !string.IsNullOrWhiteSpace(transactionDetail.Notes) ? transactionDetail.Notes : Notes;
                SpiffAmount = transactionDetail.SpiffAmount;
                BundleId = transactionDetail.BundleId;
                BundleGUID = transactionDetail.BundleGUID;
                PromotionId = transactionDetail.PromotionId;
                // Promotion and coupon ids above zero mark the line as having that promotion or
                // coupon applied.
                PromotionApplied = transactionDetail.PromotionId > 0;
                CouponId = transactionDetail.CouponId;
                CouponApplied = transactionDetail.CouponId > 0;
                IsSpecialOrder = transactionDetail.IsSpecialOrder;
                PickedUp = transactionDetail.PickedUp ?? false;
                OnWorkOrder = transactionDetail.OnWorkOrder;
                WorkOrderId = transactionDetail.WorkOrderId;
                WorkOrderNumber = transactionDetail.WorkOrderNum;
                IsArPayment = transactionDetail.IsArPayment;
                IsLabor = transactionDetail.IsLabor;
                // The store quantity row is optional; when it is absent, the store price and
                // available quantity keep the values copied from the product row.
                if (viewInvStoreQty != null && !viewInvStoreQty.IsNullEntity)
                {
                    UseStorePrice = viewInvStoreQty.UseStorePrice;
                    StorePrice = viewInvStoreQty.StorePrice;
                    AvailableQuantity = viewInvStoreQty.IsUOM ? viewInvStoreQty.UOMStoreQty : viewInvStoreQty.StoreQuantity;
                }
                // Saved flash details replace the product row's identity, codes and flags, because
                // the line was sold as a flash item.
                if (transactionDetail.IsFlashItem)
                {
                    IsFlashItem = true;
                    Description = transactionDetail.FlashDescription;
                    Sku = SkuExtended = Barcode = PrimaryVendorItemNum = transactionDetail.FlashBarcode;
                    Size1 = transactionDetail.FlashSize1;
                    Size2 = transactionDetail.FlashSize2;
                    Color = transactionDetail.FlashColor;
                    FlashVendorId = transactionDetail.FlashVendorId;
                    PrimaryVendor = transactionDetail.PrimaryVendor;
                    IsTaxable = transactionDetail.FlashIsTaxable;
                    NonCommission = transactionDetail.FlashIsNonCommission;
                    IsNonReturnable = transactionDetail.FlashIsNonReturnable;
                    Department = transactionDetail.FlashDepartment;
                    DepartmentCode = transactionDetail.FlashDepartmentCode;
                    CategoryCode = transactionDetail.FlashCategoryCode;
                }
                // The saved commissions and spiffs are attached after all prices and quantities
                // are set.
                SetCommissions(commissions);
                SetSpiffs(spiffs);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so a partly filled line is still created.
                _logger?.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, ".ctor");
            }
            finally
            {
                // This runs even after a failure, so tracking is always re-enabled and the
                // snapshot is always taken.
                _trackOrigValues = true;
                BuildOriginalValues();
            }
        }

        /// <summary>
        /// Fills a new line from a product row: the row's values of the same (or renamed) members, the
        /// quantity (negative for a return), the cost and the price the store sells at.
        /// </summary>
        private void Load(decimal quantity, int sequenceNum, object row, decimal averageCost, ILoggingService logger, bool isNew, bool ageValidated, bool trackOrigValues)
        {
            // The logger is stored before the try so the catch below can use it.
            _logger = logger;
            _trackOrigValues = trackOrigValues;
            try
            {
                if (row != null)
                {
                    // The row's values are copied first. Then each _renamed pair copies the row
                    // member named in pair[0] into this line's member named in pair[1]; for
                    // example, a row's Msrp is copied into MSRP. Pairs the row type lacks are
                    // skipped, so one table serves every row type.
                    CopyFrom(row);
                    foreach (var pair in _renamed)
                    {
                        var property = row.GetType().GetProperty(pair[0]);
                        if (property != null)
                        {
                            Set(pair[1], property.GetValue(row));
                        }
                    }
                    // Row types with no ProductId member use their Id as the product id.
                    if (row.GetType().GetProperty("ProductId") == null)
                    {
                        ProductId = Id;
                    }
                }
                // Every loaded line gets a fresh Guid, even when one was copied from the row.
                Guid = System.Guid.NewGuid();
                AddSequenceNum = sequenceNum;
                Quantity = quantity;
                // A negative quantity makes a return line.
                IsReturnItem = quantity < 0;
                AverageCost = averageCost;
                IsNew = isNew;
                AgeValidated = ageValidated;
                // Uses the store price only when it is enabled and nonzero. For example,
                // UseStorePrice true, StorePrice 0 and CatalogPrice 5.00 gives a price of 5.00.
                Price = UseStorePrice && StorePrice != 0 ? StorePrice : CatalogPrice;
                // Records the starting price before any later change.
                Orig_VarPrice = Price;
                // New empty collections replace anything the copy may have set.
                Commissions = new ObservableCollection<CommissionViewModel>();
                Promotions = new ObservableCollection<PromotionViewModel>();
                Spiffs = new ObservableCollection<SpiffViewModel>();
            }
            catch (Exception ex)
            {
                _logger?.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, ".ctor");
            }
            finally
            {
                // Takes the snapshot with whatever tracking flag Load was given, including after a
                // logged failure.
                BuildOriginalValues();
            }
        }

        /// <summary>
        /// Sets the line's tax rates and its tax a unit. An untaxable line, an out-of-state
        /// exemption, a tax-exempt customer or a category rule for the store (a farm rule counts for
        /// farmers only) leaves it untaxed; a wholesale sale is taxed at the wholesale rate.
        /// </summary>
        public void SetTax(bool outOfStateTaxExempt, bool isWholesale, TaxRate taxRate, Customer customer, InvGroupCategoryTaxRuleViewModel invtc)
        {
            // Any one condition exempts the line. A category rule exempts everyone unless it is a
            // farm rule, in which case only farmers are exempt. For example, a farm rule with a
            // non-farmer customer leaves the line taxed, while a non-farm rule exempts any
            // customer.
            bool exempt = !IsTaxable || outOfStateTaxExempt || taxRate == null || taxRate.IsNullEntity || customer?.IsTaxExempt == true
                || (invtc != null && (!invtc.IsFarmRule || customer?.IsFarmer == true));
            if (exempt)
            {
                AppliedTaxRate = StateTaxRate = CountyTaxRate = CityTaxRate = FoodTaxRate = TobaccoTaxRate = SupplementalTaxRate = 0;
                Tax = 0;
                return;
            }
            TaxRate = new TaxRateViewModel(taxRate);
            StateTaxRate = taxRate.StateRate;
            CountyTaxRate = taxRate.EstimatedCountyRate;
            CityTaxRate = taxRate.EstimatedCityRate;
            FoodTaxRate = taxRate.FoodTax;
            TobaccoTaxRate = taxRate.TobaccoTax;
            // The supplemental rate applies only when the line requires supplemental tax.
            SupplementalTaxRate = SupplementalTaxRequired ? taxRate.SupplementalTax : 0;
            var applied = new CartItemTaxesAppliedViewModel(taxRate, PriceAfterDiscount, IsFood, IsTobacco, false, SupplementalTaxRequired, isWholesale, WholesaleTaxRate);
            // An alternate rate overrides the computed rate only when it is enabled and above
            // zero.
            AppliedTaxRate = UseAltTaxRate && AltTaxRate > 0 ? AltTaxRate : applied.Rate;
            // This is tax for one unit at the discounted price, rounded with the default to-even
            // rule. For example, 10.00 × 0.0825 = 0.825, which rounds to 0.82.
            Tax = Math.Round(PriceAfterDiscount * AppliedTaxRate, 2);
        }

        /// <summary>
        /// Prices the line for the customer: the wholesale price on a wholesale sale, else the store
        /// or catalog price. Flash, variable-price, hand-priced and price-book lines keep their price.
        /// </summary>
        public void SetPricing(Customer customer, bool isWholesale, GetPriceLevelFormula priceLevelFormula)
        {
            // Lines whose price was set another way keep that price and exit before any
            // recalculation.
            if (IsFlashItem || IsVariablePrice || ManualPriceChange || CustomerPriceBookUsed)
            {
                return;
            }
            // Picks the first price that applies: wholesale if the sale is wholesale and that
            // price is above zero, then the store price if enabled and nonzero, then the catalog
            // price. For example, a retail sale with UseStorePrice false and CatalogPrice 12.00
            // gives 12.00.
            var price = isWholesale && WholesalePrice > 0 ? WholesalePrice : UseStorePrice && StorePrice != 0 ? StorePrice : CatalogPrice;
            // Math.Abs makes a return negative whatever the source price's sign, so -12.00 and
            // 12.00 both give -12.00.
            Price = IsReturnItem ? 0M - Math.Abs(price) : price;
        }

        /// <summary>Each commission on the line earns its rate on its share of the line's discounted total.</summary>
        public void RecalculateCommissions()
        {
            // A line built without Load has null Commissions, and the empty fallback turns that
            // case into a no-op.
            foreach (var commission in Commissions ?? new ObservableCollection<CommissionViewModel>())
            {
                commission.UnitPrice = PriceAfterDiscount;
                commission.Quantity = Quantity;
                // For example, a unit price of 20.00 × quantity 2 × split 0.5 × rate 0.05 gives a
                // commission of 1.00.
                commission.CommissionAmount = Math.Round(PriceAfterDiscount * Quantity * commission.SplitPercent * commission.CommissionRate, 2);
            }
        }

        /// <summary>The loyalty points the line earns: its total times its department's multiplier, truncated.</summary>
        public decimal GetPointsForItem()
        {
            // A missing multiplier earns 0 points. Truncation moves toward zero, so 45.60 × 2 =
            // 91.2 gives 91, and a return total of -91.2 gives -91.
            return Math.Truncate(PriceExt * (DeptLoyaltyMultiplier ?? 0));
        }

        /// <summary>The unit-of-measure amount as of the last inventory allocation.</summary>
        public decimal UOMQtyOriginal { get; set; }

        /// <summary>The line as a transaction detail view model, for the serial number prompts.</summary>
        public TransactionDetailViewModel ToTransactionDetailViewModel()
        {
            // The unit price is the discounted price, and the serial number stays null when the
            // line has none.
            return new TransactionDetailViewModel
            {
                Id = TransactionDetailId,
                ProductId = ProductId,
                ProductSku = Sku,
                ProductSkuExtended = SkuExtended,
                ProductDescription = Description,
                ProductSize = Size1,
                ProductColor = Color,
                EnableSN = EnableSN,
                EnforceSN = EnforceSN,
                SerialNumber = SerialNumber?.SerialNumber,
                UnitPrice = PriceAfterDiscount,
                Quantity = Quantity
            };
        }

        /// <summary>
        /// This identifier is independent of Guid and is not reset by Load.
        /// </summary>
        public Guid CartItemGuid
        {
            get { return _cartItemGuid; }
            set { _cartItemGuid = value; }
        }

        /// <summary>
        /// Load creates this collection empty, and the recalled-sale constructor then fills it
        /// through SetSpiffs.
        /// </summary>
        public ObservableCollection<SpiffViewModel> Spiffs { get; set; }
    }
}
