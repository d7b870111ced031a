using EntityServices.DTO;
using RT2_5.Models;

namespace EntityServices.Services
{
    public partial class ArAuditService : EntityServiceBase<ArAudit>
    {
    }

    public partial class CompanyInfoService : EntityServiceBase<CompanyInfo>
    {
    }

    public partial class CompanyLabelService : EntityServiceBase<CompanyLabel, CompanyLabelSearchDTO>
    {
    }

    public partial class CustomerService : EntityServiceBase<Customer, CustomerSearchDTO>
    {
    }

    public partial class DataCapSettingsService : EntityServiceBase<DataCapSettings>
    {
    }

    public partial class DocTrailerTemplateService : EntityServiceBase<DocTrailerTemplate, DocTrailerTemplateSearchDTO>
    {
    }

    public partial class EmailConfigService : EntityServiceBase<EmailConfig, EmailConfigSearchDTO>
    {
    }

    public partial class EmailTemplateService : EntityServiceBase<EmailTemplate, EmailTemplateSearchDTO>
    {
    }

    public partial class EmployeeService : EntityServiceBase<Employee>
    {
    }

    public partial class FillRequestSoService : EntityServiceBase<FillRequestSo, FillRequestSoSearchDTO>
    {
    }

    public partial class GetLastCompleteTransactionIdForWorkstationService : EntityServiceBase<Transaction, GetLastCompleteTransactionForWorkstationDTO>
    {
    }

    public partial class GetPriceLevelFormulaService : EntityServiceBase<GetPriceLevelFormula, GetPriceLevelFormulaSearchDTO>
    {
    }

    public partial class InvGroupService : EntityServiceBase<InvGroup>
    {
    }

    public partial class InvStoreQtyService : EntityServiceBase<InvStoreQty, InvStoreQtySearchDTO>
    {
    }

    public partial class LayoutService : EntityServiceBase<Layout>
    {
    }

    public partial class OrderStatusService : EntityServiceBase<OrderStatus>
    {
    }

    public partial class OrderTypeService : EntityServiceBase<OrderType>
    {
    }

    public partial class PoleDisplaySettingsService : EntityServiceBase<PoleDisplaySettings>
    {
    }

    public partial class PrinterLayoutService : EntityServiceBase<PrinterLayout, PrinterLayoutSearchDTO>
    {
    }

    public partial class ProductService : EntityServiceBase<Product>
    {
    }

    public partial class ProductStatusService : EntityServiceBase<ProductStatus>
    {
    }

    public partial class ProductVendorService : EntityServiceBase<ProductVendor, ProductVendorSearchDTO>
    {
    }

    public partial class PurchaseOrderService : EntityServiceBase<PurchaseOrder>
    {
    }

    public partial class ReceiptTenderService : EntityServiceBase<ReceiptTender>
    {
    }

    public partial class ReturnTypeService : EntityServiceBase<ReturnType>
    {
    }

    public partial class SerialNumberAuditService : EntityServiceBase<SerialNumberAudit, SerialNumberAuditSearchDTO>
    {
    }

    public partial class SerialNumberService : EntityServiceBase<SerialNumber, SerialNumberSearchDTO>
    {
    }

    public partial class ServicedItemService : EntityServiceBase<ServicedItem, ServicedItemSearchDTO>
    {
    }

    public partial class Shift4SettingService : EntityServiceBase<Shift4Setting, Shift4SettingSearchDTO>
    {
    }

    public partial class ShippingMethodService : EntityServiceBase<ShippingMethod, ShippingMethodSearchDTO>
    {
    }

    public partial class SmsTextTemplateService : EntityServiceBase<SmsTextTemplate, SmsTextTemplateSearchDTO>
    {
    }

    public partial class TaxRateService : EntityServiceBase<TaxRate, TaxRateSearchDTO>
    {
    }

    public partial class TenderTypeService : EntityServiceBase<TenderType, TenderTypeSearchDTO>
    {
    }

    public partial class TimecardService : EntityServiceBase<Timecard>
    {
    }

    public partial class TransactionAddressService : EntityServiceBase<TransactionAddress>
    {
    }

    public partial class TransactionCommissionService : EntityServiceBase<TransactionCommission>
    {
    }

    public partial class TransactionDetailService : EntityServiceBase<TransactionDetail, TransactionDetailSearchDTO>
    {
    }

    public partial class TransactionDetailSpiffService : EntityServiceBase<TransactionDetailSpiff>
    {
    }

    public partial class TransactionService : EntityServiceBase<Transaction, TransactionSearchDTO>
    {
    }

    public partial class TransactionTypeService : EntityServiceBase<TransactionType>
    {
    }

    public partial class TransferDetailService : EntityServiceBase<TransferDetail>
    {
    }

    public partial class TransferService : EntityServiceBase<Transfer>
    {
    }

    public partial class ViewInvStoreQtyAuditService : EntityServiceBase<viewInvStoreQtyAudit>
    {
    }

    public partial class ViewInvStoreQtyService : EntityServiceBase<viewInvStoreQty>
    {
    }

    public partial class WebQtyPushRequestService : EntityServiceBase<WebQtyPushRequest, WebQtyPushRequestSearchDTO>
    {
    }

    public partial class WorkOrderDetailService : EntityServiceBase<WorkOrderDetail>
    {
    }

    public partial class WorkOrderService : EntityServiceBase<WorkOrder, WorkOrderSearchDTO>
    {
    }

    public partial class WorkstationPrinterLayoutService : EntityServiceBase<WorkstationPrinterLayout, WorkstationPrinterLayoutSearchDTO>
    {
    }

    public partial class WorkstationService : EntityServiceBase<Workstation>
    {
    }

    public partial class procCheckQtyRecordExistsService : EntityServiceBase<procCheckQtyRecordExists, procCheckQtyRecordExistsSearchDTO>
    {
    }

    public partial class procDashboardSalesCompService : EntityServiceBase<procDashboardSalesComp, procDashboardSalesCompSearchDTO>
    {
    }

    public partial class procGetFactor4RequestIdAndIncrementService : EntityServiceBase<procGetFactor4RequestIdAndIncrement>
    {
    }

    public partial class procGetGeneralLookupService : EntityServiceBase<procGetGeneralLookup, procGetGeneralLookupSearchDTO>
    {
    }

    public partial class procGetHeldSalesOrderDetailService : EntityServiceBase<procGetHeldSalesOrderDetails, procGetHeldSalesOrderDetailSearchDTO>
    {
    }

    public partial class procGetStoreQtyForTransferService : EntityServiceBase<procGetStoreQtyForTransfer, procGetStoreQtyForTransferSearchDTO>
    {
    }

    public partial class procGetTransferStyleItemService : EntityServiceBase<procGetTransferStyleItem, procGetTransferStyleItemsSearchDTO>
    {
    }

    public partial class procNextTransferDefectiveSequenceService : EntityServiceBase<procNextTransferDefectiveSequence, procNextTransferDefectiveSequenceSearchDTO>
    {
    }

    public partial class procNextWorkOrderSequenceService : EntityServiceBase<procNextWorkOrderSequence, procNextWorkOrderSequenceSearchDTO>
    {
    }

    public partial class procStoreBarcodeSearchService : EntityServiceBase<procStoreBarcodeSearch, procStoreBarcodeSearchSearchDTO>
    {
    }

    public partial class procStoreSalesByHourService : EntityServiceBase<procStoreSalesByHour, procStoreSalesByHourSearchDTO>
    {
    }

    public partial class procStoreTopProductSalesService : EntityServiceBase<procStoreTopProductSales, procStoreTopProductSalesSearchDTO>
    {
    }

    public partial class procTopEmployeesInInvGroupBySalesService : EntityServiceBase<procTopEmployeesInInvGroupBySales, procTopEmployeesInInvGroupBySalesSearchDTO>
    {
    }

    public partial class procTopStoreProductQuantitiesSoldService : EntityServiceBase<procTopStoreProductQuantitiesSold, procTopStoreProductQuantitiesSoldSearchDTO>
    {
    }

    public partial class procTotalStoreSalesByDateRangeService : EntityServiceBase<procTotalStoreSalesByDateRange, procTotalStoreSalesByDateRangeSearchDTO>
    {
    }

    public partial class viewCashDrawerCountService : EntityServiceBase<viewCashDrawerCount, viewCashDrawerCountSearchDTO>
    {
    }

    public partial class viewCustomerAddressService : EntityServiceBase<viewCustomerAddress, viewCustomerAddressSearchDTO>
    {
    }

    public partial class viewCustomerByStoreService : EntityServiceBase<viewCustomerByStore, viewCustomerByStoreSearchDTO>
    {
    }

    public partial class viewCustomerPrimaryDetailService : EntityServiceBase<viewCustomerPrimaryDetail, CustomerSearchDTO>
    {
    }

    public partial class viewCustomerSalesHistoryTotalService : EntityServiceBase<viewCustomerSalesHistoryTotal>
    {
    }

    public partial class viewDashboardByDeptService : EntityServiceBase<viewDashboardByDept, viewDashboardByDeptSearchDTO>
    {
    }

    public partial class viewDashboardByHourService : EntityServiceBase<viewDashboardByHour, viewDashboardByHourSearchDTO>
    {
    }

    public partial class viewDashboardDailyStatsService : EntityServiceBase<viewDashboardDailyStats, viewDashboardDailyStatsSearchDTO>
    {
    }

    public partial class viewEmployeeUsernameService : EntityServiceBase<viewEmployeeUsername, viewEmployeeUsernameSearchDTO>
    {
    }

    public partial class viewEpsHistoryService : EntityServiceBase<viewEpsHistory, viewEpsHistorySearchDTO>
    {
    }

    public partial class viewFillRequestSoService : EntityServiceBase<viewFillRequestSo>
    {
    }

    public partial class viewGetDefectiveQtysService : EntityServiceBase<viewGetDefectiveQtys, viewGetDefectiveQtysSearchDTO>
    {
    }

    public partial class viewGetProductForWorkOrderService : EntityServiceBase<viewGetProductForWorkOrder>
    {
    }

    public partial class viewHeldSalesDetailService : EntityServiceBase<viewHeldSalesDetail, viewHeldSalesDetailSearchDTO>
    {
    }

    public partial class viewInvGroupBarcodeSearchService : EntityServiceBase<viewInvGroupBarcodeSearch, viewInvGroupBarcodeSearchDTO>
    {
    }

    public partial class viewInvGroupDetailsService : EntityServiceBase<viewInvGroupDetails>
    {
    }

    public partial class viewInvStoreQtyService : EntityServiceBase<viewInvStoreQty>
    {
    }

    public partial class viewPOSFindTransactionService : EntityServiceBase<viewPOSFindTransaction, viewPOSFindTransactionSearchDTO>
    {
    }

    public partial class viewProductCatalogService : EntityServiceBase<viewProductCatalog>
    {
    }

    public partial class viewProductCompanyQtyService : EntityServiceBase<viewProductCompanyQty>
    {
    }

    public partial class viewProductLastSoldService : EntityServiceBase<viewProductLastSold, viewProductLastSoldSearchDTO>
    {
    }

    public partial class viewProductListHOService : EntityServiceBase<viewProductListHO>
    {
    }

    public partial class viewProductListLiteService : EntityServiceBase<viewProductListLite>
    {
    }

    public partial class viewProductPriceBookService : EntityServiceBase<viewProductPriceBook>
    {
    }

    public partial class viewProductSalesService : EntityServiceBase<viewProductSales, viewProductSalesSearchDTO>
    {
    }

    public partial class viewProductSkuExtendedListService : EntityServiceBase<viewProductSkuExtendedList, viewProductSkuExtendedListSearchDTO>
    {
    }

    public partial class viewProductVendorSimpleService : EntityServiceBase<viewProductVendorSimple, viewProductVendorSimpleSearchDTO>
    {
    }

    public partial class viewProductsForTransferService : EntityServiceBase<viewProductsForTransfer>
    {
    }

    public partial class viewPromotionFullDetailService : EntityServiceBase<viewPromotionFullDetail, viewPromotionFullDetailSearchDTO>
    {
    }

    public partial class viewPurchaseOrderFullDetailService : EntityServiceBase<viewPurchaseOrdersFullDetail, viewPurchaseOrderFullDetailSearchDTO>
    {
    }

    public partial class viewQtyAdjustService : EntityServiceBase<viewQtyAdjust, viewQtyAdjustSearchDTO>
    {
    }

    public partial class viewQtyOtherStoresService : EntityServiceBase<viewQtyOtherStores>
    {
    }

    public partial class viewQuickBooksUnpaidInvoiceService : EntityServiceBase<viewQuickBooksUnpaidInvoice, viewQuickBooksUnpaidInvoiceSearchDTO>
    {
    }

    public partial class viewReceivingFullDetailService : EntityServiceBase<viewReceivingFullDetail>
    {
    }

    public partial class viewSerialNumberAuditService : EntityServiceBase<viewSerialNumberAudit>
    {
    }

    public partial class viewServicedItemAuditService : EntityServiceBase<viewServicedItemAudit, ServicedItemAuditSearchDTO>
    {
    }

    public partial class viewServicedItemService : EntityServiceBase<viewServicedItem, ServicedItemSearchDTO>
    {
    }

    public partial class viewSimpleInvGroupQtyListService : EntityServiceBase<viewSimpleInvGroupQtyList>
    {
    }

    public partial class viewStoreProductListItemsService : EntityServiceBase<viewStoreProductListItems, viewStoreProductListItemsSearchDTO>
    {
    }

    public partial class viewTimeCardService : EntityServiceBase<viewTimeCard, viewTimeCardSearchDTO>
    {
    }

    public partial class viewTransQtysToDeductService : EntityServiceBase<viewTransQtysToDeduct, viewTransQtysToDeductSearchDTO>
    {
    }

    public partial class viewTransactionBinInfoService : EntityServiceBase<viewTransactionBinInfo>
    {
    }

    public partial class viewTransactionFullDetailService : EntityServiceBase<viewTransactionFullDetail, viewTransactionFullDetailSearchDTO>
    {
    }

    public partial class viewTransactionShippingDetailService : EntityServiceBase<viewTransactionShippingDetail>
    {
    }

    public partial class viewTransactionSummaryService : EntityServiceBase<viewTransactionSummary, viewTransactionSummarySearchDTO>
    {
    }

    public partial class viewTransactionTenderService : EntityServiceBase<viewTransactionTender, viewTransactionTenderSearchDTO>
    {
    }

    public partial class viewTransferFullDetailService : EntityServiceBase<viewTransferFullDetail>
    {
    }

    public partial class viewUomQtyProductDetailService : EntityServiceBase<viewUomQtyProductDetail>
    {
    }

    public partial class viewUomSubItemQtyService : EntityServiceBase<viewUomSubItemQty, viewUomSubItemQtySearchDTO>
    {
    }

    public partial class viewWODMinimalService : EntityServiceBase<viewWODMinimal>
    {
    }

    public partial class viewWorkOrderLiteService : EntityServiceBase<viewWorkOrderLite>
    {
    }

    public partial class viewWorkstationDrawerIsOpenService : EntityServiceBase<viewWorkstationDrawerIsOpen>
    {
    }
}
