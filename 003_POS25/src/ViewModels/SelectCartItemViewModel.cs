/*
 * Extends a cart item with selection state for picking products: a selected quantity, a scan time,
 * the moment the item was first given a quantity and a selection order. Four constructors fill the
 * item from product-search views through the base constructor, passing a literal 1 and the given
 * order. Two others copy fields one by one from a Product with its store quantity or from a
 * quantity-adjust row. UpdateVM later refreshes a Product-built item in place, and
 * SelectedQuantity stamps SelectTimeStamp when it is set while still zero.
 */
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace POS2_5.ViewModels
{
    public class SelectCartItemViewModel : CartItemViewModel
    {
        private decimal _selectedQuantity;
        private DateTime? _scannedTime;
        private DateTime? _selectTimeStamp;
        /// <summary>
        /// Starts at -1, and both field-by-field constructors set -1 again explicitly; within this
        /// class only the SelectSequence setter gives it another value.
        /// </summary>
        private int _selectSequence = -1;

        public SelectCartItemViewModel(int order, viewInvStoreQtyProductDetail pe, decimal averageCost, EntityServices.Services.LoggingService instance)
            : base(1, order, pe, averageCost, instance, false, false, false)
        {
            // AverageCost is assigned again after the base constructor runs, so the property holds
            // the averageCost argument whatever the base does with it; the same step repeats in
            // each of the next three constructors.
            AverageCost = averageCost;
        }

        public SelectCartItemViewModel(int order, viewUomQtyProductDetail pe, decimal averageCost, EntityServices.Services.LoggingService instance)
            : base(1, order, pe, averageCost, instance, false, false)
        {
            AverageCost = averageCost;
        }

        public SelectCartItemViewModel(int order, viewStoreProductSearch pe, decimal averageCost, EntityServices.Services.LoggingService instance)
            : base(1, order, pe, averageCost, instance, false, false)
        {
            AverageCost = averageCost;
        }

        /// <summary>
        /// Only this overload lets callers set isNew, ageValidated and trackOrigValues; the other
        /// three pass false for their flags.
        /// </summary>
        public SelectCartItemViewModel(int order, viewStoreProductListItems pe, decimal averageCost, EntityServices.Services.LoggingService instance, bool isNew = false, bool ageValidated = false, bool trackOrigValues = true)
            : base(1, order, pe, averageCost, instance, isNew, ageValidated, trackOrigValues)
        {
            AverageCost = averageCost;
            // Read after the base constructor has run, so Orig_VarPrice takes whatever
            // CatalogPrice the base set from the list item.
            Orig_VarPrice = CatalogPrice;
        }

        /// <summary>
        /// Has no base argument list, so the base class's parameterless constructor runs first.
        /// Missing department, category or subcategory objects give null names, and missing
        /// variable price limits become 0.
        /// </summary>
        public SelectCartItemViewModel(Product product, InvStoreQty invStoreQty)
        {
            this._selectSequence = -1;
            ProductId = product.Id;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            Size1Description = product.Size1Description;
            Size1 = product.Size1;
            Size2Description = product.Size2Description;
            Size2 = product.Size2;
            Color = product.Color;
            UDF1 = product.UDF1;
            UDF2 = product.UDF2;
            UDF3 = product.UDF3;
            UDF4 = product.UDF4;
            UDF5 = product.UDF5;
            UDF6 = product.UDF6;
            UDF7 = product.UDF7;
            UDF8 = product.UDF8;
            Department = product.Department?.Description;
            DepartmentCode = product.DepartmentCode;
            Category = product.Category?.Description;
            CategoryCode = product.CategoryCode;
            SubCategory = product.SubCategory?.Description;
            SubCategoryCode = product.SubCategoryCode;
            UomBaseProductId = product.UomBaseProductId;
            UomBaseQtyMultiplier = product.UomBaseQtyMultiplier;
            IsVariablePrice = product.IsVariablePrice;
            VariableMinPrice = product.VariableMinPrice ?? 0;
            VariableMaxPrice = product.VariableMaxPrice ?? 0;
            IsUOM = product.IsUOM;
            // IsUOM must be assigned before this line because it picks the quantity field: with
            // IsUOM true and UOMStoreQty 12 the item shows 12 available, otherwise StoreQuantity
            // is used. A null or null-entity record leaves AvailableQuantity untouched.
            if (invStoreQty != null && !invStoreQty.IsNullEntity)
                AvailableQuantity = IsUOM ? invStoreQty?.UOMStoreQty ?? 0 : invStoreQty?.StoreQuantity ?? 0;
            AverageCost = product.AverageCost;
            MSRP = product.Msrp;
            CatalogPrice = product.Price;
            MinAdvertisedPrice = product.MinAdvertisedPrice;
            PrimaryVendor = product.PrimaryVendor;
            PrimaryImage = product.PrimaryImageUrl;
        }

        /// <summary>
        /// Copies a quantity-adjust row field by field; unlike the Product constructor, the
        /// optional text fields after Description are turned into empty strings instead of being
        /// left null.
        /// </summary>
        public SelectCartItemViewModel(viewQtyAdjust item)
        {
            _selectSequence = -1;
            // Id is converted through its text, so a value that does not fit in an int, such as
            // 3000000000, makes TryParse fail and AddSequenceNum becomes 0.
            int.TryParse(item.Id.ToString(), out int seq);
            AddSequenceNum = seq;
            ProductId = item.ProductId;
            Sku = item.Sku;
            SkuExtended = item.SkuExtended;
            Description = item.Description;
            Description2 = item.Description2 ?? string.Empty;
            Description3 = item.Description3 ?? string.Empty;
            Description4 = item.Description4 ?? string.Empty;
            Size1 = item.Size1 ?? string.Empty;
            Size2 = item.Size2 ?? string.Empty;
            Color = item.Color ?? string.Empty;
            AverageCost = item.AverageCost;
            CatalogPrice = item.CatalogPrice;
            StoreName = item.StoreName;
            IsUOM = item.IsUOM;
            AvailableQuantity = item.IsUOM ? item.UOMStoreQty : item.StoreQuantity;
            Department = item.Department ?? string.Empty;
            Category = item.Category ?? string.Empty;
            SubCategory = item.SubCategory ?? string.Empty;
            PrimaryVendor = item.PrimaryVendor ?? string.Empty;
            UDF1 = item.Udf1 ?? string.Empty;
            UDF2 = item.Udf2 ?? string.Empty;
            UDF3 = item.Udf3 ?? string.Empty;
            UDF4 = item.Udf4 ?? string.Empty;
            UDF5 = item.Udf5 ?? string.Empty;
            UDF6 = item.Udf6 ?? string.Empty;
            UDF7 = item.Udf7 ?? string.Empty;
            UDF8 = item.Udf8 ?? string.Empty;
            InvGroupId = item.InvGroupId;
        }

        /// <summary>
        /// Stamps SelectTimeStamp with local time only when the old quantity is 0 and no stamp
        /// exists yet. Example: a fresh item at 0 set to 2 gets stamped; setting it back to 0 and
        /// then to 5 keeps the first stamp, because the stamp is no longer null.
        /// </summary>
        public decimal SelectedQuantity
        {
            get => _selectedQuantity;
            set
            {
                if (_selectedQuantity == 0 && SelectTimeStamp == null)
                {
                    // The stamp is set before the new quantity is stored and announced, so
                    // listeners to SelectedQuantity already see the timestamp.
                    SelectTimeStamp = DateTime.Now;
                }
                _selectedQuantity = value;
                NotifyPropertyChanged(nameof(SelectedQuantity));
            }
        }

        public DateTime? ScannedTime
        {
            get => _scannedTime;
            set
            {
                _scannedTime = value;
                NotifyPropertyChanged(nameof(ScannedTime));
            }
        }

        public DateTime? SelectTimeStamp
        {
            get => _selectTimeStamp;
            set
            {
                _selectTimeStamp = value;
                NotifyPropertyChanged(nameof(SelectTimeStamp));
            }
        }

        public int SelectSequence
        {
            get => _selectSequence;
            set
            {
                _selectSequence = value;
                NotifyPropertyChanged(nameof(SelectSequence));
            }
        }

        /// <summary>
        /// Refreshes an existing item from a reloaded Product; ProductId, MSRP, CatalogPrice,
        /// MinAdvertisedPrice and PrimaryVendor are not touched, so they keep the values set
        /// earlier.
        /// </summary>
        public void UpdateVM(Product product, InvStoreQty invStoreQty)
        {
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            Size1Description = product.Size1Description;
            Size1 = product.Size1;
            Size2Description = product.Size2Description;
            Size2 = product.Size2;
            Color = product.Color;
            UDF1 = product.UDF1;
            UDF2 = product.UDF2;
            UDF3 = product.UDF3;
            UDF4 = product.UDF4;
            UDF5 = product.UDF5;
            UDF6 = product.UDF6;
            UDF7 = product.UDF7;
            UDF8 = product.UDF8;
            Department = product.Department?.Description;
            DepartmentCode = product.DepartmentCode;
            Category = product.Category?.Description;
            CategoryCode = product.CategoryCode;
            SubCategory = product.SubCategory?.Description;
            SubCategoryCode = product.SubCategoryCode;
            UomBaseProductId = product.UomBaseProductId;
            UomBaseQtyMultiplier = product.UomBaseQtyMultiplier;
            IsVariablePrice = product.IsVariablePrice;
            VariableMinPrice = product.VariableMinPrice ?? 0;
            VariableMaxPrice = product.VariableMaxPrice ?? 0;
            IsUOM = product.IsUOM;
            // Unlike the constructor, this reads invStoreQty with no null-entity check; a null record leaves AvailableQuantity as it is.
            if (invStoreQty != null)
                AvailableQuantity = IsUOM ? invStoreQty.UOMStoreQty : invStoreQty.StoreQuantity;
            AverageCost = product.AverageCost;
            PrimaryImage = product.PrimaryImageUrl;
        }

        /// <summary>True when the catalog price was edited since Orig_CatalogPrice was recorded.</summary>
        public bool CatalogPriceChanged
        {
            get { return CatalogPrice != Orig_CatalogPrice; }
        }

        /// <summary>True when the vendor cost was edited since Orig_VendorCost was recorded.</summary>
        public bool VendorCostHasChanged
        {
            get { return VendorCost != Orig_VendorCost; }
        }
    }
}
