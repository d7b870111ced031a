/*
 * Models one cart line and maps it between the product rows it is built from and the
 * TransactionDetail rows it is saved as. Each constructor first keeps the company settings, then
 * LoadProduct copies a product row by name and through the _renamed pairs, and sets the starting
 * price and quantity. A recalled line then runs LoadDetails, which reads the price, the discount,
 * the tax and the flags back from its first detail. While the line is in the cart, SetTaxRates and
 * the promotion round trip (GetProcessPromotionVMs, then UpdateFromProcessPromotionVM matched by
 * CartItemGuid) change it. SetOrUpdateEntityFields writes it back onto the details.
 */
using EntityServices.ViewModels;
using POS2_5.EpsClasses;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// One cart line of the sales, estimate, sales order and kiosk screens: a product with its
    /// quantity, price, discount and tax, over the transaction details (one a unit, or one for a
    /// unit-of-measure line) that are saved for it.
    /// </summary>
    public class SimpleCartItemViewModel : BaseViewModel
    {
        // Row members whose names differ from this line's members.
        private static readonly string[][] _renamed =
        {
            new[] { "NonReturnable", "IsNonReturnable" }, new[] { "Nondiscount", "IsNonDiscount" }, new[] { "IsArPayment", "IsARPayment" },
            new[] { "VariableMinPrice", "VarMinPrice" }, new[] { "VariableMaxPrice", "VarMaxPrice" }, new[] { "SupplementalTaxRequired", "SupplementalTaxReq" },
            new[] { "PrimaryImageUrl", "PrimaryImage" }, new[] { "NotesInternal", "InternalNotes" }, new[] { "DepartmentName", "Department" },
            new[] { "SubCategory", "Subcategory" }, new[] { "Udf1", "UDF1" }, new[] { "Udf2", "UDF2" }, new[] { "Udf3", "UDF3" }, new[] { "Udf4", "UDF4" },
            new[] { "Udf5", "UDF5" }, new[] { "Udf6", "UDF6" }, new[] { "Udf7", "UDF7" }, new[] { "Udf8", "UDF8" }
        };

        private decimal _quantity;
        private decimal _uomQty;
        private decimal _price;
        private decimal _discountAmount;
        private decimal _discountPercent;
        private decimal _tax;
        private string _notes;
        private bool _selected;

        /// <summary>
        /// Every other constructor chains here, so the settings are in place before LoadProduct
        /// reads EnableStorePrice.
        /// </summary>
        public SimpleCartItemViewModel(CompanySettings companySettings)
        {
            SetCompanySettings(companySettings);
        }

        public SimpleCartItemViewModel(CompanySettings companySettings, viewCompanyProductSearch product, viewInvStoreQty invsq) : this(companySettings)
        {
            LoadProduct(product, invsq);
        }

        public SimpleCartItemViewModel(CompanySettings companySettings, viewInvStoreQtyProductDetail vd) : this(companySettings)
        {
            LoadProduct(vd, null);
        }

        public SimpleCartItemViewModel(CompanySettings companySettings, procCheckQtyRecordExists vd) : this(companySettings)
        {
            LoadProduct(vd, null);
        }

        /// <summary>
        /// LoadProduct runs first, and LoadDetails then overwrites the product's starting price,
        /// quantity and flags with the saved ones, so swapping the two calls would show catalog
        /// values for a recalled line.
        /// </summary>
        public SimpleCartItemViewModel(CompanySettings companySettings, List<TransactionDetail> details, viewProductCatalog productCatalog, viewInvStoreQty invsqs) : this(companySettings)
        {
            LoadProduct(productCatalog, invsqs);
            LoadDetails(details);
        }

        public SimpleCartItemViewModel(CompanySettings companySettings, List<TransactionDetail> details, procGetProductsByTransactionId productCatalog, viewInvStoreQty invsqs) : this(companySettings)
        {
            LoadProduct(productCatalog, invsqs);
            LoadDetails(details);
        }

        /// <summary>
        /// A flash item: the company's flash product with the description, price and codes typed in
        /// for it.
        /// </summary>
        public SimpleCartItemViewModel(CompanySettings companySettings, Product product, FlashItemViewModel flashItem) : this(companySettings)
        {
            // Loads the flash product's defaults, and the lines below then replace them with what
            // was typed in for this item.
            LoadProduct(product, null);
            IsFlashItem = true;
            Sku = SkuExtended = Barcode = flashItem.Sku;
            Description = flashItem.Description;
            Department = flashItem.Department;
            DepartmentCode = flashItem.DepartmentCode;
            CategoryCode = flashItem.CategoryCode;
            Color = flashItem.Color;
            // A flash item without a vendor gets vendor 0.
            FlashVendorId = flashItem.VendorId ?? 0;
            Price = CatalogPrice = flashItem.Price;
            AverageCost = flashItem.Cost;
            Notes = flashItem.Notes;
            IsTaxable = flashItem.IsTaxable;
            NonCommission = flashItem.IsNonCommission;
            IsNonReturnable = flashItem.IsNonReturnable;
            // Flash items are always marked non-discountable, whatever the flash entry says.
            IsNonDiscount = true;
            DeptLoyaltyMultiplier = flashItem.DeptLoyaltyMultiplier;
            // A quantity of zero or less becomes 1, so a flash item always enters the cart with at
            // least one unit.
            Quantity = flashItem.Quantity > 0 ? flashItem.Quantity : 1;
        }

        #region Loading
        /// <summary>Copies the product row's values (and the store's price and stock) into the line.</summary>
        private void LoadProduct(object product, viewInvStoreQty invsq)
        {
            // A null row leaves the line empty, apart from its settings and its fresh guids.
            if (product == null)
            {
                return;
            }
            CopyFrom(product);
            // Each _renamed pair is the row's member name, then this line's member name. Pairs
            // whose name the row lacks are skipped, so one table serves every row type.
            foreach (var pair in _renamed)
            {
                var property = product.GetType().GetProperty(pair[0]);
                if (property != null)
                {
                    Set(pair[1], property.GetValue(product));
                }
            }
            // Id is set here only from a row that has no Id property but does have ProductId; any
            // other row leaves Id to the copy above.
            var productId = product.GetType().GetProperty("Id") == null ? product.GetType().GetProperty("ProductId") : null;
            if (productId != null)
            {
                Set("Id", productId.GetValue(product));
            }
            // The line starts at the catalog price; the store price replaces it where the store uses its own.
            Price = CatalogPrice;
            if (invsq != null && !invsq.IsNullEntity)
            {
                // A unit-of-measure store row reports its stock in UOMStoreQty, so that value is
                // used instead of StoreQuantity.
                StoreQuantity = invsq.IsUOM ? invsq.UOMStoreQty : invsq.StoreQuantity;
                UseStorePrice = invsq.UseStorePrice;
                StorePrice = invsq.StorePrice;
                // Missing company settings count as store prices being enabled: with null
                // settings, null != false is true, so a store that uses its own price still gets
                // it.
                if (UseStorePrice && _companySettings?.EnableStorePrice != false)
                {
                    Price = StorePrice;
                }
            }
            // OrigPrice records the starting price before any manual change or discount.
            OrigPrice = Price;
            // A unit-of-measure line starts at 0 so that an amount is entered for it; any other
            // line starts at one unit.
            Quantity = IsUOM ? 0 : 1;
            LastQuantity = Quantity;
            IsNew = true;
        }

        /// <summary>Takes the saved details of a recalled line: their count (or unit-of-measure amount), price, discount and tax.</summary>
        public void LoadDetails(List<TransactionDetail> details)
        {
            // The list is copied, so later changes to the caller's list do not reach the line; a
            // null list becomes empty and the line keeps its product values.
            TransactionDetails = details?.ToList() ?? new List<TransactionDetail>();
            var first = TransactionDetails.FirstOrDefault();
            if (first == null)
            {
                return;
            }
            IsNew = false;
            // Any sign of a return on the first detail marks the whole line as a return: its flag,
            // or a negative count or unit-of-measure amount.
            IsReturnItem = first.IsReturned || first.Quantity < 0 || first.UOMQty < 0;
            IsUOM = first.UOMUsed;
            UOMQty = Math.Abs(TransactionDetails.Sum(d => d.UOMQty));
            // Sums are taken over all details, and their absolute values are kept, because a
            // return's sign is held in IsReturnItem. Two details of -1 each give Quantity 2 and a
            // return line.
            Quantity = IsUOM ? UOMQty : Math.Abs(TransactionDetails.Sum(d => d.Quantity));
            LastQuantity = Quantity;
            DiscountAmount = first.DiscountAmount;
            DiscountPercent = first.DiscPerc ?? 0;
            DiscountReason = first.DiscountReason;
            // Undoes what SetOrUpdateEntityFields writes: UnitPrice is saved as the price after
            // discount. A saved UnitPrice of 8 with a DiscountAmount of 2 loads back as a Price of
            // 10.
            Price = Math.Abs(first.UnitPrice) + first.DiscountAmount;
            OrigPrice = first.OrigPrice;
            CatalogPrice = first.CatalogPrice;
            // The details store tax as a positive amount, so a return's tax is negated to match
            // its negative PriceExt; for example 0.59 + 0.59 on a return gives -1.18.
            Tax = TransactionDetails.Sum(d => d.Tax ?? 0) * (IsReturnItem ? -1 : 1);
            AppliedTaxRate = first.RecordedTaxRate;
            StateTaxRate = first.StateTaxRate;
            CountyTaxRate = first.CountyTaxRate;
            CityTaxRate = first.CityTaxRate;
            SpecialTaxRate = first.SpecialTaxRate;
            FoodTaxRate = first.FoodTaxRate;
            TobaccoTaxRate = first.TobaccoTaxRate;
            SupplementalTaxRate = first.SupplementalTaxRate;
            Notes = first.Notes;
            ManualPriceChange = first.ManualPriceChange;
            CustomerPriceBookUsed = first.CustomerPriceBookUsed;
            PriceLevelUsed = first.IsPriceLevelUsed;
            LineItemCustomerCode = first.LineItemCustomerCode;
            ManagerOverrideId = first.ManagerOverrideId;
            SpiffAmount = first.SpiffAmount;
            CapturedDOB = first.CapturedDOB;
            CapturedDLNumber = first.CapturedDL;
            // Age counts as validated whenever a birth date was captured; the captured license
            // number alone does not count.
            AgeValidated = !string.IsNullOrWhiteSpace(first.CapturedDOB);
            OrigTransactionDetailId = first.OrigTransactionDetailId;
            ReturnTypeId = first.ReturnTypeId;
            ReturnReason = first.ReturnReason;
            PromotionId = first.PromotionId;
            // A PromotionId or CouponId that is null or 0 gives false here, because a lifted
            // comparison with null is false.
            PromotionApplied = first.PromotionId > 0;
            CouponId = first.CouponId;
            CouponApplied = first.CouponId > 0;
            IsSpecialOrder = first.IsSpecialOrder;
            PickedUp = first.PickedUp;
            Received = first.Received;
            ReceivedOn = first.ReceivedOn;
            // A flash line's descriptive values live only on its detail, so they replace whatever
            // the flash product row supplied.
            if (first.IsFlashItem)
            {
                IsFlashItem = true;
                Description = first.FlashDescription;
                Sku = SkuExtended = Barcode = first.FlashBarcode;
                Department = first.FlashDepartment;
                DepartmentCode = first.FlashDepartmentCode;
                CategoryCode = first.FlashCategoryCode;
                Size1 = first.FlashSize1;
                Size2 = first.FlashSize2;
                Color = first.FlashColor;
                FlashVendorId = first.FlashVendorId;
                IsTaxable = first.FlashIsTaxable;
                NonCommission = first.FlashIsNonCommission;
                IsNonReturnable = first.FlashIsNonReturnable;
                PrimaryVendor = first.PrimaryVendor;
            }
        }

        public void SetCompanySettings(CompanySettings companySettings)
        {
            _companySettings = companySettings;
        }

        /// <summary>
        /// Read by LoadProduct for the store price switch and handed on to copies by
        /// CopyVMDataAsNew; it may be null.
        /// </summary>
        private CompanySettings _companySettings;
        #endregion

        #region Identity
        public long Id { get; set; }

        /// <summary>
        /// Identifier and CartItemGuid are new for every instance, including each copy, so two
        /// lines never share them.
        /// </summary>
        public Guid Identifier { get; set; } = Guid.NewGuid();

        public Guid CartItemGuid { get; set; } = Guid.NewGuid();

        public List<TransactionDetail> TransactionDetails { get; set; } = new List<TransactionDetail>();

        public bool IsNew { get; set; }

        public bool Selected { get { return _selected; } set { _selected = value; NotifyPropertyChanged("Selected"); } }
        #endregion

        #region Product
        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public string Barcode { get; set; }
        public string Description { get; set; }
        public string Description2 { get; set; }
        public string Description3 { get; set; }
        public string Description4 { get; set; }
        public string Color { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Department { get; set; }
        public long? DepartmentCode { get; set; }
        public string Category { get; set; }
        public long? CategoryCode { get; set; }
        public string Subcategory { get; set; }
        public string Brand { get; set; }
        public long BrandId { get; set; }
        public string UDF1 { get; set; }
        public string UDF2 { get; set; }
        public string UDF3 { get; set; }
        public string UDF4 { get; set; }
        public string UDF5 { get; set; }
        public string UDF6 { get; set; }
        public string UDF7 { get; set; }
        public string UDF8 { get; set; }
        public string Notes { get { return _notes; } set { _notes = value; NotifyPropertyChanged("Notes"); } }
        public string InternalNotes { get; set; }
        public string PrimaryImage { get; set; }
        public string PrimaryVendor { get; set; }
        public long? FlashVendorId { get; set; }
        public string PromoTag { get; set; }
        public string WeightUnit { get; set; }
        public decimal AverageCost { get; set; }
        public decimal StoreQuantity { get; set; }
        public int DeptLoyaltyMultiplier { get; set; }
        public decimal SpiffAmount { get; set; }

        /// <summary>The description with the size and color after it, as receipts and audits show the line.</summary>
        public string FullProductDescription
        {
            // Blank parts are skipped: the description "Shirt", Size1 "L", no Size2 and the color
            // "Blue" give "Shirt L Blue".
            get { return string.Join(" ", new[] { Description, Size1, Size2, Color }.Where(s => !string.IsNullOrWhiteSpace(s))); }
        }

        /// <summary>The kiosk cart's item column: the quantity and the description.</summary>
        public string Kiosk_Display
        {
            // The quantity shows at most two decimals and drops trailing zeros, so 2.50 shows as
            // "2.5" and 3.00 shows as "3".
            get { return $"{(IsUOM ? UOMQty : Quantity):0.##} {FullProductDescription}"; }
        }
        #endregion

        #region Flags
        public bool IsUOM { get; set; }
        public bool IsReturnItem { get; set; }
        public bool IsVariablePrice { get; set; }
        public bool IsAgeRestricted { get; set; }
        public bool EnableSN { get; set; }
        public bool EnforceSN { get; set; }
        public bool IsNonDiscount { get; set; }
        public bool IsNonInventory { get; set; }
        public bool IsNonReturnable { get; set; }
        public bool IsFlashItem { get; set; }
        public bool IsTaxable { get; set; }
        public bool IsTobacco { get; set; }
        public bool IsFood { get; set; }
        public bool IsGiftCard { get; set; }
        public bool IsLabor { get; set; }
        public bool IsARPayment { get; set; }
        public bool IsSpecialOrder { get; set; }
        public bool NonCommission { get; set; }
        public bool UseAltTaxRate { get; set; }
        public bool SupplementalTaxReq { get; set; }
        public bool UseStorePrice { get; set; }
        public bool AllowPriceLevels { get; set; }
        public bool ManualPriceChange { get; set; }
        public bool CustomerPriceBookUsed { get; set; }
        public bool PriceLevelUsed { get; set; }
        public bool? PickedUp { get; set; }
        public bool Received { get; set; }
        public DateTime ReceivedOn { get; set; }
        public string ReceivedBy { get; set; }
        public long SpecialFillReqDetailId { get; set; }
        public long SpecialPOId { get; set; }
        #endregion

        #region Age, serial number, card
        public int MinAgeRestriction { get; set; }
        public bool AgeValidated { get; set; }
        public string CapturedDOB { get; set; }
        public string CapturedDLNumber { get; set; }
        public SerialNumber SerialNumber { get; set; }

        /// <summary>The prepaid card response of a gift card line, which voiding the line needs.</summary>
        public EpsCardResponse EpsCardResponse { get; set; }
        #endregion

        #region Quantity and price
        /// <summary>
        /// The setters for Quantity, UOMQty, Price and DiscountAmount also raise PriceExt (and, for
        /// the prices, PriceAfterDiscount), because those getters have no notification of their
        /// own.
        /// </summary>
        public decimal Quantity { get { return _quantity; } set { _quantity = value; NotifyPropertyChanged("Quantity"); NotifyPropertyChanged("PriceExt"); } }
        public decimal LastQuantity { get; set; }
        public decimal UOMQty { get { return _uomQty; } set { _uomQty = value; NotifyPropertyChanged("UOMQty"); NotifyPropertyChanged("PriceExt"); } }
        public bool UOMSet { get; set; }
        public bool VariablePriceSet { get; set; }
        public decimal VarMinPrice { get; set; }
        public decimal VarMaxPrice { get; set; }
        public decimal Price { get { return _price; } set { _price = value; NotifyPropertyChanged("Price"); NotifyPropertyChanged("PriceAfterDiscount"); NotifyPropertyChanged("PriceExt"); } }
        public decimal CatalogPrice { get; set; }
        public decimal StorePrice { get; set; }
        public decimal OrigPrice { get; set; }
        public decimal DiscountAmount { get { return _discountAmount; } set { _discountAmount = value; NotifyPropertyChanged("DiscountAmount"); NotifyPropertyChanged("PriceAfterDiscount"); NotifyPropertyChanged("PriceExt"); } }
        public decimal DiscountPercent { get { return _discountPercent; } set { _discountPercent = value; NotifyPropertyChanged("DiscountPercent"); } }
        public string DiscountReason { get; set; }
        public long ManagerOverrideId { get; set; }

        /// <summary>The unit price less the unit discount.</summary>
        public decimal PriceAfterDiscount
        {
            get { return Price - DiscountAmount; }
        }

        /// <summary>The line total: the discounted unit price times the quantity (the amount for a unit-of-measure line), negative for a return.</summary>
        public decimal PriceExt
        {
            // A unit-of-measure line whose amount is still 0 falls back to Quantity. The product
            // is rounded to cents before the sign is applied: a Price of 10, a DiscountAmount of
            // 1.50 and a Quantity of 3 give 25.50, or -25.50 for a return.
            get { return Math.Round(PriceAfterDiscount * (IsUOM && UOMQty != 0 ? UOMQty : Quantity), 2) * (IsReturnItem ? -1 : 1); }
        }
        #endregion

        #region Tax
        public decimal Tax { get { return _tax; } set { _tax = value; NotifyPropertyChanged("Tax"); } }
        public decimal AppliedTaxRate { get; set; }
        public decimal StateTaxRate { get; set; }
        public decimal CountyTaxRate { get; set; }
        public decimal CityTaxRate { get; set; }
        public decimal SpecialTaxRate { get; set; }
        public decimal FoodTaxRate { get; set; }
        public decimal TobaccoTaxRate { get; set; }
        public decimal SupplementalTaxRate { get; set; }
        public decimal AltTaxRate { get; set; }

        /// <summary>
        /// Takes the location's rates and taxes the line at the rate its kind of product pays. An
        /// untaxable line, a tax-exempt customer, or a category rule for the store (a farm rule
        /// counts for farmers only) leaves the line untaxed.
        /// </summary>
        public void SetTaxRates(Customer customer, TaxRate taxRate, InvGroupCategoryTaxRuleViewModel invtc)
        {
            // Any one of these conditions exempts the line. A category rule that is not a farm
            // rule always exempts it; a farm rule exempts it only for a customer marked as a
            // farmer, and a non-farmer is taxed normally.
            bool exempt = !IsTaxable || taxRate == null || taxRate.IsNullEntity || customer?.IsTaxExempt == true
                || (invtc != null && (!invtc.IsFarmRule || customer?.IsFarmer == true));
            if (exempt)
            {
                // The rates and the tax are zeroed together, so a line that becomes exempt keeps
                // no earlier tax.
                AppliedTaxRate = StateTaxRate = CountyTaxRate = CityTaxRate = SpecialTaxRate = FoodTaxRate = TobaccoTaxRate = SupplementalTaxRate = 0;
                Tax = 0;
                return;
            }
            StateTaxRate = taxRate.StateRate;
            CountyTaxRate = taxRate.EstimatedCountyRate;
            CityTaxRate = taxRate.EstimatedCityRate;
            FoodTaxRate = taxRate.FoodTax;
            TobaccoTaxRate = taxRate.TobaccoTax;
            // The supplemental rate is recorded only for products that need it.
            SupplementalTaxRate = SupplementalTaxReq ? taxRate.SupplementalTax : 0;
            var applied = new CartItemTaxesAppliedViewModel(taxRate, PriceExt, IsFood, IsTobacco, false, SupplementalTaxReq);
            // A positive alternate rate replaces the computed rate when the line is set to use it;
            // an alternate rate of 0 is ignored.
            AppliedTaxRate = UseAltTaxRate && AltTaxRate > 0 ? AltTaxRate : applied.Rate;
            // Tax follows PriceExt's sign, so a return's tax is negative. Math.Round on a decimal
            // rounds half to even: -25.50 at 0.07 is -1.785, which rounds to -1.78.
            Tax = Math.Round(PriceExt * AppliedTaxRate, 2);
        }
        #endregion

        #region Line customer, return, commission
        public long? LineItemCustomerCode { get; set; }

        /// <summary>The line customer saved on the first detail, which LineItemCustomerCode differs from until it is written back.</summary>
        public long? LineItemCustomerCode_Current
        {
            // Null when the line has no details.
            get { return TransactionDetails?.FirstOrDefault()?.LineItemCustomerCode; }
        }
        public string LineItemCustomerName { get; set; }
        public string LineItemCustomerPhone { get; set; }
        public string CommEmployee { get; set; }
        public long? OrigTransactionDetailId { get; set; }
        public long ReturnTypeId { get; set; }
        public string ReturnReason { get; set; }
        #endregion

        #region Promotions
        public ObservableCollection<PromotionViewModel> Promotions { get; set; } = new ObservableCollection<PromotionViewModel>();
        public bool PromotionApplied { get; set; }
        public Guid PromotionGuid { get; set; }
        public long? PromotionId { get; set; }
        public long? CouponId { get; set; }
        public bool CouponApplied { get; set; }

        /// <summary>One promotion entry for the line, matched back by CartItemGuid.</summary>
        public List<ProcessPromotionModernViewModel> GetProcessPromotionVMs()
        {
            return new List<ProcessPromotionModernViewModel>
            {
                new ProcessPromotionModernViewModel
                {
                    CartItemGuid = CartItemGuid,
                    ProductId = Id,
                    PromoTag = PromoTag,
                    DepartmentCode = DepartmentCode,
                    CategoryCode = CategoryCode,
                    BrandId = BrandId,
                    Sku = Sku,
                    SkuExtended = SkuExtended,
                    Quantity = IsUOM ? UOMQty : Quantity,
                    Price = Price,
                    PriceAfterDiscount = PriceAfterDiscount,
                    DiscountAmount = DiscountAmount,
                    DiscountPercent = DiscountPercent,
                    PromotionId = PromotionId,
                    PromotionApplied = PromotionApplied,
                    CouponApplied = CouponApplied,
                    IsNonDiscount = IsNonDiscount,
                    IsArPayment = IsARPayment,
                    IsReturnItem = IsReturnItem,
                    IsGiftCard = IsGiftCard,
                    IsLabor = IsLabor
                }
            };
        }

        /// <summary>Takes back the promotion and discount the processing gave this line.</summary>
        public void UpdateFromProcessPromotionVM(ProcessPromotionViewModel item)
        {
            // Results for other lines are ignored, so the whole result list can be offered to
            // every line and each one takes only its own entry.
            if (item == null || item.CartItemGuid != CartItemGuid)
            {
                return;
            }
            PromotionApplied = item.PromotionApplied;
            PromotionGuid = item.PromotionGuid;
            DiscountPercent = item.DiscountPercent;
            DiscountAmount = item.DiscountAmount;
            DiscountReason = item.DiscountReason;
            // A missing promotion id is stored as 0, which SetOrUpdateEntityFields saves as null.
            PromotionId = item.PromotionId ?? 0;
        }
        #endregion

        #region Details
        public void AddTransactionDetail(List<TransactionDetail> details)
        {
            // The details must not be null, since AddRange is called on them directly.
            TransactionDetails.AddRange(details);
            NotifyPropertyChanged("TransactionDetails");
        }

        /// <summary>
        /// Writes the line's price, discount, tax and notes onto each of its transaction details;
        /// the tax is split evenly over them and kept positive (a return's sign is in its quantity).
        /// </summary>
        public virtual void SetOrUpdateEntityFields()
        {
            // The count is at least 1, so the divisions below never divide by zero.
            int count = Math.Max(1, TransactionDetails?.Count ?? 0);
            foreach (var td in TransactionDetails ?? new List<TransactionDetail>())
            {
                if (IsUOM)
                {
                    // A return's amount is saved as negative whatever sign UOMQty has, because the
                    // detail carries the sign that the line keeps in IsReturnItem.
                    td.UOMQty = IsReturnItem ? -Math.Abs(UOMQty) : UOMQty;
                }
                td.UOMUsed = IsUOM;
                td.IsReturned = IsReturnItem;
                // UnitPrice holds the price after discount, and DiscountAmount is saved beside it,
                // so LoadDetails can add the two to get back the undiscounted Price.
                td.UnitPrice = PriceAfterDiscount;
                // The line total is shared evenly: a PriceExt of 25.50 over 3 details gives 8.50
                // on each.
                td.TotalLineItemPrice = PriceExt / count;
                td.DiscountAmount = DiscountAmount;
                td.DiscPerc = DiscountPercent;
                td.DiscountReason = DiscountReason ?? string.Empty;
                // Each detail's share is rounded to cents, so 1.78 over 3 details gives 0.59 each,
                // 1.77 in all.
                td.Tax = Math.Round(Math.Abs(Tax) / count, 2);
                td.RecordedTaxRate = AppliedTaxRate;
                td.StateTaxRate = StateTaxRate;
                td.CountyTaxRate = CountyTaxRate;
                td.CityTaxRate = CityTaxRate;
                td.SpecialTaxRate = SpecialTaxRate;
                td.FoodTaxRate = FoodTaxRate;
                td.TobaccoTaxRate = TobaccoTaxRate;
                td.SupplementalTaxRate = SupplementalTaxRate;
                td.CatalogPrice = CatalogPrice;
                td.Notes = Notes ?? string.Empty;
                td.ManualPriceChange = ManualPriceChange;
                td.CustomerPriceBookUsed = CustomerPriceBookUsed;
                td.IsPriceLevelUsed = PriceLevelUsed;
                td.VariablePriceUsed = IsVariablePrice;
                td.LineItemCustomerCode = LineItemCustomerCode;
                td.ManagerOverrideId = ManagerOverrideId;
                td.SpiffAmount = SpiffAmount;
                td.CapturedDOB = CapturedDOB;
                td.CapturedDL = CapturedDLNumber;
                td.IsSpecialOrder = IsSpecialOrder;
                td.PickedUp = PickedUp;
                // A null or zero id is saved as null.
                td.PromotionId = PromotionId > 0 ? PromotionId : null;
                td.CouponId = CouponId > 0 ? CouponId : null;
                // A serial number already on the detail is kept, and the line's serial fills only
                // an empty one.
                if (string.IsNullOrWhiteSpace(td.SerialNumber) && SerialNumber != null && !SerialNumber.IsNullEntity)
                {
                    td.SerialNumber = SerialNumber.SerialNumber;
                }
                if (IsFlashItem)
                {
                    td.IsFlashItem = true;
                    td.FlashDescription = Description;
                    td.FlashBarcode = Barcode;
                    td.FlashPrice = PriceAfterDiscount;
                    td.FlashDepartment = Department;
                    td.FlashDepartmentCode = DepartmentCode;
                    td.FlashCategoryCode = CategoryCode;
                    td.FlashSize1 = Size1;
                    td.FlashSize2 = Size2;
                    td.FlashColor = Color;
                    td.FlashVendorId = FlashVendorId;
                    td.FlashIsTaxable = IsTaxable;
                    td.FlashIsNonCommission = NonCommission;
                    td.FlashIsNonReturnable = IsNonReturnable;
                    td.PrimaryVendor = PrimaryVendor;
                }
                else if (IsGiftCard)
                {
                    td.FlashDescription = Description;
                }
            }
        }

        /// <summary>A new line with this line's product, price and tax values and no details of its own.</summary>
        public SimpleCartItemViewModel CopyVMDataAsNew()
        {
            // The copy gets new guids, so promotion results matched by CartItemGuid reach only the
            // line they were made for.
            var copy = new SimpleCartItemViewModel(_companySettings);
            copy.CopyFrom(this);
            copy.Identifier = Guid.NewGuid();
            copy.CartItemGuid = Guid.NewGuid();
            // A fresh detail list, so saving the copy never touches the original's rows.
            copy.TransactionDetails = new List<TransactionDetail>();
            // A new collection holding the same promotion objects, so adding to or removing from
            // one line's list leaves the other's alone.
            copy.Promotions = new ObservableCollection<PromotionViewModel>(Promotions);
            // The serial number is dropped, since one serial number belongs to one unit.
            copy.SerialNumber = null;
            copy.IsNew = true;
            return copy;
        }
        #endregion
    }
}
