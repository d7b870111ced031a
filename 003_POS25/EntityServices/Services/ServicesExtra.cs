/*
 * Adds query methods to the entity services. Most are thin wrappers that hand GetBy pairs of
 * column name and value, or build an RdbQuery with AddClause and read it through ToEntityList, all
 * through the PersistenceManager the caller passes in. A few do more. The dashboard methods turn
 * named periods into start and end dates written into the search DTO. The barcode search widens
 * one scan into the forms it may be stored in. The transaction and line searches run follow-up
 * queries on the ids they found.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Models;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    public partial class DataCapSettingsService
    {
        /// <summary>
        /// Column names go to GetBy as strings beside their values, so renaming a property is not
        /// checked by the compiler; First reduces the matching rows to a single settings entity.
        /// </summary>
        public DataCapSettings GetByWorkstationEnableCredit(PersistenceManager pm, long workstationId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return First(pm, GetBy(pm, logger, strategy, loggingLevel, "WorkstationId", workstationId, "EnableCredit", true));
        }

        /// <summary>
        /// Same pairing as the credit lookup, filtered on the loyalty flag instead.
        /// </summary>
        public DataCapSettings GetByWorkstationEnableLoyalty(PersistenceManager pm, long workstationId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return First(pm, GetBy(pm, logger, strategy, loggingLevel, "WorkstationId", workstationId, "EnableLoyalty", true));
        }

        public DataCapSettings GetByWorkstationEnablePrePaid(PersistenceManager pm, long workstationId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return First(pm, GetBy(pm, logger, strategy, loggingLevel, "WorkstationId", workstationId, "EnablePrePaid", true));
        }

        /// <summary>
        /// Unlike the three flag lookups, this returns every settings row of the workstation, not
        /// one.
        /// </summary>
        public EntityList<DataCapSettings> GetByWorkstationId(PersistenceManager pm, long workstationId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "WorkstationId", workstationId);
        }
    }

    public partial class EmailConfigService
    {
        /// <summary>The settings of the search's store, or the company-wide ones (kept with no store) when the search names no store.</summary>
        public EntityList<EmailConfig> GetByInvGroupId(PersistenceManager pm, EmailConfigSearchDTO search, ILoggingService logger, QueryStrategy strategy, string loggingLevel,
            ExCoreInfo exCoreInfo)
        {
            // The store filter runs in memory on what SearchBy returns and compares nullable
            // longs: a search with no InvGroupId keeps only rows with no InvGroupId, and a search
            // for store 7 keeps only store 7's rows.
            return new EntityList<EmailConfig>(SearchBy(pm, search, logger, strategy, loggingLevel).Where(c => c.Value<long?>("InvGroupId") == search.InvGroupId));
        }
    }

    public partial class FillRequestSoService
    {
        public EntityList<FillRequestSo> GetByPoDetailIdList(PersistenceManager pm, IEnumerable<long> ids, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // The whole id list is passed as the value of the PurchaseOrderDetailId pair; the
            // transfer lookup below does the same on TransferDetailId.
            return GetBy(pm, logger, strategy, loggingLevel, "PurchaseOrderDetailId", ids);
        }

        public EntityList<FillRequestSo> GetByTransferDetailIdList(PersistenceManager pm, IEnumerable<long> ids, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "TransferDetailId", ids);
        }
    }

    public partial class GetLastCompleteTransactionIdForWorkstationService
    {
        /// <summary>The workstation's most recently completed transaction (one row, or none).</summary>
        public override EntityList<Transaction> SearchBy(PersistenceManager pm, GetLastCompleteTransactionForWorkstationDTO dto, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // The query filters on workstation and status, but the sort and the cut to one row
            // happen in memory, so every completed transaction of the workstation is read before
            // one is kept.
            var query = new RdbQuery(typeof(Transaction));
            query.AddClause("WorkstationId", EntityQueryOp.EQ, dto.WorkstationId);
            query.AddClause("TransactionStatus", EntityQueryOp.EQ, "Complete");
            // Rows with an Id of zero or less are dropped; ties on EndDate go to the higher Id, so
            // of two sales ending together the one with the larger Id is returned.
            var last = ToEntityList(pm, logger, query, strategy, loggingLevel).Where(t => t.Id > 0).OrderByDescending(t => t.EndDate).ThenByDescending(t => t.Id).Take(1);
            return new EntityList<Transaction>(last);
        }
    }

    public partial class InvStoreQtyService
    {
        /// <summary>
        /// Two column/value pairs: ProductId takes the whole id list, InvGroupId the one store.
        /// </summary>
        public EntityList<InvStoreQty> GetByProductIdListStore(PersistenceManager pm, IEnumerable<long> productIds, long invGroupId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "ProductId", productIds, "InvGroupId", invGroupId);
        }

        /// <summary>The store rows of the products; a read that fails is tried again up to attempts times.</summary>
        public EntityList<InvStoreQty> getByIdListAndInvGroupId(PersistenceManager pm, IEnumerable<long> productIds, long invGroupId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel, int attempts = 1)
        {
            // The read is wrapped in a lambda so Retry can run it again instead of reusing a
            // finished result; attempts defaults to 1.
            return Retry(attempts, logger, () => GetByProductIdListStore(pm, productIds, invGroupId, logger, strategy, loggingLevel));
        }
    }

    public partial class ViewInvStoreQtyService
    {
        public EntityList<viewInvStoreQty> GetBySkuExtendedList(PersistenceManager pm, IEnumerable<string> skuExtendeds, long invGroupId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "SkuExtended", skuExtendeds, "InvGroupId", invGroupId);
        }

        public EntityList<viewInvStoreQty> getByIdListAndInvGroupId(PersistenceManager pm, IEnumerable<long> productIds, long invGroupId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel, int attempts = 1)
        {
            // Same retry pattern, with the query built inline on the view's ProductId column
            // instead of through a named lookup.
            return Retry(attempts, logger, () => GetBy(pm, logger, strategy, loggingLevel, "ProductId", productIds, "InvGroupId", invGroupId));
        }
    }

    public partial class viewInvStoreQtyService
    {
        /// <summary>
        /// Same pairs as the ViewInvStoreQtyService lookup of the same name, on the class spelled
        /// with a lowercase v.
        /// </summary>
        public EntityList<viewInvStoreQty> GetBySkuExtendedList(PersistenceManager pm, IEnumerable<string> skuExtendeds, long invGroupId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "SkuExtended", skuExtendeds, "InvGroupId", invGroupId);
        }
    }

    public partial class ViewInvStoreQtyAuditService
    {
        /// <summary>The audit rows of the products in the store between the two times.</summary>
        public EntityList<viewInvStoreQtyAudit> GetByProductIdListAndInvGroupId(PersistenceManager pm, long companyCode, IEnumerable<long> productIds, long invGroupId,
            DateTime from, DateTime to, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Duplicate ids are removed, and a null or empty list returns an empty list without
            // querying, so the In clause is never built with no values.
            var ids = productIds?.Distinct().ToArray() ?? new long[0];
            if (ids.Length == 0)
                return new EntityList<viewInvStoreQtyAudit>();
            var query = new RdbQuery(typeof(viewInvStoreQtyAudit));
            query.AddClause("CompanyCode", EntityQueryOp.EQ, companyCode);
            query.AddClause("InvGroupId", EntityQueryOp.EQ, invGroupId);
            // The In clause takes the ids as an object array, hence the Cast; CreateDate is then
            // bounded by from and to through Between.
            query.AddClause("ProductId", EntityQueryOp.In, ids.Cast<object>().ToArray());
            query.AddClause("CreateDate", EntityQueryOp.Between, from, to);
            return ToEntityList(pm, logger, query, strategy, exCoreInfo);
        }
    }

    public partial class PrinterLayoutService
    {
        public EntityList<PrinterLayout> GetByPrinterTypeName(PersistenceManager pm, string printerTypeName, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "PrinterTypeName", printerTypeName);
        }
    }

    public partial class ReceiptTenderService
    {
        public EntityList<ReceiptTender> GetByTransactionId(PersistenceManager pm, long transactionId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // One transaction's tenders; the list overload below fetches the tenders of many
            // transactions in one call.
            return GetBy(pm, logger, strategy, loggingLevel, "TransactionId", transactionId);
        }

        public EntityList<ReceiptTender> GetByTransactionIdList(PersistenceManager pm, IEnumerable<long> transactionIds, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "TransactionId", transactionIds);
        }
    }

    public partial class SerialNumberService
    {
        public EntityList<SerialNumber> GetByTransferDetailIdList(PersistenceManager manager, IEnumerable<long> ids, ILoggingService loggingService, QueryStrategy qs, ExCoreInfo exCoreInfo)
        {
            // This lookup takes ExCoreInfo where most here take LogLevel; the column/value pairing
            // is the same.
            return GetBy(manager, loggingService, qs, exCoreInfo, "TransferDetailId", ids);
        }

        public EntityList<SerialNumber> GetByProductIdListStore(PersistenceManager pm, IEnumerable<long> productIds, long invGroupId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "ProductId", productIds, "InvGroupId", invGroupId);
        }
    }

    public partial class TransactionCommissionService
    {
        public EntityList<TransactionCommission> GetByTransactionId(PersistenceManager pm, long transactionId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // The column name passed to ByTransaction is TransactionDetailId, the link these rows
            // carry; the spiff lookup below passes the same name.
            return ByTransaction(pm, transactionId, logger, strategy, loggingLevel, "TransactionDetailId");
        }
    }

    public partial class TransactionDetailSpiffService
    {
        public EntityList<TransactionDetailSpiff> GetByTransactionId(PersistenceManager pm, long transactionId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return ByTransaction(pm, transactionId, logger, strategy, loggingLevel, "TransactionDetailId");
        }
    }

    public partial class TransferDetailService
    {
        public EntityList<TransferDetail> GetByTransferId(PersistenceManager pm, long transferId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // TransferId is the only filter, so every detail row of the transfer comes back.
            return GetBy(pm, logger, strategy, loggingLevel, "TransferId", transferId);
        }
    }

    public partial class WorkOrderService
    {
        /// <summary>The work order row alone, without its details, technicians or properties.</summary>
        public WorkOrder GetById_NoJoins(PersistenceManager pm, long id, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetById(pm, id, logger, strategy, loggingLevel);
        }
    }

    public partial class procDashboardSalesCompService
    {
        public EntityList<procDashboardSalesComp> SearchBy_Today(PersistenceManager pm, procDashboardSalesCompSearchDTO dto, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // Today runs from midnight to the next midnight and is compared with yesterday: Period
            // sets CompStartDate to today minus one day and CompEndDate to today.
            return Period(pm, dto, DateTime.Today, DateTime.Today.AddDays(1), DateTime.Today.AddDays(-1), logger, strategy, loggingLevel);
        }

        public EntityList<procDashboardSalesComp> SearchBy_Mtd(PersistenceManager pm, procDashboardSalesCompSearchDTO dto, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // Month to date runs from the 1st of this month to tomorrow's midnight, so all of
            // today is in; there is no comparison period.
            return Period(pm, dto, new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), DateTime.Today.AddDays(1), null, logger, strategy, loggingLevel);
        }

        public EntityList<procDashboardSalesComp> SearchBy_MtdLY(PersistenceManager pm, procDashboardSalesCompSearchDTO dto, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return LastYear(pm, dto, new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), logger, strategy, loggingLevel);
        }

        public EntityList<procDashboardSalesComp> SearchBy_Qtd(PersistenceManager pm, procDashboardSalesCompSearchDTO dto, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // Quarter to date runs from the quarter's first day through the end of today.
            return Period(pm, dto, QuarterStart(DateTime.Today), DateTime.Today.AddDays(1), null, logger, strategy, loggingLevel);
        }

        public EntityList<procDashboardSalesComp> SearchBy_QtdLY(PersistenceManager pm, procDashboardSalesCompSearchDTO dto, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return LastYear(pm, dto, QuarterStart(DateTime.Today), logger, strategy, loggingLevel);
        }

        public EntityList<procDashboardSalesComp> SearchBy_Ytd(PersistenceManager pm, procDashboardSalesCompSearchDTO dto, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return Period(pm, dto, new DateTime(DateTime.Today.Year, 1, 1), DateTime.Today.AddDays(1), null, logger, strategy, loggingLevel);
        }

        public EntityList<procDashboardSalesComp> SearchBy_YtdLY(PersistenceManager pm, procDashboardSalesCompSearchDTO dto, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return LastYear(pm, dto, new DateTime(DateTime.Today.Year, 1, 1), logger, strategy, loggingLevel);
        }

        private static DateTime QuarterStart(DateTime day)
        {
            // Rounds the month down to 1, 4, 7 or 10 through integer division: month 5 gives (5 -
            // 1) / 3 * 3 + 1 = 4, and month 12 gives 10.
            return new DateTime(day.Year, (day.Month - 1) / 3 * 3 + 1, 1);
        }

        /// <summary>The same span one year back: from the period's start last year to today's date last year.</summary>
        private EntityList<procDashboardSalesComp> LastYear(PersistenceManager pm, procDashboardSalesCompSearchDTO dto, DateTime start, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // The end is taken as tomorrow and then moved back a year, so last year's span also
            // includes the whole day that matches today.
            return Period(pm, dto, start.AddYears(-1), DateTime.Today.AddDays(1).AddYears(-1), null, logger, strategy, loggingLevel);
        }

        /// <summary>Runs the procedure for [start, end), comparing with compStart (the day before) when given.</summary>
        private EntityList<procDashboardSalesComp> Period(PersistenceManager pm, procDashboardSalesCompSearchDTO dto, DateTime start, DateTime end, DateTime? compStart,
            ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // The caller's DTO is written into, not copied: after the call it holds this period's
            // dates, and a DTO reused for several periods keeps the last one.
            dto.StartDate = start;
            dto.EndDate = end;
            dto.CompStartDate = compStart;
            // The comparison window is one day long; both comparison dates are null when compStart
            // is null.
            dto.CompEndDate = compStart?.AddDays(1);
            return SearchBy(pm, dto, logger, strategy, loggingLevel);
        }
    }

    public partial class procGetTransferStyleItemService
    {
        public new EntityList<procGetTransferStyleItem> SearchBy(PersistenceManager pm, procGetTransferStyleItemsSearchDTO dto, ILoggingService logger, QueryStrategy queryStrategySql, LogLevel logLevel)
        {
            // Declared with new, so it hides the base SearchBy instead of overriding it; a call
            // through a base-typed reference goes straight to the base method, which this one
            // calls anyway.
            return base.SearchBy(pm, dto, logger, queryStrategySql, logLevel);
        }
    }

    public partial class viewCustomerAddressService
    {
        public EntityList<viewCustomerAddress> GetByCustomerCodeList(PersistenceManager pm, IEnumerable<long> customerCodes, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "CustomerCode", customerCodes);
        }
    }

    public partial class viewFillRequestSoService
    {
        /// <summary>The sales orders whose fill requests are linked to the purchase orders: one row per order and transaction.</summary>
        public List<FillRequestSoViewModel> GetLinkedTransactions_passthru(PersistenceManager pm, long companyCode, IEnumerable<long> purchaseOrderIds, ILoggingService logger,
            QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // GetBy filters by company and the purchase order id list, rows with no
            // PurchaseOrderId are dropped, and grouping on order id plus transaction number keeps
            // the first of each, so a sales order filling several lines of one purchase order
            // appears once.
            return GetBy(pm, logger, strategy, exCoreInfo, "CompanyCode", companyCode, "PurchaseOrderId", purchaseOrderIds)
                .Where(f => f.Value<long?>("PurchaseOrderId") != null)
                .Select(f => new FillRequestSoViewModel { PurchaseOrderId = f.Value<long>("PurchaseOrderId"), TransactionNumber = f.Value<string>("TransactionNumber") })
                .GroupBy(f => new { f.PurchaseOrderId, f.TransactionNumber }).Select(g => g.First()).ToList();
        }
    }

    public partial class viewInvGroupBarcodeSearchService
    {
        /// <summary>
        /// The forms a scanned barcode may be stored in: as scanned, without leading zeros, as a 12-digit UPC-A and as a 13-digit
        /// EAN-13 (a UPC-A with a leading zero).
        /// </summary>
        public List<string> BuildListOfSearchBarcodes(string barcode, ILoggingService logger, LogLevel loggingLevel)
        {
            var list = new List<string>();
            // Null or whitespace-only input gives an empty list; otherwise the trimmed scan is
            // always the first entry.
            var scanned = (barcode ?? string.Empty).Trim();
            if (scanned.Length == 0)
                return list;
            list.Add(scanned);
            // Only all-digit scans get the extra forms; a code with letters is searched only as
            // scanned.
            if (scanned.All(char.IsDigit))
            {
                // For scan 00123 the bare form is 123, followed by 000000000123 and 0000000000123;
                // a scan of only zeros adds no bare form but still adds both padded ones.
                var bare = scanned.TrimStart('0');
                if (bare.Length > 0)
                    list.Add(bare);
                // PadLeft never shortens, so a bare code longer than 12 or 13 digits gets no
                // padded form of that length.
                if (bare.Length <= 12)
                    list.Add(bare.PadLeft(12, '0'));
                if (bare.Length <= 13)
                    list.Add(bare.PadLeft(13, '0'));
            }
            // Distinct keeps first-seen order and drops repeats, such as the 12-digit pad of a
            // 12-digit scan with no leading zero, which equals the scan itself.
            list = list.Distinct().ToList();
            logger?.LogTrace("BarcodeSearch", $"{scanned}: {string.Join(", ", list)}", loggingLevel);
            return list;
        }

        public EntityList<viewInvGroupBarcodeSearch> GetByCompanyCodeInvGroupBarcode(PersistenceManager pm, long companyCode, long invGroupId, string barcode, ILoggingService logger,
            QueryStrategy strategy, LogLevel loggingLevel)
        {
            // Every form of the scan goes into one query as the Barcode value, beside the company
            // and store pairs.
            var barcodes = BuildListOfSearchBarcodes(barcode, logger, loggingLevel);
            return GetBy(pm, logger, strategy, loggingLevel, "CompanyCode", companyCode, "InvGroupId", invGroupId, "Barcode", barcodes);
        }
    }

    public partial class viewProductVendorSimpleService
    {
        public EntityList<viewProductVendorSimple> GetBySkuExtendedList(PersistenceManager pm, long companyCode, long vendorId, IEnumerable<string> skuExtendeds, ILoggingService logger,
            QueryStrategy strategy, LogLevel loggingLevel)
        {
            // The SKUs are matched on the ProductSkuExtended column within one company and vendor.
            return GetBy(pm, logger, strategy, loggingLevel, "CompanyCode", companyCode, "VendorId", vendorId, "ProductSkuExtended", skuExtendeds);
        }
    }

    public partial class viewProductsForTransferService
    {
        public EntityList<viewProductsForTransfer> GetBySkuExtendedList(PersistenceManager pm, IEnumerable<string> skuExtendeds, long invGroupId, ILoggingService logger,
            QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "SkuExtended", skuExtendeds, "InvGroupId", invGroupId);
        }

        public EntityList<viewProductsForTransfer> getByIdListAndInvGroupId(PersistenceManager pm, IEnumerable<long> productIds, long invGroupId, ILoggingService logger,
            QueryStrategy strategy, LogLevel loggingLevel, int attempts = 1)
        {
            // Unlike the other product lists, this view is filtered on its Id column with the
            // product ids.
            return Retry(attempts, logger, () => GetBy(pm, logger, strategy, loggingLevel, "Id", productIds, "InvGroupId", invGroupId));
        }

        /// <summary>The product read as a one-row page.</summary>
        public viewProductsForTransfer GetById_Paged(PersistenceManager pm, long id, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            var query = new RdbQuery(typeof(viewProductsForTransfer));
            query.AddClause("Id", EntityQueryOp.EQ, id);
            // PagedRdbQuery with PageSize 1 asks for a single row, and First reduces that list to
            // the entity.
            return First(pm, ToEntityList(pm, logger, new PagedRdbQuery(query) { PageSize = 1 }, strategy, loggingLevel));
        }
    }

    public partial class viewSerialNumberAuditService
    {
        public EntityList<viewSerialNumberAudit> GetByReceivingIdList(PersistenceManager manager, IEnumerable<long> ids, ILoggingService loggingService, QueryStrategy qs, ExCoreInfo exCoreInfo)
        {
            return GetBy(manager, loggingService, qs, exCoreInfo, "ReceivingId", ids);
        }

        public EntityList<viewSerialNumberAudit> GetByTransferIdList(PersistenceManager manager, IEnumerable<long> ids, ILoggingService loggingService, QueryStrategy qs, ExCoreInfo exCoreInfo)
        {
            return GetBy(manager, loggingService, qs, exCoreInfo, "TransferId", ids);
        }
    }

    public partial class viewSimpleInvGroupQtyListService
    {
        public EntityList<viewSimpleInvGroupQtyList> GetByProductIdList(PersistenceManager pm, IEnumerable<long> productIds, long invGroupId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "ProductId", productIds, "InvGroupId", invGroupId);
        }
    }

    public partial class viewTransactionFullDetailService
    {
        public EntityList<viewTransactionFullDetail> GetByTransactionIdList(PersistenceManager pm, IEnumerable<long> transactionIds, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // This overload takes LogLevel; the one below takes ExCoreInfo and adds the serial
            // number read.
            return GetBy(pm, logger, strategy, loggingLevel, "TransactionId", transactionIds);
        }

        /// <summary>The lines of the transactions; with lotNumberLookup each line's serial (lot) numbers are read into the cache too.</summary>
        public EntityList<viewTransactionFullDetail> GetByTransactionIdList(PersistenceManager pm, IEnumerable<long> transactionIds, bool lotNumberLookup, ILoggingService logger,
            QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var lines = GetByTransactionIdList(pm, transactionIds, logger, strategy, exCoreInfo);
            // The serial query runs only when it is asked for and there are lines, so its In
            // clause never gets an empty set.
            if (lotNumberLookup && lines.Count > 0)
            {
                using (var serials = new SerialNumberService())
                {
                    var query = new RdbQuery(typeof(SerialNumber));
                    // Each line's TransactionDetailId is read, duplicates are removed, and the
                    // result becomes the In set.
                    query.AddClause("TransactionDetailId", EntityQueryOp.In, lines.Select(l => (object)l.Value<long>("TransactionDetailId")).Distinct().ToArray());
                    // The list ToEntityList returns is not kept; only the lines are returned.
                    serials.ToEntityList(pm, logger, query, strategy, exCoreInfo);
                }
            }
            return lines;
        }
    }

    public partial class viewTransactionShippingDetailService
    {
        public EntityList<viewTransactionShippingDetail> GetByTransactionIdList(PersistenceManager pm, IEnumerable<long> transactionIds, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "TransactionId", transactionIds);
        }
    }

    public partial class viewUomQtyProductDetailService
    {
        public EntityList<viewUomQtyProductDetail> GetByProductIdListStore(PersistenceManager pm, IEnumerable<long> productIds, long invGroupId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "ProductId", productIds, "InvGroupId", invGroupId);
        }
    }

    /// <summary>The payment processors a workstation can be set up with.</summary>
    public class EpsProviderFilterService
    {
        public IEnumerable<FilterTypeBase> GetProviderTypes()
        {
            // Enum members that share a value count once after Distinct and are named by that
            // value's ToString; Id is the numeric value.
            return Enum.GetValues(typeof(EpsProviderEnum)).Cast<EpsProviderEnum>().Distinct()
                .Select(e => new FilterTypeBase { Id = (long)e, Name = e.ToString() }).ToList();
        }
    }
}

namespace EntityServices.Services
{
    public partial class TransactionDetailService
    {
        public EntityList<TransactionDetail> GetByPoDetailIdList(PersistenceManager pm, IEnumerable<long> ids, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // Lines are matched on PurchaseOrderDetailId against the whole id list.
            return GetBy(pm, logger, strategy, loggingLevel, "PurchaseOrderDetailId", ids);
        }
    }

    public partial class procGetFactor4RequestIdAndIncrementService
    {
        /// <summary>Takes the next Factor4 request id (the procedure increments the stored counter).</summary>
        public EntityList<procGetFactor4RequestIdAndIncrement> SearchBy(PersistenceManager pm, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // No parameters are sent, and each call takes a new id, so a call made only to read
            // the current value still consumes one.
            return ProcRunner.Run<procGetFactor4RequestIdAndIncrement>(pm, "procGetFactor4RequestIdAndIncrement", new List<KeyValuePair<string, object>>(), logger, loggingLevel);
        }
    }
}

namespace EntityServices.Services
{
    public partial class TransactionService
    {
        /// <summary>The transactions of the search; the IncludeSpan_ options read their cashier, customer, tenders, addresses, lines and work orders into the cache too.</summary>
        public override EntityList<Transaction> SearchBy(PersistenceManager pm, TransactionSearchDTO dto, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // The base search runs first; with no rows it returns at once, so no span query runs
            // with an empty id list.
            var transactions = base.SearchBy(pm, dto, logger, strategy, loggingLevel);
            if (transactions.Count == 0)
                return transactions;
            var ids = transactions.Select(t => t.Id).ToList();
            // Each flag is compared with true, so only an explicit true loads that span; the four
            // spans keyed by TransactionId share one id list.
            if (dto.IncludeSpan_TransactionDetail == true)
                EntityTools.Query<TransactionDetail>(pm, strategy, "TransactionId", ids);
            if (dto.IncludeSpan_ReceiptTender == true)
                EntityTools.Query<ReceiptTender>(pm, strategy, "TransactionId", ids);
            if (dto.IncludeSpan_TransactionAddress == true)
                EntityTools.Query<TransactionAddress>(pm, strategy, "TransactionId", ids);
            if (dto.IncludeSpan_WorkOrder == true)
                EntityTools.Query<WorkOrder>(pm, strategy, "TransactionId", ids);
            // Customer codes and cashier ids are taken from each transaction as read, duplicates
            // included.
            if (dto.IncludeSpan_Customer == true)
                EntityTools.Query<Customer>(pm, strategy, "CustomerCode", transactions.Select(t => t.Value<long>("CustomerCode")).ToList());
            if (dto.IncludeSpan_Cashier == true)
                EntityTools.Query<Employee>(pm, strategy, "EmployeeId", transactions.Select(t => t.Value<long>("CashierId")).ToList());
            return transactions;
        }

        /// <summary>The first transaction of the search (spans included), or the null entity.</summary>
        public Transaction GetById(PersistenceManager pm, TransactionSearchDTO dto, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            // Goes through this class's SearchBy, so the DTO's span flags apply here too.
            return First(pm, SearchBy(pm, dto, logger, strategy, loggingLevel));
        }
    }
}
