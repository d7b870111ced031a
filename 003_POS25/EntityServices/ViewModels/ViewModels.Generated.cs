/*
 * Screen, report and printout view models for sales, receiving, transfers, work orders and
 * customers, all built on BaseViewModel. Most constructors hand an entity, view row or procedure
 * result to CopyFrom and then set a few properties by hand. Those assignments come after the copy,
 * so they replace whatever it put there; when several objects are copied in turn, the later one
 * wins on a property both set. Some constructors build child lists from detail rows, taking header
 * values from the first row, and several read-only properties derive totals or display text on
 * each read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using IdeaBlade.Persistence;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    public partial class AddressViewModel : BaseViewModel
    {
        public AddressViewModel()
        {
        }

        /// <summary>
        /// Only CopyFrom runs here. No property is set by hand, so IsNew, SaveMe and
        /// MarkedForDeletion keep what the copy gives them, or false.
        /// </summary>
        public AddressViewModel(object a)
        {
            CopyFrom(a);
        }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string RecipientName { get; set; }

        public string CustomerCompanyName { get; set; }

        public string Nickname { get; set; }

        public long Id { get; set; }

        public bool IsNew { get; set; }

        public string Country { get; set; }

        public bool IsPrimary { get; set; }

        /// <summary>
        /// A separate property from Nickname above. The two names differ only in letter case, and
        /// each holds its own value.
        /// </summary>
        public string NickName { get; set; }

        public bool SaveMe { get; set; }

        public bool MarkedForDeletion { get; set; }

        /// <summary>
        /// Nothing is stored here, so the value always follows the current Address2.
        /// </summary>
        public string Line2 => Address2;

        /// <summary>
        /// Nulls format as empty text, and Trim strips spaces and commas only at the ends.
        /// "Austin","TX","78701" gives "Austin, TX 78701"; with all three null, ",  " trims to "".
        /// A missing state keeps the inner gap: "Austin,  78701".
        /// </summary>
        public string Line3 => $"{City}, {State} {Zip}".Trim(' ', ',');
    }

    public partial class BrandViewModel : BaseViewModel
    {
        public BrandViewModel()
        {
        }

        public BrandViewModel(object item)
        {
            CopyFrom(item);
        }

        public long BrandCode { get; set; }

        public string Description { get; set; }
    }

    public partial class BuildReceiptPrintViewModel : BaseViewModel
    {
        public BuildReceiptPrintViewModel()
        {
        }
    }

    public partial class BundleViewModel : BaseViewModel
    {
        public BundleViewModel()
        {
        }

        /// <summary>A bundle from the rows of its items.</summary>
        public BundleViewModel(List<viewBundleFullDetail> bundleDetail)
        {
            // A null list is replaced by an empty one, so after this constructor BundleItems is
            // never null. The header lookups below and TotalItemsInBundle then see no rows rather
            // than throwing.
            BundleItems = bundleDetail ?? new List<viewBundleFullDetail>();
            // Only the first row's bundle columns are read; later rows' values for them are
            // ignored. For an empty list, BundleId and BundlePrice are 0 and BundleName is null.
            var first = BundleItems.FirstOrDefault();
            BundleId = first?.BundleId ?? 0;
            BundleName = first?.BundleName;
            BundlePrice = first?.BundlePrice ?? 0;
        }

        public long BundleId { get; set; }

        public string BundleName { get; set; }

        public decimal BundlePrice { get; set; }

        /// <summary>
        /// Adds Quantity over every row, so rows of 2 and 3 give 5. When BundleItems is null, as
        /// after the parameterless constructor, the ?. yields null and the property returns 0.
        /// </summary>
        public int TotalItemsInBundle => BundleItems?.Sum(i => i.Quantity) ?? 0;

        public List<viewBundleFullDetail> BundleItems { get; set; }
    }

    /// <summary>A drawer count as its printout shows it: where, by whom and when, the count of each denomination and its value, and the totals.</summary>
    public partial class CashDrawerCountViewModel : BaseViewModel
    {
        public CashDrawerCountViewModel()
        {
        }

        public string StoreName { get; set; }
        public string WorkstationName { get; set; }
        public string UserName { get; set; }
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Counts are taken as given, with no check for negatives; each feeds exactly one Value
        /// property below.
        /// </summary>
        public int OneHundredDollarCount { get; set; }
        public int FiftyDollarCount { get; set; }
        public int TwentyDollarCount { get; set; }
        public int TenDollarCount { get; set; }
        public int FiveDollarCount { get; set; }
        public int OneDollarCount { get; set; }
        public int TwentyFiveCentCount { get; set; }
        public int TenCentCount { get; set; }
        public int FiveCentCount { get; set; }
        public int OneCentCount { get; set; }
        /// <summary>
        /// Each Value is its count times the face value in decimal, computed on every read: 3
        /// hundreds give 300.
        /// </summary>
        public decimal OneHundredDollarValue => OneHundredDollarCount * 100m;
        public decimal FiftyDollarValue => FiftyDollarCount * 50m;
        public decimal TwentyDollarValue => TwentyDollarCount * 20m;
        public decimal TenDollarValue => TenDollarCount * 10m;
        public decimal FiveDollarValue => FiveDollarCount * 5m;
        public decimal OneDollarValue => OneDollarCount * 1m;
        /// <summary>
        /// Decimal keeps coin values exact: 7 quarters give 1.75, and 3 pennies give 0.03 with no
        /// binary rounding error.
        /// </summary>
        public decimal TwentyFiveCentValue => TwentyFiveCentCount * 0.25m;
        public decimal TenCentValue => TenCentCount * 0.10m;
        public decimal FiveCentValue => FiveCentCount * 0.05m;
        public decimal OneCentValue => OneCentCount * 0.01m;
        /// <summary>
        /// The sum of the ten Value properties, recomputed on each read. For 2 twenties, 1 five and
        /// 4 quarters it gives 40 + 5 + 1.00 = 46.00.
        /// </summary>
        public decimal TotalDenomAmount => OneHundredDollarValue + FiftyDollarValue + TwentyDollarValue + TenDollarValue + FiveDollarValue + OneDollarValue
            + TwentyFiveCentValue + TenCentValue + FiveCentValue + OneCentValue;
        /// <summary>
        /// A separate stored figure; it is not part of TotalDenomAmount and is not derived from the
        /// counts.
        /// </summary>
        public decimal DrawerOpenAmount { get; set; }
    }

    public partial class CategoryViewModel : BaseViewModel
    {
        public CategoryViewModel()
        {
        }

        public CategoryViewModel(object item)
        {
            CopyFrom(item);
        }

        /// <summary>
        /// Both codes are nullable, so code that reads them must handle null, which is not the same
        /// as 0.
        /// </summary>
        public long? DepartmentCode { get; set; }

        public long? CategoryCode { get; set; }

        public string Description { get; set; }
    }

    public partial class CommentViewModel : BaseViewModel
    {
        public CommentViewModel()
        {
        }

        public CommentViewModel(Comment comment)
        {
            CopyFrom(comment);
            // A comment with no PersistenceManager gets a null EmployeeUsername; otherwise the
            // employee is looked up by EmployeeId. If none is found, ?. also gives null. The
            // comment itself must not be null, since its PersistenceManager is read.
            EmployeeUsername = comment.PersistenceManager == null ? null
                : Utilities.EntityTools.GetEmployeeById(comment.PersistenceManager, comment.EmployeeId, QueryStrategy.Normal)?.UserName;
        }

        public long Id { get; set; }

        public string Comment { get; set; }

        public DateTime CreateDate { get; set; }

        public string EmployeeUsername { get; set; }

        public bool Selected { get; set; }

        public long? WorkOrderId { get; set; }

        public bool IsMarkedForDeletion { get; set; }
    }

    public partial class CommissionViewModel : BaseViewModel
    {
        public CommissionViewModel()
        {
        }

        /// <summary>
        /// This path only copies, so IsNew stays false and CommissionAmount is whatever the copy
        /// gives; nothing is recomputed from rate and price.
        /// </summary>
        public CommissionViewModel(object comm)
        {
            CopyFrom(comm);
        }

        /// <summary>The employee's share (splitPercent) of the commission on a line: the unit price times the quantity, at the rate.</summary>
        public CommissionViewModel(Employee employee, decimal commissionRate, long productId, decimal unitPrice, decimal splitPercent, decimal quantity)
        {
            // The employee is dereferenced, so it must not be null. Only its id and user name are
            // kept.
            EmployeeId = employee.EmployeeId;
            EmployeeUserName = employee.UserName;
            CommissionRate = commissionRate;
            ProductId = productId;
            UnitPrice = unitPrice;
            SplitPercent = splitPercent;
            Quantity = quantity;
            // Split and rate are plain multipliers, so half is 0.5 and 5% is 0.05. 19.99 × 3 × 0.5
            // × 0.05 = 1.49925, which rounds to 1.50. Math.Round on decimal rounds a midpoint to
            // even, so 0.125 becomes 0.12.
            CommissionAmount = Math.Round(unitPrice * quantity * splitPercent * commissionRate, 2);
            // Marks a commission built in memory. Price, SpiffAmount and the status flags keep
            // their defaults.
            IsNew = true;
        }

        public long ProductId { get; set; }

        public decimal CommissionAmount { get; set; }

        public decimal CommissionRate { get; set; }

        public long EmployeeId { get; set; }

        public decimal SplitPercent { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal SpiffAmount { get; set; }

        public bool Selected { get; set; }

        public string SkuExtended { get; set; }

        public bool IsReturnItem { get; set; }

        public long BundleId { get; set; }

        public decimal Price { get; set; }

        public decimal Quantity { get; set; }

        public bool IsSpecialOrder { get; set; }

        public bool IsNew { get; set; }

        public long Id { get; set; }

        public bool PickedUp { get; set; }

        public bool Received { get; set; }

        public string EmployeeUserName { get; set; }

        public bool DeleteMe { get; set; }
    }

    public partial class CouponViewModel : BaseViewModel
    {
        public CouponViewModel()
        {
        }

        public CouponViewModel(object coupon)
        {
            CopyFrom(coupon);
        }

        public long Id { get; set; }

        public int MaxApplyOnTransaction { get; set; }

        public bool IsDollar { get; set; }

        public decimal CouponDollarAmount { get; set; }

        public decimal CouponPercentValue { get; set; }

        public string Name { get; set; }
    }

    public partial class CustomerAddressViewModel : AddressViewModel
    {
        public CustomerAddressViewModel()
        {
        }

        /// <summary>An address of the customer, addressed to the customer's full name.</summary>
        public CustomerAddressViewModel(object address, string recipientName)
        {
            // RecipientName is assigned after the copy, so the name passed in replaces any
            // recipient the address row carried. A null recipientName leaves it null.
            CopyFrom(address);
            RecipientName = recipientName;
        }
    }

    public partial class CustomerBaseViewModel : BaseViewModel
    {
        public CustomerBaseViewModel()
        {
        }

        public CustomerBaseViewModel(object cust)
        {
            CopyFrom(cust);
        }

        /// <summary>A customer from its entity; with loadChildren its addresses too.</summary>
        public CustomerBaseViewModel(Customer customer, bool loadChildren)
        {
            CopyFrom(customer);
            // Set by hand from TaxCertificateNumber, whose name differs from this property's.
            TaxCertificateNum = customer.TaxCertificateNumber;
            // Both collections are created on this path even when loadChildren is false, so
            // callers get empty collections, not null. The other constructors leave them null.
            Addresses = new ObservableCollection<CustomerAddressViewModel>();
            CustomerAddressEntities = new EntityList<CustomerAddress>();
            if (loadChildren)
            {
                // ToList takes a snapshot of the related addresses, and the loop walks that copy.
                foreach (var address in customer.CustomerAddresses.ToList())
                {
                    // The two collections are filled in step, so the entity at each index matches
                    // the view model at the same index in Addresses. Every address gets the
                    // customer's FullName as its recipient.
                    CustomerAddressEntities.Add(address);
                    Addresses.Add(new CustomerAddressViewModel(address, customer.FullName));
                }
            }
        }

        public long CustomerCode { get; set; }

        public bool IsNullEntity { get; set; }

        public bool AREnabled { get; set; }

        public decimal StoreCredit { get; set; }

        public string FullName { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string CustomerId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Suffix { get; set; }

        public string Fax { get; set; }

        public string Mobile { get; set; }

        public string Notes { get; set; }

        public string AccountNumber { get; set; }

        public DateTime ModifyDate { get; set; }

        public decimal ARBalance { get; set; }

        public bool IsWholesaler { get; set; }

        public bool ARFinanceAllowed { get; set; }

        public bool IsTaxExempt { get; set; }

        public int PriceLevel { get; set; }

        public string CustomerCompany { get; set; }

        public string UDF1 { get; set; }

        public string UDF2 { get; set; }

        public string UDF3 { get; set; }

        public string UDF4 { get; set; }

        public string UDF5 { get; set; }

        public string UDF6 { get; set; }

        public string UDF7 { get; set; }

        public string UDF8 { get; set; }

        public string LoyaltyId { get; set; }

        public string LoyaltyLookup { get; set; }

        public string PrimaryAddress1 { get; set; }

        public string PrimaryAddress2 { get; set; }

        public string PrimaryCity { get; set; }

        public string PrimaryState { get; set; }

        public string PrimaryZip { get; set; }

        public bool IsPrimary { get; set; }

        /// <summary>
        /// Null unless built by the entity constructor or assigned. The same holds for
        /// CustomerAddressEntities.
        /// </summary>
        public ObservableCollection<CustomerAddressViewModel> Addresses { get; set; }

        public long CompanyCode { get; set; }

        public DateTime CreateDate { get; set; }

        public decimal ARLimit { get; set; }

        public bool IsGlobalDisc { get; set; }

        public decimal GlobalDiscPerc { get; set; }

        public bool UsePriceLevel { get; set; }

        public string B2BAccountNumber { get; set; }

        public string BillingTerms { get; set; }

        public bool CashEnabled { get; set; }

        public bool CheckEnabled { get; set; }

        public bool CreditCardEnabled { get; set; }

        public bool GiftCardEnabled { get; set; }

        public decimal LastARPayment { get; set; }

        public bool HasLimit { get; set; }

        public string InvGroupIdCreate { get; set; }

        public bool IsCatgDisc { get; set; }

        public bool IsWebCustomer { get; set; }

        public bool? IsCompanyOwner { get; set; }

        public string Occupation { get; set; }

        public string ReferalName { get; set; }

        public string ReferalType { get; set; }

        public long? CustomerCompanyId { get; set; }

        public string TaxCertificateNum { get; set; }

        /// <summary>
        /// Runs parallel to Addresses when filled by the entity constructor: same count, same
        /// order.
        /// </summary>
        public EntityList<CustomerAddress> CustomerAddressEntities { get; set; }

        public bool Inactive { get; set; }

        public bool RtLoyaltyEnabled { get; set; }

        public bool IsFarmer { get; set; }

        public string ImageUrl { get; set; }

        public bool UsePriceBook { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        public string Zip { get; set; }

        public string Nickname { get; set; }
    }

    public partial class CustomerCompanyViewModel : BaseViewModel
    {
        public CustomerCompanyViewModel()
        {
        }
    }

    public partial class DamagedOrDefectiveViewModel : BaseViewModel
    {
        public DamagedOrDefectiveViewModel()
        {
        }

        public DamagedOrDefectiveViewModel(object firstItem)
        {
            CopyFrom(firstItem);
        }

        /// <summary>
        /// The initializer gives every instance an empty list, whichever constructor runs, so
        /// adding items needs no null check.
        /// </summary>
        public List<DefectiveItemViewModel> DefectiveItems { get; set; } = new List<DefectiveItemViewModel>();

        public decimal Quantity { get; set; }

        public long ProductId { get; set; }

        public string Comment { get; set; }

        public string SkuExtended { get; set; }

        public long InvStoreQtyId { get; set; }

        public string Sku { get; set; }

        public string Description { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }
    }

    public partial class DefectiveItemViewModel : BaseViewModel
    {
        public decimal Quantity { get; set; }

        public bool Selected { get; set; }

        public string SkuExtended { get; set; }

        public string Comment { get; set; }
    }

    public partial class DepartmentSalesViewModel : BaseViewModel
    {
        public DepartmentSalesViewModel()
        {
        }

        public DepartmentSalesViewModel(IGrouping<string, viewTransactionFullDetail> t)
        {
            Department = t.Key;
            // Sums TotalLineItemPrice over the group as stored, so negative line amounts lower the
            // total. Lines of 10.00 and 5.50 give 15.50. Department is the group key, which may be
            // null.
            ExtPrice = t.Sum(s => s.TotalLineItemPrice);
        }

        public string Department { get; set; }

        public decimal ExtPrice { get; set; }
    }

    public partial class DepartmentViewModel : BaseViewModel
    {
        public DepartmentViewModel()
        {
        }

        public DepartmentViewModel(object department)
        {
            CopyFrom(department);
        }

        public string Description { get; set; }
    }

    public partial class EmailConfigViewModel : BaseViewModel
    {
        public EmailConfigViewModel()
        {
        }

        public EmailConfigViewModel(object clientId)
        {
            CopyFrom(clientId);
        }

        public EmailConfigViewModel(object c, object clientId)
        {
            // Two copies in turn; where both objects set the same property, the value from
            // clientId stands.
            CopyFrom(c);
            CopyFrom(clientId);
        }

        public string SmtpEmailAddress { get; set; }

        public long ProviderId { get; set; }

        public bool EmbedReceipt { get; set; }
    }

    public partial class EmployeeBaseViewModel : BaseViewModel
    {
        public EmployeeBaseViewModel()
        {
        }

        public EmployeeBaseViewModel(object employee)
        {
            CopyFrom(employee);
        }

        public string TransactionNumber { get; set; }

        public long EmployeeId { get; set; }

        public string UserName { get; set; }

        public bool MustChangePassword { get; set; }
    }

    public partial class FieldNamesViewModel : BaseViewModel
    {
        public FieldNamesViewModel()
        {
        }

        public FieldNamesViewModel(object name, object caption, object fieldName)
        {
            // The three objects are copied in argument order, so fieldName's values win over
            // caption's, and caption's over name's.
            CopyFrom(name);
            CopyFrom(caption);
            CopyFrom(fieldName);
        }
    }

    public partial class FillRequestSoViewModel : BaseViewModel
    {
        public FillRequestSoViewModel()
        {
        }

        public long PurchaseOrderId { get; set; }
    }

    public partial class HourlySalesViewModel : BaseViewModel
    {
        public HourlySalesViewModel()
        {
        }

        public HourlySalesViewModel(IGrouping<int, viewTransactionFullDetail> hr)
        {
            Hour = hr.Key;
            // Hour is the group key as the caller grouped the lines. ExtPrice adds their
            // TotalLineItemPrice: lines of 4.00, 6.00 and 2.50 give 12.50.
            ExtPrice = hr.Sum(s => s.TotalLineItemPrice);
        }

        public int Hour { get; set; }

        public decimal ExtPrice { get; set; }
    }

    public partial class InvGroupCategoryTaxRuleViewModel : BaseViewModel
    {
        public InvGroupCategoryTaxRuleViewModel()
        {
        }

        public InvGroupCategoryTaxRuleViewModel(object companyCode, object i)
        {
            CopyFrom(companyCode);
            CopyFrom(i);
        }

        public long? CategoryCode { get; set; }

        public bool IsFarmRule { get; set; }
    }

    public partial class InvGroupViewModel : BaseViewModel
    {
        public InvGroupViewModel()
        {
        }

        /// <summary>A store from its row (the store itself or a lookup row of it).</summary>
        public InvGroupViewModel(object invGroup, RT2_5.Models.Interfaces.ILoggingService loggingService, string loggingLevel)
        {
            CopyFrom(invGroup);
        }

        public long InvGroupId { get; set; }

        public string DisplayName { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        /// <summary>The street lines of the store's address on one line.</summary>
        public string Address => string.IsNullOrWhiteSpace(Address2) ? Address1 : $"{Address1}, {Address2}";

        /// <summary>
        /// Unlike AddressViewModel.Line3 this does no trimming: a null City gives ", TX 78701", and
        /// all three null give ", ".
        /// </summary>
        public string CityStateZip => $"{City}, {State} {Zip}";
    }

    public partial class InvStoreQtyProductViewModel : BaseViewModel
    {
        public InvStoreQtyProductViewModel()
        {
        }

        public InvStoreQtyProductViewModel(object i)
        {
            CopyFrom(i);
        }

        public InvStoreQtyProductViewModel(object selectedCatalogProduct, object bbb)
        {
            // The catalog product is copied first and bbb second, so bbb's values win on any
            // property both set.
            CopyFrom(selectedCatalogProduct);
            CopyFrom(bbb);
        }

        public long Id { get; set; }

        public long ProductId { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public long? CategoryCode { get; set; }

        public int StoreQuantity { get; set; }

        public DateTime? LastSold { get; set; }

        public string StoreName { get; set; }
    }

    public partial class LoadIntoReceivingViewModel : BaseViewModel
    {
        public LoadIntoReceivingViewModel()
        {
        }
    }

    public partial class LoadIntoTransferViewModel : BaseViewModel
    {
        public LoadIntoTransferViewModel()
        {
        }
    }

    public partial class ManageDamagedOrDefectiveViewModel : BaseViewModel
    {
        public ManageDamagedOrDefectiveViewModel()
        {
        }

        /// <summary>
        /// Null until assigned; no constructor here creates it.
        /// </summary>
        public BindingList<DamagedOrDefectiveViewModel> DefectiveProducts { get; set; }
    }

    public partial class NotificationViewModel : BaseViewModel
    {
        public NotificationViewModel()
        {
        }

        public bool ForSpecificStore { get; set; }

        public bool ForSpecificWorkstation { get; set; }

        public bool ForSpecificUser { get; set; }

        public long ReceivingUserId { get; set; }

        public long ReceivingWorkstationId { get; set; }

        public long ReceivingInvGroupId { get; set; }

        public string NotificationTitle { get; set; }

        public string NotificationBody { get; set; }

        public string Priority { get; set; }
    }

    public partial class POInvoiceViewModel : BaseViewModel
    {
        public POInvoiceViewModel()
        {
        }

        public POInvoiceViewModel(object poInvoice)
        {
            CopyFrom(poInvoice);
        }

        public string InvoiceNumber { get; set; }

        public DateTime InvoiceReceivedOn { get; set; }

        public string Notes { get; set; }

        public bool IsNew { get; set; }

        public long Id { get; set; }

        /// <summary>
        /// Neither constructor sets Entity, so it stays null until a caller assigns the POInvoice.
        /// </summary>
        public POInvoice Entity { get; set; }
    }

    public partial class PriceBookEntryViewModel : BaseViewModel
    {
        public PriceBookEntryViewModel()
        {
        }

        /// <summary>A stored entry of the customer's price book, beside the product's catalog price.</summary>
        public PriceBookEntryViewModel(viewCustomerPriceBook item, decimal catalogPrice)
        {
            // The copy comes first and the catalog price second; KeepStoredPrice runs last so the
            // snapshot holds the finished values.
            CopyFrom(item);
            CatalogPrice = catalogPrice;
            // Taking the snapshot after every field is set means a freshly loaded entry reports
            // PriceHasChanged as false.
            KeepStoredPrice();
        }

        /// <summary>A new entry for the product in the customer's price book, at the catalog price until it is changed.</summary>
        public PriceBookEntryViewModel(viewProductPriceBook product, long customerCode)
        {
            CopyFrom(product);
            // The product view's own id is copied, so Id is reset to 0 to mark an unsaved entry,
            // and that id moves to ProductId instead.
            Id = 0;
            ProductId = product.Id;
            CustomerCode = customerCode;
            // CatalogPrice here is whatever the copy from the product row left, or 0, so a catalog
            // price of 24.99 starts the entry at 24.99.
            CustomerPrice = CatalogPrice;
            IsNew = true;
            // The snapshot follows the opening price, so a new entry counts as changed only after
            // the user edits it.
            KeepStoredPrice();
        }

        /// <summary>
        /// Snapshot of the three pricing values as they stood when the entry was built. The
        /// parameterless constructor never takes it, so they stay 0, false and 0.
        /// </summary>
        private decimal _storedCustomerPrice;
        private bool _storedUsePercentCalc;
        private decimal _storedPercentOffCatalog;

        /// <summary>
        /// Private and called only at the end of the two filling constructors, so the snapshot
        /// always reflects construction time, never a later save.
        /// </summary>
        private void KeepStoredPrice()
        {
            _storedCustomerPrice = CustomerPrice;
            _storedUsePercentCalc = UsePercentCalc;
            _storedPercentOffCatalog = PercentOffCatalog;
        }

        public long CustomerCode { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public string Description2 { get; set; }

        public string Description3 { get; set; }

        public string Description4 { get; set; }

        public bool IsNew { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public bool IsPrimary { get; set; }

        public string NickName { get; set; }

        public bool SaveMe { get; set; }

        public long Id { get; set; }

        public bool MarkedForDeletion { get; set; }

        public long ProductId { get; set; }

        public decimal CustomerPrice { get; set; }

        public bool UsePercentCalc { get; set; }

        public decimal PercentOffCatalog { get; set; }

        /// <summary>The customer's price as the grid shows and edits it.</summary>
        public decimal CalculatedPrice
        {
            // An alias with no storage of its own; reading it returns CustomerPrice.
            get { return CustomerPrice; }
            // Writing through the grid changes CustomerPrice itself, and so can turn
            // PriceHasChanged true.
            set { CustomerPrice = value; }
        }

        public decimal CatalogPrice { get; set; }

        public bool Remove { get; set; }

        /// <summary>Whether the price, or how it is calculated, differs from what was stored.</summary>
        public bool PriceHasChanged
        {
            // Compares current values with the snapshot, not edit history. With a stored 10.00,
            // setting 9.50 gives true and setting 10.00 again gives false. Toggling UsePercentCalc
            // alone also gives true.
            get { return CustomerPrice != _storedCustomerPrice || UsePercentCalc != _storedUsePercentCalc || PercentOffCatalog != _storedPercentOffCatalog; }
        }
    }

    public partial class PrintableWorkOrderViewModel : BaseViewModel
    {
        public PrintableWorkOrderViewModel()
        {
        }

        public long Id { get; set; }

        public string Intake { get; set; }

        public string WorkOrderNumber { get; set; }

        public string WorkOrderStatus { get; set; }

        public string WorkOrderDisclaimer { get; set; }

        public string CompanyName { get; set; }

        public string InvGroupName { get; set; }

        public string InvGroupAddress { get; set; }

        public DateTime StartDate { get; set; }

        public string InvGroupPhone { get; set; }

        public string CustomerName { get; set; }

        public string CustomerPhone { get; set; }

        public string WorkOrderNotes { get; set; }

        /// <summary>
        /// WoDetails, Properties and Images start as empty lists on every instance, so a printout
        /// with no lines still binds to non-null collections.
        /// </summary>
        public List<object> WoDetails { get; set; } = new List<object>();

        public List<object> Properties { get; set; } = new List<object>();

        public string CustomerCompany { get; set; }

        public string CustomerEmail { get; set; }

        public string UserDefinedDetails { get; set; }

        public long ServicedItemId { get; set; }

        public string ServicedItemIdNumber { get; set; }

        public string ServicedItemDescription1 { get; set; }

        public string ServicedItemDescription2 { get; set; }

        public string ServicedItemDescription3 { get; set; }

        public string ServicedItemDescription4 { get; set; }

        public string ServicedItemDesc1LabelValue { get; set; }

        public string ServicedItemDesc2LabelValue { get; set; }

        public string ServicedItemDesc3LabelValue { get; set; }

        public string ServicedItemDesc4LabelValue { get; set; }

        public List<WorkOrderImageViewModel> Images { get; set; } = new List<WorkOrderImageViewModel>();

        public long InvGroupId { get; set; }

        public bool PreferPrintSku { get; set; }

        /// <summary>
        /// Null unless a caller assigns it; nothing here builds it.
        /// </summary>
        public WorkOrderPrintSetting PrintSettings { get; set; }
    }

    public partial class ProcessPromotionModernViewModel : ProcessPromotionViewModel
    {
        public ProcessPromotionModernViewModel()
        {
        }

        /// <summary>
        /// The per-unit DiscountAmount times Quantity, read on each access. 2.50 off on 4 units
        /// gives 10.00; a quantity of 1.5 gives 3.75.
        /// </summary>
        public decimal DiscountAmountExt => DiscountAmount * Quantity;
    }

    public partial class ProcessPromotionViewModel : BaseViewModel
    {
        public ProcessPromotionViewModel()
        {
        }

        public Guid CartItemGuid { get; set; }

        public string PromoTag { get; set; }

        public long ProductId { get; set; }

        public long? DepartmentCode { get; set; }

        public long? CategoryCode { get; set; }

        public string Brand { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public decimal Quantity { get; set; }

        public bool PromotionApplied { get; set; }

        public Guid PromotionGuid { get; set; }

        public decimal DiscountPercent { get; set; }

        public decimal DiscountAmount { get; set; }

        public string DiscountReason { get; set; }

        public long? PromotionId { get; set; }

        public decimal Price { get; set; }

        public bool IsNonDiscount { get; set; }

        public bool IsUOM { get; set; }

        public bool IsArPayment { get; set; }

        public bool IsReturnItem { get; set; }

        public bool IsGiftCard { get; set; }

        public bool IsLabor { get; set; }

        public bool CouponApplied { get; set; }

        public long? BundleId { get; set; }

        public long BrandId { get; set; }

        public long PkId { get; set; }

        public bool IsPackagePromo { get; set; }

        public bool IsWholeReceiptPromo { get; set; }

        /// <summary>
        /// A stored value here, unlike ProductViewModel.PriceExt, which is computed; whoever fills
        /// this model supplies it.
        /// </summary>
        public decimal PriceExt { get; set; }

        public bool IsComboPromo { get; set; }

        public bool IsItemPromo { get; set; }

        /// <summary>
        /// Also stored rather than derived from Price and DiscountAmount.
        /// </summary>
        public decimal PriceAfterDiscount { get; set; }

        public bool IsPromoTag { get; set; }

        public bool IsPriceOverride { get; set; }

        public decimal PriceOverride { get; set; }
    }

    public partial class ProductBarcodeViewModel : BaseViewModel
    {
        public ProductBarcodeViewModel()
        {
        }

        public ProductBarcodeViewModel(object result)
        {
            CopyFrom(result);
        }

        public string SkuExtended { get; set; }

        public string Barcode { get; set; }

        public long ProductId { get; set; }
    }

    public partial class ProductBaseViewModel : BaseViewModel
    {
        public ProductBaseViewModel()
        {
        }
    }

    public partial class ProductImageTempViewModel : BaseViewModel
    {
        public ProductImageTempViewModel()
        {
        }

        public ProductImageTempViewModel(object img)
        {
            CopyFrom(img);
        }

        public System.Drawing.Image Image { get; set; }
    }

    public partial class ProductImageViewModel : BaseViewModel
    {
        public ProductImageViewModel()
        {
        }
    }

    public partial class ProductSearchResultsViewModel : BaseViewModel
    {
        public ProductSearchResultsViewModel()
        {
        }

        public long Id { get; set; }

        public string Color { get; set; }

        public string Description { get; set; }

        public string Description2 { get; set; }

        public string Description3 { get; set; }

        public string Description4 { get; set; }

        public decimal Price { get; set; }

        public string PrimaryVendor { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string UDF1 { get; set; }

        public string UDF2 { get; set; }

        public string UDF3 { get; set; }

        public string UDF4 { get; set; }

        public string UDF5 { get; set; }

        public string UDF6 { get; set; }

        public string Udf7 { get; set; }

        public string UDF8 { get; set; }

        public decimal StoreQty { get; set; }
    }

    public partial class ProductStatusViewModel : BaseViewModel
    {
        public ProductStatusViewModel()
        {
        }

        public ProductStatusViewModel(object item)
        {
            CopyFrom(item);
            // The pattern match tests the runtime type, so only a ProductStatus takes DisplayName
            // from its Name; a null item or any other row type relies on the copy alone.
            if (item is ProductStatus status)
                DisplayName = status.Name;
        }

        public string DisplayName { get; set; }

        public long Id { get; set; }
    }

    public partial class ProductViewModel : BaseViewModel
    {
        public ProductViewModel()
        {
        }

        public ProductViewModel(object p)
        {
            // The check reads the source's runtime type for a public property named exactly Price.
            // If it exists, even holding 0, Price is left as copied; if not, Price takes the
            // copied CatalogPrice, so 12.99 becomes the sale price. A null p skips the check.
            CopyFrom(p);
            // A view that carries only the catalog price (viewProductCatalog) sells at that price.
            if (p != null && p.GetType().GetProperty("Price") == null)
                Price = CatalogPrice;
        }

        public long ProductId { get; set; }

        public bool IsUOM { get; set; }

        public decimal? VariableMaxPrice { get; set; }

        public decimal? VariableMinPrice { get; set; }

        public bool IsVariablePrice { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public string Description2 { get; set; }

        public string Description3 { get; set; }

        public string Description4 { get; set; }

        public string UDF1 { get; set; }

        public string UDF2 { get; set; }

        public string UDF3 { get; set; }

        public string UDF4 { get; set; }

        public string UDF5 { get; set; }

        public string UDF6 { get; set; }

        public string UDF7 { get; set; }

        public string UDF8 { get; set; }

        public string Size1 { get; set; }

        public string Size1Description { get; set; }

        public string Size2 { get; set; }

        public string Size2Description { get; set; }

        public string Color { get; set; }

        public string Department { get; set; }

        public long? DepartmentCode { get; set; }

        public string Category { get; set; }

        public long? CategoryCode { get; set; }

        public string SubCategory { get; set; }

        public long? SubCategoryCode { get; set; }

        public string Brand { get; set; }

        public long BrandId { get; set; }

        public decimal MSRP { get; set; }

        public decimal CatalogPrice { get; set; }

        public decimal Margin { get; set; }

        public string PrimaryImage { get; set; }

        public bool NonCommission { get; set; }

        public long ProductStatusId { get; set; }

        public bool AllowOnSalesOrder { get; set; }

        public bool? AllowOnTransfer { get; set; }

        public bool? AllowOnServiceOrder { get; set; }

        public bool? AllowOnSalesPo { get; set; }

        public bool AllowOnSales { get; set; }

        public bool AllowOnNormPo { get; set; }

        public bool IsTaxable { get; set; }

        public bool IsTobacco { get; set; }

        public bool IsFood { get; set; }

        public bool IsNonInventory { get; set; }

        public bool IsNonReturnable { get; set; }

        public bool SupplementalTaxRequired { get; set; }

        public bool IsAgeRestricted { get; set; }

        public int MinAgeRestriction { get; set; }

        public bool EnableSN { get; set; }

        public bool EnforceSN { get; set; }

        public long? PrimaryVendorId { get; set; }

        public string PrimaryVendor { get; set; }

        public string PrimaryVendorItemNum { get; set; }

        public bool IsFlashItem { get; set; }

        public bool IsCaseProduct { get; set; }

        public decimal Price { get; set; }

        public decimal AverageCost { get; set; }

        public string Notes { get; set; }

        public string CapturedDLNumber { get; set; }

        public string CapturedDOB { get; set; }

        public decimal Quantity { get; set; }

        public decimal UOMQty { get; set; }

        public bool AgeValidated { get; set; }

        public string WeightUnit { get; set; }

        public bool VariablePriceSet { get; set; }

        public bool UOMSet { get; set; }

        public Guid Guid { get; set; }

        /// <summary>The description with its sizes and color, as the cart and the pole display show the line.</summary>
        public string FullProductDescription => string.Join(" ", new[] { Description, Size1, Size2, Color }.Where(s => !string.IsNullOrWhiteSpace(s)));

        public decimal DiscountAmount { get; set; }

        /// <summary>
        /// Price minus the per-unit DiscountAmount, with no floor: 20 less 3 gives 17, and a
        /// discount above the price gives a negative value.
        /// </summary>
        public decimal PriceAfterDiscount => Price - DiscountAmount;

        public decimal Tax { get; set; }

        public bool IsReturnItem { get; set; }

        /// <summary>
        /// Null until assigned; no constructor here creates it. The same holds for Commissions
        /// below.
        /// </summary>
        public ObservableCollection<PromotionViewModel> Promotions { get; set; }

        public long Id { get; set; }

        public bool IsGiftCard { get; set; }

        public bool IsArPayment { get; set; }

        public decimal OrigCalculatedPrice { get; set; }

        public bool CustomerPriceBookUsed { get; set; }

        public bool IsNonDiscount { get; set; }

        public decimal DiscountPercent { get; set; }

        public string DiscountReason { get; set; }

        public bool DiscountFromCustomer { get; set; }

        public SerialNumber SerialNumber { get; set; }

        public bool AllowAllocate { get; set; }

        public long TransactionDetailId { get; set; }

        public TransactionDetail TransactionDetail { get; set; }

        /// <summary>
        /// Extends the discounted unit price by Quantity on each read: a price of 20 with 3 off,
        /// times quantity 2, gives 34.
        /// </summary>
        public decimal PriceExt => PriceAfterDiscount * Quantity;

        public long? LineItemCustomerCode { get; set; }

        public TaxRateViewModel TaxRate { get; set; }

        public long? PromotionId { get; set; }

        public long? CouponId { get; set; }

        public long? BundleId { get; set; }

        public string BundleGUID { get; set; }

        public decimal AppliedTaxRate { get; set; }

        public bool PriceLevelUsed { get; set; }

        public bool IsLabor { get; set; }

        public decimal SpiffAmount { get; set; }

        public long? OrigTransactionDetailId { get; set; }

        public long ReturnTypeId { get; set; }

        public string ReturnReason { get; set; }

        public bool IsNew { get; set; }

        public ObservableCollection<CommissionViewModel> Commissions { get; set; }

        public string Barcode { get; set; }

        public long? FlashVendorId { get; set; }

        public bool DeleteMe { get; set; }

        public decimal SplitPercent { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal CommissionAmount { get; set; }

        public decimal CommissionRate { get; set; }

        public long EmployeeId { get; set; }

        public decimal EarningLoyaltyPoints { get; set; }

        public bool Selected { get; set; }

        public bool IsSpecialOrder { get; set; }

        public bool PickedUp { get; set; }

        public bool Received { get; set; }

        public bool OnWorkOrder { get; set; }

        public int SelectedQty { get; set; }

        public string CommEmployee { get; set; }

        public bool AllowTaxRecalc { get; set; }

        public decimal StateTaxRate { get; set; }

        public decimal CityTaxRate { get; set; }

        public decimal CountyTaxRate { get; set; }

        public decimal SpecialTaxRate { get; set; }

        public decimal FoodTaxRate { get; set; }

        public decimal TobaccoTaxRate { get; set; }

        public decimal WholesaleTaxRate { get; set; }

        public decimal AltTaxRate { get; set; }

        public long OrigTransactionId { get; set; }

        public decimal? DeptLoyaltyMultiplier { get; set; }

        public bool ApplyRestockingFee { get; set; }

        public bool ReturnRequiresManager { get; set; }

        public long ManagerOverrideId { get; set; }

        public string WorkOrderNumber { get; set; }

        public string LineItemCustomerName { get; set; }

        public string LineItemCustomerPhone { get; set; }

        public int AddSequenceNum { get; set; }

        public DateTime? PickedUpOn { get; set; }

        public long TransactionShippingDetailId { get; set; }

        public bool IsShipped { get; set; }

        public long SpecialPO_Id { get; set; }

        public long? WorkOrderId { get; set; }

        public bool ManualPriceChange { get; set; }

        public long LabelLayoutId { get; set; }

        public decimal? LastCost { get; set; }

        public decimal LastPrice { get; set; }

        public string MfgPartNum { get; set; }

        public decimal MinAdvertisedPrice { get; set; }

        public bool IsStyleItem { get; set; }

        public bool IsWebFeatured { get; set; }

        public bool IsWebItem { get; set; }

        public bool IsWebPublished { get; set; }

        public string ItemDimensions { get; set; }

        public string InternalNotes { get; set; }

        public bool Inactive { get; set; }

        public decimal WholesalePrice { get; set; }

        public bool UseStorePrice { get; set; }

        public decimal AvailableQuantity { get; set; }

        public long TransactionId { get; set; }

        public bool PromotionApplied { get; set; }

        public bool CouponApplied { get; set; }

        public decimal StorePrice { get; set; }

        public decimal Orig_VarPrice { get; set; }

        public decimal SupplementalTaxRate { get; set; }

        public bool UseAltTaxRate { get; set; }

        public string PromoTag { get; set; }

        public DateTime ReceivedOn { get; set; }

        public Guid PromotionGuid { get; set; }

        public CustomerBaseViewModel LineCustomerViewModel { get; set; }

        public string QuantityToAdd { get; set; }

        public bool IsNullEntity { get; set; }

        public string ItemNotes { get; set; }

        /// <summary>The whole units of Quantity; a unit-of-measure line keeps its amount in UOMQty and has none.</summary>
        public int Quantity_Int { get { return IsUOM ? 0 : (int)Quantity; } set { if (!IsUOM) Quantity = value; } }

        public decimal TotalHours { get; set; }

        public decimal TenderAmount { get; set; }

        /// <summary>
        /// A plain stored price here, unlike PriceBookEntryViewModel.CalculatedPrice, which is an
        /// alias of CustomerPrice.
        /// </summary>
        public decimal CalculatedPrice { get; set; }

        public string WorkOrderStatus { get; set; }

        public DateTime EndDate { get; set; }

        public decimal Orig_CatalogPrice { get; set; }

        public decimal Orig_AverageCost { get; set; }

        public decimal Orig_VendorCost { get; set; }

        public decimal VendorCost { get; set; }

        public int StoreQuantity { get; set; }

        public decimal UOMStoreQty { get; set; }

        public DateTime ModifyDate { get; set; }

        public Product Product { get; set; }

        public long InvGroupId { get; set; }

        public string PrimaryKey { get; set; }

        public string Key { get; set; }

        public bool PageVisible { get; set; }

        public long InvStoreQtyId { get; set; }

        public DateTime CreateDate { get; set; }

        public string RowState { get; set; }

        public long? UomBaseProductId { get; set; }

        public decimal UomBaseQtyMultiplier { get; set; }

        public string StoreName { get; set; }
    }

    public partial class PromotionViewModel : BaseViewModel
    {
        public PromotionViewModel()
        {
        }

        public PromotionViewModel(object promo)
        {
            CopyFrom(promo);
        }

        /// <summary>A promotion from the rows of its full-detail view: the promotion from the first row, its package items from all rows.</summary>
        public PromotionViewModel(viewPromotionFullDetail first, List<viewPromotionFullDetail> items)
        {
            CopyFrom(first);
            // A null list becomes empty. The header comes only from first, whether or not first is
            // among the items. Other constructors leave PackageDetails null.
            PackageDetails = items ?? new List<viewPromotionFullDetail>();
        }

        public string Name { get; set; }

        public bool IsComboPromo { get; set; }

        public bool IsPromoTag { get; set; }

        public string PromoTag { get; set; }

        public bool IsItemPromo { get; set; }

        public long ProductId { get; set; }

        public bool IsDepartmentPromo { get; set; }

        public long? DepartmentCode { get; set; }

        public bool IsCategoryPromo { get; set; }

        public long? CategoryCode { get; set; }

        public bool IsBrandPromo { get; set; }

        public long BrandId { get; set; }

        public bool IsStylePromo { get; set; }

        public string StyleSku { get; set; }

        public int MaxDiscountQuantity { get; set; }

        public int MinPurchaseQuantity { get; set; }

        public bool ExcludeMinPurchaseFromDiscount { get; set; }

        public Guid PromotionGuid { get; set; }

        public long Id { get; set; }

        public decimal PriceOverride { get; set; }

        public bool IsPriceOverride { get; set; }

        public decimal DiscountAmount { get; set; }

        public decimal DiscountPercent { get; set; }

        public int MaxApplyCount { get; set; }

        public bool IsComboItemPromo { get; set; }

        public long ComboProductId { get; set; }

        public bool IsComboDepartmentPromo { get; set; }

        /// <summary>
        /// Held as text, while DepartmentCode is a nullable long; the same goes for
        /// ComboCategoryCode against CategoryCode.
        /// </summary>
        public string ComboDepartmentCode { get; set; }

        public bool IsComboCategoryPromo { get; set; }

        public string ComboCategoryCode { get; set; }

        public bool IsComboBrandPromo { get; set; }

        public long ComboBrandId { get; set; }

        public bool IsComboStylePromo { get; set; }

        public string ComboStyleSku { get; set; }

        public decimal Price { get; set; }

        public List<viewPromotionFullDetail> PackageDetails { get; set; }

        public decimal PackagePrice { get; set; }

        public decimal MinPurchaseAmount { get; set; }

        public decimal MaxDiscountAmount { get; set; }

        public long PkId { get; set; }

        public bool PromotionApplied { get; set; }

        public bool IsNonDiscount { get; set; }

        public string SkuExtended { get; set; }

        public long BundleId { get; set; }

        public bool IsArPayment { get; set; }

        public bool IsReturnItem { get; set; }

        public bool IsLabor { get; set; }

        public bool IsGiftCard { get; set; }

        public bool CouponApplied { get; set; }

        public bool IsPackagePromo { get; set; }

        public bool IsWholeReceiptPromo { get; set; }

        public decimal PriceExt { get; set; }

        public decimal Quantity { get; set; }

        public long? PromotionId { get; set; }

        public decimal PriceAfterDiscount { get; set; }

        public string Sku { get; set; }
    }

    public partial class PurchaseOrderBaseViewModel : BaseViewModel
    {
        public PurchaseOrderBaseViewModel()
        {
        }

        public PurchaseOrderBaseViewModel(object purchaseOrder)
        {
            CopyFrom(purchaseOrder);
        }

        /// <summary>A purchase order from the rows of its full-detail view (the order from the first row) and the stores and workstations it names.</summary>
        public PurchaseOrderBaseViewModel(viewPurchaseOrdersFullDetail item, List<viewPurchaseOrdersFullDetail> list, viewInvGroupDetails destinationInvGroup,
            viewInvGroupDetails billingInvGroup, viewInvGroupDetails creatingInvGroup, Workstation creatingWorkstation, Employee lockingEmployee, Workstation lockingWorkstation)
        {
            CopyFrom(item);
            // Set after the copy from the view's POId; a null row gives 0 through ?. and ??.
            Id = item?.POId ?? 0;
        }

        public long Id { get; set; }
    }

    public partial class PurchaseOrderDetailBaseViewModel : BaseViewModel
    {
        public PurchaseOrderDetailBaseViewModel()
        {
        }

        public PurchaseOrderDetailBaseViewModel(object purchaseOrderDetail, object costStringFormatter)
        {
            CopyFrom(purchaseOrderDetail);
            CopyFrom(costStringFormatter);
        }

        public PurchaseOrderDetailBaseViewModel(object poFullDetail, object creatingWorkstation, object costStringFormatter)
        {
            // Three copies in argument order; where they overlap, the formatter object's values
            // win, then the workstation's.
            CopyFrom(poFullDetail);
            CopyFrom(creatingWorkstation);
            CopyFrom(costStringFormatter);
        }

        public decimal OrderQuantityDisplay { get; set; }

        public int QuantityReceived { get; set; }

        public decimal QuantityRemaining { get; set; }
    }

    public partial class PurchasedProductsViewModel : BaseViewModel
    {
        public PurchasedProductsViewModel()
        {
        }

        /// <summary>A product the customer bought, from the sale lines of it: the product from the first line, the quantity summed over all.</summary>
        public PurchasedProductsViewModel(List<viewTransactionFullDetail> group)
        {
            // The group must not be null, because Select below enumerates it. An empty group hands
            // null to CopyFrom and ends with no transactions and a Quantity of 0.
            CopyFrom(group.FirstOrDefault());
            // Each sale line becomes a TransactionDetailViewModel through its single-object
            // constructor, keeping the group's order.
            Transactions = group.Select(r => new TransactionDetailViewModel(r)).ToList();
            // Assigned after the copy, so the first line's own Quantity is replaced by the sum
            // over all lines: 2, 1 and -1 give 2.
            Quantity = Transactions.Sum(t => t.Quantity);
        }

        public List<TransactionDetailViewModel> Transactions { get; set; }

        public long ProductId { get; set; }

        public decimal Quantity { get; set; }

        public string ProductSku { get; set; }

        public string ProductSkuExtended { get; set; }

        public string ProductDescription { get; set; }

        public string ProductDescription2 { get; set; }

        public string ProductDescription3 { get; set; }

        public string ProductDescription4 { get; set; }

        public string ProductSize1 { get; set; }

        public string ProductSize2 { get; set; }

        public string ProductColor { get; set; }

        public string Udf1 { get; set; }

        public string Udf2 { get; set; }

        public string Udf3 { get; set; }

        public string Udf4 { get; set; }

        public string Udf5 { get; set; }

        public string Udf6 { get; set; }

        public string Udf7 { get; set; }

        public string Udf8 { get; set; }

        public string Notes { get; set; }
    }

    public partial class QB_UnPaidInvoiceViewModel : BaseViewModel
    {
        public QB_UnPaidInvoiceViewModel()
        {
        }

        public QB_UnPaidInvoiceViewModel(object item)
        {
            CopyFrom(item);
        }

        public decimal AmountApplied { get; set; }

        public decimal BalanceRemaining { get; set; }
    }

    public partial class ReceiptTenderViewModel : BaseViewModel
    {
        public ReceiptTenderViewModel()
        {
        }

        public ReceiptTenderViewModel(object tender)
        {
            CopyFrom(tender);
        }

        public decimal Amount { get; set; }

        public string TenderType { get; set; }

        public long Id { get; set; }
    }

    public partial class ReceiveWithoutPurchaseOrderViewModel : BaseViewModel
    {
        public ReceiveWithoutPurchaseOrderViewModel()
        {
        }

        /// <summary>A new receiving document of the store from the vendor, taken in at this workstation by the employee.</summary>
        public ReceiveWithoutPurchaseOrderViewModel(CompanyInfo companyInfo, InvGroup invGroup, Workstation workstation, Employee employee, string receivingNum, Vendor vendor)
        {
            // The store, workstation, employee and vendor are all dereferenced, so none may be
            // null.
            InvGroupId = invGroup.InvGroupId;
            InvGroupName = invGroup.DisplayName;
            WorkstationName = workstation.Name;
            // Joined, then trimmed, so a missing part leaves no stray space: "Ann" with a null
            // last name gives "Ann", and both empty give "".
            EmployeeName = $"{employee.FirstName} {employee.LastName}".Trim();
            ReceivingNum = receivingNum;
            VendorId = vendor.VendorId;
            VendorName = vendor.Name;
            // Starts empty. InvoiceNum and the notes stay null, and Discount, TotalFreight and
            // TotalCost start at 0.
            ProductsToOrder = new ObservableCollection<VendorProductOrderViewModel>();
        }

        public string EmployeeName { get; set; }

        public string InvGroupName { get; set; }

        public string ReceivingNum { get; set; }

        public string WorkstationName { get; set; }

        public long VendorId { get; set; }

        public string VendorName { get; set; }

        public string InvoiceNum { get; set; }

        public string InternalNotes { get; set; }

        public decimal Discount { get; set; }

        public decimal TotalFreight { get; set; }

        public decimal TotalCost { get; set; }

        public ObservableCollection<VendorProductOrderViewModel> ProductsToOrder { get; set; }

        public long InvGroupId { get; set; }
    }

    public partial class ReceivingDetailViewModel : BaseViewModel
    {
        public ReceivingDetailViewModel()
        {
        }

        /// <summary>A line to receive from a purchase-order line of the full-detail view: what was ordered, what came before and its cost.</summary>
        public ReceivingDetailViewModel(viewPurchaseOrdersFullDetail pod, bool userCanSeeCost, string costFormatString, PrinterLayout printerLayout)
        {
            // Both Id and PurchaseOrderDetailId take the purchase-order line's id, so they always
            // start equal.
            Id = pod.PODId;
            PurchaseOrderDetailId = pod.PODId;
            ProductVendorId = pod.PODProductVendorId;
            ProductId = pod.ProductId;
            VendorItemNum = pod.PODVendorItemNum;
            // This constructor fills the unprefixed Sku, Description, Size and Color properties;
            // the Product-prefixed ones stay null unless set elsewhere.
            Sku = pod.ProductSku;
            SkuExtended = pod.ProductSkuExtended;
            Description = pod.PODDescription;
            Size1 = pod.ProductSize1;
            Size2 = pod.ProductSize2;
            Color = pod.ProductColor;
            // QuantityReceived is not set and stays 0, so Remaining starts at ordered minus
            // previously received.
            OrderQuantity = pod.PODOrderQuantity;
            PreviousReceived = pod.PODQuantityReceived;
            Cost = pod.PODUnitCost;
            CatalogPrice = pod.ProductPrice;
            IsUOM = pod.ProductIsUOM;
            UomBaseProductId = pod.ProductUomBaseProductId;
            EnforceSN = pod.ProductEnforceSN;
            EnableSN = pod.ProductEnableSN;
        }

        public decimal Cost { get; set; }

        public decimal FreightSpreadAmount { get; set; }

        public decimal DiscountSpreadAmount { get; set; }

        public decimal QuantityReceived { get; set; }

        public decimal OrderQuantity { get; set; }

        public bool ByPalletOnly { get; set; }

        public decimal QuantityReceived_Pallet { get; set; }

        public decimal CaseCost { get; set; }

        public decimal QtyOnPallet { get; set; }

        public decimal OrderCaseQty { get; set; }

        public long ReceivingId { get; set; }

        public long TransferId { get; set; }

        public Product Product { get; set; }

        public string SerialNumber { get; set; }

        public bool EnforceSN { get; set; }

        public bool EnableSN { get; set; }

        public bool EnableSNPromptAddItem { get; set; }

        public bool EnableSNPromptTender { get; set; }

        public long Id { get; set; }

        public long ProductId { get; set; }

        public string ProductSku { get; set; }

        public string ProductSkuExtended { get; set; }

        public string ProductDescription { get; set; }

        public string ProductSize1 { get; set; }

        public string ProductSize2 { get; set; }

        public string ProductColor { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }

        public decimal Quantity { get; set; }

        public long TransferDetailId { get; set; }

        public long TransactionDetailId { get; set; }

        public long TransactionId { get; set; }

        /// <summary>
        /// Computed on each read with no floor. Ordered 10 with 4 before gives 6; entering 6 gives
        /// 0; entering 8 gives -2.
        /// </summary>
        public decimal Remaining { get { return OrderQuantity - PreviousReceived - QuantityReceived; } }

        public string VendorItemNum { get; set; }

        public long? UomBaseProductId { get; set; }

        public long? PurchaseOrderDetailId { get; set; }

        public long ProductVendorId { get; set; }

        public bool IsUOM { get; set; }

        public decimal DiscountSpreadPercent { get; set; }

        public decimal FreightSpreadPercent { get; set; }

        public string Notes { get; set; }

        public decimal NewCost { get; set; }

        public bool PriceUpdated { get; set; }

        public decimal NewPrice { get; set; }

        public decimal CatalogPrice { get; set; }

        /// <summary>
        /// The cast drops any fraction toward zero, so 2.75 reads as 2. A decimal outside the int
        /// range throws OverflowException. The same holds for the other _Int properties here.
        /// </summary>
        public int QuantityReceived_Int { get { return (int)QuantityReceived; } }

        public decimal PreviousReceived { get; set; }

        public int OrderQuantity_Int { get { return (int)OrderQuantity; } }

        public bool PrintLabels { get; set; }

        public int PreviousReceived_Int { get { return (int)PreviousReceived; } }

        public List<viewSerialNumberAuditViewModel> SerialNumbers { get; set; }
    }

    public partial class ReceivingViewModel : BaseViewModel
    {
        public ReceivingViewModel()
        {
        }

        /// <summary>A receiving document from the rows of its full-detail view (the document from the first row); its costs only for a user who may see cost.</summary>
        public ReceivingViewModel(viewReceivingFullDetail first, List<viewReceivingFullDetail> items, bool canSeeCost, string costFormatString, PrinterLayout printerLayout)
        {
            CopyFrom(first);
            // The first row is dereferenced, so it must not be null; Id takes its ReceivingId.
            Id = first.ReceivingId;
            // The zeroing runs after the copy, so any totals the first row brought are replaced.
            // Done before CopyFrom, the copy could put them back.
            if (!canSeeCost)
            {
                TotalCost = 0;
                TotalFreight = 0;
            }
        }

        public string ReceivingNum { get; set; }

        public string InvoiceNum { get; set; }

        public string VendorName { get; set; }

        public string LocationName { get; set; }

        public decimal TotalFreight { get; set; }

        public decimal TotalCost { get; set; }

        public long ReceivingId { get; set; }

        public long Id { get; set; }

        public string Key { get; set; }

        public long ProductId { get; set; }

        public Product Product { get; set; }

        public string SerialNumber { get; set; }

        public string ProductSku { get; set; }

        public string ProductSkuExtended { get; set; }

        public string ProductDescription { get; set; }

        public string ProductSize1 { get; set; }

        public string ProductSize2 { get; set; }

        public string ProductColor { get; set; }

        public decimal QuantityReceived { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }

        public decimal Quantity { get; set; }

        public long TransferDetailId { get; set; }

        public List<viewSerialNumberAuditViewModel> SerialNumbers { get; set; }
    }

    public partial class ReturnItemViewModel : BaseViewModel
    {
        public ReturnItemViewModel()
        {
        }

        public ReturnItemViewModel(object item)
        {
            CopyFrom(item);
        }

        public long ProductId { get; set; }

        public string FlashBarcode { get; set; }

        public string FlashItemDescription { get; set; }

        public string FlashDepartment { get; set; }

        public long FlashDepartmentCode { get; set; }

        public decimal Price { get; set; }

        public decimal Cost { get; set; }

        public string Notes { get; set; }

        public bool IsTaxable { get; set; }

        public bool Returnable { get; set; }

        public bool Commissionable { get; set; }

        public string FlashSize1 { get; set; }

        public string FlashSize2 { get; set; }

        public string FlashColor { get; set; }

        public long FlashVendorId { get; set; }

        public long? CategoryCode { get; set; }

        public int DeptLoyaltyMultiplier { get; set; }

        public long? TaxRateId { get; set; }

        public bool IsFlashItem { get; set; }

        public decimal Quantity { get; set; }

        public long? OrigTransactionDetailId { get; set; }

        public decimal Tax { get; set; }

        public decimal StateTaxRate { get; set; }

        public decimal CityTaxRate { get; set; }

        public decimal CountyTaxRate { get; set; }

        public decimal SpecialTaxRate { get; set; }

        public decimal FoodTaxRate { get; set; }

        public decimal TobaccoTaxRate { get; set; }

        public decimal WholesaleTaxRate { get; set; }

        public decimal AltTaxRate { get; set; }

        public decimal RecordedTaxRate { get; set; }

        public decimal DiscountAmount { get; set; }

        public decimal DiscountPercent { get; set; }

        public string ReturnReason { get; set; }

        public long ReturnTypeId { get; set; }

        public long OrigTransactionId { get; set; }

        public bool IsUOM { get; set; }

        public long? UomBaseProductId { get; set; }

        public string SkuExtended { get; set; }

        public bool ApplyRestockingFee { get; set; }

        public bool ReturnRequiresManager { get; set; }

        public long ManagerOverrideId { get; set; }

        public string SerialNumber { get; set; }

        public long? SerialNumberId { get; set; }
    }

    public partial class SO_To_WO_ViewModel : BaseViewModel
    {
        public SO_To_WO_ViewModel()
        {
        }

        public long ProductId { get; set; }

        public long? LineCustomerId { get; set; }

        public bool IsMarkedForDeletion { get; set; }

        public decimal Price { get; set; }

        public decimal DiscountAmount { get; set; }

        public decimal Tax { get; set; }

        public decimal TotalHours { get; set; }

        public decimal TenderAmount { get; set; }

        public long Id { get; set; }

        public long? CategoryCode { get; set; }

        public long CustomerCode { get; set; }

        public decimal UOMQty { get; set; }

        public long EmployeeId { get; set; }

        public decimal Quantity { get; set; }

        public long TransactionDetailId { get; set; }

        public decimal OrigPrice { get; set; }

        public string Notes { get; set; }

        public decimal Discount { get; set; }

        public string PrimaryVendor { get; set; }

        public long? PrimaryVendorId { get; set; }

        public string SkuExt { get; set; }

        public string Description { get; set; }

        public bool FlashIsTaxable { get; set; }

        public bool FlashIsCommissionable { get; set; }

        public bool FlashIsReturnable { get; set; }

        public long TransactionId { get; set; }
    }

    public partial class SalesByEmployeeViewModel : BaseViewModel
    {
        public SalesByEmployeeViewModel()
        {
        }

        public SalesByEmployeeViewModel(object proc)
        {
            CopyFrom(proc);
        }
    }

    public partial class SearchStylesViewModel : BaseViewModel
    {
        public SearchStylesViewModel()
        {
        }

        /// <summary>The styles of the vendor (all vendors when vendorId is 0) for the store named; GetAllStyleItems reads the vendor and store rows.</summary>
        public SearchStylesViewModel(string vendor, long vendorId, string location)
        {
            VendorName = vendor;
            VendorId = vendorId;
            LocationName = location;
            // Both lists start empty. Vendor and Location are not set here and stay null until
            // assigned.
            Styles = new List<StyleViewModel>();
            SelectedItems = new List<StyleQuantitySelectionViewModel>();
        }

        public List<StyleViewModel> Styles { get; set; }

        public List<StyleQuantitySelectionViewModel> SelectedItems { get; set; }

        public string VendorName { get; set; }

        public long VendorId { get; set; }

        public string LocationName { get; set; }

        public Vendor Vendor { get; set; }

        public InvGroup Location { get; set; }
    }

    public partial class SelectProductCatalogViewModel : BaseViewModel
    {
        public SelectProductCatalogViewModel()
        {
        }

        public SelectProductCatalogViewModel(object product)
        {
            CopyFrom(product);
        }

        public decimal AverageCost { get; set; }

        public long Id { get; set; }

        public long ProductId { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public decimal CatalogPrice { get; set; }

        public string Color { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public long? CategoryCode { get; set; }

        public long? DepartmentCode { get; set; }

        public string DepartmentName { get; set; }

        public bool IsTaxable { get; set; }

        public bool IsNonInventory { get; set; }

        public bool IsUOM { get; set; }

        public bool IsVariablePrice { get; set; }

        public decimal? VariableMinPrice { get; set; }

        public decimal? VariableMaxPrice { get; set; }

        public bool IsAgeRestricted { get; set; }

        public int MinAgeRestriction { get; set; }

        public bool NonCommission { get; set; }

        public bool NonReturnable { get; set; }

        public string Notes { get; set; }

        public long? PrimaryVendorId { get; set; }

        public string WeightUnit { get; set; }
    }

    public partial class ServicedItemAuditViewModel : BaseViewModel
    {
        public ServicedItemAuditViewModel()
        {
        }

        public ServicedItemAuditViewModel(object a)
        {
            CopyFrom(a);
        }

        public long? WorkOrderId { get; set; }

        public string WorkOrderNum { get; set; }

        public int ActionType { get; set; }

        /// <summary>
        /// Casts the stored number to ServicedItemActions and prints the member name. A number with
        /// no named member prints as its digits, so an undefined 99 shows "99".
        /// </summary>
        public string ActionTypeString => ((RT2_5.Models.Enums.ServicedItemActions)ActionType).ToString();

        public DateTime CreateDate { get; set; }

        public string StoreName { get; set; }

        public string WorkstationName { get; set; }

        public string Username { get; set; }
    }

    public partial class ServicedItemViewModel : BaseViewModel
    {
        public ServicedItemViewModel()
        {
        }

        public ServicedItemViewModel(object model)
        {
            CopyFrom(model);
        }

        public long Id { get; set; }

        public string Description1 { get; set; }

        public string Description2 { get; set; }

        public string Description3 { get; set; }

        public string Description4 { get; set; }

        public string IdNumber { get; set; }

        public string CustomerId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string CustomerCompany { get; set; }
    }

    public partial class SpeedMenuPageItemViewModel : BaseViewModel
    {
        public SpeedMenuPageItemViewModel()
        {
        }

        public SpeedMenuPageItemViewModel(viewSpeedMenuPageItemsFullDetail item)
        {
            CopyFrom(item);
        }

        /// <summary>
        /// The sort key within a page: SpeedMenuViewModel orders each page's items by Index.
        /// </summary>
        public int Index { get; set; }

        public bool VisibleOnMenu { get; set; }

        public string Description { get; set; }

        public bool ShowSize { get; set; }

        public string FormattedSize { get; set; }

        public bool ShowColor { get; set; }

        public string Color { get; set; }

        public bool ShowPrice { get; set; }

        public decimal Price { get; set; }

        public bool ShowSKU { get; set; }

        public string SkuExtended { get; set; }

        public bool ShowImage { get; set; }

        public string ImageUrl { get; set; }

        public int TileSize { get; set; }

        public long ProductId { get; set; }

        public string ColorARGB { get; set; }

        public string FontColorARGB { get; set; }

        public decimal StateTaxRate { get; set; }

        public decimal CountyTaxRate { get; set; }

        public decimal CityTaxRate { get; set; }

        public decimal SpecialTaxRate { get; set; }

        public decimal FoodTaxRate { get; set; }

        public decimal TobaccoTaxRate { get; set; }

        public decimal SupplementalTaxRate { get; set; }

        public long Id { get; set; }

        public string CapturedDOB { get; set; }

        public string CapturedDLNumber { get; set; }

        public bool IsARPayment { get; set; }

        public bool IsReturnItem { get; set; }

        public long? OrigTransactionDetailId { get; set; }

        public decimal CatalogPrice { get; set; }

        public bool IsUOM { get; set; }

        public decimal UOMQty { get; set; }

        public decimal Quantity { get; set; }

        public long ReturnTypeId { get; set; }

        public string ReturnReason { get; set; }

        public decimal Tax { get; set; }

        public decimal PriceAfterDiscount { get; set; }

        public bool IsNew { get; set; }

        public EntityList<TransactionDetail> TransactionDetails { get; set; }
    }

    public partial class SpeedMenuPageViewModel : BaseViewModel
    {
        public SpeedMenuPageViewModel()
        {
        }

        public List<SpeedMenuPageItemViewModel> PageItems { get; set; }

        public string PageName { get; set; }
    }

    public partial class SpeedMenuViewModel : BaseViewModel
    {
        public SpeedMenuViewModel()
        {
        }

        /// <summary>The menu from the rows of its page items: a page for each menu page, its items in their order.</summary>
        public SpeedMenuViewModel(List<viewSpeedMenuPageItemsFullDetail> tempList)
        {
            // A null list gives no pages. GroupBy keeps pages in order of their first row, not by
            // id: rows for page 7 (index 2), page 3 (index 0) and page 7 (index 1) give pages 7
            // then 3. Page 7's items come out as index 1 then 2, and OrderBy keeps source order on
            // ties. Each page header is copied from its group's first row.
            Pages = (tempList ?? new List<viewSpeedMenuPageItemsFullDetail>())
                .GroupBy(i => Utilities.RowValues.Value<long>(i, "SpeedMenuPageId"))
                .Select(g => new SpeedMenuPageViewModel(g.First())
                {
                    PageItems = g.Select(i => new SpeedMenuPageItemViewModel(i)).OrderBy(i => i.Index).ToList()
                })
                .ToList();
        }

        public List<SpeedMenuPageViewModel> Pages { get; set; }
    }

    public partial class StoreProductQuantitiesViewModel : BaseViewModel
    {
        public StoreProductQuantitiesViewModel()
        {
        }

        public StoreProductQuantitiesViewModel(object proc)
        {
            CopyFrom(proc);
        }
    }

    public partial class StoreSalesByHourViewModel : BaseViewModel
    {
        public StoreSalesByHourViewModel()
        {
        }

        /// <summary>The store's sales in one hour of the day, as the procedure sums them.</summary>
        public StoreSalesByHourViewModel(long invGroupId, procStoreSalesByHour entity)
        {
            CopyFrom(entity);
            InvGroupId = invGroupId;
            // Set after the copy. A null SaleHour becomes 0, the same value as the first hour of
            // the day.
            Hour = entity.SaleHour.GetValueOrDefault();
        }

        /// <summary>An hour of the day in which the store sold nothing.</summary>
        public StoreSalesByHourViewModel(long invGroupId, string displayName, int saleYear, int saleMonth, int saleDay, int salesHour)
        {
            // Only the store, date parts and hour are set, with no range check, so an hour of 25
            // is kept as given.
            InvGroupId = invGroupId;
            DisplayName = displayName;
            SaleYear = saleYear;
            SaleMonth = saleMonth;
            SaleDay = saleDay;
            Hour = salesHour;
        }

        public long InvGroupId { get; set; }

        public string DisplayName { get; set; }

        public int SaleYear { get; set; }

        public int SaleMonth { get; set; }

        public int SaleDay { get; set; }

        public int Hour { get; set; }
    }

    public partial class StoreTimecardViewModel : BaseViewModel
    {
        public StoreTimecardViewModel()
        {
        }

        public StoreTimecardViewModel(object invGroup, object loggingService, object loggingLevel)
        {
            // Three copies in argument order; later arguments win where properties overlap. The
            // timecard lists stay null until assigned.
            CopyFrom(invGroup);
            CopyFrom(loggingService);
            CopyFrom(loggingLevel);
        }

        public EntityList<Timecard> TimecardEntities { get; set; }

        public List<TimeCardBaseViewModel> Timecards { get; set; }

        public TimeCardBaseViewModel SelectedTimecard { get; set; }
    }

    public partial class StoreTopProductSalesViewModel : BaseViewModel
    {
        public StoreTopProductSalesViewModel()
        {
        }

        public StoreTopProductSalesViewModel(object proc)
        {
            CopyFrom(proc);
        }
    }

    public partial class StyleQuantitySelectionViewModel : BaseViewModel
    {
        public StyleQuantitySelectionViewModel()
        {
        }

        /// <summary>An item of a style with its quantities in the store and the company, sold in the range, on order, and its store minimum and maximum.</summary>
        public StyleQuantitySelectionViewModel(long productId, string description, string sku, string skuExtended, string size1, string size2, string color,
            decimal storeQty, decimal companyQty, decimal qtySoldInRange, decimal onOrderQty, decimal companyOnOrderQty, decimal min, decimal max)
        {
            ProductId = productId;
            Description = description;
            Sku = sku;
            SkuExtended = skuExtended;
            Size1 = size1;
            Size2 = size2;
            Color = color;
            StoreQty = storeQty;
            CompanyQty = companyQty;
            QtySoldInRange = qtySoldInRange;
            OnOrderQty = onOrderQty;
            CompanyOnOrderQty = companyOnOrderQty;
            Min = min;
            Max = max;
        }

        public string Sku { get; set; }

        /// <summary>
        /// Not a constructor parameter, so every selection starts at 0 until the user enters a
        /// quantity.
        /// </summary>
        public int SelectedQty { get; set; }

        public long ProductId { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }

        public decimal StoreQty { get; set; }

        public decimal CompanyQty { get; set; }

        public decimal QtySoldInRange { get; set; }

        public decimal OnOrderQty { get; set; }

        public decimal CompanyOnOrderQty { get; set; }

        public decimal Min { get; set; }

        public decimal Max { get; set; }
    }

    public partial class StyleViewModel : BaseViewModel
    {
        public StyleViewModel()
        {
        }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public int SelectedQty { get; set; }
    }

    public partial class SubCategoryViewModel : BaseViewModel
    {
        public SubCategoryViewModel()
        {
        }

        public SubCategoryViewModel(object item)
        {
            CopyFrom(item);
        }

        public long? CategoryCode { get; set; }

        public long Id { get; set; }

        public string Description { get; set; }
    }

    public partial class TaxRateViewModel : BaseViewModel
    {
        public TaxRateViewModel()
        {
        }

        public TaxRateViewModel(object currentLocationTaxRate)
        {
            CopyFrom(currentLocationTaxRate);
        }

        public long Id { get; set; }

        public decimal StateRate { get; set; }

        /// <summary>
        /// Stored as given, not computed from the state, county, city and special rates beside it.
        /// </summary>
        public decimal EstimatedCombinedRate { get; set; }

        public decimal EstimatedCountyRate { get; set; }

        public decimal EstimatedCityRate { get; set; }

        public decimal EstimatedSpecialRate { get; set; }

        public decimal FoodTax { get; set; }

        public decimal TobaccoTax { get; set; }

        public decimal SupplementalTax { get; set; }

        public decimal WholesaleTaxRate { get; set; }
    }

    public partial class TechnicianWorkLoadViewModel : BaseViewModel
    {
        public TechnicianWorkLoadViewModel()
        {
        }

        public TechnicianWorkLoadViewModel(object item)
        {
            CopyFrom(item);
        }

        public long? WorkOrderId { get; set; }
    }

    public partial class TimeCardBaseViewModel : BaseViewModel
    {
        public TimeCardBaseViewModel()
        {
        }

        public TimeCardBaseViewModel(object tc)
        {
            CopyFrom(tc);
            // Only a Timecard gets UserName, looked up by its EmployeeId, and InvGroupName from
            // its store's DisplayName. Both are assigned after the copy and replace any copied
            // values. Any other row type relies on the copy alone.
            if (tc is Timecard timecard)
            {
                UserName = Utilities.EntityTools.GetEmployeeById(timecard.PersistenceManager, timecard.EmployeeId, QueryStrategy.Normal).UserName;
                InvGroupName = timecard.InvGroup.DisplayName;
            }
        }

        public long Id { get; set; }

        public string UserName { get; set; }

        public string InvGroupName { get; set; }

        public DateTime ClockInDateTime { get; set; }

        public DateTime? ClockOutDateTime { get; set; }
    }

    public partial class TimecardLaborViewModel : BaseViewModel
    {
        public TimecardLaborViewModel()
        {
        }

        public TimecardLaborViewModel(object card)
        {
            CopyFrom(card);
        }

        public decimal TodaysLaborCost { get; set; }
    }

    public partial class TransactionAuditViewModel : BaseViewModel
    {
        public TransactionAuditViewModel()
        {
        }

        public TransactionAuditViewModel(object a)
        {
            CopyFrom(a);
        }
    }

    public partial class TransactionDetailViewModel : BaseViewModel
    {
        public TransactionDetailViewModel()
        {
        }

        public TransactionDetailViewModel(object item)
        {
            CopyFrom(item);
        }

        /// <summary>
        /// Three copies in argument order; where they overlap, the last argument's values stand.
        /// </summary>
        public TransactionDetailViewModel(object item, object printerLayout, object flag)
        {
            CopyFrom(item);
            CopyFrom(printerLayout);
            CopyFrom(flag);
        }

        public long ProductId { get; set; }

        public string Key { get; set; }

        public string RowState { get; set; }

        public bool IsReturned { get; set; }

        public decimal Quantity { get; set; }

        public bool IsVoided { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal UOMQty { get; set; }

        public long Id { get; set; }

        public string SerialNumber { get; set; }

        public List<SerialNumberPrintViewModel> SerialNumbers { get; set; }

        public string ProductSku { get; set; }

        public string ProductSkuExtended { get; set; }

        public string ProductDescription { get; set; }

        public string ProductSize { get; set; }

        public string ProductColor { get; set; }

        public bool EnableSN { get; set; }

        public bool EnforceSN { get; set; }

        public long TransactionId { get; set; }

        public long ReceivingId { get; set; }

        public long TransferId { get; set; }

        public Product Product { get; set; }

        public bool EnableSNPromptAddItem { get; set; }

        public bool EnableSNPromptTender { get; set; }

        public long? SerialNumberId { get; set; }

        public string ProductSize1 { get; set; }

        public string ProductSize2 { get; set; }

        public decimal QuantityReceived { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }

        public long TransferDetailId { get; set; }

        public long TransactionDetailId { get; set; }

        public string BinInfo { get; set; }

        public long? WorkOrderId { get; set; }

        public string WorkOrderHeaderStatus { get; set; }

        public bool IsBillAddress { get; set; }

        public bool IsShipAddress { get; set; }

        public long TransactionTypeId { get; set; }

        public long InvGroupId { get; set; }

        public string DocTrailer { get; set; }

        public DateTime EndDate { get; set; }

        public string InvGroupName { get; set; }

        public string WorkstationName { get; set; }

        public string TransactionNumber { get; set; }

        public string TransactionType { get; set; }
    }

    public partial class TransactionShippingDetailViewModel : BaseViewModel
    {
        public TransactionShippingDetailViewModel()
        {
        }

        public TransactionShippingDetailViewModel(object item)
        {
            CopyFrom(item);
        }

        public long Id { get; set; }
    }

    public partial class TransactionViewModel : BaseViewModel
    {
        public bool IsNullEntity { get; set; }

        /// <summary>
        /// Null until assigned, as are the other lists on this class; no constructor is declared
        /// here to create them.
        /// </summary>
        public List<TransactionDetailViewModel> TransactionDetails { get; set; }

        public Customer Customer { get; set; }

        public string TransactionNumber { get; set; }

        public string LogString { get; set; }

        public bool PrintUsernameOnReceipt { get; set; }

        public List<TransactionDetailViewModel> TransactionDetailsConsolidated { get; set; }

        public long ProductId { get; set; }

        public decimal UnitPrice { get; set; }

        public List<viewSerialNumberAuditViewModel> SerialNumbers { get; set; }

        public string SerialNumber { get; set; }

        public long Id { get; set; }

        public bool ShowArBalanceOnReceipt { get; set; }

        public bool HideTotalDiscounts { get; set; }

        public DateTime EndDate { get; set; }

        public decimal CashAdvantageAmt { get; set; }

        public long TransactionTypeId { get; set; }

        public long? CustomerCode { get; set; }

        public List<TransactionShippingDetailViewModel> ShippingDetails { get; set; }

        public string Key { get; set; }

        public string Notes1LabelValue { get; set; }

        public string Notes2LabelValue { get; set; }

        public string Notes3LabelValue { get; set; }

        public string Notes4LabelValue { get; set; }

        public string NotesLongLabelValue { get; set; }

        public string CustomerBillingTerms { get; set; }

        public string CustomerCompany { get; set; }

        public string CustomerNotes { get; set; }

        public List<ReceiptTenderViewModel> ReceiptTenders { get; set; }

        public List<EntityServices.Models.CardResponseBase> EpsResponses { get; set; }

        public List<ReceiptTenderViewModel> VoidedTenders { get; set; }

        public string TransactionType { get; set; }

        public decimal Total { get; set; }

        public decimal Subtotal { get; set; }

        public decimal TotalDiscounts { get; set; }

        public decimal Taxes { get; set; }

        public decimal TotalPayments { get; set; }

        public decimal AmountDue { get; set; }

        public long? WorkOrderId { get; set; }

        public string WorkOrderHeaderStatus { get; set; }

        public bool IsBillAddress { get; set; }

        public long TransactionId { get; set; }

        public bool IsShipAddress { get; set; }

        public long InvGroupId { get; set; }

        public string DocTrailer { get; set; }

        public decimal Amount { get; set; }

        public string CustomerAddress1 { get; set; }

        public string CustomerAddress2 { get; set; }

        public string CustomerCity { get; set; }

        public string CustomerState { get; set; }

        public string CustomerZip { get; set; }

        public string ReceiptTitleText { get; set; }

        public int ReturnItemCount { get; set; }

        public int SalesItemCount { get; set; }

        public string CustomerName { get; set; }

        public decimal? StoreCredit { get; set; }

        public string CustomerEmail { get; set; }

        public long? VoidedBy { get; set; }

        public DateTime VoidedDate { get; set; }

        public bool IsVoided { get; set; }

        public string VoidedReason { get; set; }

        public string TransactionStatus { get; set; }

        public long? ModifiedBy { get; set; }

        public string CustomerPhone { get; set; }

        public DateTime StartDate { get; set; }

        public bool ShowSkuExt { get; set; }

        public AddressViewModel BillToAddress { get; set; }

        public AddressViewModel ShipToAddress { get; set; }

        public string Notes1Label { get; set; }

        public string Notes2Label { get; set; }

        public string Notes3Label { get; set; }

        public string Notes4Label { get; set; }

        public string NotesLongLabel { get; set; }
    }

    public partial class TransferBaseViewModel : BaseViewModel
    {
        public TransferBaseViewModel()
        {
        }

        /// <summary>A transfer from its header row, with its lines when asked for.</summary>
        public TransferBaseViewModel(Transfer transfer, PrinterLayout printerLayout, bool loadChildren = false)
        {
            CopyFrom(transfer);
            // Without loadChildren, the list is empty rather than null. With it, every
            // TransferDetail becomes a line with a null status and the given printer layout.
            TransferDetails = loadChildren
                ? transfer.TransferDetails.Select(d => new TransferDetailBaseViewModel(d, null, printerLayout)).ToList()
                : new List<TransferDetailBaseViewModel>();
        }

        /// <summary>A transfer from the rows of its full-detail view: the header from the first row, a line from each row.</summary>
        public TransferBaseViewModel(viewTransferFullDetail transfer, List<viewTransferFullDetail> detailList, PrinterLayout printerLayout)
        {
            CopyFrom(transfer);
            // Id is set only for a non-null row. Detail rows become lines one to one with no
            // grouping, so repeated rows give repeated lines.
            if (transfer != null)
                Id = transfer.TransferId;
            // A null detail list becomes an empty one, so TransferDetails is never null after this
            // constructor.
            TransferDetails = (detailList ?? new List<viewTransferFullDetail>()).Select(d => new TransferDetailBaseViewModel(d)).ToList();
        }

        /// <summary>Takes the serial numbers moved on this transfer.</summary>
        public void LoadSerialNumbers(List<viewSerialNumberAuditViewModel> serials)
        {
            // Replaces any earlier list rather than merging, and turns null into an empty list.
            SerialNumbers = serials ?? new List<viewSerialNumberAuditViewModel>();
        }

        public bool IsReceived { get; set; }

        public bool IsRequested { get; set; }

        public long TransferTypeId { get; set; }

        public List<viewSerialNumberAuditViewModel> SerialNumbers { get; set; }

        public long SourceInvGroupId { get; set; }

        public List<TransferDetailBaseViewModel> TransferDetails { get; set; }

        public long DestinationInvGroupId { get; set; }

        public long Id { get; set; }

        public string SourceInvGroupName { get; set; }

        public string TransferNum { get; set; }

        public string Notes { get; set; }

        public string DestinationInvGroupName { get; set; }

        public string CurrentStatus { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? ShipDate { get; set; }

        public DateTime? ReceiveDate { get; set; }

        public bool IsShipped { get; set; }

        public bool IsCanceled { get; set; }

        public long ReceivingId { get; set; }

        public string Key { get; set; }

        public long ProductId { get; set; }

        public Product Product { get; set; }

        public string SerialNumber { get; set; }

        public string ProductSku { get; set; }

        public string ProductSkuExtended { get; set; }

        public string ProductDescription { get; set; }

        public string ProductSize1 { get; set; }

        public string ProductSize2 { get; set; }

        public string ProductColor { get; set; }

        public decimal QuantityReceived { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }

        public decimal Quantity { get; set; }

        public long TransferDetailId { get; set; }
    }

    public partial class TransferDefectiveViewModel : BaseViewModel
    {
        public TransferDefectiveViewModel()
        {
        }

        public TransferDefectiveViewModel(object item, object newInvGroup, object loggingLevel, object userName, object recievingDocumentReferenceNumber, object id)
        {
            CopyFrom(item);
            CopyFrom(newInvGroup);
            CopyFrom(loggingLevel);
            CopyFrom(userName);
            CopyFrom(recievingDocumentReferenceNumber);
            CopyFrom(id);
            // The as casts run after all six copies. A string argument is stored as given;
            // anything else, including null, sets the property to null, replacing whatever the
            // copies gave it.
            UserName = userName as string;
            ReferenceNumber = recievingDocumentReferenceNumber as string;
        }

        public decimal Quantity { get; set; }

        public string ReferenceNumber { get; set; }

        public string Sku { get; set; }

        public string Description { get; set; }

        public string UserName { get; set; }
    }

    public partial class TransferDetailBaseViewModel : BaseViewModel
    {
        public TransferDetailBaseViewModel()
        {
        }

        /// <summary>A line of a transfer from its row of the transfer's full-detail view.</summary>
        public TransferDetailBaseViewModel(viewTransferFullDetail row)
        {
            CopyFrom(row);
        }

        /// <summary>A saved transfer line, with its product's descriptions, at the given stage of the transfer.</summary>
        public TransferDetailBaseViewModel(TransferDetail transferDetail, string status, PrinterLayout printerLayout)
        {
            // The product is copied first and the transfer line second, so the line's values win
            // wherever both set a property.
            CopyFrom(transferDetail.Product);
            CopyFrom(transferDetail);
            TransferDetailId = transferDetail.Id;
            // Adds the unit and unit-of-measure transfer amounts: 3 and 0 give 3 for a unit line,
            // 0 and 2.5 give 2.5 for a measured one.
            Quantity = transferDetail.TransferQuantity + transferDetail.UOMTransferQty;
            // The cast drops any fractional part of the requested quantity; the measured request
            // is kept whole in UOMQuantityRequested.
            QuantityRequested = (int)transferDetail.QtyRequested;
            UOMQuantityRequested = transferDetail.UOMQtyRequested;
            Status = status;
        }

        /// <summary>A new transfer line of the quantity of a catalog product.</summary>
        public TransferDetailBaseViewModel(viewProductCatalog product, decimal quantity, PrinterLayout printerLayout)
        {
            CopyFrom(product);
            // The product's own id is copied, so Id goes back to 0 to mark an unsaved line, and
            // that id moves to ProductId.
            Id = 0;
            ProductId = product.Id;
            Quantity = quantity;
        }

        /// <summary>A new transfer line of the quantity of a product offered for transfer.</summary>
        public TransferDetailBaseViewModel(viewProductsForTransfer product, decimal quantity, PrinterLayout printerLayout)
        {
            CopyFrom(product);
            Id = 0;
            ProductId = product.Id;
            Quantity = quantity;
        }

        public string Status { get; set; }

        public long TransferDetailId { get; set; }

        public decimal Quantity { get; set; }

        public bool IsUOM { get; set; }

        public decimal UOMQuantityRequested { get; set; }

        public long ProductId { get; set; }

        public decimal QtyScanned { get; set; }

        public int QuantityRequested { get; set; }

        public int QuantityShipped { get; set; }

        public bool PrintLabels { get; set; }

        public long Id { get; set; }

        public long ReceivingId { get; set; }

        public long TransferId { get; set; }

        public Product Product { get; set; }

        public string SerialNumber { get; set; }

        public bool EnforceSN { get; set; }

        public bool EnableSN { get; set; }

        public bool EnableSNPromptAddItem { get; set; }

        public bool EnableSNPromptTender { get; set; }

        public string ProductSku { get; set; }

        public string ProductSkuExtended { get; set; }

        public string ProductDescription { get; set; }

        public string ProductSize1 { get; set; }

        public string ProductSize2 { get; set; }

        public string ProductColor { get; set; }

        public decimal QuantityReceived { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }

        public long TransactionDetailId { get; set; }

        public long TransactionId { get; set; }

        public decimal CatalogPrice { get; set; }

        /// <summary>
        /// Splits Quantity by IsUOM: a measured line with Quantity 2.5 gives 0 here and 2.5 in
        /// UOMQty, and a unit line with 3 gives 3 and 0.
        /// </summary>
        public int Quantity_Int { get { return IsUOM ? 0 : (int)Quantity; } }

        /// <summary>
        /// The other half of that split: Quantity for a measured line, 0 otherwise.
        /// </summary>
        public decimal UOMQty { get { return IsUOM ? Quantity : 0; } }

        public decimal UOMQuantityReceived { get; set; }

        public decimal SourceOnHandQty { get; set; }

        public decimal UOMQuantityShipped { get; set; }

        public List<viewSerialNumberAuditViewModel> SerialNumbers { get; set; }
    }

    public partial class TransferStyleQtySelectionViewModel : BaseViewModel
    {
        public TransferStyleQtySelectionViewModel()
        {
        }

        public TransferStyleQtySelectionViewModel(object productId, object description, object sku, object skuExtended, object size1, object size2, object color, object fromStoreQty, object toStoreQty)
        {
            // The product id is passed to Set under the ProductId name; every other argument goes
            // through CopyFrom in order, so later ones win on overlap.
            Set(nameof(ProductId), productId);
            CopyFrom(description);
            CopyFrom(sku);
            CopyFrom(skuExtended);
            CopyFrom(size1);
            CopyFrom(size2);
            CopyFrom(color);
            CopyFrom(fromStoreQty);
            CopyFrom(toStoreQty);
        }

        public int SelectedQty { get; set; }

        public long ProductId { get; set; }
    }

    public partial class VendorProductOrderViewModel : BaseViewModel
    {
        public VendorProductOrderViewModel()
        {
        }

        public VendorProductOrderViewModel(object p)
        {
            CopyFrom(p);
        }

        /// <summary>A line for the vendor's product at the store: the product's details with the vendor's cost.</summary>
        public VendorProductOrderViewModel(ProductVendor prodVendor, long invGroupId, string displayName, bool canSeeCost)
        {
            // The product is copied first and the vendor row second, so the vendor's values, such
            // as its cost, win where both set a property. prodVendor and its Product must not be
            // null.
            CopyFrom(prodVendor.Product);
            CopyFrom(prodVendor);
            // Set after both copies, so ProductVendorId is always the vendor row's own id.
            ProductVendorId = prodVendor.Id;
            LocationName = displayName;
        }

        public VendorProductOrderViewModel(object item, object arg1, object arg2, object arg3, object arg4)
        {
            // Five copies in argument order; where properties overlap, the last argument's values
            // stand.
            CopyFrom(item);
            CopyFrom(arg1);
            CopyFrom(arg2);
            CopyFrom(arg3);
            CopyFrom(arg4);
        }

        public decimal Quantity { get; set; }

        public bool PrintLabels { get; set; }

        public long? UomBaseProductId { get; set; }

        public bool ByPalletOnly { get; set; }

        public decimal QtyOnPallet { get; set; }

        public decimal CaseQty { get; set; }

        public decimal Cost { get; set; }

        public decimal PalletPrice { get; set; }

        public DateTime? SelectTimeStamp { get; set; }

        public bool IsUOM { get; set; }

        public decimal TotalSoldInRange { get; set; }

        public string LocationName { get; set; }

        public decimal CatalogPrice { get; set; }

        public decimal VarMinPrice { get; set; }

        public bool IsNonInventory { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Truncates toward zero with no IsUOM check, so 2.5 reads as 2; a value outside the int
        /// range throws OverflowException.
        /// </summary>
        public int Quantity_Int { get { return (int)Quantity; } }

        /// <summary>
        /// Returns Quantity whatever IsUOM is, unlike TransferDetailBaseViewModel.UOMQty, which
        /// gives 0 for a unit line.
        /// </summary>
        public decimal UOMQuantity { get { return Quantity; } }

        public long ProductVendorId { get; set; }

        public string Notes { get; set; }

        public decimal FreightSpreadAmount { get; set; }

        public decimal DiscountSpreadAmount { get; set; }

        public long ProductId { get; set; }

        public long ReceivingId { get; set; }

        public long TransferId { get; set; }

        public Product Product { get; set; }

        public string SerialNumber { get; set; }

        public bool EnforceSN { get; set; }

        public bool EnableSN { get; set; }

        public bool EnableSNPromptAddItem { get; set; }

        public bool EnableSNPromptTender { get; set; }

        public long Id { get; set; }

        public string ProductSku { get; set; }

        public string ProductSkuExtended { get; set; }

        public string ProductDescription { get; set; }

        public string ProductSize1 { get; set; }

        public string ProductSize2 { get; set; }

        public string ProductColor { get; set; }

        public decimal QuantityReceived { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }

        public long TransferDetailId { get; set; }

        public long TransactionDetailId { get; set; }

        public long TransactionId { get; set; }

        public decimal Min { get; set; }

        public decimal Max { get; set; }

        public List<viewSerialNumberAuditViewModel> SerialNumbers { get; set; }

        public decimal FreightSpread { get; set; }

        public decimal DiscountSpread { get; set; }

        public decimal NewCost { get; set; }
    }

    public partial class VendorViewModel : BaseViewModel
    {
        public VendorViewModel()
        {
        }

        public VendorViewModel(object vendor)
        {
            CopyFrom(vendor);
        }

        public VendorViewModel(Vendor vendor)
        {
            CopyFrom(vendor);
            // Overloads are chosen by static type, so only an argument typed as Vendor reaches
            // this overload and gets Id and VendorName set. A Vendor held in an object variable
            // goes to the object overload and is only copied.
            Id = vendor.VendorId;
            VendorName = vendor.Name;
        }

        public long Id { get; set; }

        public string VendorName { get; set; }
    }

    public partial class WebQtyPushRequestViewModel : BaseViewModel
    {
        public WebQtyPushRequestViewModel()
        {
        }

        public WebQtyPushRequestViewModel(object item)
        {
            CopyFrom(item);
        }

        public string SkuExtended { get; set; }

        public long ProductId { get; set; }

        public string Key { get; set; }

        public decimal TransferQuantity { get; set; }

        public long InvGroupId { get; set; }

        public long InvStoreQtyId { get; set; }
    }

    public partial class WorkOrderHistoryViewModel : BaseViewModel
    {
        public WorkOrderHistoryViewModel()
        {
        }

        public WorkOrderHistoryViewModel(viewWODMinimal woHeaderRow)
        {
            CopyFrom(woHeaderRow);
            // Each WorkOrder and WO_ property is set by hand from a view column with a different
            // name. The header row must not be null.
            WorkOrderNumber = woHeaderRow.WorkOrderNum;
            WO_Notes = woHeaderRow.WONotes;
            WO_CustomerName = woHeaderRow.WOCustomerName;
            WO_CustomerPhone = woHeaderRow.WOCustomerPhone;
            WO_CustomerEmail = woHeaderRow.WOCustomerEmail;
            WO_CustomerCompany = woHeaderRow.WOCustomerCompany;
            WO_StartDate = woHeaderRow.WOStartDate;
            WO_DueDate = woHeaderRow.WODueDate;
        }

        public long WorkOrderId { get; set; }

        public string WorkOrderNumber { get; set; }

        public string WorkOrderStatus { get; set; }

        public string WO_Notes { get; set; }

        public string WO_CustomerName { get; set; }

        public string WO_CustomerPhone { get; set; }

        public string WO_CustomerEmail { get; set; }

        public string WO_CustomerCompany { get; set; }

        public DateTime WO_StartDate { get; set; }

        public DateTime WO_DueDate { get; set; }

        public long TransactionId { get; set; }

        /// <summary>
        /// Starts empty and is not filled here; SubTotal is likewise stored, not summed from these
        /// lines.
        /// </summary>
        public List<WorkOrderMinimalViewModel> WorkOrderDetails { get; set; } = new List<WorkOrderMinimalViewModel>();

        public decimal SubTotal { get; set; }
    }

    public partial class WorkOrderImageViewModel : BaseViewModel
    {
        public WorkOrderImageViewModel()
        {
        }

        public WorkOrderImageViewModel(WorkOrderImage image)
        {
            CopyFrom(image);
            // ImageIndex takes the image's SortOrder after the copy, so the stored order decides
            // the index.
            ImageIndex = image.SortOrder;
        }

        /// <summary>
        /// Caches the downloaded picture, so the URL is fetched at most once while the cache holds
        /// an image.
        /// </summary>
        private System.Drawing.Image _image;

        public string Notes { get; set; }

        public long Id { get; set; }

        public string ImageUrl { get; set; }

        public int ImageIndex { get; set; }

        public bool Selected { get; set; }

        /// <summary>The picture at ImageUrl, downloaded the first time it is shown; null when it can't be had.</summary>
        public System.Drawing.Image Image
        {
            get
            {
                // A download is tried only when nothing is cached and the URL is not blank, so an
                // empty URL returns null at once.
                if (_image == null && !string.IsNullOrWhiteSpace(ImageUrl))
                {
                    try
                    {
                        // DownloadData is synchronous, so the first read of Image blocks the
                        // calling thread, typically the UI, until the bytes arrive or the request
                        // fails.
                        using (var web = new System.Net.WebClient())
                        using (var stream = new System.IO.MemoryStream(web.DownloadData(ImageUrl)))
                        {
                            // The new Bitmap is a copy that does not depend on the stream. An
                            // Image from FromStream needs its stream kept open, and this stream is
                            // disposed when the using block ends.
                            _image = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(stream));
                        }
                    }
                    catch (Exception ex) when (ex is System.Net.WebException || ex is ArgumentException || ex is NotSupportedException)
                    {
                        // A network error, or the ArgumentException that FromStream throws for
                        // data that is not an image, clears ImageUrl so later reads return null
                        // without retrying. Other exceptions reach the caller.
                        ImageUrl = null;
                    }
                }
                return _image;
            }
            set
            {
                // Replaces the cache. Setting null makes the next read download again if ImageUrl
                // is still set.
                _image = value;
            }
        }
    }

    public partial class WorkOrderMinimalViewModel : BaseViewModel
    {
        public WorkOrderMinimalViewModel()
        {
        }

        public string WorkOrderNumber { get; set; }

        public string WorkOrderStatus { get; set; }

        public string WO_CustomerName { get; set; }

        public string WO_CustomerPhone { get; set; }

        public string WO_CustomerEmail { get; set; }

        public string WO_CustomerCompany { get; set; }

        public DateTime WO_StartDate { get; set; }

        public DateTime WO_DueDate { get; set; }

        public string WO_Notes { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }

        public string Department { get; set; }

        public string PrimaryVendor { get; set; }

        public decimal Quantity { get; set; }

        public decimal UnitPrice { get; set; }

        public DateTime WOD_CreateDate { get; set; }

        public DateTime WOD_ModifyDate { get; set; }

        public string WOD_Notes { get; set; }

        public decimal Price { get; set; }

        public decimal DiscountAmount { get; set; }

        public string WOD_Status { get; set; }

        public string Technician { get; set; }

        public string LineItemCustomerName { get; set; }

        public string LineItemCustomerPhone { get; set; }

        public string LineItemCustomerEmail { get; set; }

        public decimal TotalLineItemPrice { get; set; }

        public long? WorkOrderId { get; set; }

        public string Sku { get; set; }
    }

    public partial class WorkOrderPropertyViewModel : BaseViewModel
    {
        public WorkOrderPropertyViewModel()
        {
        }

        public WorkOrderPropertyViewModel(object p)
        {
            CopyFrom(p);
        }

        /// <summary>A new property (label and value) entered for the order.</summary>
        public WorkOrderPropertyViewModel(string name, string value, long companyCode)
        {
            LabelName = name;
            LabelValue = value;
            // Only the label, value and IsNew are set, so Id stays 0 for a property not yet saved.
            IsNew = true;
        }

        public bool IsNew { get; set; }

        public bool Selected { get; set; }

        public bool IsMarkedForDeletion { get; set; }

        public long Id { get; set; }

        public string LabelName { get; set; }

        public string LabelValue { get; set; }
    }

    public partial class WorkOrderTechnicianViewModel : BaseViewModel
    {
        public WorkOrderTechnicianViewModel()
        {
        }

        /// <summary>
        /// A labor line of the order from its stored technician row, or a new line (no hours yet) for an employee
        /// picked for the order.
        /// </summary>
        public WorkOrderTechnicianViewModel(object technician)
        {
            // The source is always copied first. Only an Employee or EmployeeBaseViewModel then
            // turns this into a new line; a stored technician row keeps its copied Id and names.
            CopyFrom(technician);
            var employee = technician as Employee;
            var employeeViewModel = technician as EmployeeBaseViewModel;
            // The tests use the runtime type, so an employee passed as object still takes this
            // branch.
            if (employee != null || employeeViewModel != null)
            {
                // Id is reset to 0 after the copy, so an employee's id cannot pass as the id of a
                // labor line.
                Id = 0;
                IsNew = true;
                // When employee is null, the condition above guarantees employeeViewModel is not,
                // so its UserName is used.
                TechnicianUserName = employee?.UserName ?? employeeViewModel.UserName;
                // Only an Employee yields a full name. For a view model, or an employee with blank
                // names, TechnicianName falls back to the user name; "Sam" with an empty last name
                // gives "Sam".
                var fullName = employee == null ? string.Empty : $"{employee.FirstName} {employee.LastName}".Trim();
                TechnicianName = string.IsNullOrEmpty(fullName) ? TechnicianUserName : fullName;
            }
        }

        /// <summary>A new labor line for the employee with the hours worked.</summary>
        public WorkOrderTechnicianViewModel(long companyCode, Employee employee, decimal totalHours)
            : this(employee)
        {
            // Runs after the chained constructor has copied the employee and set Id, IsNew and the
            // names, so the hours are the only value this overload adds.
            TotalHours = totalHours;
        }

        public long Id { get; set; }

        public bool IsNew { get; set; }

        public string TechnicianName { get; set; }

        public long EmployeeId { get; set; }

        public string TechnicianUserName { get; set; }

        public bool IsMarkedForDeletion { get; set; }

        public decimal TotalHours { get; set; }

        public decimal Price { get; set; }

        public decimal DiscountAmount { get; set; }

        public decimal Tax { get; set; }

        public decimal TenderAmount { get; set; }
    }

    public partial class WorkstationPrinterLayoutViewModel : BaseViewModel
    {
        public WorkstationPrinterLayoutViewModel()
        {
        }

        public WorkstationPrinterLayoutViewModel(object printerLayout)
        {
            CopyFrom(printerLayout);
        }

        public long Id { get; set; }

        public string PrinterName { get; set; }

        public bool IsEnabled { get; set; }

        public long WorkstationId { get; set; }

        public long PrinterLayoutId { get; set; }

        public string PrinterLayoutName { get; set; }

        public string WorkstationName { get; set; }
    }

    public partial class ZoutViewModel : BaseViewModel
    {
        public ZoutViewModel()
        {
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public long? WorkstationId { get; set; }

        /// <summary>
        /// Null until assigned. DepartmentSalesViewModel and HourlySalesViewModel each sum
        /// TotalLineItemPrice for one group of lines.
        /// </summary>
        public List<DepartmentSalesViewModel> DepartmentSales { get; set; }

        public List<HourlySalesViewModel> HourlySales { get; set; }
    }

    public partial class viewCashDrawerCountViewModel : BaseViewModel
    {
        public viewCashDrawerCountViewModel()
        {
        }

        public viewCashDrawerCountViewModel(object item)
        {
            CopyFrom(item);
        }

        public string StoreName { get; set; }

        public string WorkstationName { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// Nullable here, unlike CashDrawerCountViewModel.TimeStamp, so a row with no time stays
        /// null rather than reading as DateTime.MinValue.
        /// </summary>
        public DateTime? TimeStamp { get; set; }

        public decimal DrawerOpenAmount { get; set; }
    }

    public partial class viewCustomerSalesHistoryTotalsViewModel : BaseViewModel
    {
        public viewCustomerSalesHistoryTotalsViewModel()
        {
        }

        public viewCustomerSalesHistoryTotalsViewModel(object item)
        {
            CopyFrom(item);
        }

        public decimal LastTwelveMonths { get; set; }

        public decimal Lifetime { get; set; }

        public int? TransactionCount { get; set; }
    }

    public partial class viewDashboardByHourViewModel : BaseViewModel
    {
        public viewDashboardByHourViewModel()
        {
        }

        public viewDashboardByHourViewModel(object item)
        {
            CopyFrom(item);
        }

        public viewDashboardByHourViewModel(object invGroupId, object i)
        {
            // Two copies in turn; where both set the same property, the values from i win.
            CopyFrom(invGroupId);
            CopyFrom(i);
        }

        public string SaleDateHour { get; set; }

        public DateTime EndDate { get; set; }

        public decimal Cost { get; set; }

        public decimal OrigPrice { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal Quantity { get; set; }

        public decimal UomQty { get; set; }

        public decimal TotalLineItemPrice { get; set; }

        public decimal DiscountAmount { get; set; }

        public decimal Tax { get; set; }
    }

    public partial class viewEpsHistoryViewModel : BaseViewModel
    {
        public viewEpsHistoryViewModel()
        {
        }

        public viewEpsHistoryViewModel(object item)
        {
            CopyFrom(item);
        }

        public decimal Amount { get; set; }

        public string ApprovalCode { get; set; }

        public string CardHolderName { get; set; }

        public string CardType { get; set; }

        public string Date { get; set; }

        public string MaskedCardNumber { get; set; }

        public string StoreName { get; set; }

        public DateTime? TimeStamp { get; set; }

        public string TransactionNumber { get; set; }

        public string TransNum { get; set; }

        public string UserName { get; set; }

        public bool Voided { get; set; }
    }

    public partial class viewInvStoreQtyAuditViewModel : BaseViewModel
    {
        public viewInvStoreQtyAuditViewModel()
        {
        }

        public viewInvStoreQtyAuditViewModel(object prod)
        {
            CopyFrom(prod);
        }

        public long ProductId { get; set; }

        public long InvGroupId { get; set; }

        public DateTime CreateDate { get; set; }

        public int EffectiveQtyChanged { get; set; }
    }

    public partial class viewProductSalesByDateViewModel : BaseViewModel
    {
        public viewProductSalesByDateViewModel()
        {
        }

        public viewProductSalesByDateViewModel(long companyCode, long invGroupId, string endDate, string workstationName)
        {
            // Only the end date is kept, as the text passed in; the sums and counts stay null
            // until set.
            EndDate = endDate;
        }

        public string SaleDateHour { get; set; }

        public string EndDate { get; set; }

        public decimal? SumTotalLineItemPrice { get; set; }

        public int? TransactionCount { get; set; }

        public int? QuantitySold { get; set; }
    }

    public partial class viewProductSalesViewModel : BaseViewModel
    {
        public viewProductSalesViewModel()
        {
        }

        public viewProductSalesViewModel(viewProductSales s)
        {
            CopyFrom(s);
        }

        public string Brand { get; set; }

        public string Category { get; set; }

        public decimal CityTaxAmount { get; set; }

        public string Color { get; set; }

        public decimal Cost { get; set; }

        public decimal CountyTaxAmount { get; set; }

        public string CustCity { get; set; }

        public string CustCityStateZip { get; set; }

        public string CustCountry { get; set; }

        public string CustEmail { get; set; }

        public string CustFax { get; set; }

        public string CustFirstName { get; set; }

        public string CustFullName { get; set; }

        public string CustId { get; set; }

        public string CustLastName { get; set; }

        public string CustMobile { get; set; }

        public string CustPhone { get; set; }

        public string CustState { get; set; }

        public string CustZip { get; set; }

        public string CustomerCompany { get; set; }

        public decimal CustomerStoreCredit { get; set; }

        public string Department { get; set; }

        public string Description { get; set; }

        public decimal DiscountAmount { get; set; }

        public string DisplayName { get; set; }

        public string EmpFirstName { get; set; }

        public string EmpLastName { get; set; }

        public string EmpUsername { get; set; }

        public DateTime EndDate { get; set; }

        public decimal FoodTaxAmount { get; set; }

        public bool IsTaxable { get; set; }

        public decimal LastCost { get; set; }

        public decimal Margin { get; set; }

        public decimal MarginPerc { get; set; }

        public decimal Msrp { get; set; }

        public string Notes { get; set; }

        public decimal OrigPrice { get; set; }

        public string PrimaryVendor { get; set; }

        public string PromotionName { get; set; }

        public decimal Quantity { get; set; }

        public string ReturnReason { get; set; }

        public string ReturnType { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public decimal SoldQty { get; set; }

        public decimal SpecialTaxAmount { get; set; }

        public decimal StateTaxAmount { get; set; }

        public string StoreCity { get; set; }

        public string StoreState { get; set; }

        public string StoreZip { get; set; }

        public string StyleDescription { get; set; }

        public string SubCategory { get; set; }

        public decimal Tax { get; set; }

        public decimal TobaccoTaxAmount { get; set; }

        public decimal TotalLineItemPrice { get; set; }

        public int TransactionAge { get; set; }

        public string TransactionNumber { get; set; }

        public string TransactionStatus { get; set; }

        public string TransactionType { get; set; }

        public decimal UnitPrice { get; set; }

        public string WorkstationName { get; set; }
    }

    public partial class viewSerialNumberAuditViewModel : BaseViewModel
    {
        public viewSerialNumberAuditViewModel()
        {
        }

        public viewSerialNumberAuditViewModel(object item)
        {
            CopyFrom(item);
        }

        public long? ReceivingId { get; set; }

        public long? TransferId { get; set; }

        public long? TransactionDetailId { get; set; }
    }

    public partial class viewTimeCardViewModel : BaseViewModel
    {
        public viewTimeCardViewModel()
        {
        }

        public viewTimeCardViewModel(object item)
        {
            CopyFrom(item);
        }

        public string UserName { get; set; }

        public string StoreName { get; set; }

        public DateTime ClockInDateTime { get; set; }

        public DateTime? ClockOutDateTime { get; set; }

        public double TotalSeconds { get; set; }

        public string TimeDisplay { get; set; }

        public string Notes { get; set; }
    }

    public partial class viewTransactionTenderViewModel : BaseViewModel
    {
        public viewTransactionTenderViewModel()
        {
        }

        public viewTransactionTenderViewModel(object s)
        {
            CopyFrom(s);
        }

        public decimal Amount { get; set; }

        public string CardType { get; set; }

        public decimal CashAdvantageAmt { get; set; }

        public string CheckNumber { get; set; }

        public string Reason { get; set; }

        public string StoreName { get; set; }

        public DateTime? TenderTimeStamp { get; set; }

        public string TenderType { get; set; }

        public string TransactionNumber { get; set; }

        public string TransactionStatus { get; set; }

        public decimal TransactionTotal { get; set; }

        public string TransactionType { get; set; }

        public string UserName { get; set; }

        public string WorkstationName { get; set; }
    }
}
