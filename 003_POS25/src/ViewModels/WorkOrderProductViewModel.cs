/*
 * Holds one work-order line for data binding by extending the product view model with work-order
 * fields: assignment status, technician, discount, line customer, flash-item values and a pickup
 * flag. Each settable property stores its backing field and then raises a change notification
 * under its own name, so bound views refresh. Many constructors build a line from a different
 * source: a plain product, a flash item with its customer, catalog rows, a stored work-order
 * detail row, store inventory or a cart item. The constructors that read a stored detail row copy
 * the catalog fields first. For flash items they then overwrite description, barcode, price and
 * flags with the flash values, and may query the department and vendor through the shared
 * persistence manager. Computed properties derive the effective unit price, the extended price and
 * a trimmed printable description from Price, DiscountAmount, Quantity and the descriptive fields.
 */
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using POS2_5.Services;
using RT_CoreUi.ViewModels;
using RT2_5.Models;
using System;
using System.Linq;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// Represents a work order product view model, including flash and catalog products.
    /// </summary>
    public class WorkOrderProductViewModel : ProductViewModel
    {
        /// <summary>
        /// Backing fields for the properties below. Each setter writes its field and then raises
        /// the change notification, so code that needs bound views to refresh must assign through
        /// the property and not the field.
        /// </summary>
        private bool _isMarkedForDeletion;
        private long _workOrderDetailId;
        /// <summary>
        /// Nullable, so a line loaded without a technician keeps null. The inventory constructor,
        /// however, passes its default of 0 instead of null.
        /// </summary>
        private long? _workOrderTechnicianId;
        private string _workOrderTech;
        private decimal _discountPercent;
        private decimal _discountAmount;
        private string _discountReason;
        private string _lineCustomerFullName;
        /// <summary>
        /// Filled only when a line-customer row is given that is present and not a null entity, or
        /// read straight from a stored detail row. Otherwise it stays null.
        /// </summary>
        private long? _lineItemCustomerCode;
        private long _transactionDetailId;
        private string _status;
        /// <summary>
        /// The company-search and catalog-with-quantity constructors set this to
        /// OriginEnum.Created. Every other constructor leaves the enum's default value.
        /// </summary>
        private OriginEnum _origin;
        /// <summary>
        /// The flash fields keep a flash item's own description, barcode, department, price, cost
        /// and flags apart from the catalog-style fields that the constructors overwrite with them.
        /// </summary>
        private string _flashDescription;
        private string _flashBarcode;
        private string _flashDepartment;
        private decimal _flashPrice;
        private decimal _flashCost;
        private bool _flashTaxable;
        private bool _flashReturnable;
        private bool _flashCommissionable;
        private long _wordOrderId;
        /// <summary>
        /// Derived when a stored line is loaded: true whenever the stored original price and unit
        /// price differ.
        /// </summary>
        private bool _manualPriceChange;
        private decimal _origPrice;
        /// <summary>
        /// The detail entity behind this line. Its property setter also updates WorkOrderDetailId.
        /// </summary>
        private WorkOrderDetail _workOrderDetail;

        /// <summary>
        /// Gets or sets the is marked for deletion flag.
        /// </summary>
        public bool IsMarkedForDeletion
        {
            get { return _isMarkedForDeletion; }
            set
            {
                _isMarkedForDeletion = value;
                // The name passed here must match the property name exactly, or bindings listening
                // for this property will not refresh. The same holds for every setter below.
                NotifyPropertyChanged("IsMarkedForDeletion");
            }
        }


        /// <summary>
        /// Gets or sets the work order detail id.
        /// </summary>
        public long WorkOrderDetailId
        {
            get { return _workOrderDetailId; }
            set
            {
                // Zero marks a line with no stored detail row. The WorkOrderDetail setter writes 0
                // here when given null.
                _workOrderDetailId = value;
                NotifyPropertyChanged("WorkOrderDetailId");
            }
        }


        /// <summary>
        /// Gets or sets the work order technician id.
        /// </summary>
        public long? WorkOrderTechnicianId
        {
            get { return _workOrderTechnicianId; }
            set
            {
                _workOrderTechnicianId = value;
                NotifyPropertyChanged("WorkOrderTechnicianId");
            }
        }


        /// <summary>
        /// Gets or sets the work order tech.
        /// </summary>
        public string WorkOrderTech
        {
            get { return _workOrderTech; }
            set
            {
                _workOrderTech = value;
                NotifyPropertyChanged("WorkOrderTech");
            }
        }


        /// <summary>
        /// Gets or sets the discount percentage.
        /// </summary>
        public decimal DiscountPercent
        {
            get => _discountPercent;
            set
            {
                // Stored alongside DiscountAmount. Setting either one does not recompute the
                // other, and only DiscountAmount feeds UEP.
                _discountPercent = value;
                NotifyPropertyChanged("DiscountPercent");
            }
        }


        /// <summary>
        /// Gets or sets the discount amount.
        /// </summary>
        public decimal DiscountAmount
        {
            get => _discountAmount;
            set
            {
                // A per-unit amount: UEP subtracts it once from Price, and UEPExt then multiplies
                // by Quantity. For example, Price 20, DiscountAmount 2 and Quantity 3 give UEP 18
                // and UEPExt 54.
                _discountAmount = value;
                NotifyPropertyChanged("DiscountAmount");
            }
        }


        /// <summary>
        /// Gets or sets the discount reason.
        /// </summary>
        public string DiscountReason
        {
            get => _discountReason;
            set
            {
                _discountReason = value;
                NotifyPropertyChanged("DiscountReason");
            }
        }


        /// <summary>
        /// Gets or sets the line customer fullname.
        /// </summary>
        public string LineCustomerFullName
        {
            get => _lineCustomerFullName;
            set
            {
                // Set to the line customer's full name when one is attached. The cart constructor
                // sets it to an empty string.
                _lineCustomerFullName = value;
                NotifyPropertyChanged("LineCustomerFullName");
            }
        }


        /// <summary>
        /// Gets or sets the line item customer code.
        /// </summary>
        public long? LineItemCustomerCode
        {
            get => _lineItemCustomerCode;
            set
            {
                _lineItemCustomerCode = value;
                NotifyPropertyChanged("LineItemCustomerCode");
            }
        }


        /// <summary>
        /// Gets or sets the transaction detail id.
        /// </summary>
        public long TransactionDetailId
        {
            get => _transactionDetailId;
            set
            {
                // Ties this line to the sales transaction line it came from. The detail-row
                // constructors use 0 when the stored value is null.
                _transactionDetailId = value;
                NotifyPropertyChanged("TransactionDetailId");
            }
        }


        /// <summary>
        /// Gets the full product description, including UOM formatting.
        /// </summary>
        public string FullProductDescription
        {
            get {
                // Builds the printable text in stages: an optional quantity and unit prefix, then
                // the descriptive fields, then space cleanup and a length cap.
                var payload = string.Empty;
                // Only unit-of-measure lines get the quantity prefix. Other lines start directly
                // with the description.
                if (IsUOM)
                {
                    // Quantity is formatted with the current culture, so 2.5 prints as "2.5 "
                    // under an English culture.
                    payload += string.Format("{0} ", Quantity);
                    if (!string.IsNullOrWhiteSpace(WeightUnit))
                    {
                        // The unit is pluralised only when Quantity is above 1. For example, 2.5
                        // with "pound" gives "2.5 pounds of ", while 1 or 0.5 gives "1 pound of "
                        // or "0.5 pound of ". With no weight unit, only the number is printed.
                        payload = payload + WeightUnit + (Quantity > 1 ? "s of " : " of ");
                    }
                }
                // Null parts concatenate as empty text, so a missing field leaves neighbouring
                // spaces. For example, Description "Oil", Size1 "10", Size2 null and Color "Red"
                // give "Oil 10  Red".
                payload = payload + Description + " " + Size1 + " " + Size2 + " " + Color;
                // Replaces each doubled space with one and trims the ends, so the example above
                // becomes "Oil 10 Red".
                var trimPayload = payload?.Replace("  ", " ")?.Trim();
                // Caps the result at 120 characters by keeping the first 120. Shorter text is
                // returned unchanged.
                if (trimPayload.Length > 120)
                {
                    trimPayload = trimPayload.Substring(0, 120);
                }
                return trimPayload;
            }
        }


        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public string Status
        {
            get => _status;
            set
            {
                // Free-text status. "UNASSIGNED" is the value most constructors give a new line,
                // and the detail-row constructors fall back to it when the stored status is blank.
                _status = value;
                NotifyPropertyChanged("Status");
            }
        }


        /// <summary>
        /// Gets or sets the origin.
        /// </summary>
        public OriginEnum Origin
        {
            get => _origin;
            set
            {
                // Records how the line came into being. It is only set explicitly by constructors
                // that build a line from a catalog or search row.
                _origin = value;
                NotifyPropertyChanged("Origin");
            }
        }


        /// <summary>
        /// Gets or sets the flash description.
        /// </summary>
        public string FlashDescription
        {
            get => _flashDescription;
            set
            {
                // For flash items the detail-row constructor copies the stored flash description
                // here and into Description.
                _flashDescription = value;
                NotifyPropertyChanged("FlashDescription");
            }
        }


        /// <summary>
        /// Gets or sets the flash barcode.
        /// </summary>
        public string FlashBarcode
        {
            get => _flashBarcode;
            set
            {
                // The flash constructor uses the barcode for Sku, SkuExtended and this property.
                _flashBarcode = value;
                NotifyPropertyChanged("FlashBarcode");
            }
        }


        /// <summary>
        /// Gets or sets the flash department.
        /// </summary>
        public string FlashDepartment
        {
            get => _flashDepartment;
            set
            {
                // Only the two-argument detail-row constructor fills this. Department and
                // DepartmentCode come from looking this text up.
                _flashDepartment = value;
                NotifyPropertyChanged("FlashDepartment");
            }
        }


        /// <summary>
        /// Gets or sets the flash price.
        /// </summary>
        public decimal FlashPrice
        {
            get => _flashPrice;
            set
            {
                // Mirrors the price a flash line was created with. The constructors also copy it
                // into Price and CatalogPrice.
                _flashPrice = value;
                NotifyPropertyChanged("FlashPrice");
            }
        }


        /// <summary>
        /// Gets or sets the flash cost.
        /// </summary>
        public decimal FlashCost
        {
            get => _flashCost;
            set
            {
                // Set from the flash item's cost by the flash constructor. AverageCost and
                // LastCost receive the same value there.
                _flashCost = value;
                NotifyPropertyChanged("FlashCost");
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether the flash taxable.
        /// </summary>
        public bool FlashTaxable
        {
            get => _flashTaxable;
            set
            {
                // Keeps the flash item's own taxable flag. IsTaxable on the same line can differ,
                // because it also accounts for a tax-exempt customer.
                _flashTaxable = value;
                NotifyPropertyChanged("FlashTaxable");
            }
        }


        /// <summary>
        /// Gets or sets the flash returnable.
        /// </summary>
        public bool FlashReturnable
        {
            get => _flashReturnable;
            set
            {
                // Set only by the sales-order-to-work-order constructor for flash items.
                _flashReturnable = value;
                NotifyPropertyChanged("FlashReturnable");
            }
        }


        /// <summary>
        /// Gets or sets the flash commissionable.
        /// </summary>
        public bool FlashCommissionable
        {
            get => _flashCommissionable;
            set
            {
                // The flash constructor stores the inverse of the flash item's non-commission flag
                // here.
                _flashCommissionable = value;
                NotifyPropertyChanged("FlashCommissionable");
            }
        }


        /// <summary>
        /// Gets or sets the work order id.
        /// </summary>
        public long WorkOrderId
        {
            get => _wordOrderId;
            set
            {
                // The parent work order's id, copied from stored detail rows.
                _wordOrderId = value;
                NotifyPropertyChanged("WorkOrderId");
            }
        }


        /// <summary>
        /// Gets or sets the price manual change.
        /// </summary>
        public bool ManualPriceChange
        {
            get => _manualPriceChange;
            set
            {
                // Raised on assignment like any other property. Nothing in this class recomputes
                // it when Price changes later.
                _manualPriceChange = value;
                NotifyPropertyChanged("ManualPriceChange");
            }
        }


        /// <summary>
        /// Gets or sets the original price.
        /// </summary>
        public decimal OrigPrice
        {
            get => _origPrice;
            set
            {
                // Set from the sales-order-to-work-order view model, next to the Price taken from
                // the same source.
                _origPrice = value;
                NotifyPropertyChanged("OrigPrice");
            }
        }


        /// <summary>
        /// Gets or sets the pickedup.
        /// </summary>
        public bool PickedUp
        {
            // The backing field is declared after the default constructor. The other constructors
            // reset it directly, which raises no change notification.
            get => _pickedUp;
            set
            {
                // Assigning through this property, unlike the constructors' direct field writes,
                // notifies bound views.
                _pickedUp = value;
                NotifyPropertyChanged("PickedUp");
            }
        }


        /// <summary>
        /// Gets the unit effective price (price less the discount amount).
        /// </summary>
        public decimal UEP => (Price - DiscountAmount);


        /// <summary>
        /// Gets the formatted UEP as currency.
        /// </summary>
        public string UEP_Print => string.Format("{0:C}", UEP);


        /// <summary>
        /// Gets the extended UEP value (quantity multiplied by unit effective price).
        /// </summary>
        public decimal UEPExt => UEP * Quantity;


        /// <summary>
        /// Gets the formatted extended UEP as currency.
        /// </summary>
        public string UEPExt_Print => string.Format("{0:C}", UEPExt);


        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderProductViewModel"/> class.
        /// Marks as new and unassigned by default.
        /// </summary>
        public WorkOrderProductViewModel()
        {
            // A default line starts as new and unassigned, which the detail-row constructors never
            // set.
            IsNew = true;
            Status = "UNASSIGNED";
            // Starting at 1 makes UEPExt equal to UEP until the quantity is changed.
            Quantity = 1;
        }

        /// <summary>
        /// Starts false. Constructors also write false to it directly, before any other field.
        /// </summary>
        private bool _pickedUp = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderProductViewModel"/> class based on a product.
        /// </summary>
        /// <param name="product">The product view model.</param>
        public WorkOrderProductViewModel(ProductViewModel product)
        {
            // Cleared before the null check, so it is false even when no product is given.
            _pickedUp = false;
            // With a null product, every other field keeps its default: Status stays null and no
            // product data is copied.
            if (product == null)
                return;

            ProductId = product.ProductId;
            IsUOM = product.IsUOM;
            VariableMaxPrice = product.VariableMaxPrice;
            VariableMinPrice = product.VariableMinPrice;
            IsVariablePrice = product.IsVariablePrice;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            UDF1 = product.UDF1;
            UDF2 = product.UDF2;
            UDF3 = product.UDF3;
            UDF4 = product.UDF4;
            UDF5 = product.UDF5;
            UDF6 = product.UDF6;
            UDF7 = product.UDF7;
            UDF8 = product.UDF8;
            Size1 = product.Size1;
            Size1Description = product.Size1Description;
            Size2 = product.Size2;
            Size2Description = product.Size2Description;
            Color = product.Color;
            Department = product.Department;
            DepartmentCode = product.DepartmentCode;
            Category = product.Category;
            CategoryCode = product.CategoryCode;
            SubCategory = product.SubCategory;
            SubCategoryCode = product.SubCategoryCode;
            Brand = product.Brand;
            BrandId = product.BrandId;
            MSRP = product.MSRP;
            CatalogPrice = product.CatalogPrice;
            Margin = product.Margin;
            PrimaryImage = product.PrimaryImage;
            NonCommission = product.NonCommission;
            ProductStatusId = product.ProductStatusId;
            AllowOnSalesOrder = product.AllowOnSalesOrder;
            // Missing allow-on flags from the source become false instead of propagating null.
            AllowOnTransfer = product?.AllowOnTransfer ?? false;
            AllowOnServiceOrder = product?.AllowOnServiceOrder ?? false;
            AllowOnSalesPo = product?.AllowOnSalesPo ?? false;
            AllowOnSales = product?.AllowOnSales ?? false;
            AllowOnNormPo =  product?.AllowOnNormPo ?? false;
            IsTaxable = product.IsTaxable;
            IsTobacco = product.IsTobacco;
            IsFood = product.IsFood;
            IsNonInventory = product.IsNonInventory;
            IsNonReturnable = product.IsNonReturnable;
            SupplementalTaxRequired = product.SupplementalTaxRequired;
            IsAgeRestricted = product.IsAgeRestricted;
            MinAgeRestriction = product.MinAgeRestriction;
            EnableSN = product.EnableSN;
            EnforceSN = product.EnforceSN;
            PrimaryVendorId = product.PrimaryVendorId;
            PrimaryVendor = product.PrimaryVendor;
            PrimaryVendorItemNum = product.PrimaryVendorItemNum;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Brand = product.Brand;

            IsFlashItem = product.IsFlashItem;
            IsCaseProduct = product.IsCaseProduct;
            // Price is the current selling price. The two Orig_ fields below snapshot the source's
            // catalog price and average cost at the moment of copying.
            Price = product.Price;
            Orig_CatalogPrice = product.CatalogPrice;
            Orig_AverageCost = product.AverageCost;
            Notes = product.Notes;

            // Status is forced to "UNASSIGNED" whatever the source product carried.
            Status = "UNASSIGNED";
            IsUOM = product.IsUOM;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderProductViewModel"/> class from a flash item and customer.
        /// </summary>
        /// <param name="flashItem">The flash item.</param>
        /// <param name="customer">The customer.</param>
        public WorkOrderProductViewModel(FlashItemViewModel flashItem, CustomerViewModel customer)
        {
            // Both flashItem and customer are dereferenced unconditionally, so neither may be
            // null.
            _pickedUp = false;
            ProductId = flashItem.Id;
            IsNew = true;
            IsMarkedForDeletion = false;
            // A flash item has no separate extended SKU, so its barcode fills both Sku and
            // SkuExtended.
            Sku = flashItem.Barcode;
            SkuExtended = flashItem.Barcode;
            IsFlashItem = true;
            // Taxable only when the flash item is taxable and the customer is not tax-exempt. For
            // example, a taxable item sold to an exempt customer gives false.
            IsTaxable = flashItem.IsTaxable && !customer.IsTaxExempt;
            IsNonReturnable = flashItem.IsNonReturnable;
            NonCommission = flashItem.IsNonCommission;
            Description = flashItem.Description;
            Price = flashItem.Price;
            // Catalog price and selling price start equal for a flash line.
            CatalogPrice = flashItem.Price;
            // Flash lines are always treated as non-inventory here.
            IsNonInventory = true;
            Department = flashItem.Department;
            DepartmentCode = flashItem.DepartmentCode;
            // The flash item carries one cost, used for both average and last cost.
            AverageCost = flashItem.Cost;
            LastCost = flashItem.Cost;
            Notes = flashItem.Notes;
            // The Flash* copies keep the raw flash values. FlashTaxable ignores customer
            // exemption, and FlashCommissionable is the inverse of IsNonCommission.
            FlashPrice = flashItem.Price;
            FlashDescription = flashItem.Description;
            FlashBarcode = flashItem.Barcode;
            FlashCost = flashItem.Cost;
            FlashTaxable = flashItem.IsTaxable;
            FlashCommissionable = !flashItem.IsNonCommission;
            // Status is left untouched by this constructor, so it stays at its default.
            Quantity = 1;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderProductViewModel"/> class from a viewGetProductForWorkOrder item.
        /// </summary>
        /// <param name="item">The viewGetProductForWorkOrder item.</param>
        public WorkOrderProductViewModel(viewGetProductForWorkOrder item)
        {
            // Copies the lookup row's fields one to one. Quantity, Status and discount are left at
            // their defaults.
            ProductId = item.ProductId;
            Sku = item.Sku;
            SkuExtended = item.SkuExtended;
            Description = item.Description;
            Description2 = item.Description2;
            Description3 = item.Description3;
            Description4 = item.Description4;
            Price = item.Price;
            Notes = item.Notes;
            Department = item.Department;
            Category = item.Category;
            SubCategory = item.SubCategory;
            Size1 = item.Size1;
            Size2 = item.Size2;
            Color = item.Color;
            MSRP = item.Msrp;
            UDF1 = item.Udf1;
            UDF2 = item.Udf2;
            UDF3 = item.Udf3;
            UDF4 = item.Udf4;
            UDF5 = item.Udf5;
            UDF6 = item.Udf6;
            UDF7 = item.Udf7;
            UDF8 = item.Udf8;
            // Inventory and pricing-mode flags come straight from the lookup row rather than being
            // forced, unlike the flash and sales-order constructors.
            IsNonInventory = item.IsNonInventory;
            AverageCost = item.AverageCost;
            IsUOM = item.IsUOM;
            IsVariablePrice = item.IsVariablePrice;
            IsFlashItem = item.IsFlashItem;
            PrimaryVendorId = item.PrimaryVendorId;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderProductViewModel"/> class from a product catalog item and SO_To_WO view model.
        /// </summary>
        /// <param name="item">The product catalog item.</param>
        /// <param name="vm">The SO_To_WO view model.</param>
        /// <param name="isTaxable">Whether the item is taxable.</param>
        /// <param name="lineItemCustomer">The line item customer.</param>
        public WorkOrderProductViewModel(viewProductCatalog item, SO_To_WO_ViewModel vm, bool isTaxable, viewCustomerFullNames lineItemCustomer)
        {
            // Builds a line from a sales-order line being moved to a work order: quantities,
            // prices and notes come from vm, and product data comes from the catalog row.
            _pickedUp = false;
            Quantity = vm.Quantity;
            // Keeps the link back to the originating transaction line.
            TransactionDetailId = vm.TransactionDetailId;
            // Customer fields are filled only for a present, non-null-entity customer row.
            // Otherwise they stay null.
            if (lineItemCustomer != null && !(lineItemCustomer.IsNullEntity))
            {
                LineCustomerFullName = lineItemCustomer?.FullName;
                LineItemCustomerCode = lineItemCustomer.CustomerCode;
            }
            IsNew = true;
            IsMarkedForDeletion = false;
            ProductId = item.Id;
            Sku = item.Sku;
            SkuExtended = item.SkuExtended;
            IsFlashItem = item.IsFlashItem;
            // The non-short-circuit & evaluates both flags, and the result is true only when the
            // catalog item is taxable and the caller's isTaxable is also true.
            IsTaxable = item.IsTaxable & isTaxable;
            IsNonReturnable = item.NonReturnable;
            IsVariablePrice = item.IsVariablePrice;
            // Missing price limits become 0.
            VariableMaxPrice = item.VariableMaxPrice ?? 0;
            VariableMinPrice = item.VariableMinPrice ?? 0;
            NonCommission = item.NonCommission;
            Description = item.Description;
            // OrigPrice and Price come from the sales-order line, so a price changed there carries
            // over. CatalogPrice still comes from the catalog.
            OrigPrice = vm.OrigPrice;
            Price = vm.Price;
            CatalogPrice = item.CatalogPrice;
            // Every line built by this constructor is marked non-inventory, whatever the catalog
            // row says.
            IsNonInventory = true;
            Department = item.DepartmentName;
            DepartmentCode = item.DepartmentCode;
            AverageCost = item.AverageCost;
            LastCost = item.LastCost ?? 0;
            Notes = vm.Notes;
            // The sales-order discount becomes the per-unit DiscountAmount used by UEP.
            DiscountAmount = vm.Discount;
            IsUOM = item.IsUOM;
            PrimaryVendor = vm.PrimaryVendor;
            PrimaryVendorId = vm.PrimaryVendorId;
            Status = "UNASSIGNED";
            // For flash items, the barcode, description and price from the sales-order line
            // replace the catalog values, and the flash flags come from the same line.
            if (IsFlashItem)
            {
                SkuExtended = vm.SkuExt;
                FlashBarcode = vm.SkuExt;
                Description = vm.Description;
                FlashDescription = vm.Description;
                FlashPrice = vm.Price;
                FlashTaxable = vm.FlashIsTaxable;
                FlashCommissionable = vm.FlashIsCommissionable;
                FlashReturnable = vm.FlashIsReturnable;
                
            }
            else
            {
                IsTaxable = item.IsTaxable & isTaxable;
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderProductViewModel"/> class from a work order detail full entity and lineItemCustomer fullnames.
        /// </summary>
        /// <param name="workOrderDetail">The viewWorkOrderDetailFull item.</param>
        /// <param name="lineItemCustomer">The line item customer.</param>
        public WorkOrderProductViewModel(viewWorkOrderDetailFull workOrderDetail, viewCustomerFullNames lineItemCustomer)
        {
            // Rebuilds a stored work-order line. All catalog-style fields are copied first, and
            // flash values overwrite them afterwards when the row is a flash item.
            _pickedUp = false;
            WorkOrderId = workOrderDetail.WorkOrderId;
            ProductId = workOrderDetail.ProductId;
            WorkOrderId = workOrderDetail.WorkOrderId;
            // Carrying the stored row's Id marks which detail row this line represents.
            WorkOrderDetailId = workOrderDetail.Id;
            TransactionDetailId = workOrderDetail.TransactionDetailId ?? 0;
            IsUOM = workOrderDetail.IsUOM;
            // Unit-of-measure lines take UOMQty and others take Quantity. A stored zero becomes 1.
            // For example, UOMQty 2.75 gives 2.75, and Quantity 0 gives 1.
            Quantity = IsUOM ? workOrderDetail.UOMQty == 0 ? 1M : (decimal)workOrderDetail.UOMQty : workOrderDetail.Quantity == 0 ? 1 : (decimal)workOrderDetail.Quantity;

            // The separately passed customer row fills the line-customer fields only when it is
            // present and not a null entity.
            if (lineItemCustomer != null && !(lineItemCustomer.IsNullEntity))
            {
                LineCustomerFullName = lineItemCustomer.FullName;
                LineItemCustomerCode = lineItemCustomer.CustomerCode;
            }

            IsVariablePrice = workOrderDetail.IsVariablePrice;
            VariableMaxPrice = workOrderDetail.VariableMaxPrice ?? 0;
            VariableMinPrice = workOrderDetail.VariableMinPrice ?? 0;
            IsUOM = workOrderDetail.IsUOM;

            // For example, a stored OrigPrice of 25 with UnitPrice 22 sets ManualPriceChange to
            // true. Equal values give false.
            ManualPriceChange = workOrderDetail.OrigPrice != workOrderDetail.UnitPrice;
            // A missing stored discount percent becomes 0.
            DiscountPercent = workOrderDetail.DiscPerc ?? 0;
            DiscountAmount = workOrderDetail.DiscountAmount;

            Sku = workOrderDetail.Sku;
            SkuExtended = workOrderDetail.SkuExtended;
            // A blank stored status is replaced with "UNASSIGNED" at the end of the constructor.
            Status = workOrderDetail.Status;

            Description = workOrderDetail.Description;
            Description2 = workOrderDetail.Description2;
            Description3 = workOrderDetail.Description3;
            Description4 = workOrderDetail.Description4;
            UDF1 = workOrderDetail.Udf1;
            UDF2 = workOrderDetail.Udf2;
            UDF3 = workOrderDetail.Udf3;
            UDF4 = workOrderDetail.Udf4;
            UDF5 = workOrderDetail.Udf5;
            UDF6 = workOrderDetail.Udf6;
            UDF7 = workOrderDetail.Udf7;
            UDF8 = workOrderDetail.Udf8;
            Notes = workOrderDetail.ProductNotes;
            Size1 = workOrderDetail.Size1;
            Size1Description = workOrderDetail.Size1Description;
            Size2 = workOrderDetail.Size2;
            Size2Description = workOrderDetail.Size2Description;
            Color = workOrderDetail.Color;
            Department = workOrderDetail.DepartmentName;
            DepartmentCode = workOrderDetail.DepartmentCode;
            Category = workOrderDetail.CategoryName;
            CategoryCode = workOrderDetail.CategoryCode;
            SubCategory = workOrderDetail.SubCategoryName;
            SubCategoryCode = workOrderDetail.SubCategoryCode;
            Brand = workOrderDetail.Brand;
            BrandId = workOrderDetail.BrandId;
            MSRP = workOrderDetail.Msrp;
            CatalogPrice = workOrderDetail.CatalogPrice;
            // Price is the stored unit price actually charged, and Orig_CatalogPrice takes the
            // stored original price.
            Price = workOrderDetail.UnitPrice;
            Orig_CatalogPrice = workOrderDetail.OrigPrice;
            Margin = workOrderDetail.Margin;
            PrimaryImage = workOrderDetail.PrimaryImageUrl;
            NonCommission = workOrderDetail.NonCommission;
            ProductStatusId = workOrderDetail.ProductStatusId;
            AllowOnSalesOrder = workOrderDetail.AllowOnSalesOrder ?? false;
            AllowOnTransfer = workOrderDetail?.AllowOnTransfer ?? false;
            AllowOnServiceOrder = workOrderDetail?.AllowOnServiceOrder ?? false;
            AllowOnSalesPo = workOrderDetail?.AllowOnSalesPo ?? false;
            AllowOnSales = workOrderDetail?.AllowOnSales ?? false;
            AllowOnNormPo = workOrderDetail?.AllowOnNormPo ?? false;
            IsTaxable = workOrderDetail.IsTaxable;
            IsTobacco = workOrderDetail.IsTobacco;
            IsFood = workOrderDetail.IsFood;
            IsNonInventory = workOrderDetail.IsNonInventory;
            IsNonReturnable = workOrderDetail.NonReturnable;
            SupplementalTaxRequired = workOrderDetail.SupplementalTaxRequired;
            IsAgeRestricted = workOrderDetail.IsAgeRestricted;
            MinAgeRestriction = workOrderDetail.MinAgeRestriction;
            EnableSN = workOrderDetail.EnableSN;
            EnforceSN = workOrderDetail.EnforceSN;
            PrimaryVendor = workOrderDetail.PrimaryVendor;
            PrimaryVendorItemNum = workOrderDetail.PrimaryVendorItemNum;
            Notes = workOrderDetail.Notes;
            ProductId = workOrderDetail.ProductId;
            Sku = workOrderDetail.Sku;
            SkuExtended = workOrderDetail.SkuExtended;
            Brand = workOrderDetail.Brand;
            Description = workOrderDetail.Description;
            Description2 = workOrderDetail.Description2;
            Description3 = workOrderDetail.Description3;
            Description4 = workOrderDetail.Description4;
            IsTaxable = workOrderDetail.IsTaxable;
            UDF1 = workOrderDetail.Udf1;
            UDF2 = workOrderDetail.Udf2;
            UDF3 = workOrderDetail.Udf3;
            UDF4 = workOrderDetail.Udf4;
            UDF5 = workOrderDetail.Udf5;
            UDF6 = workOrderDetail.Udf6;
            UDF7 = workOrderDetail.Udf7;
            UDF8 = workOrderDetail.Udf8;
            Size1 = workOrderDetail.Size1;
            Size1Description = workOrderDetail.Size1Description;
            Size2 = workOrderDetail.Size2;
            Size2Description = workOrderDetail.Size2Description;
            Color = workOrderDetail.Color;
            Department = workOrderDetail.DepartmentName;
            DepartmentCode = workOrderDetail.DepartmentCode;
            Category = workOrderDetail.CategoryName;
            CategoryCode = workOrderDetail.CategoryCode;
            SubCategory = workOrderDetail.SubCategoryName;
            SubCategoryCode = workOrderDetail.SubCategoryCode;
            Brand = workOrderDetail.Brand;
            BrandId = workOrderDetail.BrandId;
            MSRP = workOrderDetail.Msrp;
            CatalogPrice = workOrderDetail.CatalogPrice;
            Margin = workOrderDetail.Margin;
            PrimaryImage = workOrderDetail.PrimaryImage;
            NonCommission = workOrderDetail.NonCommission;
            ProductStatusId = workOrderDetail.ProductStatusId;
            AllowOnSalesOrder = workOrderDetail.AllowOnSalesOrder ?? false;
            AllowOnTransfer = workOrderDetail.AllowOnTransfer ?? false;
            AllowOnServiceOrder = workOrderDetail.AllowOnServiceOrder ?? false;
            AllowOnSalesPo = workOrderDetail.AllowOnSalesPo ?? false;
            AllowOnSales = workOrderDetail.AllowOnSales ?? false;
            AllowOnNormPo = workOrderDetail.AllowOnNormPo ?? false;
            IsTaxable = workOrderDetail.IsTaxable;
            IsTobacco = workOrderDetail.IsTobacco;
            IsFood = workOrderDetail.IsFood;
            IsNonInventory = workOrderDetail.IsNonInventory;
            IsNonReturnable = workOrderDetail.NonReturnable;
            SupplementalTaxRequired = workOrderDetail.SupplementalTaxRequired;
            IsAgeRestricted = workOrderDetail.IsAgeRestricted;
            MinAgeRestriction = workOrderDetail.MinAgeRestriction;
            PrimaryVendorId = workOrderDetail.PrimaryVendorId;
            PrimaryVendor = workOrderDetail.PrimaryVendor;
            PrimaryVendorItemNum = workOrderDetail.PrimaryVendorItemNum;
            EnforceSN = workOrderDetail.EnforceSN;
            EnableSN = workOrderDetail.EnableSN;
            IsFlashItem = workOrderDetail.IsFlashItem;
            // Flash rows store their own description, barcode, price and flags. These replace the
            // catalog-style values copied above.
            if (IsFlashItem)
            {
                Description = workOrderDetail.FlashDescription;
                Sku = workOrderDetail.FlashBarcode;
                SkuExtended = workOrderDetail.FlashBarcode;
                Price = workOrderDetail.FlashPrice;
                // CatalogPrice is set to the flash price, so both prices match for a flash line.
                CatalogPrice = workOrderDetail.FlashPrice;
                // What a sale line made from this one copies.
                FlashDescription = workOrderDetail.FlashDescription;
                FlashBarcode = workOrderDetail.FlashBarcode;
                FlashPrice = workOrderDetail.FlashPrice;
                FlashDepartment = workOrderDetail.FlashDepartment;
                FlashTaxable = workOrderDetail.FlashIsTaxable;
                // The flash flags override the catalog-style flags copied earlier, and flash lines
                // are forced to non-inventory.
                IsNonReturnable = workOrderDetail.FlashIsNonReturnable;
                NonCommission = workOrderDetail.FlashIsNonCommission;
                IsTaxable = workOrderDetail.FlashIsTaxable;
                IsNonInventory = true;
                // Resolves the stored flash department text to a department record through the
                // shared persistence manager. This runs a query for each flash line built.
                var dept = EntityTools.GetDepartmentByDescription(
                                                GlobalPM.Instance.PersistenceManager,
                                                workOrderDetail.FlashDepartment,
                                                GlobalPM.Instance.GetQueryStrategy(),
                                                LoggingService.Instance,
                                                GlobalPM.Instance.ExCoreInfo);
                // When the lookup returns null or a null entity, the department values copied
                // earlier are kept.
                if (dept != null && !dept.IsNullEntity)
                {
                    Department = dept.Description;
                    DepartmentCode = dept.DepartmentCode;
                }
                
                // Costs come from the stored line. A missing last cost becomes 0.
                AverageCost = workOrderDetail.Cost;
                LastCost = workOrderDetail.LastCost ?? 0;
                Size1 = workOrderDetail.FlashSize1;
                Size2 = workOrderDetail.FlashSize2;
                Color = workOrderDetail.FlashColor;
                // The vendor is looked up only for a positive stored id. If the lookup returns
                // null, the ?. makes PrimaryVendor null.
                if (workOrderDetail.FlashVendorId != null && workOrderDetail.FlashVendorId > 0)
                {
                    PrimaryVendor = EntityTools.GetVendorById(
                                    GlobalPM.Instance.PersistenceManager,
                                    GlobalPM.Instance.GetQueryStrategy(),
                                    (long)workOrderDetail.FlashVendorId,
                                    LoggingService.Instance,
                                    GlobalPM.Instance.ExCoreInfo.LoggingLevel)?.Name;
                }
            }
            // The fields below are applied for both flash and catalog rows, after the flash
            // overrides.
            IsCaseProduct = workOrderDetail.IsCaseProduct;
            Notes = workOrderDetail.Notes;
            WorkOrderTech = workOrderDetail.Technician;
            WorkOrderTechnicianId = workOrderDetail.WorkOrderTechId;
            // A null, empty or whitespace stored status falls back to "UNASSIGNED".
            Status = string.IsNullOrWhiteSpace(workOrderDetail.Status) ? "UNASSIGNED" : workOrderDetail.Status;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderProductViewModel"/> class from a work order detail full entity.
        /// </summary>
        /// <param name="workOrderDetail">The viewWorkOrderDetailFull item.</param>
        public WorkOrderProductViewModel(viewWorkOrderDetailFull workOrderDetail)
        {
            // Same rebuild as the two-argument version, except that the line customer is read from
            // the detail row itself.
            _pickedUp = false;
            WorkOrderId = workOrderDetail.WorkOrderId;
            ProductId = workOrderDetail.ProductId;
            WorkOrderId = workOrderDetail.WorkOrderId;
            WorkOrderDetailId = workOrderDetail.Id;
            TransactionDetailId = workOrderDetail.TransactionDetailId ?? 0;
            IsUOM = workOrderDetail.IsUOM;
            // Unit-of-measure lines use UOMQty and others use Quantity, with a stored zero
            // becoming 1.
            Quantity = IsUOM ? workOrderDetail.UOMQty == 0 ? 1M : (decimal)workOrderDetail.UOMQty : workOrderDetail.Quantity == 0 ? 1 : (decimal)workOrderDetail.Quantity;
            // The customer code and name are taken from the row as stored, with no null-entity
            // check.
            LineItemCustomerCode = workOrderDetail.LineItemCustomerCode;
            LineCustomerFullName = workOrderDetail.LineItemCustomerFullName;
            

            IsVariablePrice = workOrderDetail.IsVariablePrice;
            VariableMaxPrice = workOrderDetail.VariableMaxPrice ?? 0;
            VariableMinPrice = workOrderDetail.VariableMinPrice ?? 0;
            IsUOM = workOrderDetail.IsUOM;

            // True whenever the stored original price and unit price differ.
            ManualPriceChange = workOrderDetail.OrigPrice != workOrderDetail.UnitPrice;
            DiscountPercent = workOrderDetail.DiscPerc ?? 0;
            DiscountAmount = workOrderDetail.DiscountAmount;

            Sku = workOrderDetail.Sku;
            SkuExtended = workOrderDetail.SkuExtended;
            Status = workOrderDetail.Status;

            Description = workOrderDetail.Description;
            Description2 = workOrderDetail.Description2;
            Description3 = workOrderDetail.Description3;
            Description4 = workOrderDetail.Description4;
            UDF1 = workOrderDetail.Udf1;
            UDF2 = workOrderDetail.Udf2;
            UDF3 = workOrderDetail.Udf3;
            UDF4 = workOrderDetail.Udf4;
            UDF5 = workOrderDetail.Udf5;
            UDF6 = workOrderDetail.Udf6;
            UDF7 = workOrderDetail.Udf7;
            UDF8 = workOrderDetail.Udf8;
            Notes = workOrderDetail.ProductNotes;
            Size1 = workOrderDetail.Size1;
            Size1Description = workOrderDetail.Size1Description;
            Size2 = workOrderDetail.Size2;
            Size2Description = workOrderDetail.Size2Description;
            Color = workOrderDetail.Color;
            Department = workOrderDetail.DepartmentName;
            DepartmentCode = workOrderDetail.DepartmentCode;
            Category = workOrderDetail.CategoryName;
            CategoryCode = workOrderDetail.CategoryCode;
            SubCategory = workOrderDetail.SubCategoryName;
            SubCategoryCode = workOrderDetail.SubCategoryCode;
            Brand = workOrderDetail.Brand;
            BrandId = workOrderDetail.BrandId;
            MSRP = workOrderDetail.Msrp;
            CatalogPrice = workOrderDetail.CatalogPrice;
            Price = workOrderDetail.UnitPrice;
            Orig_CatalogPrice = workOrderDetail.OrigPrice;
            Margin = workOrderDetail.Margin;
            PrimaryImage = workOrderDetail.PrimaryImageUrl;
            NonCommission = workOrderDetail.NonCommission;
            ProductStatusId = workOrderDetail.ProductStatusId;
            AllowOnSalesOrder = workOrderDetail.AllowOnSalesOrder ?? false;
            AllowOnTransfer = workOrderDetail.AllowOnTransfer ?? false;
            AllowOnServiceOrder = workOrderDetail.AllowOnServiceOrder ?? false;
            AllowOnSalesPo = workOrderDetail.AllowOnSalesPo ?? false;
            AllowOnSales = workOrderDetail.AllowOnSales ?? false;
            AllowOnNormPo = workOrderDetail.AllowOnNormPo ?? false;
            IsTaxable = workOrderDetail.IsTaxable;
            IsTobacco = workOrderDetail.IsTobacco;
            IsFood = workOrderDetail.IsFood;
            IsNonInventory = workOrderDetail.IsNonInventory;
            IsNonReturnable = workOrderDetail.NonReturnable;
            SupplementalTaxRequired = workOrderDetail.SupplementalTaxRequired;
            IsAgeRestricted = workOrderDetail.IsAgeRestricted;
            MinAgeRestriction = workOrderDetail.MinAgeRestriction;
            EnableSN = workOrderDetail.EnableSN;
            EnforceSN = workOrderDetail.EnforceSN;
            PrimaryVendor = workOrderDetail.PrimaryVendor;
            PrimaryVendorItemNum = workOrderDetail.PrimaryVendorItemNum;
            Notes = workOrderDetail.Notes;
            ProductId = workOrderDetail.ProductId;
            Sku = workOrderDetail.Sku;
            SkuExtended = workOrderDetail.SkuExtended;
            Brand = workOrderDetail.Brand;
            Description = workOrderDetail.Description;
            Description2 = workOrderDetail.Description2;
            Description3 = workOrderDetail.Description3;
            Description4 = workOrderDetail.Description4;
            IsTaxable = workOrderDetail.IsTaxable;
            UDF1 = workOrderDetail.Udf1;
            UDF2 = workOrderDetail.Udf2;
            UDF3 = workOrderDetail.Udf3;
            UDF4 = workOrderDetail.Udf4;
            UDF5 = workOrderDetail.Udf5;
            UDF6 = workOrderDetail.Udf6;
            UDF7 = workOrderDetail.Udf7;
            UDF8 = workOrderDetail.Udf8;
            Size1 = workOrderDetail.Size1;
            Size1Description = workOrderDetail.Size1Description;
            Size2 = workOrderDetail.Size2;
            Size2Description = workOrderDetail.Size2Description;
            Color = workOrderDetail.Color;
            Department = workOrderDetail.DepartmentName;
            DepartmentCode = workOrderDetail.DepartmentCode;
            Category = workOrderDetail.CategoryName;
            CategoryCode = workOrderDetail.CategoryCode;
            SubCategory = workOrderDetail.SubCategoryName;
            SubCategoryCode = workOrderDetail.SubCategoryCode;
            Brand = workOrderDetail.Brand;
            BrandId = workOrderDetail.BrandId;
            MSRP = workOrderDetail.Msrp;
            CatalogPrice = workOrderDetail.CatalogPrice;
            Margin = workOrderDetail.Margin;
            PrimaryImage = workOrderDetail.PrimaryImage;
            NonCommission = workOrderDetail.NonCommission;
            ProductStatusId = workOrderDetail.ProductStatusId;
            AllowOnSalesOrder = workOrderDetail.AllowOnSalesOrder ?? false;
            AllowOnTransfer = workOrderDetail.AllowOnTransfer ?? false;
            AllowOnServiceOrder = workOrderDetail.AllowOnServiceOrder ?? false;
            AllowOnSalesPo = workOrderDetail.AllowOnSalesPo ?? false;
            AllowOnSales = workOrderDetail.AllowOnSales ?? false;
            AllowOnNormPo = workOrderDetail.AllowOnNormPo ?? false;
            IsTaxable = workOrderDetail.IsTaxable;
            IsTobacco = workOrderDetail.IsTobacco;
            IsFood = workOrderDetail.IsFood;
            IsNonInventory = workOrderDetail.IsNonInventory;
            IsNonReturnable = workOrderDetail.NonReturnable;
            SupplementalTaxRequired = workOrderDetail.SupplementalTaxRequired;
            IsAgeRestricted = workOrderDetail.IsAgeRestricted;
            MinAgeRestriction = workOrderDetail.MinAgeRestriction;
            PrimaryVendorId = workOrderDetail.PrimaryVendorId;
            PrimaryVendor = workOrderDetail.PrimaryVendor;
            PrimaryVendorItemNum = workOrderDetail.PrimaryVendorItemNum;
            EnforceSN = workOrderDetail.EnforceSN;
            EnableSN = workOrderDetail.EnableSN;
            IsFlashItem = workOrderDetail.IsFlashItem;
            // Unlike the two-argument version, this flash branch does not fill the Flash*
            // properties, so they keep their defaults.
            if (IsFlashItem)
            {
                Description = workOrderDetail.FlashDescription;
                Sku = workOrderDetail.FlashBarcode;
                SkuExtended = workOrderDetail.FlashBarcode;
                Price = workOrderDetail.FlashPrice;
                CatalogPrice = workOrderDetail.FlashPrice;
                IsNonReturnable = workOrderDetail.FlashIsNonReturnable;
                NonCommission = workOrderDetail.FlashIsNonCommission;
                IsTaxable = workOrderDetail.FlashIsTaxable;
                IsNonInventory = true;
                // Department lookup by the stored flash department text. The copied department
                // stays when nothing usable comes back.
                var dept = EntityTools.GetDepartmentByDescription(
                                                GlobalPM.Instance.PersistenceManager,
                                                workOrderDetail.FlashDepartment,
                                                GlobalPM.Instance.GetQueryStrategy(),
                                                LoggingService.Instance,
                                                GlobalPM.Instance.ExCoreInfo);
                if (dept != null && !dept.IsNullEntity)
                {
                    Department = dept.Description;
                    DepartmentCode = dept.DepartmentCode;
                }
                
                AverageCost = workOrderDetail.Cost;
                LastCost = workOrderDetail.LastCost ?? 0;
                Size1 = workOrderDetail.FlashSize1;
                Size2 = workOrderDetail.FlashSize2;
                Color = workOrderDetail.FlashColor;
                // A vendor is looked up only for a positive stored id. A null lookup result leaves
                // PrimaryVendor null.
                if (workOrderDetail.FlashVendorId != null && workOrderDetail.FlashVendorId > 0)
                {
                    PrimaryVendor = EntityTools.GetVendorById(
                                    GlobalPM.Instance.PersistenceManager,
                                    GlobalPM.Instance.GetQueryStrategy(),
                                    (long)workOrderDetail.FlashVendorId,
                                    LoggingService.Instance,
                                    GlobalPM.Instance.ExCoreInfo.LoggingLevel)?.Name;
                }
            }
            IsCaseProduct = workOrderDetail.IsCaseProduct;
            Notes = workOrderDetail.Notes;
            WorkOrderTech = workOrderDetail.Technician;
            WorkOrderTechnicianId = workOrderDetail.WorkOrderTechId;
            // A blank stored status becomes "UNASSIGNED".
            Status = string.IsNullOrWhiteSpace(workOrderDetail.Status) ? "UNASSIGNED" : workOrderDetail.Status;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderProductViewModel"/> class based on a company product search item and quantity.
        /// </summary>
        /// <param name="product">The company product search item.</param>
        /// <param name="quantity">The quantity.</param>
        public WorkOrderProductViewModel(viewCompanyProductSearch product, decimal quantity) : base(product)
        {
            // The base constructor fills the product fields from the search row, and this
            // constructor adds origin, status and the caller's quantity.
            Origin = OriginEnum.Created;
            Status = "UNASSIGNED";
            Quantity = quantity;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderProductViewModel"/> class based on a product catalog item and quantity.
        /// </summary>
        /// <param name="product">The product catalog item.</param>
        /// <param name="quantity">The quantity.</param>
        public WorkOrderProductViewModel(viewProductCatalog product, decimal quantity) : base(product)
        {
            // As with the search-row constructor, the base fills the product fields and this
            // constructor marks the line as created with the given quantity.
            Origin = OriginEnum.Created;
            Status = "UNASSIGNED";
            Quantity = quantity;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderProductViewModel"/> class from a store inventory product,
        /// its category and the location's tax rate; a reloaded line also passes its stored status, detail id, technician and notes.
        /// </summary>
        public WorkOrderProductViewModel(InvStoreQtyProductViewModel product, bool isMarkedForDeletion, bool isNew, TaxRate taxRate, Category category,
                                         string status = "UNASSIGNED", long workOrderDetailId = 0, long workOrderTechnicianId = 0, string workOrderTech = null, string notes = null) : base(product)
        {
            // The inventory record's Id becomes the product id.
            ProductId = product.Id;
            IsMarkedForDeletion = isMarkedForDeletion;
            IsNew = isNew;
            // The location's tax rate entity is wrapped in a new view model for this line.
            TaxRate = new TaxRateViewModel(taxRate);
            // A null category leaves Category null.
            Category = category?.Description;
            Status = status;
            WorkOrderDetailId = workOrderDetailId;
            // Without a stored technician the default 0 is stored here, not null.
            WorkOrderTechnicianId = workOrderTechnicianId;
            WorkOrderTech = workOrderTech;
            Notes = notes;
            // Quantity is always 1, whatever the inventory record holds.
            Quantity = 1;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderProductViewModel"/> class from a work order detail entity.
        /// </summary>
        /// <param name="wordOrderDetail">The work order detail entity.</param>
        public WorkOrderProductViewModel(WorkOrderDetail wordOrderDetail)
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderProductViewModel"/> class from a shopping cart item view model.
        /// </summary>
        /// <param name="cartitem">The shopping cart item view model.</param>
        public WorkOrderProductViewModel(SoCartItemViewModel cartitem)
        {
            // The line customer name is cleared to an empty string, not null.
            LineCustomerFullName = string.Empty;
            // Carrying IsUOM and WeightUnit lets FullProductDescription print a prefix such as "2
            // pounds of ".
            IsUOM = cartitem.IsUOM;
            Quantity = cartitem.Quantity;
            WeightUnit = cartitem.WeightUnit;
            Description = cartitem.Description;
            Size1 = cartitem.Size1;
            Size2 = cartitem.Size2;
            Color = cartitem.Color;
            Notes = cartitem.Notes;
            Price = cartitem.Price;
            // The cart's discount becomes the per-unit DiscountAmount, so UEP is cart price less
            // this amount.
            DiscountAmount = cartitem.DiscountAmount;
        }


        /// <summary>
        /// Gets or sets the work order details and keeps the work order detail id in step.
        /// </summary>
        public WorkOrderDetail WorkOrderDetail
        {
            get { return _workOrderDetail; }
            set
            {
                // Stores the entity. The setter raises no notification of its own for this
                // property.
                _workOrderDetail = value;
                // A null entity sets the id to 0. Otherwise the entity's Id is used, and the
                // WorkOrderDetailId setter raises its own notification.
                WorkOrderDetailId = value != null ? value.Id : 0L;
            }
        }
    }
}
