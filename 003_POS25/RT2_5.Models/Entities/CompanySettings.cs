/*
 * Holds one company's operational switches and sizes as a persisted entity. Each property reads or
 * writes a single stored column through the base Entity, using a static EntityColumn descriptor.
 * Most values are bool feature and receipt toggles; a few are int levels, minimum lengths and
 * options, four page sizes are exposed as int?, and one string holds work-order detail text. The
 * static Create method is the entry point for a new row: the PersistenceManager builds the entity,
 * Create sets the company code, adds the entity to the manager and then logs the creation.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract layer that holds the column descriptors and accessors; CompanySettings is the
    /// concrete type the descriptors are registered against.
    /// </summary>
    public abstract class CompanySettingsDataRow : Entity
    {
        /// <summary>
        /// CompanyCode alone carries the extra true argument, which sets it apart from the other
        /// columns. Create assigns it before adding the entity, so a row made through Create is
        /// added already carrying its code.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CompanySettings), "CompanyCode", typeof(long), true);
        public static readonly EntityColumn BarcodeCheckDigitRetryEntityColumn = new EntityColumn(typeof(CompanySettings), "BarcodeCheckDigitRetry", typeof(bool));
        /// <summary>
        /// CartLayoutLevel is a plain int. This class does not limit its range, so any bounds are
        /// up to the code that reads it.
        /// </summary>
        public static readonly EntityColumn CartLayoutLevelEntityColumn = new EntityColumn(typeof(CompanySettings), "CartLayoutLevel", typeof(int));
        public static readonly EntityColumn ConsolidateWOPrintoutEntityColumn = new EntityColumn(typeof(CompanySettings), "ConsolidateWOPrintout", typeof(bool));
        /// <summary>
        /// CustomerSearchMinChar is an int with no check here; a value of 0 or a negative number is
        /// stored as given.
        /// </summary>
        public static readonly EntityColumn CustomerSearchMinCharEntityColumn = new EntityColumn(typeof(CompanySettings), "CustomerSearchMinChar", typeof(int));
        public static readonly EntityColumn EnableCommissionsEntityColumn = new EntityColumn(typeof(CompanySettings), "EnableCommissions", typeof(bool));
        public static readonly EntityColumn EnableNotificationsEntityColumn = new EntityColumn(typeof(CompanySettings), "EnableNotifications", typeof(bool));
        public static readonly EntityColumn EnablePriceLevelsEntityColumn = new EntityColumn(typeof(CompanySettings), "EnablePriceLevels", typeof(bool));
        public static readonly EntityColumn EnablePromotionsEntityColumn = new EntityColumn(typeof(CompanySettings), "EnablePromotions", typeof(bool));
        public static readonly EntityColumn EnableSoShippingEntityColumn = new EntityColumn(typeof(CompanySettings), "EnableSoShipping", typeof(bool));
        public static readonly EntityColumn EnableSpiffsEntityColumn = new EntityColumn(typeof(CompanySettings), "EnableSpiffs", typeof(bool));
        public static readonly EntityColumn EnableStorePriceEntityColumn = new EntityColumn(typeof(CompanySettings), "EnableStorePrice", typeof(bool));
        public static readonly EntityColumn EnableTaxCatgExemptionsEntityColumn = new EntityColumn(typeof(CompanySettings), "EnableTaxCatgExemptions", typeof(bool));
        public static readonly EntityColumn EnableTimecardPrintoutEntityColumn = new EntityColumn(typeof(CompanySettings), "EnableTimecardPrintout", typeof(bool));
        public static readonly EntityColumn HideBarcodeOnReceiptEntityColumn = new EntityColumn(typeof(CompanySettings), "HideBarcodeOnReceipt", typeof(bool));
        public static readonly EntityColumn HideLoyaltyOnReceiptEntityColumn = new EntityColumn(typeof(CompanySettings), "HideLoyaltyOnReceipt", typeof(bool));
        public static readonly EntityColumn HideStoreCreditOnReceiptEntityColumn = new EntityColumn(typeof(CompanySettings), "HideStoreCreditOnReceipt", typeof(bool));
        public static readonly EntityColumn ModernSoCompleteWarnPickedUpEntityColumn = new EntityColumn(typeof(CompanySettings), "ModernSoCompleteWarnPickedUp", typeof(bool));
        /// <summary>
        /// The four PageSize columns are declared typeof(int), but their properties below read and
        /// write int?. Callers therefore receive a nullable page size and must decide what a
        /// missing value means.
        /// </summary>
        public static readonly EntityColumn PageSizePOSCustomerListEntityColumn = new EntityColumn(typeof(CompanySettings), "PageSizePOSCustomerList", typeof(int));
        public static readonly EntityColumn PageSizePOSProductCatalogEntityColumn = new EntityColumn(typeof(CompanySettings), "PageSizePOSProductCatalog", typeof(int));
        public static readonly EntityColumn PageSizePOSProductListEntityColumn = new EntityColumn(typeof(CompanySettings), "PageSizePOSProductList", typeof(int));
        public static readonly EntityColumn PageSizePOSProductLookupEntityColumn = new EntityColumn(typeof(CompanySettings), "PageSizePOSProductLookup", typeof(int));
        public static readonly EntityColumn ShowARBalanceOnReceiptEntityColumn = new EntityColumn(typeof(CompanySettings), "ShowARBalanceOnReceipt", typeof(bool));
        public static readonly EntityColumn SORequireShipToEntityColumn = new EntityColumn(typeof(CompanySettings), "SORequireShipTo", typeof(bool));
        /// <summary>
        /// The meaning of the TransactionAuditOption int is not defined in this class; the value is
        /// stored and returned as is.
        /// </summary>
        public static readonly EntityColumn TransactionAuditOptionEntityColumn = new EntityColumn(typeof(CompanySettings), "TransactionAuditOption", typeof(int));
        public static readonly EntityColumn UseCustomerListPagedEntityColumn = new EntityColumn(typeof(CompanySettings), "UseCustomerListPaged", typeof(bool));
        public static readonly EntityColumn UseModernProductCreateEntityColumn = new EntityColumn(typeof(CompanySettings), "UseModernProductCreate", typeof(bool));
        public static readonly EntityColumn UseProductCatalogPagedEntityColumn = new EntityColumn(typeof(CompanySettings), "UseProductCatalogPaged", typeof(bool));
        /// <summary>
        /// WOUserDefinedDetails is the only string column, and this class passes its free text
        /// through unchanged.
        /// </summary>
        public static readonly EntityColumn WOUserDefinedDetailsEntityColumn = new EntityColumn(typeof(CompanySettings), "WOUserDefinedDetails", typeof(string));

        /// <summary>
        /// Protected and taking the DataRowBuilder that the persistence layer supplies; code
        /// outside this hierarchy reaches new rows through Create.
        /// </summary>
        protected CompanySettingsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Accessors go straight to the base Entity with the matching descriptor. No value is
        /// cached here, so every read reflects the row's current column value.
        /// </summary>
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool BarcodeCheckDigitRetry { get { return GetColumnValue<bool>(BarcodeCheckDigitRetryEntityColumn); } set { SetColumnValue(BarcodeCheckDigitRetryEntityColumn, value); } }
        public int CartLayoutLevel { get { return GetColumnValue<int>(CartLayoutLevelEntityColumn); } set { SetColumnValue(CartLayoutLevelEntityColumn, value); } }
        public bool ConsolidateWOPrintout { get { return GetColumnValue<bool>(ConsolidateWOPrintoutEntityColumn); } set { SetColumnValue(ConsolidateWOPrintoutEntityColumn, value); } }
        public int CustomerSearchMinChar { get { return GetColumnValue<int>(CustomerSearchMinCharEntityColumn); } set { SetColumnValue(CustomerSearchMinCharEntityColumn, value); } }
        public bool EnableCommissions { get { return GetColumnValue<bool>(EnableCommissionsEntityColumn); } set { SetColumnValue(EnableCommissionsEntityColumn, value); } }
        public bool EnableNotifications { get { return GetColumnValue<bool>(EnableNotificationsEntityColumn); } set { SetColumnValue(EnableNotificationsEntityColumn, value); } }
        public bool EnablePriceLevels { get { return GetColumnValue<bool>(EnablePriceLevelsEntityColumn); } set { SetColumnValue(EnablePriceLevelsEntityColumn, value); } }
        public bool EnablePromotions { get { return GetColumnValue<bool>(EnablePromotionsEntityColumn); } set { SetColumnValue(EnablePromotionsEntityColumn, value); } }
        public bool EnableSoShipping { get { return GetColumnValue<bool>(EnableSoShippingEntityColumn); } set { SetColumnValue(EnableSoShippingEntityColumn, value); } }
        public bool EnableSpiffs { get { return GetColumnValue<bool>(EnableSpiffsEntityColumn); } set { SetColumnValue(EnableSpiffsEntityColumn, value); } }
        public bool EnableStorePrice { get { return GetColumnValue<bool>(EnableStorePriceEntityColumn); } set { SetColumnValue(EnableStorePriceEntityColumn, value); } }
        public bool EnableTaxCatgExemptions { get { return GetColumnValue<bool>(EnableTaxCatgExemptionsEntityColumn); } set { SetColumnValue(EnableTaxCatgExemptionsEntityColumn, value); } }
        public bool EnableTimecardPrintout { get { return GetColumnValue<bool>(EnableTimecardPrintoutEntityColumn); } set { SetColumnValue(EnableTimecardPrintoutEntityColumn, value); } }
        public bool HideBarcodeOnReceipt { get { return GetColumnValue<bool>(HideBarcodeOnReceiptEntityColumn); } set { SetColumnValue(HideBarcodeOnReceiptEntityColumn, value); } }
        public bool HideLoyaltyOnReceipt { get { return GetColumnValue<bool>(HideLoyaltyOnReceiptEntityColumn); } set { SetColumnValue(HideLoyaltyOnReceiptEntityColumn, value); } }
        public bool HideStoreCreditOnReceipt { get { return GetColumnValue<bool>(HideStoreCreditOnReceiptEntityColumn); } set { SetColumnValue(HideStoreCreditOnReceiptEntityColumn, value); } }
        public bool ModernSoCompleteWarnPickedUp { get { return GetColumnValue<bool>(ModernSoCompleteWarnPickedUpEntityColumn); } set { SetColumnValue(ModernSoCompleteWarnPickedUpEntityColumn, value); } }
        /// <summary>
        /// Read with GetColumnValue&lt;int?&gt; over an int column. The property type allows null,
        /// which the non-paged int settings above cannot return.
        /// </summary>
        public int? PageSizePOSCustomerList { get { return GetColumnValue<int?>(PageSizePOSCustomerListEntityColumn); } set { SetColumnValue(PageSizePOSCustomerListEntityColumn, value); } }
        public int? PageSizePOSProductCatalog { get { return GetColumnValue<int?>(PageSizePOSProductCatalogEntityColumn); } set { SetColumnValue(PageSizePOSProductCatalogEntityColumn, value); } }
        public int? PageSizePOSProductList { get { return GetColumnValue<int?>(PageSizePOSProductListEntityColumn); } set { SetColumnValue(PageSizePOSProductListEntityColumn, value); } }
        public int? PageSizePOSProductLookup { get { return GetColumnValue<int?>(PageSizePOSProductLookupEntityColumn); } set { SetColumnValue(PageSizePOSProductLookupEntityColumn, value); } }
        public bool ShowARBalanceOnReceipt { get { return GetColumnValue<bool>(ShowARBalanceOnReceiptEntityColumn); } set { SetColumnValue(ShowARBalanceOnReceiptEntityColumn, value); } }
        public bool SORequireShipTo { get { return GetColumnValue<bool>(SORequireShipToEntityColumn); } set { SetColumnValue(SORequireShipToEntityColumn, value); } }
        public int TransactionAuditOption { get { return GetColumnValue<int>(TransactionAuditOptionEntityColumn); } set { SetColumnValue(TransactionAuditOptionEntityColumn, value); } }
        public bool UseCustomerListPaged { get { return GetColumnValue<bool>(UseCustomerListPagedEntityColumn); } set { SetColumnValue(UseCustomerListPagedEntityColumn, value); } }
        public bool UseModernProductCreate { get { return GetColumnValue<bool>(UseModernProductCreateEntityColumn); } set { SetColumnValue(UseModernProductCreateEntityColumn, value); } }
        public bool UseProductCatalogPaged { get { return GetColumnValue<bool>(UseProductCatalogPagedEntityColumn); } set { SetColumnValue(UseProductCatalogPagedEntityColumn, value); } }
        public string WOUserDefinedDetails { get { return GetColumnValue<string>(WOUserDefinedDetailsEntityColumn); } set { SetColumnValue(WOUserDefinedDetailsEntityColumn, value); } }
    }

    /// <summary>
    /// Concrete settings entity; besides the inherited accessors it adds only the Create factory.
    /// </summary>
    public class CompanySettings : CompanySettingsDataRow
    {
        protected CompanySettings(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Builds, registers and logs a settings row for companyCode in one call, then returns the
        /// entity so the caller can set further values. Every other column keeps whatever
        /// CreateEntity gave it. Calling Create twice with the same code adds two entities carrying
        /// that code, because nothing here checks for an existing row first.
        /// </summary>
        public static CompanySettings Create(PersistenceManager pm, long companyCode, ILoggingService logger, string loggingLevel)
        {
            // CreateEntity builds the object through the manager, which is how the protected
            // DataRowBuilder constructor gets called.
            CompanySettings entity = pm.CreateEntity<CompanySettings>();
            // The code is set before AddEntity, so the entity enters the manager already tied to
            // its company.
            entity.CompanyCode = companyCode;
            // Registers the entity with pm; until this call the entity is built but not added.
            pm.AddEntity(entity);
            // Logging comes last, after the code is set and the entity is added, so the logged
            // entity carries its final CompanyCode. The logger and loggingLevel are only passed
            // through to ModelLog.
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
