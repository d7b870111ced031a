/*
 * Declares the criteria objects used for searches. Each class derives from SearchDTOBase and
 * exposes nullable properties, so an unset criterion stays null and differs from a real value such
 * as 0 or false. A Filter attribute on a property names a column and, optionally, an EntityQueryOp
 * comparison other than the property's own name. NotFilter sets a property apart from the column
 * criteria. Constructors only prefill common keys, and every parameterless constructor leaves all
 * criteria null. ServicedItemSearchDTO alone adds logic: it maps a customer code of 0 to null.
 */
using System;
using System.Collections.Generic;
using IdeaBlade.Persistence;

namespace EntityServices.DTO
{
    /// <summary>
    /// A new instance leaves CompanyCode null; being a nullable long, an unset code stays distinct
    /// from a code of 0.
    /// </summary>
    public class CompanyLabelSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }
    }

    public class CustomerSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? CustomerCode { get; set; }

        public string CustomerId { get; set; }

        /// <summary>
        /// Nullable, so there are three states: null leaves the choice unset, while true and false
        /// are both explicit values.
        /// </summary>
        public bool? ExcludeInactive { get; set; }
    }

    public class DocTrailerTemplateSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Sets only CompanyCode; InvGroupId, ShowCompanyDefaultOnly and ExcludeInactive stay null
        /// until assigned.
        /// </summary>
        public DocTrailerTemplateSearchDTO(long? companyCode)
        {
            CompanyCode = companyCode;
        }

        /// <summary>
        /// Same as the one-argument form plus InvGroupId; passing null for either leaves that
        /// criterion unset, as the parameterless constructor does.
        /// </summary>
        public DocTrailerTemplateSearchDTO(long? companyCode, long? invGroupId)
        {
            CompanyCode = companyCode;
            InvGroupId = invGroupId;
        }

        /// <summary>
        /// Kept so the type can still be built with no arguments, for example with an object
        /// initializer, once the other constructors exist.
        /// </summary>
        public DocTrailerTemplateSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        /// <summary>
        /// Marked NotFilter, unlike its siblings, so it stays apart from the column criteria; the
        /// other three properties carry no attribute and go by their own names.
        /// </summary>
        [NotFilter]
        public bool? ShowCompanyDefaultOnly { get; set; }

        public bool? ExcludeInactive { get; set; }
    }

    public class EmailConfigSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Prefills CompanyCode only; Id, InvGroupId, TypeEnum and ExcludeInactive stay null.
        /// </summary>
        public EmailConfigSearchDTO(long? companyCode)
        {
            CompanyCode = companyCode;
        }

        public EmailConfigSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? Id { get; set; }

        public long? InvGroupId { get; set; }

        /// <summary>
        /// A nullable int rather than an enum type, so any integer can be assigned, including one
        /// no enum defines.
        /// </summary>
        public int? TypeEnum { get; set; }

        public bool? ExcludeInactive { get; set; }
    }

    /// <summary>
    /// Same property set as EmailConfigSearchDTO but a separate type, so changing one leaves the
    /// other as it is.
    /// </summary>
    public class EmailTemplateSearchDTO : SearchDTOBase
    {
        public EmailTemplateSearchDTO(long? companyCode)
        {
            CompanyCode = companyCode;
        }

        public EmailTemplateSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? Id { get; set; }

        public long? InvGroupId { get; set; }

        public int? TypeEnum { get; set; }

        public bool? ExcludeInactive { get; set; }
    }

    public class FillRequestSoSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Both ids are optional and independent; either may be set alone.
        /// </summary>
        public long? TransactionId { get; set; }

        public long? TransferDetailId { get; set; }
    }

    public class GetLastCompleteTransactionForWorkstationDTO : SearchDTOBase
    {
        public long? WorkstationId { get; set; }
    }

    public class GetPriceLevelFormulaSearchDTO : SearchDTOBase
    {
        public long? ProductId { get; set; }

        public int? PriceLevel { get; set; }
    }

    public class InvStoreQtySearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Parameter order is company, product, group, unlike procGetStoreQtyForTransferSearchDTO,
        /// which takes group before product; check positions when calling.
        /// </summary>
        public InvStoreQtySearchDTO(long? companyCode, long? productId, long? invGroupId)
        {
            CompanyCode = companyCode;
            ProductId = productId;
            InvGroupId = invGroupId;
        }

        public InvStoreQtySearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? ProductId { get; set; }

        public long? InvGroupId { get; set; }
    }

    public class PrinterLayoutSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? Id { get; set; }

        public long? InvGroupId { get; set; }

        /// <summary>
        /// Tagged Filter("PrinterTypeId"), so it stands for that column rather than its own name;
        /// renaming the property leaves the tagged column unchanged.
        /// </summary>
        [Filter("PrinterTypeId")]
        public int? TypeEnum { get; set; }

        public bool? ExcludeInactive { get; set; }
    }

    public class ProductVendorSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? ProductId { get; set; }

        public long? VendorId { get; set; }

        public bool? ExcludeInactive { get; set; }
    }

    public class SerialNumberAuditSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Prefills only CompanyCode; TransactionDetailId stays null.
        /// </summary>
        public SerialNumberAuditSearchDTO(long? companyCode)
        {
            CompanyCode = companyCode;
        }

        public SerialNumberAuditSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? TransactionDetailId { get; set; }
    }

    /// <summary>
    /// Unlike the audit search above, this one has no CompanyCode and no constructor, so every
    /// criterion starts null.
    /// </summary>
    public class SerialNumberSearchDTO : SearchDTOBase
    {
        public long? TransactionDetailId { get; set; }

        public long? ProductId { get; set; }

        public long? InvGroupId { get; set; }
    }

    public class ServicedItemAuditSearchDTO : SearchDTOBase
    {
        public long? ServicedItemId { get; set; }
    }

    public class ServicedItemSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Backing field for CustomerCode, whose setter rewrites 0 as null. Example: assigning 0
        /// reads back null, assigning 42 reads back 42, and null stays null.
        /// </summary>
        private long? _customerCode;

        /// <summary>
        /// A string, so an empty string and null are different values here; only null is the unset
        /// default.
        /// </summary>
        public string IdNumber { get; set; }

        /// <summary>The customer whose items are searched; 0, no customer, searches every customer's.</summary>
        public long? CustomerCode { get { return _customerCode; } set { _customerCode = value == 0 ? null : value; } }
    }

    public class Shift4SettingSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Prefills CompanyCode, the only criterion this type has.
        /// </summary>
        public Shift4SettingSearchDTO(long? companyCode)
        {
            CompanyCode = companyCode;
        }

        public Shift4SettingSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }
    }

    public class ShippingMethodSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public string DisplayName { get; set; }

        public bool? IsEnabled { get; set; }

        public long? WorkstationId { get; set; }
    }

    public class SmsTextTemplateSearchDTO : SearchDTOBase
    {
        public SmsTextTemplateSearchDTO(long? companyCode)
        {
            CompanyCode = companyCode;
        }

        public SmsTextTemplateSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        /// <summary>
        /// OrderTypeEnum and MessageTypeEnum are independent nullable ints; either can be set
        /// without the other.
        /// </summary>
        public int? OrderTypeEnum { get; set; }

        public int? MessageTypeEnum { get; set; }

        public bool? ExcludeInactive { get; set; }
    }

    public class TaxRateSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// State and ZIP are strings, so a ZIP with a leading zero such as "02134" keeps its zero.
        /// </summary>
        public TaxRateSearchDTO(string state, string zipCode)
        {
            State = state;
            ZipCode = zipCode;
        }

        public TaxRateSearchDTO()
        {
        }

        public string State { get; set; }

        public string ZipCode { get; set; }
    }

    public class TenderTypeSearchDTO : SearchDTOBase
    {
        public TenderTypeSearchDTO(long? companyCode)
        {
            CompanyCode = companyCode;
        }

        public TenderTypeSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        /// <summary>
        /// IsCustomTender and Accepted are nullable; false is a value of its own, distinct from the
        /// unset null.
        /// </summary>
        public bool? IsCustomTender { get; set; }

        public bool? Accepted { get; set; }
    }

    public class TransactionDetailSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? TransactionId { get; set; }
    }

    public class TransactionSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        /// <summary>
        /// Tagged Filter("Id"), so this property names the Id column rather than a TransactionId
        /// one.
        /// </summary>
        [Filter("Id")]
        public long? TransactionId { get; set; }

        public string TransactionNumber { get; set; }

        /// <summary>
        /// Each IncludeSpan_ flag is marked NotFilter, which keeps these six apart from the three
        /// column criteria above.
        /// </summary>
        [NotFilter]
        public bool? IncludeSpan_Cashier { get; set; }

        [NotFilter]
        public bool? IncludeSpan_Customer { get; set; }

        [NotFilter]
        public bool? IncludeSpan_ReceiptTender { get; set; }

        [NotFilter]
        public bool? IncludeSpan_TransactionAddress { get; set; }

        [NotFilter]
        public bool? IncludeSpan_TransactionDetail { get; set; }

        [NotFilter]
        public bool? IncludeSpan_WorkOrder { get; set; }
    }

    public class WebQtyPushRequestSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Prefills CompanyCode; InvGroupId and IsProcessed stay null.
        /// </summary>
        public WebQtyPushRequestSearchDTO(long? companyCode)
        {
            CompanyCode = companyCode;
        }

        public WebQtyPushRequestSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        public bool? IsProcessed { get; set; }
    }

    public class WorkOrderSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// A work order can be sought by Id, TransactionId or WorkOrderNum; none of them is
        /// required.
        /// </summary>
        public long? CompanyCode { get; set; }

        public long? Id { get; set; }

        public long? TransactionId { get; set; }

        public string WorkOrderNum { get; set; }
    }

    public class WorkstationPrinterLayoutSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? WorkstationId { get; set; }

        public string DisplayName { get; set; }

        public bool? IsEnabled { get; set; }
    }

    public class procCheckNewNotificationsSearchDTO : SearchDTOBase
    {
        public long? UserId { get; set; }

        public long? InvGroupId { get; set; }

        public long? WorkstationId { get; set; }
    }

    public class procCheckQtyRecordExistsSearchDTO : SearchDTOBase
    {
        public long? InvGroupId { get; set; }

        public long? ProductId { get; set; }
    }

    /// <summary>
    /// Every audit field is nullable and no constructor sets any of them, so callers assign each
    /// field they need.
    /// </summary>
    public class procCreateTransactionAuditSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        public long? WorkstationId { get; set; }

        public long? TransactionId { get; set; }

        public string TransactionNumber { get; set; }

        public long? TransactionDetailId { get; set; }

        public long? WorkOrderId { get; set; }

        public string WorkOrderNumber { get; set; }

        public long? WorkOrderDetailId { get; set; }

        public long? LoggenInUser { get; set; }

        public long? Cashier { get; set; }

        public long? ManagerOverrideId { get; set; }

        public bool? OverrideRequired { get; set; }

        public string AuditLog { get; set; }

        /// <summary>
        /// The UTC in the name is not enforced: a DateTime of any Kind can be assigned.
        /// </summary>
        public DateTime? AuditTimestampUTC { get; set; }

        public string RecoveryJSON { get; set; }
    }

    public class procDashboardSalesCompSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Prefills InvGroupId only; both date pairs stay null.
        /// </summary>
        public procDashboardSalesCompSearchDTO(long? invGroupId)
        {
            InvGroupId = invGroupId;
        }

        public procDashboardSalesCompSearchDTO()
        {
        }

        public long? InvGroupId { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// CompStartDate and CompEndDate form a second range beside StartDate and EndDate. Nothing
        /// here ties the two ranges together or requires a start to come before its end.
        /// </summary>
        public DateTime? CompStartDate { get; set; }

        public DateTime? CompEndDate { get; set; }
    }

    public class procGetGeneralLookupSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public bool? ExcludeInactive { get; set; }

        /// <summary>
        /// Each Include flag is a nullable bool of its own; setting one does not change the others.
        /// </summary>
        public bool? IncludeBrand { get; set; }

        public bool? IncludeCatg { get; set; }

        public bool? IncludeColor { get; set; }

        public bool? IncludeDept { get; set; }

        public bool? IncludeInvGroup { get; set; }

        public bool? IncludeReturnReason { get; set; }

        public bool? IncludeSubCatg { get; set; }

        public bool? IncludeVend { get; set; }
    }

    public class procGetHeldSalesOrderDetailSearchDTO : SearchDTOBase
    {
        public long? InvGroupId { get; set; }

        public bool? IgnoreDateRange { get; set; }

        public bool? IncludeOpen { get; set; }

        public bool? IncludeHeld { get; set; }

        public bool? IncludeRecalled { get; set; }

        public bool? IncludeClosed { get; set; }

        public bool? IncludeVoided { get; set; }

        /// <summary>
        /// StartDate_begin and StartDate_end are the two ends of one range; nothing here checks
        /// that begin comes before end.
        /// </summary>
        public DateTime? StartDate_begin { get; set; }

        public DateTime? StartDate_end { get; set; }
    }

    public class procGetStoreQtyForTransferSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Arguments go group first, then product, the reverse of InvStoreQtySearchDTO's order.
        /// </summary>
        public procGetStoreQtyForTransferSearchDTO(long? invGroupId, long? productId)
        {
            InvGroupId = invGroupId;
            ProductId = productId;
        }

        public procGetStoreQtyForTransferSearchDTO()
        {
        }

        public long? InvGroupId { get; set; }

        public long? ProductId { get; set; }
    }

    public class procGetTransferStyleItemsSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Takes company, sku, from and to in that order. FromInvGroupId and ToInvGroupId are both
        /// long?, so passing them in swapped order still compiles.
        /// </summary>
        public procGetTransferStyleItemsSearchDTO(long? companyCode, string sku, long? fromInvGroupId, long? toInvGroupId)
        {
            CompanyCode = companyCode;
            Sku = sku;
            FromInvGroupId = fromInvGroupId;
            ToInvGroupId = toInvGroupId;
        }

        public procGetTransferStyleItemsSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public string Sku { get; set; }

        public long? FromInvGroupId { get; set; }

        public long? ToInvGroupId { get; set; }
    }

    public class procNextTransferDefectiveSequenceSearchDTO : SearchDTOBase
    {
        public long? WorkstationId { get; set; }
    }

    public class procNextWorkOrderSequenceSearchDTO : SearchDTOBase
    {
        public long? InvGroupId { get; set; }
    }

    public class procStoreBarcodeSearchSearchDTO : SearchDTOBase
    {
        public long? InvGroupId { get; set; }

        public string Barcode { get; set; }
    }

    public class procStoreSalesByHourSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// transactionStatus comes before the two dates in this parameter list.
        /// </summary>
        public procStoreSalesByHourSearchDTO(long? companyCode, long? invGroupId, string transactionStatus, DateTime? startDate, DateTime? endDate)
        {
            CompanyCode = companyCode;
            InvGroupId = invGroupId;
            TransactionStatus = transactionStatus;
            StartDate = startDate;
            EndDate = endDate;
        }

        public procStoreSalesByHourSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        public string TransactionStatus { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }
    }

    public class procStoreTopProductSalesSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Same order as procStoreSalesByHourSearchDTO with top added last: company, group, status,
        /// start, end, top.
        /// </summary>
        public procStoreTopProductSalesSearchDTO(long? companyCode, long? invGroupId, string transactionStatus, DateTime? startDate, DateTime? endDate, int? top)
        {
            CompanyCode = companyCode;
            InvGroupId = invGroupId;
            TransactionStatus = transactionStatus;
            StartDate = startDate;
            EndDate = endDate;
            Top = top;
        }

        public procStoreTopProductSalesSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        public string TransactionStatus { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public int? Top { get; set; }
    }

    public class procTopEmployeesInInvGroupBySalesSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Here the dates come before transactionStatus, unlike the two store sales constructors
        /// above. With non-null arguments a mix-up fails to compile, because a string cannot fill a
        /// DateTime? slot.
        /// </summary>
        public procTopEmployeesInInvGroupBySalesSearchDTO(long? companyCode, long? invGroupId, DateTime? startDate, DateTime? endDate, string transactionStatus, int? top)
        {
            CompanyCode = companyCode;
            InvGroupId = invGroupId;
            StartDate = startDate;
            EndDate = endDate;
            TransactionStatus = transactionStatus;
            Top = top;
        }

        public procTopEmployeesInInvGroupBySalesSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string TransactionStatus { get; set; }

        public int? Top { get; set; }
    }

    public class procTopStoreProductQuantitiesSoldSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Same order as procTopEmployeesInInvGroupBySalesSearchDTO: dates, then status, then top.
        /// </summary>
        public procTopStoreProductQuantitiesSoldSearchDTO(long? companyCode, long? invGroupId, DateTime? startDate, DateTime? endDate, string transactionStatus, int? top)
        {
            CompanyCode = companyCode;
            InvGroupId = invGroupId;
            StartDate = startDate;
            EndDate = endDate;
            TransactionStatus = transactionStatus;
            Top = top;
        }

        public procTopStoreProductQuantitiesSoldSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string TransactionStatus { get; set; }

        public int? Top { get; set; }
    }

    public class procTotalStoreSalesByDateRangeSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Status comes before the dates, matching procStoreSalesByHourSearchDTO.
        /// </summary>
        public procTotalStoreSalesByDateRangeSearchDTO(long? companyCode, long? invGroupId, string transactionStatus, DateTime? startDate, DateTime? endDate)
        {
            CompanyCode = companyCode;
            InvGroupId = invGroupId;
            TransactionStatus = transactionStatus;
            StartDate = startDate;
            EndDate = endDate;
        }

        public procTotalStoreSalesByDateRangeSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        public string TransactionStatus { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }
    }

    public class viewCashDrawerCountSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        /// <summary>
        /// Both TimeStamp_ properties are tagged with the TimeStamp column, one GE and one LE, so
        /// together they give an inclusive range; either end can be left null.
        /// </summary>
        [Filter("TimeStamp", EntityQueryOp.GE)]
        public DateTime? TimeStamp_Start { get; set; }

        [Filter("TimeStamp", EntityQueryOp.LE)]
        public DateTime? TimeStamp_End { get; set; }
    }

    public class viewCustomerAddressSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Prefills CompanyCode; CustomerCode and ExcludeInactive stay null.
        /// </summary>
        public viewCustomerAddressSearchDTO(long? companyCode)
        {
            CompanyCode = companyCode;
        }

        public viewCustomerAddressSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? CustomerCode { get; set; }

        public bool? ExcludeInactive { get; set; }
    }

    public class viewCustomerByStoreSearchDTO : SearchDTOBase
    {
        public viewCustomerByStoreSearchDTO(long? companyCode)
        {
            CompanyCode = companyCode;
        }

        public viewCustomerByStoreSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }
    }

    public class viewDashboardByDeptSearchDTO : SearchDTOBase
    {
        public long? InvGroupId { get; set; }

        /// <summary>
        /// Untagged, unlike the date ranges elsewhere in this file, which carry a Filter operator.
        /// </summary>
        public DateTime? SaleDate { get; set; }
    }

    /// <summary>
    /// Carries the same two properties as viewDashboardByDeptSearchDTO, but in a separate type.
    /// </summary>
    public class viewDashboardByHourSearchDTO : SearchDTOBase
    {
        public long? InvGroupId { get; set; }

        public DateTime? SaleDate { get; set; }
    }

    public class viewDashboardDailyStatsSearchDTO : SearchDTOBase
    {
        public viewDashboardDailyStatsSearchDTO(long? companyCode)
        {
            CompanyCode = companyCode;
        }

        public viewDashboardDailyStatsSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        /// <summary>
        /// EndDate_begin and EndDate both point at the EndDate column, the first with GE and the
        /// second with LE, so the property called EndDate is the upper bound, not an exact match.
        /// </summary>
        [Filter("EndDate", EntityQueryOp.GE)]
        public DateTime? EndDate_begin { get; set; }

        [Filter("EndDate", EntityQueryOp.LE)]
        public DateTime? EndDate { get; set; }
    }

    public class viewEmployeeUsernameSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        public bool? ExcludeInactive { get; set; }
    }

    public class viewEpsHistorySearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        /// <summary>
        /// Both tags name TransactionDate, so StartDate and EndDate bound that column with GE and
        /// LE.
        /// </summary>
        [Filter("TransactionDate", EntityQueryOp.GE)]
        public DateTime? StartDate { get; set; }

        [Filter("TransactionDate", EntityQueryOp.LE)]
        public DateTime? EndDate { get; set; }
    }

    public class viewGetDefectiveQtysSearchDTO : SearchDTOBase
    {
        public long? InvGroupId { get; set; }
    }

    public class viewHeldSalesDetailSearchDTO : SearchDTOBase
    {
        public long? InvGroupId { get; set; }
    }

    public class viewInvGroupBarcodeSearchDTO : SearchDTOBase
    {
        public viewInvGroupBarcodeSearchDTO(long? companyCode, string barcode)
        {
            CompanyCode = companyCode;
            Barcode = barcode;
        }

        public viewInvGroupBarcodeSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        public string Barcode { get; set; }

        /// <summary>
        /// Tagged with ProductInactive and NE, so an assigned value is paired with a not-equal
        /// comparison on that column; for true the tag describes ProductInactive NE true.
        /// </summary>
        [Filter("ProductInactive", EntityQueryOp.NE)]
        public bool? ExcludeInactive { get; set; }
    }

    public class viewPOSFindTransactionSearchDTO : SearchDTOBase
    {
        public long? InvGroupId { get; set; }

        public long? CustomerCode { get; set; }

        /// <summary>
        /// Follows the same pattern as ExcludeInactive above, pairing the value with IsReturned
        /// through NE.
        /// </summary>
        [Filter("IsReturned", EntityQueryOp.NE)]
        public bool? ExcludeReturned { get; set; }

        public string TransactionStatus { get; set; }

        /// <summary>
        /// Untagged, so the _exclude suffix is only part of the name; no attribute here marks it as
        /// a not-equal comparison.
        /// </summary>
        public long? TransactionTypeId_exclude { get; set; }

        /// <summary>
        /// Marked NotFilter, so it is set apart from the column criteria; callers must use the
        /// spelling as written.
        /// </summary>
        [NotFilter]
        public int? ElligableDays { get; set; }
    }

    public class viewProductLastSoldSearchDTO : SearchDTOBase
    {
        public long? InvGroupId { get; set; }
    }

    public class viewProductSalesSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        /// <summary>
        /// Both bounds point at the EndDate column, so StartDate here is the lower bound on
        /// EndDate, not a StartDate column.
        /// </summary>
        [Filter("EndDate", EntityQueryOp.GE)]
        public DateTime? StartDate { get; set; }

        [Filter("EndDate", EntityQueryOp.LE)]
        public DateTime? EndDate { get; set; }
    }

    public class viewProductSkuExtendedListSearchDTO : SearchDTOBase
    {
        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public bool? Inactive { get; set; }
    }

    public class viewProductVendorSimpleSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Prefills VendorId, the only criterion this type has.
        /// </summary>
        public viewProductVendorSimpleSearchDTO(long? vendorId)
        {
            VendorId = vendorId;
        }

        public viewProductVendorSimpleSearchDTO()
        {
        }

        public long? VendorId { get; set; }
    }

    public class viewPromotionFullDetailSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        public bool? ExcludeInactive { get; set; }

        /// <summary>
        /// StartBeforeDate applies LE to StartDate and EndAfterDate applies GE to EndDate. Set both
        /// to the same moment and the pair describes rows whose start-to-end span contains that
        /// moment.
        /// </summary>
        [Filter("StartDate", EntityQueryOp.LE)]
        public DateTime? StartBeforeDate { get; set; }

        [Filter("EndDate", EntityQueryOp.GE)]
        public DateTime? EndAfterDate { get; set; }
    }

    public class viewPurchaseOrderFullDetailSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Prefills PurchaseOrderId, the only criterion this type has.
        /// </summary>
        public viewPurchaseOrderFullDetailSearchDTO(long? purchaseOrderId)
        {
            PurchaseOrderId = purchaseOrderId;
        }

        public viewPurchaseOrderFullDetailSearchDTO()
        {
        }

        public long? PurchaseOrderId { get; set; }
    }

    public class viewQtyAdjustSearchDTO : SearchDTOBase
    {
        /// <summary>
        /// Prefills company and group; ExcludeInactive stays null.
        /// </summary>
        public viewQtyAdjustSearchDTO(long? companyCode, long? invGroupId)
        {
            CompanyCode = companyCode;
            InvGroupId = invGroupId;
        }

        public viewQtyAdjustSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        public bool? ExcludeInactive { get; set; }
    }

    public class viewQuickBooksUnpaidInvoiceSearchDTO : SearchDTOBase
    {
        public viewQuickBooksUnpaidInvoiceSearchDTO(long? companyCode)
        {
            CompanyCode = companyCode;
        }

        public viewQuickBooksUnpaidInvoiceSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? CustomerCode { get; set; }

        /// <summary>
        /// Marked NotFilter, unlike CompanyCode and CustomerCode.
        /// </summary>
        [NotFilter]
        public bool? ExcludeFullyPaid { get; set; }
    }

    public class viewStoreProductListItemsSearchDTO : SearchDTOBase
    {
        public viewStoreProductListItemsSearchDTO(long? invGroupId)
        {
            InvGroupId = invGroupId;
        }

        public viewStoreProductListItemsSearchDTO()
        {
        }

        public long? InvGroupId { get; set; }

        /// <summary>
        /// Tagged GT, a strict comparison, where the other date tags in this file use GE or LE, so
        /// a value exactly equal to ModifyDate falls outside it.
        /// </summary>
        [Filter("ModifyDate", EntityQueryOp.GT)]
        public DateTime? ModifyDate { get; set; }
    }

    public class viewTimeCardSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        /// <summary>
        /// Both ClockInDateTime_ properties bound the ClockInDateTime column, one with GE and one
        /// with LE.
        /// </summary>
        [Filter("ClockInDateTime", EntityQueryOp.GE)]
        public DateTime? ClockInDateTime_StartDate { get; set; }

        [Filter("ClockInDateTime", EntityQueryOp.LE)]
        public DateTime? ClockInDateTime_EndDate { get; set; }
    }

    public class viewTransQtysToDeductSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? TransactionId { get; set; }

        public bool? ExcludeNonInventory { get; set; }
    }

    public class viewTransactionFullDetailSearchDTO : SearchDTOBase
    {
        public viewTransactionFullDetailSearchDTO(long? companyCode)
        {
            CompanyCode = companyCode;
        }

        public viewTransactionFullDetailSearchDTO()
        {
        }

        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        public long? WorkstationId { get; set; }

        /// <summary>
        /// FilterDate_start and FilterDate_end both bound the EndDate column, not a FilterDate one.
        /// </summary>
        [Filter("EndDate", EntityQueryOp.GE)]
        public DateTime? FilterDate_start { get; set; }

        [Filter("EndDate", EntityQueryOp.LE)]
        public DateTime? FilterDate_end { get; set; }

        /// <summary>
        /// A list tagged with In, so it holds several allowed TransactionStatus values at once. It
        /// stays null until assigned, and an empty list is a different value from null.
        /// </summary>
        [Filter("TransactionStatus", EntityQueryOp.In)]
        public List<string> TransactionStatuses { get; set; }
    }

    public class viewTransactionSummarySearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        /// <summary>
        /// Follows the same In pattern as TransactionStatuses above, under the name StatusList.
        /// </summary>
        [Filter("TransactionStatus", EntityQueryOp.In)]
        public List<string> StatusList { get; set; }

        public bool? IsVoided { get; set; }

        public long? TransactionTypeId { get; set; }

        /// <summary>
        /// StartDate_start and StartDate_End bound the StartDate column; the suffixes differ in
        /// casing, and callers must match them exactly.
        /// </summary>
        [Filter("StartDate", EntityQueryOp.GE)]
        public DateTime? StartDate_start { get; set; }

        [Filter("StartDate", EntityQueryOp.LE)]
        public DateTime? StartDate_End { get; set; }
    }

    public class viewTransactionTenderSearchDTO : SearchDTOBase
    {
        public long? CompanyCode { get; set; }

        public long? InvGroupId { get; set; }

        /// <summary>
        /// As in viewEpsHistorySearchDTO, StartDate and EndDate bound TransactionDate.
        /// </summary>
        [Filter("TransactionDate", EntityQueryOp.GE)]
        public DateTime? StartDate { get; set; }

        [Filter("TransactionDate", EntityQueryOp.LE)]
        public DateTime? EndDate { get; set; }
    }

    public class viewUomSubItemQtySearchDTO : SearchDTOBase
    {
        public long? InvGroupId { get; set; }
    }
}
