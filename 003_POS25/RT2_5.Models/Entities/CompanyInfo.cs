/*
 * Describes one row of company-wide settings: a flat record of flags, counts, amounts and text,
 * keyed by CompanyCode. The abstract data-row class declares a static EntityColumn descriptor for
 * each stored column and a property that reads and writes the row through GetColumnValue and
 * SetColumnValue; nothing is computed, defaulted or validated on the way. The concrete CompanyInfo
 * adds navigation to related rows that share its CompanyCode: one AWSS3 parent and lists of
 * CompanyLabel, CompanySettings and InvGroup children, each resolved on every read. Both
 * constructors are protected, so instances only come from the persistence layer.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract schema half of the company row; every descriptor names typeof(CompanyInfo), so rows
    /// are always materialized as that concrete type.
    /// </summary>
    public abstract class CompanyInfoDataRow : Entity
    {
        /// <summary>
        /// Only this descriptor passes true as the fourth argument, and it is also the column every
        /// relationship in CompanyInfo matches on, so renaming it or changing its type breaks the
        /// AWSS3 parent lookup and all three child lists.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CompanyInfo), "CompanyCode", typeof(long), true);
        /// <summary>
        /// After CompanyCode the descriptors run in alphabetical order of column name, and the
        /// properties below follow the same order; keeping both lists in step makes a column
        /// without a property, or a property without a column, easy to spot. Each descriptor pairs
        /// the exact stored column name with the CLR type values are read as.
        /// </summary>
        public static readonly EntityColumn AllowHOEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowHO", typeof(bool));
        public static readonly EntityColumn AllowMultiPOEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowMultiPO", typeof(bool));
        public static readonly EntityColumn AllowMultiVendorEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowMultiVendor", typeof(bool));
        public static readonly EntityColumn AllowPIEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowPI", typeof(bool));
        /// <summary>
        /// The Allow flags are independent bool columns; nothing in this class makes one depend on
        /// another, so any combination can be stored.
        /// </summary>
        public static readonly EntityColumn AllowPOSEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowPOS", typeof(bool));
        public static readonly EntityColumn AllowPromotionsOnSalesOrdersEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowPromotionsOnSalesOrders", typeof(bool));
        public static readonly EntityColumn AllowRtLoyaltyEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowRtLoyalty", typeof(bool));
        public static readonly EntityColumn AllowStoreCreditEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowStoreCredit", typeof(bool));
        public static readonly EntityColumn AllowStoreCreditOnARBalanceEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowStoreCreditOnARBalance", typeof(bool));
        /// <summary>
        /// Columns named as addresses are plain strings at this level; nothing here parses or
        /// reformats them, so callers receive the stored text as is.
        /// </summary>
        public static readonly EntityColumn AstroLoyaltyUrlEntityColumn = new EntityColumn(typeof(CompanyInfo), "AstroLoyaltyUrl", typeof(string));
        public static readonly EntityColumn BarcodeOnReceiptEntityColumn = new EntityColumn(typeof(CompanyInfo), "BarcodeOnReceipt", typeof(bool));
        public static readonly EntityColumn BypassVoidReasonEntityColumn = new EntityColumn(typeof(CompanyInfo), "BypassVoidReason", typeof(bool));
        public static readonly EntityColumn CashAdvantageEnabledEntityColumn = new EntityColumn(typeof(CompanyInfo), "CashAdvantageEnabled", typeof(bool));
        /// <summary>
        /// Amount, rate and percentage columns are decimal, keeping exact base-10 values; nothing
        /// here converts between a fraction and a whole-number percentage, so callers must use one
        /// stored scale consistently.
        /// </summary>
        public static readonly EntityColumn CashAdvantagePercEntityColumn = new EntityColumn(typeof(CompanyInfo), "CashAdvantagePerc", typeof(decimal));
        public static readonly EntityColumn ClientIdEntityColumn = new EntityColumn(typeof(CompanyInfo), "ClientId", typeof(string));
        public static readonly EntityColumn CompanyLogoImageUrlEntityColumn = new EntityColumn(typeof(CompanyInfo), "CompanyLogoImageUrl", typeof(string));
        public static readonly EntityColumn CompanyNameEntityColumn = new EntityColumn(typeof(CompanyInfo), "CompanyName", typeof(string));
        public static readonly EntityColumn CompanyOnReceiptEntityColumn = new EntityColumn(typeof(CompanyInfo), "CompanyOnReceipt", typeof(bool));
        public static readonly EntityColumn CorporateNameEntityColumn = new EntityColumn(typeof(CompanyInfo), "CorporateName", typeof(string));
        /// <summary>
        /// Read as an int count; no property in this class rounds anything with it, so applying it
        /// is left to callers.
        /// </summary>
        public static readonly EntityColumn CostDecimalPlacesEntityColumn = new EntityColumn(typeof(CompanyInfo), "CostDecimalPlaces", typeof(int));
        public static readonly EntityColumn CustEmailReqEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustEmailReq", typeof(bool));
        public static readonly EntityColumn DefaultCommissionRateEntityColumn = new EntityColumn(typeof(CompanyInfo), "DefaultCommissionRate", typeof(decimal));
        /// <summary>
        /// Alphabetical order puts Max before Min; the two are separate int columns and nothing
        /// here checks how they relate.
        /// </summary>
        public static readonly EntityColumn DefaultCompanyMaxEntityColumn = new EntityColumn(typeof(CompanyInfo), "DefaultCompanyMax", typeof(int));
        public static readonly EntityColumn DefaultCompanyMinEntityColumn = new EntityColumn(typeof(CompanyInfo), "DefaultCompanyMin", typeof(int));
        public static readonly EntityColumn DefaultHourlyLaborRateEntityColumn = new EntityColumn(typeof(CompanyInfo), "DefaultHourlyLaborRate", typeof(decimal));
        /// <summary>
        /// A plain long id with no navigation property in CompanyInfo resolving it, unlike
        /// CompanyCode, so callers must look up what it refers to themselves.
        /// </summary>
        public static readonly EntityColumn DefaultSpeedMenuIdEntityColumn = new EntityColumn(typeof(CompanyInfo), "DefaultSpeedMenuId", typeof(long));
        public static readonly EntityColumn DisplayProductImagesEntityColumn = new EntityColumn(typeof(CompanyInfo), "DisplayProductImages", typeof(bool));
        public static readonly EntityColumn DLReqOnAgeRestrictedEntityColumn = new EntityColumn(typeof(CompanyInfo), "DLReqOnAgeRestricted", typeof(bool));
        public static readonly EntityColumn DOBReqOnAgeRestrictedEntityColumn = new EntityColumn(typeof(CompanyInfo), "DOBReqOnAgeRestricted", typeof(bool));
        public static readonly EntityColumn EmpRestrictStoreEntityColumn = new EntityColumn(typeof(CompanyInfo), "EmpRestrictStore", typeof(bool));
        public static readonly EntityColumn EnableAccountingEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableAccounting", typeof(bool));
        public static readonly EntityColumn EnableBiEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableBi", typeof(bool));
        public static readonly EntityColumn EnableEstimatesEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableEstimates", typeof(bool));
        public static readonly EntityColumn EnableExchangesEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableExchanges", typeof(bool));
        public static readonly EntityColumn EnableFlashItemsEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableFlashItems", typeof(bool));
        public static readonly EntityColumn EnableSalesOrdersEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableSalesOrders", typeof(bool));
        public static readonly EntityColumn EnableSchedulingEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableScheduling", typeof(bool));
        public static readonly EntityColumn EnableServiceOrdersEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableServiceOrders", typeof(bool));
        public static readonly EntityColumn EnableTransfersEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableTransfers", typeof(bool));
        public static readonly EntityColumn EnableVouchersEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableVouchers", typeof(bool));
        public static readonly EntityColumn EnableWorkOrderEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableWorkOrder", typeof(bool));
        /// <summary>
        /// The string passed here is what ties the descriptor to the stored column, so it must keep
        /// this exact spelling even if the property were ever renamed.
        /// </summary>
        public static readonly EntityColumn EnforceReturnElligibleDaysEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnforceReturnElligibleDays", typeof(bool));
        public static readonly EntityColumn EPSRequestTokenEntityColumn = new EntityColumn(typeof(CompanyInfo), "EPSRequestToken", typeof(bool));
        /// <summary>
        /// This column is spelled Eligible while the return columns are spelled Elligible; searches
        /// for either setting need both forms.
        /// </summary>
        public static readonly EntityColumn ExchangeEligibleDaysEntityColumn = new EntityColumn(typeof(CompanyInfo), "ExchangeEligibleDays", typeof(int));
        public static readonly EntityColumn FilterCustomersByStoreEntityColumn = new EntityColumn(typeof(CompanyInfo), "FilterCustomersByStore", typeof(bool));
        public static readonly EntityColumn IgnoreInactivityEntityColumn = new EntityColumn(typeof(CompanyInfo), "IgnoreInactivity", typeof(bool));
        public static readonly EntityColumn IncludeDiscountInCostEntityColumn = new EntityColumn(typeof(CompanyInfo), "IncludeDiscountInCost", typeof(bool));
        public static readonly EntityColumn IncludeFreightInCostEntityColumn = new EntityColumn(typeof(CompanyInfo), "IncludeFreightInCost", typeof(bool));
        /// <summary>
        /// Int columns named Option, Action or Enum (this one, PosTimeoutReceiptAction,
        /// ReceiptSortFieldEnum and SOInventoryAction) come back as raw ints; no enum conversion
        /// happens here, so mapping each value to its meaning is done by callers.
        /// </summary>
        public static readonly EntityColumn InvManagementOptionEntityColumn = new EntityColumn(typeof(CompanyInfo), "InvManagementOption", typeof(int));
        public static readonly EntityColumn InvUseNaturalSortEntityColumn = new EntityColumn(typeof(CompanyInfo), "InvUseNaturalSort", typeof(bool));
        /// <summary>
        /// Declared decimal, but its property reads decimal?, so this is the one money value in the
        /// row that callers must expect to be empty.
        /// </summary>
        public static readonly EntityColumn LoyaltyPointsDollarValueEntityColumn = new EntityColumn(typeof(CompanyInfo), "LoyaltyPointsDollarValue", typeof(decimal));
        public static readonly EntityColumn MailChimpApiKeyEntityColumn = new EntityColumn(typeof(CompanyInfo), "MailChimpApiKey", typeof(string));
        public static readonly EntityColumn MottoEntityColumn = new EntityColumn(typeof(CompanyInfo), "Motto", typeof(string));
        public static readonly EntityColumn PayrocApiBaseUrlEntityColumn = new EntityColumn(typeof(CompanyInfo), "PayrocApiBaseUrl", typeof(string));
        /// <summary>
        /// Stored as a bare int; this class attaches no unit or range to it.
        /// </summary>
        public static readonly EntityColumn PoleDisplayImageIntervalEntityColumn = new EntityColumn(typeof(CompanyInfo), "PoleDisplayImageInterval", typeof(int));
        public static readonly EntityColumn POSShowBarcodeSearchEntityColumn = new EntityColumn(typeof(CompanyInfo), "POSShowBarcodeSearch", typeof(bool));
        public static readonly EntityColumn POSShowProductListEntityColumn = new EntityColumn(typeof(CompanyInfo), "POSShowProductList", typeof(bool));
        public static readonly EntityColumn POSShowProductLookupEntityColumn = new EntityColumn(typeof(CompanyInfo), "POSShowProductLookup", typeof(bool));
        /// <summary>
        /// The receipt and POS timeout settings span bool and int columns; they sit apart only
        /// because of alphabetical order and are not linked in code.
        /// </summary>
        public static readonly EntityColumn PosTimeoutReceiptActionEntityColumn = new EntityColumn(typeof(CompanyInfo), "PosTimeoutReceiptAction", typeof(int));
        public static readonly EntityColumn PrintStoreNameOnReceiptEntityColumn = new EntityColumn(typeof(CompanyInfo), "PrintStoreNameOnReceipt", typeof(bool));
        public static readonly EntityColumn PrintUsernameOnReceiptEntityColumn = new EntityColumn(typeof(CompanyInfo), "PrintUsernameOnReceipt", typeof(bool));
        public static readonly EntityColumn ReceiptSortAscendingEntityColumn = new EntityColumn(typeof(CompanyInfo), "ReceiptSortAscending", typeof(bool));
        public static readonly EntityColumn ReceiptSortFieldEnumEntityColumn = new EntityColumn(typeof(CompanyInfo), "ReceiptSortFieldEnum", typeof(int));
        public static readonly EntityColumn RequireCustomerOnSOEntityColumn = new EntityColumn(typeof(CompanyInfo), "RequireCustomerOnSO", typeof(bool));
        public static readonly EntityColumn RestockingFeePercentEntityColumn = new EntityColumn(typeof(CompanyInfo), "RestockingFeePercent", typeof(decimal));
        public static readonly EntityColumn ReturnElligibleDaysEntityColumn = new EntityColumn(typeof(CompanyInfo), "ReturnElligibleDays", typeof(int));
        public static readonly EntityColumn ReturnRequiresCustomerEntityColumn = new EntityColumn(typeof(CompanyInfo), "ReturnRequiresCustomer", typeof(bool));
        /// <summary>
        /// Spelled Threshhold in both the column string and the property; the string must stay as
        /// written to match the stored column.
        /// </summary>
        public static readonly EntityColumn RtLoyaltyPointThreshholdEntityColumn = new EntityColumn(typeof(CompanyInfo), "RtLoyaltyPointThreshhold", typeof(int));
        public static readonly EntityColumn SaleRequiresCustomerEntityColumn = new EntityColumn(typeof(CompanyInfo), "SaleRequiresCustomer", typeof(bool));
        public static readonly EntityColumn SalesOrderTrailerEntityColumn = new EntityColumn(typeof(CompanyInfo), "SalesOrderTrailer", typeof(string));
        /// <summary>
        /// End precedes Start only because of alphabetical order; both are read as int? over int
        /// columns and are set independently, so one can hold a value while the other is null.
        /// </summary>
        public static readonly EntityColumn SchedulerWorkingHoursEndEntityColumn = new EntityColumn(typeof(CompanyInfo), "SchedulerWorkingHoursEnd", typeof(int));
        public static readonly EntityColumn SchedulerWorkingHoursStartEntityColumn = new EntityColumn(typeof(CompanyInfo), "SchedulerWorkingHoursStart", typeof(int));
        public static readonly EntityColumn ShowArChargeOnReceiptEntityColumn = new EntityColumn(typeof(CompanyInfo), "ShowArChargeOnReceipt", typeof(bool));
        public static readonly EntityColumn ShowPriceOnPOEntityColumn = new EntityColumn(typeof(CompanyInfo), "ShowPriceOnPO", typeof(bool));
        /// <summary>
        /// Declared long although the other action column, SOInventoryAction, is int; the property
        /// type follows each descriptor, so a change to one must be matched in the other.
        /// </summary>
        public static readonly EntityColumn SOBillToNullActionEntityColumn = new EntityColumn(typeof(CompanyInfo), "SOBillToNullAction", typeof(long));
        public static readonly EntityColumn SOInventoryActionEntityColumn = new EntityColumn(typeof(CompanyInfo), "SOInventoryAction", typeof(int));
        public static readonly EntityColumn SOMinDepositEntityColumn = new EntityColumn(typeof(CompanyInfo), "SOMinDeposit", typeof(decimal));
        /// <summary>
        /// The four numbered labels and the long label are five separate string columns rather than
        /// a list; adding another label means a new descriptor and a new property.
        /// </summary>
        public static readonly EntityColumn TransactionNotes1LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "TransactionNotes1Label", typeof(string));
        public static readonly EntityColumn TransactionNotes2LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "TransactionNotes2Label", typeof(string));
        public static readonly EntityColumn TransactionNotes3LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "TransactionNotes3Label", typeof(string));
        public static readonly EntityColumn TransactionNotes4LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "TransactionNotes4Label", typeof(string));
        public static readonly EntityColumn TransactionNotesLongLabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "TransactionNotesLongLabel", typeof(string));
        /// <summary>
        /// Together with InvUseNaturalSort these are three independent sort flags; nothing in this
        /// class ties them together.
        /// </summary>
        public static readonly EntityColumn UseNaturalSortForSkuEntityColumn = new EntityColumn(typeof(CompanyInfo), "UseNaturalSortForSku", typeof(bool));
        public static readonly EntityColumn UseNaturalSortForSkuExtEntityColumn = new EntityColumn(typeof(CompanyInfo), "UseNaturalSortForSkuExt", typeof(bool));
        public static readonly EntityColumn UsePosTimeoutEntityColumn = new EntityColumn(typeof(CompanyInfo), "UsePosTimeout", typeof(bool));
        public static readonly EntityColumn UseSOMinDepositEntityColumn = new EntityColumn(typeof(CompanyInfo), "UseSOMinDeposit", typeof(bool));
        public static readonly EntityColumn WebOrderAllowedEntityColumn = new EntityColumn(typeof(CompanyInfo), "WebOrderAllowed", typeof(bool));
        /// <summary>
        /// The Wo prefixed flags are separate columns from EnableWorkOrder, which sorts earlier;
        /// nothing here makes them depend on it, so any combination can be saved.
        /// </summary>
        public static readonly EntityColumn WoBarcodeEnabledEntityColumn = new EntityColumn(typeof(CompanyInfo), "WoBarcodeEnabled", typeof(bool));
        public static readonly EntityColumn WoLaborEnabledEntityColumn = new EntityColumn(typeof(CompanyInfo), "WoLaborEnabled", typeof(bool));
        public static readonly EntityColumn WoProductFlashEnabledEntityColumn = new EntityColumn(typeof(CompanyInfo), "WoProductFlashEnabled", typeof(bool));
        public static readonly EntityColumn WoProductLookupEnabledEntityColumn = new EntityColumn(typeof(CompanyInfo), "WoProductLookupEnabled", typeof(bool));
        public static readonly EntityColumn WoProductSearchEnabledEntityColumn = new EntityColumn(typeof(CompanyInfo), "WoProductSearchEnabled", typeof(bool));
        public static readonly EntityColumn WorkOrderDisclaimerEntityColumn = new EntityColumn(typeof(CompanyInfo), "WorkOrderDisclaimer", typeof(string));
        /// <summary>
        /// A decimal limit beside two bool switches sharing the Zout prefix; the three are stored
        /// and read independently.
        /// </summary>
        public static readonly EntityColumn ZoutDepartmentLimitEntityColumn = new EntityColumn(typeof(CompanyInfo), "ZoutDepartmentLimit", typeof(decimal));
        public static readonly EntityColumn ZoutShowDepartmentsEntityColumn = new EntityColumn(typeof(CompanyInfo), "ZoutShowDepartments", typeof(bool));
        public static readonly EntityColumn ZoutShowHourBreakdownEntityColumn = new EntityColumn(typeof(CompanyInfo), "ZoutShowHourBreakdown", typeof(bool));

        /// <summary>
        /// Protected and only chained from CompanyInfo; the builder is handed straight to the
        /// Entity base.
        /// </summary>
        protected CompanyInfoDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// This property has a setter, and the navigation properties read this column on every
        /// access, so changing it on a loaded instance changes which AWSS3 parent and which
        /// children they return next time.
        /// </summary>
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// Every property below follows one pattern: the getter calls GetColumnValue with the
        /// matching descriptor and the setter calls SetColumnValue, with no backing field, so the
        /// entity's state is entirely the row's values and the generic type must agree with the
        /// descriptor's declared type.
        /// </summary>
        public bool AllowHO { get { return GetColumnValue<bool>(AllowHOEntityColumn); } set { SetColumnValue(AllowHOEntityColumn, value); } }
        public bool AllowMultiPO { get { return GetColumnValue<bool>(AllowMultiPOEntityColumn); } set { SetColumnValue(AllowMultiPOEntityColumn, value); } }
        public bool AllowMultiVendor { get { return GetColumnValue<bool>(AllowMultiVendorEntityColumn); } set { SetColumnValue(AllowMultiVendorEntityColumn, value); } }
        public bool AllowPI { get { return GetColumnValue<bool>(AllowPIEntityColumn); } set { SetColumnValue(AllowPIEntityColumn, value); } }
        public bool AllowPOS { get { return GetColumnValue<bool>(AllowPOSEntityColumn); } set { SetColumnValue(AllowPOSEntityColumn, value); } }
        public bool AllowPromotionsOnSalesOrders { get { return GetColumnValue<bool>(AllowPromotionsOnSalesOrdersEntityColumn); } set { SetColumnValue(AllowPromotionsOnSalesOrdersEntityColumn, value); } }
        public bool AllowRtLoyalty { get { return GetColumnValue<bool>(AllowRtLoyaltyEntityColumn); } set { SetColumnValue(AllowRtLoyaltyEntityColumn, value); } }
        public bool AllowStoreCredit { get { return GetColumnValue<bool>(AllowStoreCreditEntityColumn); } set { SetColumnValue(AllowStoreCreditEntityColumn, value); } }
        public bool AllowStoreCreditOnARBalance { get { return GetColumnValue<bool>(AllowStoreCreditOnARBalanceEntityColumn); } set { SetColumnValue(AllowStoreCreditOnARBalanceEntityColumn, value); } }
        /// <summary>
        /// Plain string read and write; no trimming or format checks are applied.
        /// </summary>
        public string AstroLoyaltyUrl { get { return GetColumnValue<string>(AstroLoyaltyUrlEntityColumn); } set { SetColumnValue(AstroLoyaltyUrlEntityColumn, value); } }
        public bool BarcodeOnReceipt { get { return GetColumnValue<bool>(BarcodeOnReceiptEntityColumn); } set { SetColumnValue(BarcodeOnReceiptEntityColumn, value); } }
        public bool BypassVoidReason { get { return GetColumnValue<bool>(BypassVoidReasonEntityColumn); } set { SetColumnValue(BypassVoidReasonEntityColumn, value); } }
        public bool CashAdvantageEnabled { get { return GetColumnValue<bool>(CashAdvantageEnabledEntityColumn); } set { SetColumnValue(CashAdvantageEnabledEntityColumn, value); } }
        /// <summary>
        /// Decimal value passed through unchanged; any percentage arithmetic lives with callers.
        /// </summary>
        public decimal CashAdvantagePerc { get { return GetColumnValue<decimal>(CashAdvantagePercEntityColumn); } set { SetColumnValue(CashAdvantagePercEntityColumn, value); } }
        public string ClientId { get { return GetColumnValue<string>(ClientIdEntityColumn); } set { SetColumnValue(ClientIdEntityColumn, value); } }
        public string CompanyLogoImageUrl { get { return GetColumnValue<string>(CompanyLogoImageUrlEntityColumn); } set { SetColumnValue(CompanyLogoImageUrlEntityColumn, value); } }
        public string CompanyName { get { return GetColumnValue<string>(CompanyNameEntityColumn); } set { SetColumnValue(CompanyNameEntityColumn, value); } }
        public bool CompanyOnReceipt { get { return GetColumnValue<bool>(CompanyOnReceiptEntityColumn); } set { SetColumnValue(CompanyOnReceiptEntityColumn, value); } }
        public string CorporateName { get { return GetColumnValue<string>(CorporateNameEntityColumn); } set { SetColumnValue(CorporateNameEntityColumn, value); } }
        public int CostDecimalPlaces { get { return GetColumnValue<int>(CostDecimalPlacesEntityColumn); } set { SetColumnValue(CostDecimalPlacesEntityColumn, value); } }
        public bool CustEmailReq { get { return GetColumnValue<bool>(CustEmailReqEntityColumn); } set { SetColumnValue(CustEmailReqEntityColumn, value); } }
        public decimal DefaultCommissionRate { get { return GetColumnValue<decimal>(DefaultCommissionRateEntityColumn); } set { SetColumnValue(DefaultCommissionRateEntityColumn, value); } }
        public int DefaultCompanyMax { get { return GetColumnValue<int>(DefaultCompanyMaxEntityColumn); } set { SetColumnValue(DefaultCompanyMaxEntityColumn, value); } }
        public int DefaultCompanyMin { get { return GetColumnValue<int>(DefaultCompanyMinEntityColumn); } set { SetColumnValue(DefaultCompanyMinEntityColumn, value); } }
        public decimal DefaultHourlyLaborRate { get { return GetColumnValue<decimal>(DefaultHourlyLaborRateEntityColumn); } set { SetColumnValue(DefaultHourlyLaborRateEntityColumn, value); } }
        /// <summary>
        /// Read as non-nullable long, the same as its descriptor.
        /// </summary>
        public long DefaultSpeedMenuId { get { return GetColumnValue<long>(DefaultSpeedMenuIdEntityColumn); } set { SetColumnValue(DefaultSpeedMenuIdEntityColumn, value); } }
        public bool DisplayProductImages { get { return GetColumnValue<bool>(DisplayProductImagesEntityColumn); } set { SetColumnValue(DisplayProductImagesEntityColumn, value); } }
        public bool DLReqOnAgeRestricted { get { return GetColumnValue<bool>(DLReqOnAgeRestrictedEntityColumn); } set { SetColumnValue(DLReqOnAgeRestrictedEntityColumn, value); } }
        public bool DOBReqOnAgeRestricted { get { return GetColumnValue<bool>(DOBReqOnAgeRestrictedEntityColumn); } set { SetColumnValue(DOBReqOnAgeRestrictedEntityColumn, value); } }
        public bool EmpRestrictStore { get { return GetColumnValue<bool>(EmpRestrictStoreEntityColumn); } set { SetColumnValue(EmpRestrictStoreEntityColumn, value); } }
        public bool EnableAccounting { get { return GetColumnValue<bool>(EnableAccountingEntityColumn); } set { SetColumnValue(EnableAccountingEntityColumn, value); } }
        public bool EnableBi { get { return GetColumnValue<bool>(EnableBiEntityColumn); } set { SetColumnValue(EnableBiEntityColumn, value); } }
        public bool EnableEstimates { get { return GetColumnValue<bool>(EnableEstimatesEntityColumn); } set { SetColumnValue(EnableEstimatesEntityColumn, value); } }
        public bool EnableExchanges { get { return GetColumnValue<bool>(EnableExchangesEntityColumn); } set { SetColumnValue(EnableExchangesEntityColumn, value); } }
        public bool EnableFlashItems { get { return GetColumnValue<bool>(EnableFlashItemsEntityColumn); } set { SetColumnValue(EnableFlashItemsEntityColumn, value); } }
        public bool EnableSalesOrders { get { return GetColumnValue<bool>(EnableSalesOrdersEntityColumn); } set { SetColumnValue(EnableSalesOrdersEntityColumn, value); } }
        public bool EnableScheduling { get { return GetColumnValue<bool>(EnableSchedulingEntityColumn); } set { SetColumnValue(EnableSchedulingEntityColumn, value); } }
        public bool EnableServiceOrders { get { return GetColumnValue<bool>(EnableServiceOrdersEntityColumn); } set { SetColumnValue(EnableServiceOrdersEntityColumn, value); } }
        public bool EnableTransfers { get { return GetColumnValue<bool>(EnableTransfersEntityColumn); } set { SetColumnValue(EnableTransfersEntityColumn, value); } }
        public bool EnableVouchers { get { return GetColumnValue<bool>(EnableVouchersEntityColumn); } set { SetColumnValue(EnableVouchersEntityColumn, value); } }
        public bool EnableWorkOrder { get { return GetColumnValue<bool>(EnableWorkOrderEntityColumn); } set { SetColumnValue(EnableWorkOrderEntityColumn, value); } }
        /// <summary>
        /// Paired in use by name with ReturnElligibleDays further down, but the two are separate
        /// columns that nothing here links.
        /// </summary>
        public bool EnforceReturnElligibleDays { get { return GetColumnValue<bool>(EnforceReturnElligibleDaysEntityColumn); } set { SetColumnValue(EnforceReturnElligibleDaysEntityColumn, value); } }
        public bool EPSRequestToken { get { return GetColumnValue<bool>(EPSRequestTokenEntityColumn); } set { SetColumnValue(EPSRequestTokenEntityColumn, value); } }
        /// <summary>
        /// Int day count returned as stored; no clamping to zero or any upper bound happens here.
        /// </summary>
        public int ExchangeEligibleDays { get { return GetColumnValue<int>(ExchangeEligibleDaysEntityColumn); } set { SetColumnValue(ExchangeEligibleDaysEntityColumn, value); } }
        public bool FilterCustomersByStore { get { return GetColumnValue<bool>(FilterCustomersByStoreEntityColumn); } set { SetColumnValue(FilterCustomersByStoreEntityColumn, value); } }
        public bool IgnoreInactivity { get { return GetColumnValue<bool>(IgnoreInactivityEntityColumn); } set { SetColumnValue(IgnoreInactivityEntityColumn, value); } }
        public bool IncludeDiscountInCost { get { return GetColumnValue<bool>(IncludeDiscountInCostEntityColumn); } set { SetColumnValue(IncludeDiscountInCostEntityColumn, value); } }
        public bool IncludeFreightInCost { get { return GetColumnValue<bool>(IncludeFreightInCostEntityColumn); } set { SetColumnValue(IncludeFreightInCostEntityColumn, value); } }
        /// <summary>
        /// Raw int; callers interpret each value.
        /// </summary>
        public int InvManagementOption { get { return GetColumnValue<int>(InvManagementOptionEntityColumn); } set { SetColumnValue(InvManagementOptionEntityColumn, value); } }
        public bool InvUseNaturalSort { get { return GetColumnValue<bool>(InvUseNaturalSortEntityColumn); } set { SetColumnValue(InvUseNaturalSortEntityColumn, value); } }
        /// <summary>
        /// Nullable read over a decimal column; for example, a row with no stored value gives null
        /// here rather than 0.
        /// </summary>
        public decimal? LoyaltyPointsDollarValue { get { return GetColumnValue<decimal?>(LoyaltyPointsDollarValueEntityColumn); } set { SetColumnValue(LoyaltyPointsDollarValueEntityColumn, value); } }
        public string MailChimpApiKey { get { return GetColumnValue<string>(MailChimpApiKeyEntityColumn); } set { SetColumnValue(MailChimpApiKeyEntityColumn, value); } }
        public string Motto { get { return GetColumnValue<string>(MottoEntityColumn); } set { SetColumnValue(MottoEntityColumn, value); } }
        public string PayrocApiBaseUrl { get { return GetColumnValue<string>(PayrocApiBaseUrlEntityColumn); } set { SetColumnValue(PayrocApiBaseUrlEntityColumn, value); } }
        public int PoleDisplayImageInterval { get { return GetColumnValue<int>(PoleDisplayImageIntervalEntityColumn); } set { SetColumnValue(PoleDisplayImageIntervalEntityColumn, value); } }
        public bool POSShowBarcodeSearch { get { return GetColumnValue<bool>(POSShowBarcodeSearchEntityColumn); } set { SetColumnValue(POSShowBarcodeSearchEntityColumn, value); } }
        public bool POSShowProductList { get { return GetColumnValue<bool>(POSShowProductListEntityColumn); } set { SetColumnValue(POSShowProductListEntityColumn, value); } }
        public bool POSShowProductLookup { get { return GetColumnValue<bool>(POSShowProductLookupEntityColumn); } set { SetColumnValue(POSShowProductLookupEntityColumn, value); } }
        public int PosTimeoutReceiptAction { get { return GetColumnValue<int>(PosTimeoutReceiptActionEntityColumn); } set { SetColumnValue(PosTimeoutReceiptActionEntityColumn, value); } }
        public bool PrintStoreNameOnReceipt { get { return GetColumnValue<bool>(PrintStoreNameOnReceiptEntityColumn); } set { SetColumnValue(PrintStoreNameOnReceiptEntityColumn, value); } }
        public bool PrintUsernameOnReceipt { get { return GetColumnValue<bool>(PrintUsernameOnReceiptEntityColumn); } set { SetColumnValue(PrintUsernameOnReceiptEntityColumn, value); } }
        public bool ReceiptSortAscending { get { return GetColumnValue<bool>(ReceiptSortAscendingEntityColumn); } set { SetColumnValue(ReceiptSortAscendingEntityColumn, value); } }
        public int ReceiptSortFieldEnum { get { return GetColumnValue<int>(ReceiptSortFieldEnumEntityColumn); } set { SetColumnValue(ReceiptSortFieldEnumEntityColumn, value); } }
        public bool RequireCustomerOnSO { get { return GetColumnValue<bool>(RequireCustomerOnSOEntityColumn); } set { SetColumnValue(RequireCustomerOnSOEntityColumn, value); } }
        /// <summary>
        /// Decimal read and written unchanged; nothing here keeps it within 0 to 100 or 0 to 1.
        /// </summary>
        public decimal RestockingFeePercent { get { return GetColumnValue<decimal>(RestockingFeePercentEntityColumn); } set { SetColumnValue(RestockingFeePercentEntityColumn, value); } }
        public int ReturnElligibleDays { get { return GetColumnValue<int>(ReturnElligibleDaysEntityColumn); } set { SetColumnValue(ReturnElligibleDaysEntityColumn, value); } }
        public bool ReturnRequiresCustomer { get { return GetColumnValue<bool>(ReturnRequiresCustomerEntityColumn); } set { SetColumnValue(ReturnRequiresCustomerEntityColumn, value); } }
        /// <summary>
        /// Int returned as stored; the misspelling matches its descriptor.
        /// </summary>
        public int RtLoyaltyPointThreshhold { get { return GetColumnValue<int>(RtLoyaltyPointThreshholdEntityColumn); } set { SetColumnValue(RtLoyaltyPointThreshholdEntityColumn, value); } }
        public bool SaleRequiresCustomer { get { return GetColumnValue<bool>(SaleRequiresCustomerEntityColumn); } set { SetColumnValue(SaleRequiresCustomerEntityColumn, value); } }
        public string SalesOrderTrailer { get { return GetColumnValue<string>(SalesOrderTrailerEntityColumn); } set { SetColumnValue(SalesOrderTrailerEntityColumn, value); } }
        /// <summary>
        /// int? so that a missing end hour can surface as null; Start below is read the same way
        /// and neither constrains the other.
        /// </summary>
        public int? SchedulerWorkingHoursEnd { get { return GetColumnValue<int?>(SchedulerWorkingHoursEndEntityColumn); } set { SetColumnValue(SchedulerWorkingHoursEndEntityColumn, value); } }
        public int? SchedulerWorkingHoursStart { get { return GetColumnValue<int?>(SchedulerWorkingHoursStartEntityColumn); } set { SetColumnValue(SchedulerWorkingHoursStartEntityColumn, value); } }
        public bool ShowArChargeOnReceipt { get { return GetColumnValue<bool>(ShowArChargeOnReceiptEntityColumn); } set { SetColumnValue(ShowArChargeOnReceiptEntityColumn, value); } }
        public bool ShowPriceOnPO { get { return GetColumnValue<bool>(ShowPriceOnPOEntityColumn); } set { SetColumnValue(ShowPriceOnPOEntityColumn, value); } }
        /// <summary>
        /// long, matching its long descriptor, unlike the int action properties around it.
        /// </summary>
        public long SOBillToNullAction { get { return GetColumnValue<long>(SOBillToNullActionEntityColumn); } set { SetColumnValue(SOBillToNullActionEntityColumn, value); } }
        public int SOInventoryAction { get { return GetColumnValue<int>(SOInventoryActionEntityColumn); } set { SetColumnValue(SOInventoryActionEntityColumn, value); } }
        public decimal SOMinDeposit { get { return GetColumnValue<decimal>(SOMinDepositEntityColumn); } set { SetColumnValue(SOMinDepositEntityColumn, value); } }
        /// <summary>
        /// Each label property reads only its own column; empty or missing labels are not replaced
        /// with defaults here.
        /// </summary>
        public string TransactionNotes1Label { get { return GetColumnValue<string>(TransactionNotes1LabelEntityColumn); } set { SetColumnValue(TransactionNotes1LabelEntityColumn, value); } }
        public string TransactionNotes2Label { get { return GetColumnValue<string>(TransactionNotes2LabelEntityColumn); } set { SetColumnValue(TransactionNotes2LabelEntityColumn, value); } }
        public string TransactionNotes3Label { get { return GetColumnValue<string>(TransactionNotes3LabelEntityColumn); } set { SetColumnValue(TransactionNotes3LabelEntityColumn, value); } }
        public string TransactionNotes4Label { get { return GetColumnValue<string>(TransactionNotes4LabelEntityColumn); } set { SetColumnValue(TransactionNotes4LabelEntityColumn, value); } }
        public string TransactionNotesLongLabel { get { return GetColumnValue<string>(TransactionNotesLongLabelEntityColumn); } set { SetColumnValue(TransactionNotesLongLabelEntityColumn, value); } }
        public bool UseNaturalSortForSku { get { return GetColumnValue<bool>(UseNaturalSortForSkuEntityColumn); } set { SetColumnValue(UseNaturalSortForSkuEntityColumn, value); } }
        public bool UseNaturalSortForSkuExt { get { return GetColumnValue<bool>(UseNaturalSortForSkuExtEntityColumn); } set { SetColumnValue(UseNaturalSortForSkuExtEntityColumn, value); } }
        public bool UsePosTimeout { get { return GetColumnValue<bool>(UsePosTimeoutEntityColumn); } set { SetColumnValue(UsePosTimeoutEntityColumn, value); } }
        public bool UseSOMinDeposit { get { return GetColumnValue<bool>(UseSOMinDepositEntityColumn); } set { SetColumnValue(UseSOMinDepositEntityColumn, value); } }
        public bool WebOrderAllowed { get { return GetColumnValue<bool>(WebOrderAllowedEntityColumn); } set { SetColumnValue(WebOrderAllowedEntityColumn, value); } }
        public bool WoBarcodeEnabled { get { return GetColumnValue<bool>(WoBarcodeEnabledEntityColumn); } set { SetColumnValue(WoBarcodeEnabledEntityColumn, value); } }
        public bool WoLaborEnabled { get { return GetColumnValue<bool>(WoLaborEnabledEntityColumn); } set { SetColumnValue(WoLaborEnabledEntityColumn, value); } }
        public bool WoProductFlashEnabled { get { return GetColumnValue<bool>(WoProductFlashEnabledEntityColumn); } set { SetColumnValue(WoProductFlashEnabledEntityColumn, value); } }
        public bool WoProductLookupEnabled { get { return GetColumnValue<bool>(WoProductLookupEnabledEntityColumn); } set { SetColumnValue(WoProductLookupEnabledEntityColumn, value); } }
        public bool WoProductSearchEnabled { get { return GetColumnValue<bool>(WoProductSearchEnabledEntityColumn); } set { SetColumnValue(WoProductSearchEnabledEntityColumn, value); } }
        public string WorkOrderDisclaimer { get { return GetColumnValue<string>(WorkOrderDisclaimerEntityColumn); } set { SetColumnValue(WorkOrderDisclaimerEntityColumn, value); } }
        /// <summary>
        /// Decimal limit returned as stored; the two Zout flags after it do not affect its value.
        /// </summary>
        public decimal ZoutDepartmentLimit { get { return GetColumnValue<decimal>(ZoutDepartmentLimitEntityColumn); } set { SetColumnValue(ZoutDepartmentLimitEntityColumn, value); } }
        public bool ZoutShowDepartments { get { return GetColumnValue<bool>(ZoutShowDepartmentsEntityColumn); } set { SetColumnValue(ZoutShowDepartmentsEntityColumn, value); } }
        public bool ZoutShowHourBreakdown { get { return GetColumnValue<bool>(ZoutShowHourBreakdownEntityColumn); } set { SetColumnValue(ZoutShowHourBreakdownEntityColumn, value); } }
    }

    /// <summary>
    /// The concrete type that all descriptors above refer to; besides the inherited columns it adds
    /// relationships matched on CompanyCode.
    /// </summary>
    public class CompanyInfo : CompanyInfoDataRow
    {
        /// <summary>
        /// Protected; unlike the cash-drawer and comment entities, this type offers no Create
        /// factory, so company rows come from the persistence layer.
        /// </summary>
        protected CompanyInfo(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// GetParent takes this entity's CompanyCode descriptor first and the parent's second, and
        /// runs on every read with no caching here; for a company with code 12 it returns the AWSS3
        /// row whose CompanyCode is 12.
        /// </summary>
        public AWSS3 AWSS3 { get { return GetParent<AWSS3>(CompanyCodeEntityColumn, AWSS3.CompanyCodeEntityColumn); } }
        /// <summary>
        /// GetChildren takes the child's descriptor first and this entity's second, the reverse of
        /// GetParent above; for a company with code 12 the list holds the CompanyLabel rows whose
        /// CompanyCode is 12.
        /// </summary>
        public EntityList<CompanyLabel> CompanyLabels { get { return GetChildren<CompanyLabel>(CompanyLabel.CompanyCodeEntityColumn, CompanyCodeEntityColumn); } }
        /// <summary>
        /// Same pattern over CompanySettings; the property name keeps its double plural as written.
        /// </summary>
        public EntityList<CompanySettings> CompanySettingses { get { return GetChildren<CompanySettings>(CompanySettings.CompanyCodeEntityColumn, CompanyCodeEntityColumn); } }
        /// <summary>
        /// Same child lookup for InvGroup rows sharing this CompanyCode, rebuilt on every access.
        /// </summary>
        public EntityList<InvGroup> InvGroups { get { return GetChildren<InvGroup>(InvGroup.CompanyCodeEntityColumn, CompanyCodeEntityColumn); } }
    }
}
