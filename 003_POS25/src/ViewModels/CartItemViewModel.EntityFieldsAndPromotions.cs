/*
 * Copies a cart line's view-model state onto its TransactionDetail record, stamps pick-up times,
 * and passes promotion data to and from a ProcessPromotionViewModel. SetOrUpdateEntityFields
 * compares most fields before assigning them, so a field is written only when the stored value
 * differs; a few fields are assigned on every call. GetProcessPromotionVM copies the line's
 * identity, pricing and flags into a new object for promotion processing.
 * UpdateFromProcessPromotionVM writes the promotion results back only when the CartItemGuid
 * matches this line, so a result for another line is ignored.
 */
using System;
using EntityServices.ViewModels;
using RT2_5.Models;
using EntityServices.Services;
using RT2_5.Models.Utilities;

namespace POS2_5.ViewModels
{
    public partial class CartItemViewModel : ProductViewModel
    {
        /// <summary>
        /// Each compare-then-assign leaves the detail's field alone when the values already agree,
        /// so a call with nothing changed makes no assignment there. The RowState check near the
        /// end depends on this.
        /// </summary>
        public string SetOrUpdateEntityFields()
        {
            var description = string.Empty;
            // A line stores its quantity in exactly one of two columns: UOMQty for unit-of-measure
            // items, with Quantity zeroed, or the integer Quantity, with UOMQty zeroed.
            if (IsUOM && TransactionDetail.UOMQty != Quantity)
            {
                TransactionDetail.Quantity = 0;

                TransactionDetail.UOMQty = Quantity;
            }
            if (!IsUOM && TransactionDetail.Quantity != Quantity)
            {
                // The int cast drops any fraction, so a Quantity of 2.75 is stored as 2.
                TransactionDetail.Quantity = (int)Quantity;

                TransactionDetail.UOMQty = 0;
            }
            if (TransactionDetail.UOMUsed != IsUOM)
            {
                TransactionDetail.UOMUsed = IsUOM;
            }

            // Both prices are stored without their sign, so a Price of -12.50 is recorded as
            // 12.50.
            var absoluteOrigPriceAmount = Math.Abs(Price);
            var absoluteUnitPriceAmount = Math.Abs(PriceAfterDiscount);

            // OrigPrice is filled on a newly added row only while it is still zero. After that it
            // changes only for variable-price or manually priced lines whose price differs.
            // Otherwise the price recorded when the row was created is kept.
            if((TransactionDetail.RowState == System.Data.DataRowState.Added && TransactionDetail.OrigPrice == decimal.Zero) || ((IsVariablePrice || ManualPriceChange) && TransactionDetail.OrigPrice != absoluteOrigPriceAmount))
            {
                TransactionDetail.OrigPrice = absoluteOrigPriceAmount;
            }

            if (TransactionDetail.UnitPrice != absoluteUnitPriceAmount)
            {
                // The comparison uses the full value, but the stored value goes through
                // DecimalTools.Truncate with 2 places.
                TransactionDetail.UnitPrice = DecimalTools.Truncate(absoluteUnitPriceAmount, 2);
            }

            if (TransactionDetail.TotalLineItemPrice != PriceExt)
            {
                TransactionDetail.TotalLineItemPrice = PriceExt;
            }

            if (TransactionDetail.VariablePriceUsed != IsVariablePrice)
            {
                TransactionDetail.VariablePriceUsed = IsVariablePrice;
            }

            if (TransactionDetail.ManualPriceChange != ManualPriceChange)
            {
                TransactionDetail.ManualPriceChange = ManualPriceChange;
            }

            if (TransactionDetail.CustomerPriceBookUsed != CustomerPriceBookUsed)
            {
                TransactionDetail.CustomerPriceBookUsed = CustomerPriceBookUsed;
            }

            if (TransactionDetail.IsPriceLevelUsed != PriceLevelUsed)
            {
                TransactionDetail.IsPriceLevelUsed = PriceLevelUsed;
            }

            if (TransactionDetail.Cost != AverageCost)
            {
                TransactionDetail.Cost = AverageCost;
            }
            if (TransactionDetail.BundleId != BundleId)
            {
                TransactionDetail.BundleId = BundleId;
            }
            if (TransactionDetail.BundleGUID != BundleGUID)
            {
                TransactionDetail.BundleGUID = BundleGUID;
            }
            if (TransactionDetail.DiscountAmount != DiscountAmount)
            {
                TransactionDetail.DiscountAmount = DiscountAmount;
            }
            if (TransactionDetail.DiscountReason != DiscountReason)
            {
                // A null reason is stored as an empty string. A null reason against an
                // already-empty column still counts as different, but it writes the same empty
                // value.
                TransactionDetail.DiscountReason = DiscountReason ?? string.Empty;
            }
            if (TransactionDetail.DiscPerc != DiscountPercent)
            {
                TransactionDetail.DiscPerc = DiscountPercent;
            }
            if (TransactionDetail.Notes != Notes)
            {
                TransactionDetail.Notes = Notes ?? string.Empty;
            }
            if (TransactionDetail.LineItemCustomerCode != LineItemCustomerCode)
            {
                TransactionDetail.LineItemCustomerCode = LineItemCustomerCode;
            }
            if (TransactionDetail.SpiffAmount != SpiffAmount)
            {
                TransactionDetail.SpiffAmount = SpiffAmount;
            }
            // A serial number is written only while the detail has none (null or whitespace), so a
            // serial already on the record is never replaced here. A missing SerialNumber object
            // yields null.
            if (string.IsNullOrWhiteSpace(TransactionDetail.SerialNumber) && TransactionDetail.SerialNumber != SerialNumber?.SerialNumber)
            {
                TransactionDetail.SerialNumber = SerialNumber?.SerialNumber;
            }
            // Flash items keep their own copy of the catalogue data on the detail: barcode,
            // department, description, price, flags, sizes, colour, vendor and taxability. Gift
            // cards keep only the description.
            if (IsFlashItem)
            {
                if (TransactionDetail.FlashBarcode != Barcode)
                {
                    TransactionDetail.FlashBarcode = Barcode;
                }
                if (TransactionDetail.FlashDepartment != Department)
                {
                    // The department code is written only when the department name differs. A
                    // changed code under an unchanged name is not copied.
                    TransactionDetail.FlashDepartment = Department;
                    TransactionDetail.FlashDepartmentCode = DepartmentCode;
                }
                if (TransactionDetail.FlashCategoryCode != CategoryCode)
                {
                    TransactionDetail.FlashCategoryCode = CategoryCode;
                }
                if (TransactionDetail.FlashDescription != Description)
                {
                    TransactionDetail.FlashDescription = Description;
                }
                // This is assigned on every call for flash lines. It is never set to false in this
                // method.
                TransactionDetail.IsFlashItem = true;
                if (TransactionDetail.FlashPrice != PriceAfterDiscount)
                {
                    // FlashPrice keeps the signed PriceAfterDiscount, unlike UnitPrice above,
                    // which stores the absolute value.
                    TransactionDetail.FlashPrice = PriceAfterDiscount;
                }
                if (TransactionDetail.FlashIsNonCommission != NonCommission)
                {
                    TransactionDetail.FlashIsNonCommission = NonCommission;
                }
                if (TransactionDetail.FlashIsNonReturnable != IsNonReturnable)
                {
                    TransactionDetail.FlashIsNonReturnable = IsNonReturnable;
                }
                if (TransactionDetail.FlashSize1 != Size1)
                {
                    TransactionDetail.FlashSize1 = Size1;
                }
                if (TransactionDetail.FlashSize2 != Size2)
                {
                    TransactionDetail.FlashSize2 = Size2;
                }
                if (TransactionDetail.FlashColor != Color)
                {
                    TransactionDetail.FlashColor = Color;
                }
                if (TransactionDetail.FlashVendorId != FlashVendorId)
                {
                    TransactionDetail.FlashVendorId = FlashVendorId;
                }
                if (TransactionDetail.FlashIsTaxable != IsTaxable)
                {
                    TransactionDetail.FlashIsTaxable = IsTaxable;
                }
            }
            else if (IsGiftCard)
            {
                if (TransactionDetail.FlashDescription != Description)
                {
                    TransactionDetail.FlashDescription = Description;
                }
            }
            if (TransactionDetail.PrimaryVendor != PrimaryVendor)
            {
                TransactionDetail.PrimaryVendor = PrimaryVendor;
            }
            if (TransactionDetail.ManagerOverrideId != ManagerOverrideId)
            {
                TransactionDetail.ManagerOverrideId = ManagerOverrideId;
            }
            // This is assigned on every call. A missing TaxRate or an Id of 0 or less stores null,
            // so an Id of 0 becomes null and an Id of 7 stays 7.
            TransactionDetail.TaxRateId = TaxRate?.Id > 0 ? TaxRate?.Id : null;
            if (TransactionDetail.Tax != Tax)
            {
                TransactionDetail.Tax = Tax;
            }
            if (TransactionDetail.RecordedTaxRate != AppliedTaxRate)
            {
                TransactionDetail.RecordedTaxRate = AppliedTaxRate;
            }
            if (TransactionDetail.StateTaxRate != StateTaxRate)
            {
                TransactionDetail.StateTaxRate = StateTaxRate;
            }
            if (TransactionDetail.CityTaxRate != CityTaxRate)
            {
                TransactionDetail.CityTaxRate = CityTaxRate;
            }
            if (TransactionDetail.CountyTaxRate != CountyTaxRate)
            {
                TransactionDetail.CountyTaxRate = CountyTaxRate;
            }
            if (TransactionDetail.SpecialTaxRate != SpecialTaxRate)
            {
                TransactionDetail.SpecialTaxRate = SpecialTaxRate;
            }
            if (TransactionDetail.FoodTaxRate != FoodTaxRate)
            {
                TransactionDetail.FoodTaxRate = FoodTaxRate;
            }
            if (TransactionDetail.TobaccoTaxRate != TobaccoTaxRate)
            {
                TransactionDetail.TobaccoTaxRate = TobaccoTaxRate;
            }
            if (TransactionDetail.SupplementalTaxRate != SupplementalTaxRate)
            {
                TransactionDetail.SupplementalTaxRate = SupplementalTaxRate;
            }
            if (TransactionDetail.WholesaleTaxRate != WholesaleTaxRate)
            {
                TransactionDetail.WholesaleTaxRate = WholesaleTaxRate;
            }
            if (TransactionDetail.IsSpecialOrder != IsSpecialOrder)
            {
                TransactionDetail.IsSpecialOrder = IsSpecialOrder;
            }

            if (TransactionDetail.PickedUp != PickedUp)
            {
                // PickedUpOn is stamped with local time only when PickedUp changes to true.
                // Changing it back to false leaves the earlier timestamp in place.
                TransactionDetail.PickedUp = PickedUp;
                if (TransactionDetail.PickedUp == true)
                {
                    TransactionDetail.PickedUpOn = DateTime.Now;
                }
            }
            if (TransactionDetail.OnWorkOrder != OnWorkOrder)
            {
                TransactionDetail.OnWorkOrder = OnWorkOrder;
            }
            // IsGiftItem is reset to false on every call, whatever its previous value.
            TransactionDetail.IsGiftItem = false;
            if (TransactionDetail.PromotionId != PromotionId)
            {
                TransactionDetail.PromotionId = PromotionId;
                // A PromotionId of 0 means no promotion and is stored as null.
                // UpdateFromProcessPromotionVM does the reverse, turning null into 0 on the view
                // model.
                if (TransactionDetail.PromotionId == 0)
                {
                    TransactionDetail.PromotionId = null;
                }
            }
            if (TransactionDetail.CouponId != CouponId)
            {
                TransactionDetail.CouponId = CouponId;
                // Like the promotion id, a CouponId of 0 is stored as null.
                if (TransactionDetail.CouponId == 0)
                {
                    TransactionDetail.CouponId = null;
                }
            }
            if (TransactionDetail.CatalogPrice != CatalogPrice)
            {
                TransactionDetail.CatalogPrice = CatalogPrice;
            }

            if (TransactionDetail.RowState == System.Data.DataRowState.Unchanged)
            {
                description = string.Empty;
            }
            return description;
        }

        /// <summary>
        /// The setter raises the notification on every assignment, even when the value does not
        /// change.
        /// </summary>
        public DateTime? LastModified { get { return _lastModified; } set { _lastModified = value; NotifyPropertyChanged("LastModified"); } }


        /// <summary>
        /// This does nothing unless PickedUp is true. Each call overwrites PickedUpOn with the
        /// current local time. Any exception thrown while setting it is logged through
        /// LoggingService and not rethrown.
        /// </summary>
        public void CheckForPickedUp()
        {
            if (!PickedUp)
                return;

            try
            {
                PickedUpOn = DateTime.Now;
            }
            catch(Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, canShowControlledExceptionMessage: true);
            }

        }

        #region Promotions

        /// <summary>
        /// Identity, classification, quantity, pricing, discount and flag values are copied field
        /// by field into a new object. Changes made to it reach this cart line only through
        /// UpdateFromProcessPromotionVM.
        /// </summary>
        public ProcessPromotionViewModel GetProcessPromotionVM()
        {
            var itemToPromote = new ProcessPromotionViewModel
            {
                CartItemGuid = this.CartItemGuid,
                PromoTag = this.PromoTag,
                ProductId = this.ProductId,
                DepartmentCode = this.DepartmentCode,
                CategoryCode = this.CategoryCode,
                Brand = this.Brand,
                Sku = this.Sku,
                SkuExtended = this.SkuExtended,
                Quantity = this.Quantity,
                PromotionApplied = this.PromotionApplied,
                PromotionGuid = this.PromotionGuid,
                DiscountPercent = this.DiscountPercent,
                DiscountAmount = this.DiscountAmount,
                DiscountReason = this.DiscountReason,
                PromotionId = this.PromotionId,
                Price = this.Price,
                IsNonDiscount = this.IsNonDiscount,
                IsUOM = this.IsUOM,
                IsArPayment = this.IsArPayment,
                IsReturnItem = this.IsReturnItem,
                IsGiftCard = this.IsGiftCard,
                IsLabor = this.IsLabor,
                CouponApplied = this.CouponApplied,
                BundleId = this.BundleId,
                BrandId = this.BrandId
            };
            return itemToPromote;
        }

        public void UpdateFromProcessPromotionVM(ProcessPromotionViewModel item)
        {
            // If the guid does not match, this is a silent no-op and the line keeps its current
            // promotion and discount values.
            if (this.CartItemGuid == item.CartItemGuid)
            {
                // Only the promotion and discount fields are copied back; the other values sent
                // out in GetProcessPromotionVM are not read.
                this.PromotionApplied = item.PromotionApplied;
                this.PromotionGuid = item.PromotionGuid;
                this.DiscountPercent = item.DiscountPercent;
                this.DiscountAmount = item.DiscountAmount;
                this.DiscountReason = item.DiscountReason;
                // A null PromotionId becomes 0 here. SetOrUpdateEntityFields later turns that 0
                // back into null on the detail.
                this.PromotionId = item.PromotionId == null ? 0 : item.PromotionId.Value;
            }
        }
        #endregion



    }



}
