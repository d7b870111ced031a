/*
 * Maps a customer row onto typed properties: account, tender, discount, pricing, loyalty and
 * free-text columns. Every property reads and writes through a static EntityColumn descriptor, so
 * the row itself holds every value. CustomerDataRow carries the columns and accessors, and
 * Customer adds a Create factory and a navigation to its addresses. Create asks the
 * PersistenceManager for a new entity, stamps the company code and both dates, and only then adds
 * it to the manager. CustomerAddresses finds address rows whose CustomerCode equals this
 * customer's CustomerCode, the shared value that links the two entity types.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Holds one static descriptor per column plus a typed property for each. The descriptors are
    /// static readonly, so a single set is shared by every Customer instance, and each property
    /// only chooses which descriptor to pass.
    /// </summary>
    public abstract class CustomerDataRow : Entity
    {
        /// <summary>
        /// CustomerCode is the only customer column built with the extra true argument. It is also
        /// the parent side of the CustomerAddresses link, so a change to its name or type has to be
        /// kept in step with CustomerAddress.CustomerCodeEntityColumn.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(Customer), "CustomerCode", typeof(long), true);
        /// <summary>
        /// Create fills CompanyCode from its argument. The setter accepts any long, so scoping a
        /// customer to a company depends on callers passing the right code.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Customer), "CompanyCode", typeof(long));
        public static readonly EntityColumn AccountNumberEntityColumn = new EntityColumn(typeof(Customer), "AccountNumber", typeof(string));
        /// <summary>
        /// The receivable columns are stored side by side: balance, enabled, finance allowed,
        /// limit, HasLimit and last payment. No accessor here compares ARBalance with ARLimit, so a
        /// credit check has to read both together with HasLimit.
        /// </summary>
        public static readonly EntityColumn ARBalanceEntityColumn = new EntityColumn(typeof(Customer), "ARBalance", typeof(decimal));
        public static readonly EntityColumn AREnabledEntityColumn = new EntityColumn(typeof(Customer), "AREnabled", typeof(bool));
        public static readonly EntityColumn ARFinanceAllowedEntityColumn = new EntityColumn(typeof(Customer), "ARFinanceAllowed", typeof(bool));
        public static readonly EntityColumn ARLimitEntityColumn = new EntityColumn(typeof(Customer), "ARLimit", typeof(decimal));
        public static readonly EntityColumn B2BAccountNumberEntityColumn = new EntityColumn(typeof(Customer), "B2BAccountNumber", typeof(string));
        public static readonly EntityColumn BillingTermsEntityColumn = new EntityColumn(typeof(Customer), "BillingTerms", typeof(string));
        /// <summary>
        /// CashEnabled, CheckEnabled, CreditCardEnabled and GiftCardEnabled are separate flags, one
        /// per tender. Create sets none of them, so a new customer carries whatever values the
        /// fresh entity starts with.
        /// </summary>
        public static readonly EntityColumn CashEnabledEntityColumn = new EntityColumn(typeof(Customer), "CashEnabled", typeof(bool));
        public static readonly EntityColumn CheckEnabledEntityColumn = new EntityColumn(typeof(Customer), "CheckEnabled", typeof(bool));
        /// <summary>
        /// CreateDate is stamped with local DateTime.Now only by Create. The public setter still
        /// lets any caller overwrite it later.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(Customer), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CreditCardEnabledEntityColumn = new EntityColumn(typeof(Customer), "CreditCardEnabled", typeof(bool));
        public static readonly EntityColumn CustomerCompanyEntityColumn = new EntityColumn(typeof(Customer), "CustomerCompany", typeof(string));
        public static readonly EntityColumn CustomerCompanyIdEntityColumn = new EntityColumn(typeof(Customer), "CustomerCompanyId", typeof(long));
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(Customer), "CustomerId", typeof(string));
        public static readonly EntityColumn EmailEntityColumn = new EntityColumn(typeof(Customer), "Email", typeof(string));
        public static readonly EntityColumn FaxEntityColumn = new EntityColumn(typeof(Customer), "Fax", typeof(string));
        public static readonly EntityColumn FirstNameEntityColumn = new EntityColumn(typeof(Customer), "FirstName", typeof(string));
        public static readonly EntityColumn FullNameEntityColumn = new EntityColumn(typeof(Customer), "FullName", typeof(string));
        public static readonly EntityColumn GiftCardEnabledEntityColumn = new EntityColumn(typeof(Customer), "GiftCardEnabled", typeof(bool));
        /// <summary>
        /// GlobalDiscPerc is a plain decimal beside the IsGlobalDisc and IsCatgDisc flags. Its
        /// getter returns the stored figure whether or not IsGlobalDisc is set, so readers check
        /// the flag themselves.
        /// </summary>
        public static readonly EntityColumn GlobalDiscPercEntityColumn = new EntityColumn(typeof(Customer), "GlobalDiscPerc", typeof(decimal));
        public static readonly EntityColumn HasLimitEntityColumn = new EntityColumn(typeof(Customer), "HasLimit", typeof(bool));
        public static readonly EntityColumn ImageUrlEntityColumn = new EntityColumn(typeof(Customer), "ImageUrl", typeof(string));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Customer), "Inactive", typeof(bool));
        public static readonly EntityColumn InvGroupIdCreateEntityColumn = new EntityColumn(typeof(Customer), "InvGroupIdCreate", typeof(string));
        public static readonly EntityColumn IsCatgDiscEntityColumn = new EntityColumn(typeof(Customer), "IsCatgDisc", typeof(bool));
        public static readonly EntityColumn IsCompanyOwnerEntityColumn = new EntityColumn(typeof(Customer), "IsCompanyOwner", typeof(bool));
        public static readonly EntityColumn IsFarmerEntityColumn = new EntityColumn(typeof(Customer), "IsFarmer", typeof(bool));
        public static readonly EntityColumn IsGlobalDiscEntityColumn = new EntityColumn(typeof(Customer), "IsGlobalDisc", typeof(bool));
        public static readonly EntityColumn IsTaxExemptEntityColumn = new EntityColumn(typeof(Customer), "IsTaxExempt", typeof(bool));
        public static readonly EntityColumn IsWebCustomerEntityColumn = new EntityColumn(typeof(Customer), "IsWebCustomer", typeof(bool));
        public static readonly EntityColumn IsWholesalerEntityColumn = new EntityColumn(typeof(Customer), "IsWholesaler", typeof(bool));
        public static readonly EntityColumn LastARPaymentEntityColumn = new EntityColumn(typeof(Customer), "LastARPayment", typeof(decimal));
        public static readonly EntityColumn LastNameEntityColumn = new EntityColumn(typeof(Customer), "LastName", typeof(string));
        public static readonly EntityColumn LoyaltyIdEntityColumn = new EntityColumn(typeof(Customer), "LoyaltyId", typeof(string));
        public static readonly EntityColumn LoyaltyLookupEntityColumn = new EntityColumn(typeof(Customer), "LoyaltyLookup", typeof(string));
        public static readonly EntityColumn MobileEntityColumn = new EntityColumn(typeof(Customer), "Mobile", typeof(string));
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Customer), "ModifiedBy", typeof(long));
        /// <summary>
        /// ModifyDate is stamped only by Create, and the setters below write their columns without
        /// touching it. Code that edits a customer must update ModifyDate itself, and ModifiedBy
        /// too if that is wanted.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Customer), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(Customer), "Notes", typeof(string));
        public static readonly EntityColumn OccupationEntityColumn = new EntityColumn(typeof(Customer), "Occupation", typeof(string));
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(Customer), "Phone", typeof(string));
        /// <summary>
        /// PriceLevel sits beside the UsePriceLevel and UsePriceBook flags. As with the other flag
        /// and value pairs, nothing here clears the value when its flag is false.
        /// </summary>
        public static readonly EntityColumn PriceLevelEntityColumn = new EntityColumn(typeof(Customer), "PriceLevel", typeof(int));
        public static readonly EntityColumn ReferalNameEntityColumn = new EntityColumn(typeof(Customer), "ReferalName", typeof(string));
        public static readonly EntityColumn ReferalTypeEntityColumn = new EntityColumn(typeof(Customer), "ReferalType", typeof(string));
        public static readonly EntityColumn RtLoyaltyEnabledEntityColumn = new EntityColumn(typeof(Customer), "RtLoyaltyEnabled", typeof(bool));
        /// <summary>
        /// RtLoyaltyPointsBalance is a decimal, while the earned and redeemed columns below are
        /// strings. Any sum over them needs a parse first, and nothing here keeps the three in
        /// step.
        /// </summary>
        public static readonly EntityColumn RtLoyaltyPointsBalanceEntityColumn = new EntityColumn(typeof(Customer), "RtLoyaltyPointsBalance", typeof(decimal));
        public static readonly EntityColumn RtLoyaltyPointsEarnedEntityColumn = new EntityColumn(typeof(Customer), "RtLoyaltyPointsEarned", typeof(string));
        public static readonly EntityColumn RtLoyaltyPointsRedeemedEntityColumn = new EntityColumn(typeof(Customer), "RtLoyaltyPointsRedeemed", typeof(string));
        public static readonly EntityColumn Shift4CardTokenEntityColumn = new EntityColumn(typeof(Customer), "Shift4CardToken", typeof(string));
        public static readonly EntityColumn StoreCreditEntityColumn = new EntityColumn(typeof(Customer), "StoreCredit", typeof(decimal));
        public static readonly EntityColumn SuffixEntityColumn = new EntityColumn(typeof(Customer), "Suffix", typeof(string));
        public static readonly EntityColumn TaxCertificateNumberEntityColumn = new EntityColumn(typeof(Customer), "TaxCertificateNumber", typeof(string));
        /// <summary>
        /// UDF1 to UDF8 are eight string columns with no meaning assigned in this class. Each maps
        /// one-to-one to the property of the same name.
        /// </summary>
        public static readonly EntityColumn UDF1EntityColumn = new EntityColumn(typeof(Customer), "UDF1", typeof(string));
        public static readonly EntityColumn UDF2EntityColumn = new EntityColumn(typeof(Customer), "UDF2", typeof(string));
        public static readonly EntityColumn UDF3EntityColumn = new EntityColumn(typeof(Customer), "UDF3", typeof(string));
        public static readonly EntityColumn UDF4EntityColumn = new EntityColumn(typeof(Customer), "UDF4", typeof(string));
        public static readonly EntityColumn UDF5EntityColumn = new EntityColumn(typeof(Customer), "UDF5", typeof(string));
        public static readonly EntityColumn UDF6EntityColumn = new EntityColumn(typeof(Customer), "UDF6", typeof(string));
        public static readonly EntityColumn UDF7EntityColumn = new EntityColumn(typeof(Customer), "UDF7", typeof(string));
        public static readonly EntityColumn UDF8EntityColumn = new EntityColumn(typeof(Customer), "UDF8", typeof(string));
        public static readonly EntityColumn UsePriceBookEntityColumn = new EntityColumn(typeof(Customer), "UsePriceBook", typeof(bool));
        public static readonly EntityColumn UsePriceLevelEntityColumn = new EntityColumn(typeof(Customer), "UsePriceLevel", typeof(bool));

        /// <summary>
        /// The constructor is protected. Create makes customers through the manager's CreateEntity
        /// rather than with new, and the builder is simply handed to the base Entity.
        /// </summary>
        protected CustomerDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property below is a one-line pass-through: the getter calls GetColumnValue with the
        /// type argument shown, and the setter calls SetColumnValue. No property validates, trims
        /// or caches its value.
        /// </summary>
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string AccountNumber { get { return GetColumnValue<string>(AccountNumberEntityColumn); } set { SetColumnValue(AccountNumberEntityColumn, value); } }
        public decimal ARBalance { get { return GetColumnValue<decimal>(ARBalanceEntityColumn); } set { SetColumnValue(ARBalanceEntityColumn, value); } }
        public bool AREnabled { get { return GetColumnValue<bool>(AREnabledEntityColumn); } set { SetColumnValue(AREnabledEntityColumn, value); } }
        public bool ARFinanceAllowed { get { return GetColumnValue<bool>(ARFinanceAllowedEntityColumn); } set { SetColumnValue(ARFinanceAllowedEntityColumn, value); } }
        public decimal ARLimit { get { return GetColumnValue<decimal>(ARLimitEntityColumn); } set { SetColumnValue(ARLimitEntityColumn, value); } }
        public string B2BAccountNumber { get { return GetColumnValue<string>(B2BAccountNumberEntityColumn); } set { SetColumnValue(B2BAccountNumberEntityColumn, value); } }
        public string BillingTerms { get { return GetColumnValue<string>(BillingTermsEntityColumn); } set { SetColumnValue(BillingTermsEntityColumn, value); } }
        public bool CashEnabled { get { return GetColumnValue<bool>(CashEnabledEntityColumn); } set { SetColumnValue(CashEnabledEntityColumn, value); } }
        public bool CheckEnabled { get { return GetColumnValue<bool>(CheckEnabledEntityColumn); } set { SetColumnValue(CheckEnabledEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        public bool CreditCardEnabled { get { return GetColumnValue<bool>(CreditCardEnabledEntityColumn); } set { SetColumnValue(CreditCardEnabledEntityColumn, value); } }
        public string CustomerCompany { get { return GetColumnValue<string>(CustomerCompanyEntityColumn); } set { SetColumnValue(CustomerCompanyEntityColumn, value); } }
        /// <summary>
        /// This property is declared long? while the other ids are plain long. The type allows no
        /// value, so readers must check HasValue before using it.
        /// </summary>
        public long? CustomerCompanyId { get { return GetColumnValue<long?>(CustomerCompanyIdEntityColumn); } set { SetColumnValue(CustomerCompanyIdEntityColumn, value); } }
        public string CustomerId { get { return GetColumnValue<string>(CustomerIdEntityColumn); } set { SetColumnValue(CustomerIdEntityColumn, value); } }
        public string Email { get { return GetColumnValue<string>(EmailEntityColumn); } set { SetColumnValue(EmailEntityColumn, value); } }
        public string Fax { get { return GetColumnValue<string>(FaxEntityColumn); } set { SetColumnValue(FaxEntityColumn, value); } }
        public string FirstName { get { return GetColumnValue<string>(FirstNameEntityColumn); } set { SetColumnValue(FirstNameEntityColumn, value); } }
        public string FullName { get { return GetColumnValue<string>(FullNameEntityColumn); } set { SetColumnValue(FullNameEntityColumn, value); } }
        public bool GiftCardEnabled { get { return GetColumnValue<bool>(GiftCardEnabledEntityColumn); } set { SetColumnValue(GiftCardEnabledEntityColumn, value); } }
        public decimal GlobalDiscPerc { get { return GetColumnValue<decimal>(GlobalDiscPercEntityColumn); } set { SetColumnValue(GlobalDiscPercEntityColumn, value); } }
        public bool HasLimit { get { return GetColumnValue<bool>(HasLimitEntityColumn); } set { SetColumnValue(HasLimitEntityColumn, value); } }
        public string ImageUrl { get { return GetColumnValue<string>(ImageUrlEntityColumn); } set { SetColumnValue(ImageUrlEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public string InvGroupIdCreate { get { return GetColumnValue<string>(InvGroupIdCreateEntityColumn); } set { SetColumnValue(InvGroupIdCreateEntityColumn, value); } }
        public bool IsCatgDisc { get { return GetColumnValue<bool>(IsCatgDiscEntityColumn); } set { SetColumnValue(IsCatgDiscEntityColumn, value); } }
        /// <summary>
        /// IsCompanyOwner and IsTaxExempt are bool?, so each has three states. A test such as
        /// IsTaxExempt == true treats null as not true, whereas reading .Value on a null throws
        /// InvalidOperationException.
        /// </summary>
        public bool? IsCompanyOwner { get { return GetColumnValue<bool?>(IsCompanyOwnerEntityColumn); } set { SetColumnValue(IsCompanyOwnerEntityColumn, value); } }
        public bool IsFarmer { get { return GetColumnValue<bool>(IsFarmerEntityColumn); } set { SetColumnValue(IsFarmerEntityColumn, value); } }
        public bool IsGlobalDisc { get { return GetColumnValue<bool>(IsGlobalDiscEntityColumn); } set { SetColumnValue(IsGlobalDiscEntityColumn, value); } }
        public bool? IsTaxExempt { get { return GetColumnValue<bool?>(IsTaxExemptEntityColumn); } set { SetColumnValue(IsTaxExemptEntityColumn, value); } }
        public bool IsWebCustomer { get { return GetColumnValue<bool>(IsWebCustomerEntityColumn); } set { SetColumnValue(IsWebCustomerEntityColumn, value); } }
        public bool IsWholesaler { get { return GetColumnValue<bool>(IsWholesalerEntityColumn); } set { SetColumnValue(IsWholesalerEntityColumn, value); } }
        public decimal LastARPayment { get { return GetColumnValue<decimal>(LastARPaymentEntityColumn); } set { SetColumnValue(LastARPaymentEntityColumn, value); } }
        public string LastName { get { return GetColumnValue<string>(LastNameEntityColumn); } set { SetColumnValue(LastNameEntityColumn, value); } }
        public string LoyaltyId { get { return GetColumnValue<string>(LoyaltyIdEntityColumn); } set { SetColumnValue(LoyaltyIdEntityColumn, value); } }
        public string LoyaltyLookup { get { return GetColumnValue<string>(LoyaltyLookupEntityColumn); } set { SetColumnValue(LoyaltyLookupEntityColumn, value); } }
        public string Mobile { get { return GetColumnValue<string>(MobileEntityColumn); } set { SetColumnValue(MobileEntityColumn, value); } }
        /// <summary>
        /// ModifiedBy is a nullable long, so a row may carry no modifier. Create does not set it.
        /// </summary>
        public long? ModifiedBy { get { return GetColumnValue<long?>(ModifiedByEntityColumn); } set { SetColumnValue(ModifiedByEntityColumn, value); } }
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public string Occupation { get { return GetColumnValue<string>(OccupationEntityColumn); } set { SetColumnValue(OccupationEntityColumn, value); } }
        public string Phone { get { return GetColumnValue<string>(PhoneEntityColumn); } set { SetColumnValue(PhoneEntityColumn, value); } }
        public int PriceLevel { get { return GetColumnValue<int>(PriceLevelEntityColumn); } set { SetColumnValue(PriceLevelEntityColumn, value); } }
        public string ReferalName { get { return GetColumnValue<string>(ReferalNameEntityColumn); } set { SetColumnValue(ReferalNameEntityColumn, value); } }
        public string ReferalType { get { return GetColumnValue<string>(ReferalTypeEntityColumn); } set { SetColumnValue(ReferalTypeEntityColumn, value); } }
        public bool RtLoyaltyEnabled { get { return GetColumnValue<bool>(RtLoyaltyEnabledEntityColumn); } set { SetColumnValue(RtLoyaltyEnabledEntityColumn, value); } }
        public decimal RtLoyaltyPointsBalance { get { return GetColumnValue<decimal>(RtLoyaltyPointsBalanceEntityColumn); } set { SetColumnValue(RtLoyaltyPointsBalanceEntityColumn, value); } }
        public string RtLoyaltyPointsEarned { get { return GetColumnValue<string>(RtLoyaltyPointsEarnedEntityColumn); } set { SetColumnValue(RtLoyaltyPointsEarnedEntityColumn, value); } }
        public string RtLoyaltyPointsRedeemed { get { return GetColumnValue<string>(RtLoyaltyPointsRedeemedEntityColumn); } set { SetColumnValue(RtLoyaltyPointsRedeemedEntityColumn, value); } }
        public string Shift4CardToken { get { return GetColumnValue<string>(Shift4CardTokenEntityColumn); } set { SetColumnValue(Shift4CardTokenEntityColumn, value); } }
        /// <summary>
        /// StoreCredit is decimal?, unlike ARBalance, so arithmetic on it must first decide what
        /// null means. For example, StoreCredit.GetValueOrDefault() + 5m gives 5 when nothing is
        /// stored.
        /// </summary>
        public decimal? StoreCredit { get { return GetColumnValue<decimal?>(StoreCreditEntityColumn); } set { SetColumnValue(StoreCreditEntityColumn, value); } }
        public string Suffix { get { return GetColumnValue<string>(SuffixEntityColumn); } set { SetColumnValue(SuffixEntityColumn, value); } }
        public string TaxCertificateNumber { get { return GetColumnValue<string>(TaxCertificateNumberEntityColumn); } set { SetColumnValue(TaxCertificateNumberEntityColumn, value); } }
        public string UDF1 { get { return GetColumnValue<string>(UDF1EntityColumn); } set { SetColumnValue(UDF1EntityColumn, value); } }
        public string UDF2 { get { return GetColumnValue<string>(UDF2EntityColumn); } set { SetColumnValue(UDF2EntityColumn, value); } }
        public string UDF3 { get { return GetColumnValue<string>(UDF3EntityColumn); } set { SetColumnValue(UDF3EntityColumn, value); } }
        public string UDF4 { get { return GetColumnValue<string>(UDF4EntityColumn); } set { SetColumnValue(UDF4EntityColumn, value); } }
        public string UDF5 { get { return GetColumnValue<string>(UDF5EntityColumn); } set { SetColumnValue(UDF5EntityColumn, value); } }
        public string UDF6 { get { return GetColumnValue<string>(UDF6EntityColumn); } set { SetColumnValue(UDF6EntityColumn, value); } }
        public string UDF7 { get { return GetColumnValue<string>(UDF7EntityColumn); } set { SetColumnValue(UDF7EntityColumn, value); } }
        public string UDF8 { get { return GetColumnValue<string>(UDF8EntityColumn); } set { SetColumnValue(UDF8EntityColumn, value); } }
        public bool UsePriceBook { get { return GetColumnValue<bool>(UsePriceBookEntityColumn); } set { SetColumnValue(UsePriceBookEntityColumn, value); } }
        public bool UsePriceLevel { get { return GetColumnValue<bool>(UsePriceLevelEntityColumn); } set { SetColumnValue(UsePriceLevelEntityColumn, value); } }
    }

    /// <summary>
    /// Customer is the concrete type that every descriptor names in typeof(Customer). It adds
    /// construction and the address navigation but no extra stored state.
    /// </summary>
    public class Customer : CustomerDataRow
    {
        protected Customer(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Builds a customer tied to companyCode and registers it with pm. The manager creates the
        /// entity, then CompanyCode, CreateDate and ModifyDate are set, and AddEntity comes last so
        /// the entity is added with those values already in place. CustomerCode is not assigned
        /// here, so it keeps whatever value CreateEntity gave it.
        /// </summary>
        public static Customer Create(PersistenceManager pm, long companyCode)
        {
            Customer entity = pm.CreateEntity<Customer>();
            entity.CompanyCode = companyCode;
            // DateTime.Now is read twice, so CreateDate and ModifyDate can differ by a few ticks.
            // Assigning one captured value to both keeps them equal.
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            // The same pm that created the entity also adds it. The entity is then returned so the
            // caller can fill the remaining columns.
            pm.AddEntity(entity);
            return entity;
        }

        /// <summary>
        /// The getter calls GetChildren every time it is read. It passes the child column first and
        /// the parent column second, so an address appears here when its CustomerCode equals this
        /// customer's. For example, an address created with customerCode 42 is listed under the
        /// customer whose CustomerCode is 42.
        /// </summary>
        public EntityList<CustomerAddress> CustomerAddresses { get { return GetChildren<CustomerAddress>(CustomerAddress.CustomerCodeEntityColumn, CustomerCodeEntityColumn); } }
    }
}
