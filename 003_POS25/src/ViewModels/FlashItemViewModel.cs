/*
 * Holds the editable fields of an ad hoc item that has no regular product record. The item is
 * built either from a return line or from separately supplied values. Both constructors apply the
 * same rules: Sku falls back to the literal "FLASH" when the barcode is null or empty, the
 * returnable and commissionable flags are stored inverted, and Quantity starts at 1. Every
 * property setter stores the value and raises a change notification named with nameof, without
 * comparing against the old value.
 */
using RT2_5.Models;

namespace POS2_5.ViewModels
{
    public class FlashItemViewModel: EntityServices.ViewModels.BaseViewModel
    {
        private decimal _quantity;
        private long _id;
        private string _sku;
        private string _description;
        private string _department;
        private long _departmentCode;
        private string _size1;
        private string _size2;
        private string _color;
        private long? _vendorId;
        
        private string _barcode;
        private decimal _price;
        private decimal _cost;
        private string _notes;
        private bool _isTaxable;
        private bool _isNonCommission;
        private bool _isNonReturnable;
        private long? _categoryCode;
        private long _productStatusId;
        private string _productStatusName;
        private int _deptLoyaltyMultiplier;
        private EntityServices.ViewModels.InvGroupCategoryTaxRuleViewModel _categoryTaxRule;

        /// <summary>
        /// Copies the flash fields of a return line. Product status is set to an empty name and Id
        /// 0, and the category tax rule to null, rather than being taken from the line. Example: a
        /// FlashBarcode of null gives Sku "FLASH" and Barcode null, while "4410" gives both "4410".
        /// </summary>
        public FlashItemViewModel(EntityServices.ViewModels.ReturnItemViewModel item)
        {
            Id = item.ProductId;
            Sku = string.IsNullOrEmpty(item.FlashBarcode) ? "FLASH" : item.FlashBarcode; 
            Description = item.FlashItemDescription;
            Department = item.FlashDepartment;
            DepartmentCode = item.FlashDepartmentCode;

            Barcode = item.FlashBarcode;
            Price = item.Price;
            Cost = item.Cost;
            Notes = item.Notes;
            IsTaxable = item.IsTaxable;
            ProductStatusName = string.Empty;
            ProductStatusId = 0;
            IsNonReturnable = !item.Returnable;
            IsNonCommission = !item.Commissionable;

            Size1 = item.FlashSize1;
            Size2 = item.FlashSize2;
            Color = item.FlashColor;
            VendorId = item.FlashVendorId;
            CategoryCode = item.CategoryCode;
            CategoryTaxRule = null;
            this.Quantity = 1;
            DeptLoyaltyMultiplier = item.DeptLoyaltyMultiplier;


        }

        /// <summary>
        /// Builds the item from individual values. department may be null, in which case Department
        /// becomes an empty string, DepartmentCode 0 and DeptLoyaltyMultiplier 1. productStatus has
        /// no such guard and is dereferenced directly, so it must not be null.
        /// </summary>
        public FlashItemViewModel(long id, string description, Department department, long? categoryCode, ProductStatus productStatus, string size1, string size2,
                                            string color, long? vendorId, string barcode, decimal price, decimal cost, string notes,
                                                bool isTaxable, bool returnable, bool commissionable, EntityServices.ViewModels.InvGroupCategoryTaxRuleViewModel rule)
        {
            Id = id;
            Sku = string.IsNullOrEmpty(barcode) ? "FLASH" : barcode;
            Description = description;
            Department = department?.Description ?? string.Empty;
            DepartmentCode = department?.DepartmentCode ?? 0;
            // Barcode keeps the raw value even when Sku has fallen back to "FLASH".
            Barcode = barcode;
            Price = price;
            Cost = cost;
            Notes = notes;
            IsTaxable = isTaxable;
            ProductStatusName = productStatus.Name;
            ProductStatusId = productStatus.Id;
            IsNonReturnable = !returnable;
            IsNonCommission = !commissionable;

            Size1 = size1;
            Size2 = size2;
            Color = color;
            VendorId = vendorId;
            CategoryCode = categoryCode;
            CategoryTaxRule = rule;
            this.Quantity = 1;
            DeptLoyaltyMultiplier = department?.LoyaltyMultiplier ?? 1;
        }

        /// <summary>
        /// Decimal, so fractional quantities can be held. Both constructors start it at 1.
        /// </summary>
        public decimal Quantity
        {
            get { return _quantity; }
            set { _quantity = value; NotifyPropertyChanged(nameof(Quantity)); }
        }

        public long Id 
        { 
            get { return _id; }
            set { _id = value; NotifyPropertyChanged(nameof(Id)); }
        }


        public string Sku 
        { 
            get { return _sku; }
            set { _sku = value; NotifyPropertyChanged(nameof(Sku)); }
        }

        public string Description 
        { 
            get { return _description; }
            set { _description = value; NotifyPropertyChanged(nameof(Description)); }
        }

        public string Department
        { 
            get { return _department; }
            set { _department = value; NotifyPropertyChanged(nameof(Department)); }
        }

        public long DepartmentCode
        { 
            get { return _departmentCode; }
            set { _departmentCode = value; NotifyPropertyChanged(nameof(DepartmentCode)); }
        }

        public string Size1
        { 
            get { return _size1; }
            set { _size1 = value; NotifyPropertyChanged(nameof(Size1)); }
        }

        public string Size2 
        { 
            get { return _size2; }
            set { _size2 = value; NotifyPropertyChanged(nameof(Size2)); }
        }

        public string Color 
        { 
            get { return _color; }
            set { _color = value; NotifyPropertyChanged(nameof(Color)); }
        }

        /// <summary>
        /// Nullable and copied unchanged, so null means no vendor id was supplied.
        /// </summary>
        public long? VendorId
        { 
            get { return _vendorId; }
            set { _vendorId = value; NotifyPropertyChanged(nameof(VendorId)); }
        }


        public string Barcode
        { 
            get { return _barcode; }
            set { _barcode = value; NotifyPropertyChanged(nameof(Barcode)); }
        }

        public decimal Price
        { 
            get { return _price; }
            set { _price = value; NotifyPropertyChanged(nameof(Price)); }
        }

        public decimal Cost
        { 
            get { return _cost; }
            set { _cost = value; NotifyPropertyChanged(nameof(Cost)); }
        }

        public string Notes 
        { 
            get { return _notes; }
            set { _notes = value; NotifyPropertyChanged(nameof(Notes)); }
        }

        public bool IsTaxable 
        { 
            get { return _isTaxable; }
            set { _isTaxable = value; NotifyPropertyChanged(nameof(IsTaxable)); }
        }

        public bool IsNonCommission 
        { 
            get { return _isNonCommission; }
            set { _isNonCommission = value; NotifyPropertyChanged(nameof(IsNonCommission)); }
        }

        public bool IsNonReturnable 
        { 
            get { return _isNonReturnable; }
            set { _isNonReturnable = value; NotifyPropertyChanged(nameof(IsNonReturnable)); }
        }

        /// <summary>
        /// Nullable, and copied as is from the source in both constructors.
        /// </summary>
        public long? CategoryCode 
        { 
            get { return _categoryCode; }
            set { _categoryCode = value; NotifyPropertyChanged(nameof(CategoryCode)); }
        }
        public long ProductStatusId 
        { 
            get { return _productStatusId; }
            set { _productStatusId = value; NotifyPropertyChanged(nameof(ProductStatusId)); }
        }

        public string ProductStatusName 
        { 
            get { return _productStatusName; }
            set { _productStatusName = value; NotifyPropertyChanged(nameof(ProductStatusName)); }
        }

        /// <summary>
        /// The first constructor takes this from the return line. The second takes it from the
        /// department, or uses 1 when there is no department.
        /// </summary>
        public int DeptLoyaltyMultiplier 
        { 
            get { return _deptLoyaltyMultiplier; }
            set { _deptLoyaltyMultiplier =value; NotifyPropertyChanged(nameof(DeptLoyaltyMultiplier)); }
        }

        /// <summary>
        /// Null when built from a return line; otherwise it holds the rule passed to the
        /// constructor, which may itself be null.
        /// </summary>
        public EntityServices.ViewModels.InvGroupCategoryTaxRuleViewModel CategoryTaxRule
        { 
            get { return _categoryTaxRule; }
            set { _categoryTaxRule = value; NotifyPropertyChanged(nameof(CategoryTaxRule)); }
        }
    }
}
