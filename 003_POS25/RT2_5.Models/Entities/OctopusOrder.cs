/*
 * Maps one order row, holding billing and shipping details, status strings, timestamps and money
 * totals, onto typed properties through the IdeaBlade persistence column model. The abstract
 * data-row class declares one static EntityColumn per stored field and one property per column.
 * Each getter reads with GetColumnValue and each setter writes with SetColumnValue against that
 * same column object, so these static descriptors are the state every instance goes through. The
 * concrete OctopusOrder class adds only its constructor. Both constructors are protected and just
 * hand the DataRowBuilder up to Entity, so code outside the hierarchy cannot create an order with
 * new.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Holds the column map and the typed accessors. It is abstract, so the only type that can be
    /// instantiated is OctopusOrder, which every column descriptor below names as its owner type.
    /// Adding a field takes two matching edits: a static EntityColumn with the stored name and CLR
    /// type, and a property whose getter and setter both pass that same static field.
    /// </summary>
    public abstract class OctopusOrderDataRow : Entity
    {
        /// <summary>
        /// Id is the only column built with the trailing true argument; every other column uses the
        /// three-argument constructor. A new column copied from this line would carry that flag
        /// too, so start new columns from one of the three-argument lines instead.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(OctopusOrder), "Id", typeof(long), true);
        /// <summary>
        /// CompanyCode and AppId are stored as long, as are Id, CheckoutId, LocationId and UserId.
        /// Their property types below are long as well, so a value read back never needs a
        /// narrowing cast.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(OctopusOrder), "CompanyCode", typeof(long));
        public static readonly EntityColumn AppIdEntityColumn = new EntityColumn(typeof(OctopusOrder), "AppId", typeof(long));
        public static readonly EntityColumn BillingAddress1EntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingAddress1", typeof(string));
        public static readonly EntityColumn BillingAddress2EntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingAddress2", typeof(string));
        public static readonly EntityColumn BillingCityEntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingCity", typeof(string));
        public static readonly EntityColumn BillingCountryEntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingCountry", typeof(string));
        public static readonly EntityColumn BillingNameEntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingName", typeof(string));
        public static readonly EntityColumn BillingPhoneEntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingPhone", typeof(string));
        public static readonly EntityColumn BillingStateEntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingState", typeof(string));
        public static readonly EntityColumn BillingZipEntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingZip", typeof(string));
        /// <summary>
        /// BrowserIp is kept as plain text rather than as a parsed address type, so this class
        /// applies no format to it.
        /// </summary>
        public static readonly EntityColumn BrowserIpEntityColumn = new EntityColumn(typeof(OctopusOrder), "BrowserIp", typeof(string));
        /// <summary>
        /// Boolean columns such as BuyerAcceptsMarketing, Confirmed, TaxIncluded and Test are read
        /// through non-nullable bool properties, so callers always receive true or false rather
        /// than a nullable value.
        /// </summary>
        public static readonly EntityColumn BuyerAcceptsMarketingEntityColumn = new EntityColumn(typeof(OctopusOrder), "BuyerAcceptsMarketing", typeof(bool));
        /// <summary>
        /// The five timestamp columns (CancelledAt, ClosedAt, CreatedAt, ProcessedAt and UpdatedAt)
        /// are declared with typeof(DateTime), yet their properties are DateTime?. A caller can
        /// therefore assign null, as in CancelledAt = null, which a plain DateTime property would
        /// reject at compile time.
        /// </summary>
        public static readonly EntityColumn CancelledAtEntityColumn = new EntityColumn(typeof(OctopusOrder), "CancelledAt", typeof(DateTime));
        public static readonly EntityColumn CancelReasonEntityColumn = new EntityColumn(typeof(OctopusOrder), "CancelReason", typeof(string));
        /// <summary>
        /// CartToken, CheckoutToken and Token are separate string columns. Nothing in this class
        /// links them to each other or to the numeric CheckoutId.
        /// </summary>
        public static readonly EntityColumn CartTokenEntityColumn = new EntityColumn(typeof(OctopusOrder), "CartToken", typeof(string));
        public static readonly EntityColumn CheckoutIdEntityColumn = new EntityColumn(typeof(OctopusOrder), "CheckoutId", typeof(long));
        public static readonly EntityColumn CheckoutTokenEntityColumn = new EntityColumn(typeof(OctopusOrder), "CheckoutToken", typeof(string));
        public static readonly EntityColumn ClosedAtEntityColumn = new EntityColumn(typeof(OctopusOrder), "ClosedAt", typeof(DateTime));
        public static readonly EntityColumn ConfirmedEntityColumn = new EntityColumn(typeof(OctopusOrder), "Confirmed", typeof(bool));
        /// <summary>
        /// ContactEmail and Email are independent columns, as are Phone and the billing and
        /// shipping phones; setting one leaves the others untouched.
        /// </summary>
        public static readonly EntityColumn ContactEmailEntityColumn = new EntityColumn(typeof(OctopusOrder), "ContactEmail", typeof(string));
        public static readonly EntityColumn CreatedAtEntityColumn = new EntityColumn(typeof(OctopusOrder), "CreatedAt", typeof(DateTime));
        /// <summary>
        /// Currency and PresentmentCurrency are two distinct string columns. Nothing here keeps
        /// them equal or converts amounts between them.
        /// </summary>
        public static readonly EntityColumn CurrencyEntityColumn = new EntityColumn(typeof(OctopusOrder), "Currency", typeof(string));
        public static readonly EntityColumn CustomerLocaleEntityColumn = new EntityColumn(typeof(OctopusOrder), "CustomerLocale", typeof(string));
        public static readonly EntityColumn DeviceIdEntityColumn = new EntityColumn(typeof(OctopusOrder), "DeviceId", typeof(string));
        public static readonly EntityColumn EmailEntityColumn = new EntityColumn(typeof(OctopusOrder), "Email", typeof(string));
        /// <summary>
        /// FinancialStatus and FulfillmentStatus are plain strings, not references to the
        /// OrderStatus entity or to an enum. No lookup in this class constrains the values they
        /// take.
        /// </summary>
        public static readonly EntityColumn FinancialStatusEntityColumn = new EntityColumn(typeof(OctopusOrder), "FinancialStatus", typeof(string));
        public static readonly EntityColumn FulfillmentStatusEntityColumn = new EntityColumn(typeof(OctopusOrder), "FulfillmentStatus", typeof(string));
        public static readonly EntityColumn GatewayEntityColumn = new EntityColumn(typeof(OctopusOrder), "Gateway", typeof(string));
        public static readonly EntityColumn LandingSiteEntityColumn = new EntityColumn(typeof(OctopusOrder), "LandingSite", typeof(string));
        public static readonly EntityColumn LandingSiteRefEntityColumn = new EntityColumn(typeof(OctopusOrder), "LandingSiteRef", typeof(string));
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(OctopusOrder), "LocationId", typeof(long));
        public static readonly EntityColumn NoteEntityColumn = new EntityColumn(typeof(OctopusOrder), "Note", typeof(string));
        /// <summary>
        /// Number and OrderNumber both map to int columns, but only Number is exposed as int?
        /// below. Number can come back null while OrderNumber cannot, so comparisons between them
        /// must handle that case.
        /// </summary>
        public static readonly EntityColumn NumberEntityColumn = new EntityColumn(typeof(OctopusOrder), "Number", typeof(int));
        public static readonly EntityColumn OrderNumberEntityColumn = new EntityColumn(typeof(OctopusOrder), "OrderNumber", typeof(int));
        public static readonly EntityColumn OrderStatusUrlEntityColumn = new EntityColumn(typeof(OctopusOrder), "OrderStatusUrl", typeof(string));
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(OctopusOrder), "Phone", typeof(string));
        public static readonly EntityColumn PresentmentCurrencyEntityColumn = new EntityColumn(typeof(OctopusOrder), "PresentmentCurrency", typeof(string));
        public static readonly EntityColumn ProcessedAtEntityColumn = new EntityColumn(typeof(OctopusOrder), "ProcessedAt", typeof(DateTime));
        public static readonly EntityColumn ProcessingMethodEntityColumn = new EntityColumn(typeof(OctopusOrder), "ProcessingMethod", typeof(string));
        public static readonly EntityColumn ReferenceEntityColumn = new EntityColumn(typeof(OctopusOrder), "Reference", typeof(string));
        public static readonly EntityColumn ReferringSiteEntityColumn = new EntityColumn(typeof(OctopusOrder), "ReferringSite", typeof(string));
        public static readonly EntityColumn ShippingAddress1EntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingAddress1", typeof(string));
        public static readonly EntityColumn ShippingAddress2EntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingAddress2", typeof(string));
        public static readonly EntityColumn ShippingCityEntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingCity", typeof(string));
        public static readonly EntityColumn ShippingCountryEntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingCountry", typeof(string));
        public static readonly EntityColumn ShippingNameEntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingName", typeof(string));
        public static readonly EntityColumn ShippingPhoneEntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingPhone", typeof(string));
        public static readonly EntityColumn ShippingStateEntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingState", typeof(string));
        public static readonly EntityColumn ShippingZipEntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingZip", typeof(string));
        /// <summary>
        /// Source, SourceIdentifier and SourceUrl are three separate strings; none is derived from
        /// another here.
        /// </summary>
        public static readonly EntityColumn SourceEntityColumn = new EntityColumn(typeof(OctopusOrder), "Source", typeof(string));
        public static readonly EntityColumn SourceIdentifierEntityColumn = new EntityColumn(typeof(OctopusOrder), "SourceIdentifier", typeof(string));
        public static readonly EntityColumn SourceUrlEntityColumn = new EntityColumn(typeof(OctopusOrder), "SourceUrl", typeof(string));
        /// <summary>
        /// The money and weight columns (SubtotalPrice, TotalDiscounts, TotalLineItemsPrice,
        /// TotalPrice, TotalPriceUSD, TotalTax, TotalTipReceived and TotalWeight) use decimal.
        /// Decimal keeps base-ten amounts such as 19.99 exact instead of rounding them the way
        /// double would.
        /// </summary>
        public static readonly EntityColumn SubtotalPriceEntityColumn = new EntityColumn(typeof(OctopusOrder), "SubtotalPrice", typeof(decimal));
        /// <summary>
        /// Tags is a single string column, so any list of tags is held as one value; this class
        /// does no splitting or joining.
        /// </summary>
        public static readonly EntityColumn TagsEntityColumn = new EntityColumn(typeof(OctopusOrder), "Tags", typeof(string));
        public static readonly EntityColumn TaxIncludedEntityColumn = new EntityColumn(typeof(OctopusOrder), "TaxIncluded", typeof(bool));
        public static readonly EntityColumn TestEntityColumn = new EntityColumn(typeof(OctopusOrder), "Test", typeof(bool));
        public static readonly EntityColumn TokenEntityColumn = new EntityColumn(typeof(OctopusOrder), "Token", typeof(string));
        public static readonly EntityColumn TotalDiscountsEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalDiscounts", typeof(decimal));
        public static readonly EntityColumn TotalLineItemsPriceEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalLineItemsPrice", typeof(decimal));
        public static readonly EntityColumn TotalPriceEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalPrice", typeof(decimal));
        /// <summary>
        /// TotalPriceUSD is its own stored column next to TotalPrice. This class performs no
        /// conversion from TotalPrice or Currency into it, so each has to be set on its own.
        /// </summary>
        public static readonly EntityColumn TotalPriceUSDEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalPriceUSD", typeof(decimal));
        public static readonly EntityColumn TotalTaxEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalTax", typeof(decimal));
        public static readonly EntityColumn TotalTipReceivedEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalTipReceived", typeof(decimal));
        public static readonly EntityColumn TotalWeightEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalWeight", typeof(decimal));
        public static readonly EntityColumn UpdatedAtEntityColumn = new EntityColumn(typeof(OctopusOrder), "UpdatedAt", typeof(DateTime));
        /// <summary>
        /// UserId is a bare long; this class ties it to no other entity, so only the number is
        /// kept.
        /// </summary>
        public static readonly EntityColumn UserIdEntityColumn = new EntityColumn(typeof(OctopusOrder), "UserId", typeof(long));

        /// <summary>
        /// Only forwards the row builder to Entity. Because it is protected, calling code cannot
        /// construct a row directly; it has to go through the concrete subclass, whose constructor
        /// is protected as well.
        /// </summary>
        protected OctopusOrderDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Every property here follows one pattern: the getter returns GetColumnValue&lt;T&gt; for
        /// its own static column, and the setter calls SetColumnValue with that same column. The
        /// class declares no fields, so values are not held in this object itself. A getter paired
        /// with the wrong column would silently read another field, so always edit both halves
        /// together.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long AppId { get { return GetColumnValue<long>(AppIdEntityColumn); } set { SetColumnValue(AppIdEntityColumn, value); } }
        /// <summary>
        /// The billing properties are string-typed to match their columns; an unset field reads as
        /// whatever the column returns for string, with no conversion here.
        /// </summary>
        public string BillingAddress1 { get { return GetColumnValue<string>(BillingAddress1EntityColumn); } set { SetColumnValue(BillingAddress1EntityColumn, value); } }
        public string BillingAddress2 { get { return GetColumnValue<string>(BillingAddress2EntityColumn); } set { SetColumnValue(BillingAddress2EntityColumn, value); } }
        public string BillingCity { get { return GetColumnValue<string>(BillingCityEntityColumn); } set { SetColumnValue(BillingCityEntityColumn, value); } }
        public string BillingCountry { get { return GetColumnValue<string>(BillingCountryEntityColumn); } set { SetColumnValue(BillingCountryEntityColumn, value); } }
        public string BillingName { get { return GetColumnValue<string>(BillingNameEntityColumn); } set { SetColumnValue(BillingNameEntityColumn, value); } }
        public string BillingPhone { get { return GetColumnValue<string>(BillingPhoneEntityColumn); } set { SetColumnValue(BillingPhoneEntityColumn, value); } }
        public string BillingState { get { return GetColumnValue<string>(BillingStateEntityColumn); } set { SetColumnValue(BillingStateEntityColumn, value); } }
        public string BillingZip { get { return GetColumnValue<string>(BillingZipEntityColumn); } set { SetColumnValue(BillingZipEntityColumn, value); } }
        public string BrowserIp { get { return GetColumnValue<string>(BrowserIpEntityColumn); } set { SetColumnValue(BrowserIpEntityColumn, value); } }
        /// <summary>
        /// Returns a non-nullable bool, matching its typeof(bool) column, unlike the timestamp
        /// properties that follow.
        /// </summary>
        public bool BuyerAcceptsMarketing { get { return GetColumnValue<bool>(BuyerAcceptsMarketingEntityColumn); } set { SetColumnValue(BuyerAcceptsMarketingEntityColumn, value); } }
        /// <summary>
        /// Read as DateTime? from a column declared as DateTime. HasValue distinguishes a set time
        /// from a missing one, and the same holds for ClosedAt, CreatedAt, ProcessedAt and
        /// UpdatedAt.
        /// </summary>
        public DateTime? CancelledAt { get { return GetColumnValue<DateTime?>(CancelledAtEntityColumn); } set { SetColumnValue(CancelledAtEntityColumn, value); } }
        public string CancelReason { get { return GetColumnValue<string>(CancelReasonEntityColumn); } set { SetColumnValue(CancelReasonEntityColumn, value); } }
        public string CartToken { get { return GetColumnValue<string>(CartTokenEntityColumn); } set { SetColumnValue(CartTokenEntityColumn, value); } }
        public long CheckoutId { get { return GetColumnValue<long>(CheckoutIdEntityColumn); } set { SetColumnValue(CheckoutIdEntityColumn, value); } }
        public string CheckoutToken { get { return GetColumnValue<string>(CheckoutTokenEntityColumn); } set { SetColumnValue(CheckoutTokenEntityColumn, value); } }
        public DateTime? ClosedAt { get { return GetColumnValue<DateTime?>(ClosedAtEntityColumn); } set { SetColumnValue(ClosedAtEntityColumn, value); } }
        public bool Confirmed { get { return GetColumnValue<bool>(ConfirmedEntityColumn); } set { SetColumnValue(ConfirmedEntityColumn, value); } }
        public string ContactEmail { get { return GetColumnValue<string>(ContactEmailEntityColumn); } set { SetColumnValue(ContactEmailEntityColumn, value); } }
        public DateTime? CreatedAt { get { return GetColumnValue<DateTime?>(CreatedAtEntityColumn); } set { SetColumnValue(CreatedAtEntityColumn, value); } }
        public string Currency { get { return GetColumnValue<string>(CurrencyEntityColumn); } set { SetColumnValue(CurrencyEntityColumn, value); } }
        public string CustomerLocale { get { return GetColumnValue<string>(CustomerLocaleEntityColumn); } set { SetColumnValue(CustomerLocaleEntityColumn, value); } }
        public string DeviceId { get { return GetColumnValue<string>(DeviceIdEntityColumn); } set { SetColumnValue(DeviceIdEntityColumn, value); } }
        public string Email { get { return GetColumnValue<string>(EmailEntityColumn); } set { SetColumnValue(EmailEntityColumn, value); } }
        public string FinancialStatus { get { return GetColumnValue<string>(FinancialStatusEntityColumn); } set { SetColumnValue(FinancialStatusEntityColumn, value); } }
        public string FulfillmentStatus { get { return GetColumnValue<string>(FulfillmentStatusEntityColumn); } set { SetColumnValue(FulfillmentStatusEntityColumn, value); } }
        public string Gateway { get { return GetColumnValue<string>(GatewayEntityColumn); } set { SetColumnValue(GatewayEntityColumn, value); } }
        public string LandingSite { get { return GetColumnValue<string>(LandingSiteEntityColumn); } set { SetColumnValue(LandingSiteEntityColumn, value); } }
        public string LandingSiteRef { get { return GetColumnValue<string>(LandingSiteRefEntityColumn); } set { SetColumnValue(LandingSiteRefEntityColumn, value); } }
        /// <summary>
        /// LocationId is a long column exposed as long, the same as Id and CheckoutId.
        /// </summary>
        public long LocationId { get { return GetColumnValue<long>(LocationIdEntityColumn); } set { SetColumnValue(LocationIdEntityColumn, value); } }
        public string Note { get { return GetColumnValue<string>(NoteEntityColumn); } set { SetColumnValue(NoteEntityColumn, value); } }
        /// <summary>
        /// Exposed as int? although its column type is int, unlike OrderNumber on the next line. A
        /// caller comparing Number with OrderNumber has to check Number for null first.
        /// </summary>
        public int? Number { get { return GetColumnValue<int?>(NumberEntityColumn); } set { SetColumnValue(NumberEntityColumn, value); } }
        public int OrderNumber { get { return GetColumnValue<int>(OrderNumberEntityColumn); } set { SetColumnValue(OrderNumberEntityColumn, value); } }
        public string OrderStatusUrl { get { return GetColumnValue<string>(OrderStatusUrlEntityColumn); } set { SetColumnValue(OrderStatusUrlEntityColumn, value); } }
        public string Phone { get { return GetColumnValue<string>(PhoneEntityColumn); } set { SetColumnValue(PhoneEntityColumn, value); } }
        public string PresentmentCurrency { get { return GetColumnValue<string>(PresentmentCurrencyEntityColumn); } set { SetColumnValue(PresentmentCurrencyEntityColumn, value); } }
        public DateTime? ProcessedAt { get { return GetColumnValue<DateTime?>(ProcessedAtEntityColumn); } set { SetColumnValue(ProcessedAtEntityColumn, value); } }
        public string ProcessingMethod { get { return GetColumnValue<string>(ProcessingMethodEntityColumn); } set { SetColumnValue(ProcessingMethodEntityColumn, value); } }
        public string Reference { get { return GetColumnValue<string>(ReferenceEntityColumn); } set { SetColumnValue(ReferenceEntityColumn, value); } }
        public string ReferringSite { get { return GetColumnValue<string>(ReferringSiteEntityColumn); } set { SetColumnValue(ReferringSiteEntityColumn, value); } }
        /// <summary>
        /// Mirrors the billing properties one for one, so the shipping and billing address setters
        /// are independent writes to separate columns.
        /// </summary>
        public string ShippingAddress1 { get { return GetColumnValue<string>(ShippingAddress1EntityColumn); } set { SetColumnValue(ShippingAddress1EntityColumn, value); } }
        public string ShippingAddress2 { get { return GetColumnValue<string>(ShippingAddress2EntityColumn); } set { SetColumnValue(ShippingAddress2EntityColumn, value); } }
        public string ShippingCity { get { return GetColumnValue<string>(ShippingCityEntityColumn); } set { SetColumnValue(ShippingCityEntityColumn, value); } }
        public string ShippingCountry { get { return GetColumnValue<string>(ShippingCountryEntityColumn); } set { SetColumnValue(ShippingCountryEntityColumn, value); } }
        public string ShippingName { get { return GetColumnValue<string>(ShippingNameEntityColumn); } set { SetColumnValue(ShippingNameEntityColumn, value); } }
        public string ShippingPhone { get { return GetColumnValue<string>(ShippingPhoneEntityColumn); } set { SetColumnValue(ShippingPhoneEntityColumn, value); } }
        public string ShippingState { get { return GetColumnValue<string>(ShippingStateEntityColumn); } set { SetColumnValue(ShippingStateEntityColumn, value); } }
        public string ShippingZip { get { return GetColumnValue<string>(ShippingZipEntityColumn); } set { SetColumnValue(ShippingZipEntityColumn, value); } }
        public string Source { get { return GetColumnValue<string>(SourceEntityColumn); } set { SetColumnValue(SourceEntityColumn, value); } }
        public string SourceIdentifier { get { return GetColumnValue<string>(SourceIdentifierEntityColumn); } set { SetColumnValue(SourceIdentifierEntityColumn, value); } }
        public string SourceUrl { get { return GetColumnValue<string>(SourceUrlEntityColumn); } set { SetColumnValue(SourceUrlEntityColumn, value); } }
        /// <summary>
        /// The decimal getters return each stored amount unchanged. For example, a row stored with
        /// SubtotalPrice 40.00, TotalTax 3.20 and TotalPrice 43.20 reads back exactly those three
        /// numbers, and no property here recomputes one from the others.
        /// </summary>
        public decimal SubtotalPrice { get { return GetColumnValue<decimal>(SubtotalPriceEntityColumn); } set { SetColumnValue(SubtotalPriceEntityColumn, value); } }
        public string Tags { get { return GetColumnValue<string>(TagsEntityColumn); } set { SetColumnValue(TagsEntityColumn, value); } }
        public bool TaxIncluded { get { return GetColumnValue<bool>(TaxIncludedEntityColumn); } set { SetColumnValue(TaxIncludedEntityColumn, value); } }
        public bool Test { get { return GetColumnValue<bool>(TestEntityColumn); } set { SetColumnValue(TestEntityColumn, value); } }
        public string Token { get { return GetColumnValue<string>(TokenEntityColumn); } set { SetColumnValue(TokenEntityColumn, value); } }
        public decimal TotalDiscounts { get { return GetColumnValue<decimal>(TotalDiscountsEntityColumn); } set { SetColumnValue(TotalDiscountsEntityColumn, value); } }
        public decimal TotalLineItemsPrice { get { return GetColumnValue<decimal>(TotalLineItemsPriceEntityColumn); } set { SetColumnValue(TotalLineItemsPriceEntityColumn, value); } }
        public decimal TotalPrice { get { return GetColumnValue<decimal>(TotalPriceEntityColumn); } set { SetColumnValue(TotalPriceEntityColumn, value); } }
        /// <summary>
        /// Reads its own column only. Changing TotalPrice does not update this value, and the
        /// reverse holds as well.
        /// </summary>
        public decimal TotalPriceUSD { get { return GetColumnValue<decimal>(TotalPriceUSDEntityColumn); } set { SetColumnValue(TotalPriceUSDEntityColumn, value); } }
        public decimal TotalTax { get { return GetColumnValue<decimal>(TotalTaxEntityColumn); } set { SetColumnValue(TotalTaxEntityColumn, value); } }
        public decimal TotalTipReceived { get { return GetColumnValue<decimal>(TotalTipReceivedEntityColumn); } set { SetColumnValue(TotalTipReceivedEntityColumn, value); } }
        /// <summary>
        /// TotalWeight shares the decimal type with the money totals but is a separate quantity; no
        /// unit is recorded in this class.
        /// </summary>
        public decimal TotalWeight { get { return GetColumnValue<decimal>(TotalWeightEntityColumn); } set { SetColumnValue(TotalWeightEntityColumn, value); } }
        public DateTime? UpdatedAt { get { return GetColumnValue<DateTime?>(UpdatedAtEntityColumn); } set { SetColumnValue(UpdatedAtEntityColumn, value); } }
        public long UserId { get { return GetColumnValue<long>(UserIdEntityColumn); } set { SetColumnValue(UserIdEntityColumn, value); } }
    }

    /// <summary>
    /// The concrete type that every column descriptor above names. It adds no members of its own,
    /// so all of its data access comes from the inherited properties.
    /// </summary>
    public class OctopusOrder : OctopusOrderDataRow
    {
        /// <summary>
        /// Protected like the base constructor. It passes the row builder straight through and runs
        /// no setup of its own, so no property gets a default value here.
        /// </summary>
        protected OctopusOrder(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
