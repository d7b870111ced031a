/*
 * Gives typed access to a flattened sales-line row that carries product, customer, employee,
 * store, tax and transaction columns side by side. The abstract base declares one static
 * EntityColumn per column, shared by all instances. Each property's getter calls GetColumnValue
 * and each setter calls SetColumnValue on its own descriptor, so no property computes from another
 * and setting one column never updates a related one. The descriptors all name the concrete
 * viewProductSales type. That type has only a protected constructor, so instances are created from
 * a DataRowBuilder by derived code or the framework.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract holder for the descriptors and accessors. Every column here is independent: totals,
    /// margins, taxes and combined text fields are read as stored, not recalculated.
    /// </summary>
    public abstract class viewProductSalesDataRow : Entity
    {
        /// <summary>
        /// The only descriptor built with a fourth argument, true; every other column uses the
        /// three-argument form with name and type alone.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(viewProductSales), "TransactionDetailId", typeof(long), true);
        /// <summary>
        /// Brand, Category, Department and SubCategory are carried as text on each sales row, not
        /// as codes, so they read as whatever text the row holds.
        /// </summary>
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewProductSales), "Brand", typeof(string));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewProductSales), "Category", typeof(string));
        /// <summary>
        /// CityTaxAmount, CountyTaxAmount, FoodTaxAmount, SpecialTaxAmount, StateTaxAmount,
        /// TobaccoTaxAmount and Tax are separate decimal columns. No property sums the parts into
        /// Tax, so any total must be taken from the row or added up by the caller.
        /// </summary>
        public static readonly EntityColumn CityTaxAmountEntityColumn = new EntityColumn(typeof(viewProductSales), "CityTaxAmount", typeof(decimal));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductSales), "Color", typeof(string));
        /// <summary>
        /// CompanyCode is a plain long, so every row is read as having a company code, with no null
        /// case.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductSales), "CompanyCode", typeof(long));
        /// <summary>
        /// Cost and LastCost are distinct decimal columns. Code comparing a sale with its cost must
        /// choose one, since neither is derived from the other here.
        /// </summary>
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(viewProductSales), "Cost", typeof(decimal));
        public static readonly EntityColumn CountyTaxAmountEntityColumn = new EntityColumn(typeof(viewProductSales), "CountyTaxAmount", typeof(decimal));
        /// <summary>
        /// The Cust columns put the customer's details on every row. Two rows sharing a
        /// TransactionId each carry their own copy, and changing one row's value does not change
        /// the other's.
        /// </summary>
        public static readonly EntityColumn CustAddress1EntityColumn = new EntityColumn(typeof(viewProductSales), "CustAddress1", typeof(string));
        public static readonly EntityColumn CustAddress2EntityColumn = new EntityColumn(typeof(viewProductSales), "CustAddress2", typeof(string));
        public static readonly EntityColumn CustCityEntityColumn = new EntityColumn(typeof(viewProductSales), "CustCity", typeof(string));
        /// <summary>
        /// CustCityStateZip sits beside the separate CustCity, CustState and CustZip columns.
        /// Setting a part does not rebuild the combined string, so they can disagree after an edit.
        /// </summary>
        public static readonly EntityColumn CustCityStateZipEntityColumn = new EntityColumn(typeof(viewProductSales), "CustCityStateZip", typeof(string));
        public static readonly EntityColumn CustCountryEntityColumn = new EntityColumn(typeof(viewProductSales), "CustCountry", typeof(string));
        public static readonly EntityColumn CustEmailEntityColumn = new EntityColumn(typeof(viewProductSales), "CustEmail", typeof(string));
        public static readonly EntityColumn CustFaxEntityColumn = new EntityColumn(typeof(viewProductSales), "CustFax", typeof(string));
        public static readonly EntityColumn CustFirstNameEntityColumn = new EntityColumn(typeof(viewProductSales), "CustFirstName", typeof(string));
        /// <summary>
        /// CustFullName is its own column rather than a join of CustFirstName and CustLastName, so
        /// editing either name leaves it unchanged.
        /// </summary>
        public static readonly EntityColumn CustFullNameEntityColumn = new EntityColumn(typeof(viewProductSales), "CustFullName", typeof(string));
        /// <summary>
        /// CustId is a string even though TransactionId and the other ids here are long. Compare it
        /// as text, not as a number.
        /// </summary>
        public static readonly EntityColumn CustIdEntityColumn = new EntityColumn(typeof(viewProductSales), "CustId", typeof(string));
        public static readonly EntityColumn CustLastNameEntityColumn = new EntityColumn(typeof(viewProductSales), "CustLastName", typeof(string));
        public static readonly EntityColumn CustMobileEntityColumn = new EntityColumn(typeof(viewProductSales), "CustMobile", typeof(string));
        public static readonly EntityColumn CustPhoneEntityColumn = new EntityColumn(typeof(viewProductSales), "CustPhone", typeof(string));
        public static readonly EntityColumn CustStateEntityColumn = new EntityColumn(typeof(viewProductSales), "CustState", typeof(string));
        public static readonly EntityColumn CustZipEntityColumn = new EntityColumn(typeof(viewProductSales), "CustZip", typeof(string));
        public static readonly EntityColumn CustomerCompanyEntityColumn = new EntityColumn(typeof(viewProductSales), "CustomerCompany", typeof(string));
        /// <summary>
        /// CustomerStoreCredit is a decimal held on each line row, so summing it across the lines
        /// of one transaction counts the same credit once per line.
        /// </summary>
        public static readonly EntityColumn CustomerStoreCreditEntityColumn = new EntityColumn(typeof(viewProductSales), "CustomerStoreCredit", typeof(decimal));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewProductSales), "Department", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductSales), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewProductSales), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewProductSales), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewProductSales), "Description4", typeof(string));
        /// <summary>
        /// DiscountAmount is stored per line. It is not subtracted from UnitPrice or
        /// TotalLineItemPrice by any property here.
        /// </summary>
        public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(viewProductSales), "DiscountAmount", typeof(decimal));
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(viewProductSales), "DisplayName", typeof(string));
        /// <summary>
        /// The Emp columns carry the employee tied to the row as three strings. No employee id
        /// column is declared among them.
        /// </summary>
        public static readonly EntityColumn EmpFirstNameEntityColumn = new EntityColumn(typeof(viewProductSales), "EmpFirstName", typeof(string));
        public static readonly EntityColumn EmpLastNameEntityColumn = new EntityColumn(typeof(viewProductSales), "EmpLastName", typeof(string));
        public static readonly EntityColumn EmpUsernameEntityColumn = new EntityColumn(typeof(viewProductSales), "EmpUsername", typeof(string));
        /// <summary>
        /// EndDate is declared DateTime and read as non-nullable DateTime, so callers have no null
        /// to test for.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewProductSales), "EndDate", typeof(DateTime));
        public static readonly EntityColumn FoodTaxAmountEntityColumn = new EntityColumn(typeof(viewProductSales), "FoodTaxAmount", typeof(decimal));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewProductSales), "InvGroupId", typeof(long));
        /// <summary>
        /// IsTaxable is a plain bool. The tax amount columns are read regardless of its value, with
        /// nothing here zeroing them when it is false.
        /// </summary>
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(viewProductSales), "IsTaxable", typeof(bool));
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(viewProductSales), "LastCost", typeof(decimal));
        /// <summary>
        /// Margin and MarginPerc are stored columns, not computed here. Changing Cost or UnitPrice
        /// through a setter leaves them at their old values.
        /// </summary>
        public static readonly EntityColumn MarginEntityColumn = new EntityColumn(typeof(viewProductSales), "Margin", typeof(decimal));
        public static readonly EntityColumn MarginPercEntityColumn = new EntityColumn(typeof(viewProductSales), "MarginPerc", typeof(decimal));
        /// <summary>
        /// Msrp, OrigPrice and UnitPrice are three separate price columns. A caller wanting a
        /// markdown must subtract them itself, e.g. OrigPrice 20.00 minus UnitPrice 15.00 gives
        /// 5.00.
        /// </summary>
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(viewProductSales), "Msrp", typeof(decimal));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewProductSales), "Notes", typeof(string));
        public static readonly EntityColumn OrigPriceEntityColumn = new EntityColumn(typeof(viewProductSales), "OrigPrice", typeof(decimal));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewProductSales), "PrimaryVendor", typeof(string));
        /// <summary>
        /// Six ProductUdf string columns, each a free-text value with no parsing or checks in this
        /// class.
        /// </summary>
        public static readonly EntityColumn ProductUdf1EntityColumn = new EntityColumn(typeof(viewProductSales), "ProductUdf1", typeof(string));
        public static readonly EntityColumn ProductUdf2EntityColumn = new EntityColumn(typeof(viewProductSales), "ProductUdf2", typeof(string));
        public static readonly EntityColumn ProductUdf3EntityColumn = new EntityColumn(typeof(viewProductSales), "ProductUdf3", typeof(string));
        public static readonly EntityColumn ProductUdf4EntityColumn = new EntityColumn(typeof(viewProductSales), "ProductUdf4", typeof(string));
        public static readonly EntityColumn ProductUdf5EntityColumn = new EntityColumn(typeof(viewProductSales), "ProductUdf5", typeof(string));
        public static readonly EntityColumn ProductUdf6EntityColumn = new EntityColumn(typeof(viewProductSales), "ProductUdf6", typeof(string));
        public static readonly EntityColumn PromotionNameEntityColumn = new EntityColumn(typeof(viewProductSales), "PromotionName", typeof(string));
        /// <summary>
        /// Quantity and SoldQty are both decimal, so fractional amounts such as 1.5 are
        /// representable. They are separate columns and neither is set from the other.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewProductSales), "Quantity", typeof(decimal));
        /// <summary>
        /// ReturnReason and ReturnType are free text. Nothing here requires them to be filled when
        /// a row is a return.
        /// </summary>
        public static readonly EntityColumn ReturnReasonEntityColumn = new EntityColumn(typeof(viewProductSales), "ReturnReason", typeof(string));
        public static readonly EntityColumn ReturnTypeEntityColumn = new EntityColumn(typeof(viewProductSales), "ReturnType", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductSales), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductSales), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductSales), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductSales), "SkuExtended", typeof(string));
        public static readonly EntityColumn SoldQtyEntityColumn = new EntityColumn(typeof(viewProductSales), "SoldQty", typeof(decimal));
        public static readonly EntityColumn SpecialTaxAmountEntityColumn = new EntityColumn(typeof(viewProductSales), "SpecialTaxAmount", typeof(decimal));
        public static readonly EntityColumn StateTaxAmountEntityColumn = new EntityColumn(typeof(viewProductSales), "StateTaxAmount", typeof(decimal));
        /// <summary>
        /// The Store columns describe the store on each row as strings, mirroring the customer
        /// address columns but with no combined city-state-zip field.
        /// </summary>
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewProductSales), "StoreName", typeof(string));
        public static readonly EntityColumn StoreAddress1EntityColumn = new EntityColumn(typeof(viewProductSales), "StoreAddress1", typeof(string));
        public static readonly EntityColumn StoreAddress2EntityColumn = new EntityColumn(typeof(viewProductSales), "StoreAddress2", typeof(string));
        public static readonly EntityColumn StoreCityEntityColumn = new EntityColumn(typeof(viewProductSales), "StoreCity", typeof(string));
        public static readonly EntityColumn StoreStateEntityColumn = new EntityColumn(typeof(viewProductSales), "StoreState", typeof(string));
        public static readonly EntityColumn StoreZipEntityColumn = new EntityColumn(typeof(viewProductSales), "StoreZip", typeof(string));
        public static readonly EntityColumn StyleDescriptionEntityColumn = new EntityColumn(typeof(viewProductSales), "StyleDescription", typeof(string));
        public static readonly EntityColumn SubCategoryEntityColumn = new EntityColumn(typeof(viewProductSales), "SubCategory", typeof(string));
        public static readonly EntityColumn TaxEntityColumn = new EntityColumn(typeof(viewProductSales), "Tax", typeof(decimal));
        public static readonly EntityColumn TobaccoTaxAmountEntityColumn = new EntityColumn(typeof(viewProductSales), "TobaccoTaxAmount", typeof(decimal));
        /// <summary>
        /// TotalLineItemPrice is read as stored. It is not recomputed from UnitPrice times
        /// Quantity, so a setter change to either leaves the total untouched.
        /// </summary>
        public static readonly EntityColumn TotalLineItemPriceEntityColumn = new EntityColumn(typeof(viewProductSales), "TotalLineItemPrice", typeof(decimal));
        /// <summary>
        /// TransactionAge is the only int column, so values outside the int range cannot be held by
        /// this property.
        /// </summary>
        public static readonly EntityColumn TransactionAgeEntityColumn = new EntityColumn(typeof(viewProductSales), "TransactionAge", typeof(int));
        /// <summary>
        /// TransactionId is a long key, while TransactionNumber beside it is a string. Lookups by
        /// number must use text comparison.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewProductSales), "TransactionId", typeof(long));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewProductSales), "TransactionNumber", typeof(string));
        /// <summary>
        /// TransactionStatus and TransactionType are free strings, not enumerations, so any
        /// comparison against them is by exact text.
        /// </summary>
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewProductSales), "TransactionStatus", typeof(string));
        public static readonly EntityColumn TransactionTypeEntityColumn = new EntityColumn(typeof(viewProductSales), "TransactionType", typeof(string));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(viewProductSales), "UnitPrice", typeof(decimal));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(viewProductSales), "WorkstationName", typeof(string));

        /// <summary>
        /// Passes the builder to Entity. Being protected, it is reachable only from derived
        /// constructors such as the one in viewProductSales.
        /// </summary>
        protected viewProductSalesDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property reads and writes exactly one descriptor by reference. Pointing a property
        /// at the wrong static field would silently exchange two columns, since all share the same
        /// accessor pattern.
        /// </summary>
        public string Brand { get { return GetColumnValue<string>(BrandEntityColumn); } set { SetColumnValue(BrandEntityColumn, value); } }
        public string Category { get { return GetColumnValue<string>(CategoryEntityColumn); } set { SetColumnValue(CategoryEntityColumn, value); } }
        public decimal CityTaxAmount { get { return GetColumnValue<decimal>(CityTaxAmountEntityColumn); } set { SetColumnValue(CityTaxAmountEntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        /// <summary>
        /// Non-nullable long accessor over CompanyCode; the type argument matches the descriptor's
        /// declared long.
        /// </summary>
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public decimal Cost { get { return GetColumnValue<decimal>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        public decimal CountyTaxAmount { get { return GetColumnValue<decimal>(CountyTaxAmountEntityColumn); } set { SetColumnValue(CountyTaxAmountEntityColumn, value); } }
        public string CustAddress1 { get { return GetColumnValue<string>(CustAddress1EntityColumn); } set { SetColumnValue(CustAddress1EntityColumn, value); } }
        public string CustAddress2 { get { return GetColumnValue<string>(CustAddress2EntityColumn); } set { SetColumnValue(CustAddress2EntityColumn, value); } }
        public string CustCity { get { return GetColumnValue<string>(CustCityEntityColumn); } set { SetColumnValue(CustCityEntityColumn, value); } }
        /// <summary>
        /// Read and written as a single string, with no splitting into or rebuilding from the
        /// separate city, state and zip properties.
        /// </summary>
        public string CustCityStateZip { get { return GetColumnValue<string>(CustCityStateZipEntityColumn); } set { SetColumnValue(CustCityStateZipEntityColumn, value); } }
        public string CustCountry { get { return GetColumnValue<string>(CustCountryEntityColumn); } set { SetColumnValue(CustCountryEntityColumn, value); } }
        public string CustEmail { get { return GetColumnValue<string>(CustEmailEntityColumn); } set { SetColumnValue(CustEmailEntityColumn, value); } }
        public string CustFax { get { return GetColumnValue<string>(CustFaxEntityColumn); } set { SetColumnValue(CustFaxEntityColumn, value); } }
        public string CustFirstName { get { return GetColumnValue<string>(CustFirstNameEntityColumn); } set { SetColumnValue(CustFirstNameEntityColumn, value); } }
        public string CustFullName { get { return GetColumnValue<string>(CustFullNameEntityColumn); } set { SetColumnValue(CustFullNameEntityColumn, value); } }
        /// <summary>
        /// Returns the string customer id. An empty or null string cannot be told apart from other
        /// ids by type, only by its value.
        /// </summary>
        public string CustId { get { return GetColumnValue<string>(CustIdEntityColumn); } set { SetColumnValue(CustIdEntityColumn, value); } }
        public string CustLastName { get { return GetColumnValue<string>(CustLastNameEntityColumn); } set { SetColumnValue(CustLastNameEntityColumn, value); } }
        public string CustMobile { get { return GetColumnValue<string>(CustMobileEntityColumn); } set { SetColumnValue(CustMobileEntityColumn, value); } }
        public string CustPhone { get { return GetColumnValue<string>(CustPhoneEntityColumn); } set { SetColumnValue(CustPhoneEntityColumn, value); } }
        public string CustState { get { return GetColumnValue<string>(CustStateEntityColumn); } set { SetColumnValue(CustStateEntityColumn, value); } }
        public string CustZip { get { return GetColumnValue<string>(CustZipEntityColumn); } set { SetColumnValue(CustZipEntityColumn, value); } }
        public string CustomerCompany { get { return GetColumnValue<string>(CustomerCompanyEntityColumn); } set { SetColumnValue(CustomerCompanyEntityColumn, value); } }
        /// <summary>
        /// Per-row copy of the customer's store credit. Totals across lines must account for the
        /// same customer appearing on several rows.
        /// </summary>
        public decimal CustomerStoreCredit { get { return GetColumnValue<decimal>(CustomerStoreCreditEntityColumn); } set { SetColumnValue(CustomerStoreCreditEntityColumn, value); } }
        public string Department { get { return GetColumnValue<string>(DepartmentEntityColumn); } set { SetColumnValue(DepartmentEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public string Description2 { get { return GetColumnValue<string>(Description2EntityColumn); } set { SetColumnValue(Description2EntityColumn, value); } }
        public string Description3 { get { return GetColumnValue<string>(Description3EntityColumn); } set { SetColumnValue(Description3EntityColumn, value); } }
        public string Description4 { get { return GetColumnValue<string>(Description4EntityColumn); } set { SetColumnValue(Description4EntityColumn, value); } }
        /// <summary>
        /// DiscountAmount is returned as stored. Net price, if wanted, is UnitPrice minus this
        /// value worked out by the caller, e.g. 10.00 minus 1.50 gives 8.50.
        /// </summary>
        public decimal DiscountAmount { get { return GetColumnValue<decimal>(DiscountAmountEntityColumn); } set { SetColumnValue(DiscountAmountEntityColumn, value); } }
        public string DisplayName { get { return GetColumnValue<string>(DisplayNameEntityColumn); } set { SetColumnValue(DisplayNameEntityColumn, value); } }
        public string EmpFirstName { get { return GetColumnValue<string>(EmpFirstNameEntityColumn); } set { SetColumnValue(EmpFirstNameEntityColumn, value); } }
        public string EmpLastName { get { return GetColumnValue<string>(EmpLastNameEntityColumn); } set { SetColumnValue(EmpLastNameEntityColumn, value); } }
        public string EmpUsername { get { return GetColumnValue<string>(EmpUsernameEntityColumn); } set { SetColumnValue(EmpUsernameEntityColumn, value); } }
        /// <summary>
        /// Plain DateTime accessor. Assigning default(DateTime) stores that value like any other
        /// date, since nothing here checks it.
        /// </summary>
        public DateTime EndDate { get { return GetColumnValue<DateTime>(EndDateEntityColumn); } set { SetColumnValue(EndDateEntityColumn, value); } }
        public decimal FoodTaxAmount { get { return GetColumnValue<decimal>(FoodTaxAmountEntityColumn); } set { SetColumnValue(FoodTaxAmountEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsTaxable { get { return GetColumnValue<bool>(IsTaxableEntityColumn); } set { SetColumnValue(IsTaxableEntityColumn, value); } }
        public decimal LastCost { get { return GetColumnValue<decimal>(LastCostEntityColumn); } set { SetColumnValue(LastCostEntityColumn, value); } }
        /// <summary>
        /// Margin is returned as stored on the row rather than derived from Cost and UnitPrice at
        /// read time.
        /// </summary>
        public decimal Margin { get { return GetColumnValue<decimal>(MarginEntityColumn); } set { SetColumnValue(MarginEntityColumn, value); } }
        /// <summary>
        /// MarginPerc is a separate stored decimal. Its scale, fraction or whole percent, is not
        /// fixed by this class.
        /// </summary>
        public decimal MarginPerc { get { return GetColumnValue<decimal>(MarginPercEntityColumn); } set { SetColumnValue(MarginPercEntityColumn, value); } }
        public decimal Msrp { get { return GetColumnValue<decimal>(MsrpEntityColumn); } set { SetColumnValue(MsrpEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public decimal OrigPrice { get { return GetColumnValue<decimal>(OrigPriceEntityColumn); } set { SetColumnValue(OrigPriceEntityColumn, value); } }
        public string PrimaryVendor { get { return GetColumnValue<string>(PrimaryVendorEntityColumn); } set { SetColumnValue(PrimaryVendorEntityColumn, value); } }
        public string ProductUdf1 { get { return GetColumnValue<string>(ProductUdf1EntityColumn); } set { SetColumnValue(ProductUdf1EntityColumn, value); } }
        public string ProductUdf2 { get { return GetColumnValue<string>(ProductUdf2EntityColumn); } set { SetColumnValue(ProductUdf2EntityColumn, value); } }
        public string ProductUdf3 { get { return GetColumnValue<string>(ProductUdf3EntityColumn); } set { SetColumnValue(ProductUdf3EntityColumn, value); } }
        public string ProductUdf4 { get { return GetColumnValue<string>(ProductUdf4EntityColumn); } set { SetColumnValue(ProductUdf4EntityColumn, value); } }
        public string ProductUdf5 { get { return GetColumnValue<string>(ProductUdf5EntityColumn); } set { SetColumnValue(ProductUdf5EntityColumn, value); } }
        public string ProductUdf6 { get { return GetColumnValue<string>(ProductUdf6EntityColumn); } set { SetColumnValue(ProductUdf6EntityColumn, value); } }
        public string PromotionName { get { return GetColumnValue<string>(PromotionNameEntityColumn); } set { SetColumnValue(PromotionNameEntityColumn, value); } }
        /// <summary>
        /// Quantity is a decimal accessor, so comparisons such as Quantity == 1 compare decimal
        /// values and fractional quantities are kept exactly.
        /// </summary>
        public decimal Quantity { get { return GetColumnValue<decimal>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public string ReturnReason { get { return GetColumnValue<string>(ReturnReasonEntityColumn); } set { SetColumnValue(ReturnReasonEntityColumn, value); } }
        public string ReturnType { get { return GetColumnValue<string>(ReturnTypeEntityColumn); } set { SetColumnValue(ReturnTypeEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        /// <summary>
        /// SoldQty is independent of Quantity; reports must pick the one they mean, since both
        /// exist on every row.
        /// </summary>
        public decimal SoldQty { get { return GetColumnValue<decimal>(SoldQtyEntityColumn); } set { SetColumnValue(SoldQtyEntityColumn, value); } }
        public decimal SpecialTaxAmount { get { return GetColumnValue<decimal>(SpecialTaxAmountEntityColumn); } set { SetColumnValue(SpecialTaxAmountEntityColumn, value); } }
        public decimal StateTaxAmount { get { return GetColumnValue<decimal>(StateTaxAmountEntityColumn); } set { SetColumnValue(StateTaxAmountEntityColumn, value); } }
        public string StoreName { get { return GetColumnValue<string>(StoreNameEntityColumn); } set { SetColumnValue(StoreNameEntityColumn, value); } }
        public string StoreAddress1 { get { return GetColumnValue<string>(StoreAddress1EntityColumn); } set { SetColumnValue(StoreAddress1EntityColumn, value); } }
        public string StoreAddress2 { get { return GetColumnValue<string>(StoreAddress2EntityColumn); } set { SetColumnValue(StoreAddress2EntityColumn, value); } }
        public string StoreCity { get { return GetColumnValue<string>(StoreCityEntityColumn); } set { SetColumnValue(StoreCityEntityColumn, value); } }
        public string StoreState { get { return GetColumnValue<string>(StoreStateEntityColumn); } set { SetColumnValue(StoreStateEntityColumn, value); } }
        public string StoreZip { get { return GetColumnValue<string>(StoreZipEntityColumn); } set { SetColumnValue(StoreZipEntityColumn, value); } }
        public string StyleDescription { get { return GetColumnValue<string>(StyleDescriptionEntityColumn); } set { SetColumnValue(StyleDescriptionEntityColumn, value); } }
        public string SubCategory { get { return GetColumnValue<string>(SubCategoryEntityColumn); } set { SetColumnValue(SubCategoryEntityColumn, value); } }
        /// <summary>
        /// Tax is its own stored column. It is not the sum of the city, county, food, special,
        /// state and tobacco amounts as computed by this class.
        /// </summary>
        public decimal Tax { get { return GetColumnValue<decimal>(TaxEntityColumn); } set { SetColumnValue(TaxEntityColumn, value); } }
        public decimal TobaccoTaxAmount { get { return GetColumnValue<decimal>(TobaccoTaxAmountEntityColumn); } set { SetColumnValue(TobaccoTaxAmountEntityColumn, value); } }
        /// <summary>
        /// TotalLineItemPrice is returned as stored, so it stays unchanged after UnitPrice or
        /// Quantity is set on the same row.
        /// </summary>
        public decimal TotalLineItemPrice { get { return GetColumnValue<decimal>(TotalLineItemPriceEntityColumn); } set { SetColumnValue(TotalLineItemPriceEntityColumn, value); } }
        /// <summary>
        /// TransactionAge is read as int to match its descriptor, unlike the long and decimal
        /// columns around it.
        /// </summary>
        public int TransactionAge { get { return GetColumnValue<int>(TransactionAgeEntityColumn); } set { SetColumnValue(TransactionAgeEntityColumn, value); } }
        /// <summary>
        /// TransactionId groups line rows. Several rows can share one TransactionId, each with its
        /// own detail and copied customer and store data.
        /// </summary>
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public string TransactionNumber { get { return GetColumnValue<string>(TransactionNumberEntityColumn); } set { SetColumnValue(TransactionNumberEntityColumn, value); } }
        public string TransactionStatus { get { return GetColumnValue<string>(TransactionStatusEntityColumn); } set { SetColumnValue(TransactionStatusEntityColumn, value); } }
        public string TransactionType { get { return GetColumnValue<string>(TransactionTypeEntityColumn); } set { SetColumnValue(TransactionTypeEntityColumn, value); } }
        /// <summary>
        /// UnitPrice is a stored decimal, kept exact for currency values like 0.99.
        /// </summary>
        public decimal UnitPrice { get { return GetColumnValue<decimal>(UnitPriceEntityColumn); } set { SetColumnValue(UnitPriceEntityColumn, value); } }
        public string WorkstationName { get { return GetColumnValue<string>(WorkstationNameEntityColumn); } set { SetColumnValue(WorkstationNameEntityColumn, value); } }
    }

    /// <summary>
    /// Concrete type named by every descriptor above. It adds only the protected builder
    /// constructor and inherits all accessors.
    /// </summary>
    public class viewProductSales : viewProductSalesDataRow
    {
        protected viewProductSales(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
