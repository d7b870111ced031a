/*
 * Adjusts per-store inventory quantity records (InvStoreQty) for the products on a transaction,
 * and makes sure a quantity record exists for a single product. CheckQtyRecordExists reads a
 * stored-procedure row for the product and, when that row has no quantity record id, creates and
 * saves one before confirming it with a second query. DeductQuantitiesFromStore_view does the
 * adjustment on the client inside a persistence-manager checkpoint. It loads the transaction's
 * inventory lines from a view, bulk-fetches their quantity records, and then makes three passes:
 * return lines, unallocated sales lines and allocated lines. It finishes with one save and rolls
 * back the checkpoint on any failure. DeductQuantitiesFromStore_RPC asks the server to do the same
 * deduction instead. All of them read the persistence manager, company, inventory group,
 * workstation, employee and logging level from GlobalPM.Instance, and the view method queues
 * changed record ids on the WebQtyPushUtility singleton.
 */
#region

using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.RpcClasses;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Utilities;
using RT_CoreUi;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

#endregion

namespace POS2_5.Utilities {
    /// <summary>
    /// Stateless helpers: every member reads its context from the GlobalPM.Instance singleton
    /// rather than from parameters, so results depend on the inventory group and workstation set
    /// there at call time.
    /// </summary>
    public static class InvStoreQtyTools {
        /// <summary>
        /// Returns ContinueOn true with the procedure row in ResultList only when that row carries
        /// a positive InvStoreQtyId. In every other case ContinueOn stays false and the list stays
        /// empty. An exception is logged, not rethrown, so the caller sees the same false result.
        /// </summary>
        public static MethodResult<Entity> CheckQtyRecordExists(
            long productId) {
            var result = new MethodResult<Entity> {
                ContinueOn = false, ResultList = new List<Entity>()
            };

            // sw times the whole call, while swRecord times each step and is restarted by
            // LogLineUtil.Timing through the ref argument after each timed step.
            var sw = Stopwatch.StartNew();

            var swRecord = Stopwatch.StartNew();

            // The "-*-" marker is a placeholder that gets replaced after the loop by the total
            // elapsed time, so the total shows on the first log line.
            var log = "Logging:-*-";

            try {
                using (var qtyRecordQuery = new procCheckQtyRecordExistsService()) {
                    // The loop runs the query again after creating and saving a missing record, so
                    // the created row is confirmed from the server before it is returned. It exits
                    // when the query returns nothing or the row already exists, and creates at most
                    // once: if the saved row does not come back with an InvStoreQtyId, it exits
                    // with ContinueOn still false.
                    for (var created = false; ; created = true) {
                        // Restarting here keeps the second pass's query timing separate from the
                        // create and save timings of the first pass.
                        swRecord.Restart();
                        // The query is keyed by the global inventory group and the product. The
                        // returned row also supplies SkuExtended, DefaultMin and DefaultMax, which
                        // are used to build a missing record.
                        var checkQtyDTO =
                            new procCheckQtyRecordExistsSearchDTO {
                                InvGroupId = GlobalPM.Instance.InvGroupId, ProductId = productId
                            };

                        log += LogLineUtil.Timing(
                            Environment.NewLine + "Build SearchDTO", ref swRecord);

                        var invGroups = qtyRecordQuery.SearchBy(
                            GlobalPM.Instance.PersistenceManager, checkQtyDTO,
                            LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(),
                            GlobalPM.Instance.LoggingLevel);

                        log += LogLineUtil.Timing(
                            Environment.NewLine + "Run Query", ref swRecord);

                        // A null or empty result exits with ContinueOn false, since there is no
                        // source row to build a record from.
                        if (!(invGroups?.Count > 0)) {
                            break;
                        }

                        var source = invGroups.FirstOrDefault();

                        if (source is null || source.IsNullEntity) {
                            break;
                        }

                        // A row without a positive InvStoreQtyId falls through to the create step,
                        // unless this is already the confirming pass.
                        if (source?.InvStoreQtyId > 0) {
                            log += LogLineUtil.Timing(
                                Environment.NewLine + "Product was found", ref swRecord, false);

                            result.ResultList.Add(source);
                            result.ContinueOn = true;

                            break;
                        }

                        if (created) {
                            break;
                        }

                        log += Environment.NewLine + "InvStoreQty not found. Creating for SkuExctended:" +
                               source.SkuExtended;

                        LoggingService.Instance.LogInfo(
                            "Creating InvStoreQty for SKuExtened:" + source.SkuExtended,
                            GlobalPM.Instance.LoggingLevel);

                        // The new record starts with three zero quantity arguments and takes its
                        // min and max from the procedure row, under the global company code and
                        // inventory group.
                        var newQty = InvStoreQty.Create(
                            GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                            GlobalPM.Instance.InvGroupId, productId, source.SkuExtended, 0, 0, 0,
                            source.DefaultMin, source.DefaultMax);

                        log += LogLineUtil.Timing(
                            Environment.NewLine + "Creating InvStoreQty For SkuExtended: " +
                            source.SkuExtended, ref swRecord);

                        // A failed save does not throw here. The confirming query on the next pass
                        // then finds no id, which ends the loop.
                        GlobalPM.Instance.SaveEntitesSafely(
                            new EntityList<Entity> {newQty}, LoggingService.Instance,
                            GlobalPM.Instance.LoggingLevel);

                        log += LogLineUtil.Timing(
                            Environment.NewLine + "Saving New InvStoreQty Record",
                            ref swRecord, false);
                    }
                }
            } catch (Exception ex) {
                // Swallowed after logging, so a failing query or save reaches the caller only as
                // ContinueOn false.
                LoggingService.Instance.LogException(
                    ex, GlobalPM.Instance.ExCoreInfo, false, "CheckQtyRecordExists");
            }

            sw.Stop();

            // The total is taken after sw.Stop, so the value put into the placeholder and the
            // "Full Process" line describe the same span.
            log = log.Replace("-*-", LogLineUtil.Timing("", sw.Elapsed));
            log += LogLineUtil.Timing(
                Environment.NewLine + "Full Process", ref sw, false);

            // The timing trace is written on success and on failure alike.
            LoggingService.Instance.LogTrace(
                nameof(CheckQtyRecordExists), log, GlobalPM.Instance.LoggingLevel);

            return result;
        }

        /// <summary>
        /// Applies a transaction's lines to store quantities. Returns add stock back or record
        /// defectives, sales remove stock or release allocations, and allocated lines release
        /// sales-order allocations. serialNumbers is keyed by TransactionDetail Id and is only read
        /// for non-UOM defective returns. ContinueOn ends true only if no exception was caught. The
        /// two early returns set it false with a warning message.
        /// </summary>
        public static MethodResult<Entity> DeductQuantitiesFromStore_view(Transaction transaction
          ,  Dictionary<long, SerialNumber> serialNumbers = null) {
            #region Configs

            // Floor for the UOM multiplier: a missing multiplier, or one below 1, becomes 1. For
            // example, a multiplier of 12 with a quantity of 2 gives 24 base units, while a null
            // or 0 multiplier leaves the quantity as is.
            const int itemDenom = 1;
            
            // Total number of query attempts, not extra attempts, because the counter is
            // decremented after each query.
            const int waitForMaterializedViewRetries = 3;

            #endregion

            var result = new MethodResult<Entity>();

            // log accumulates per-step timings and goes out in a single LogInfo at the end.
            // methodStart measures the whole call, and currentLogTime is reset before each step.
            var log = "DeductQuantitiesFromStore Timing";
            var methodStart = DateTime.Now;
            var currentLogTime = DateTime.Now;

            // methodGlobal is the same singleton as GlobalPM.Instance, held in a local and used in
            // the return loop.
            var methodGlobal = GlobalPM.Instance;            

            // Every failure path below calls RollbackCheckpoint to undo the entity changes made
            // after this point: the null bulk fetch, the missing record in the sales loop, and the
            // catch block.
            GlobalPM.Instance.PersistenceManager.BeginCheckpoint();

            try {
                LoggingService.Instance.LogTrace(
                    "DeductQty", "Starting Deduct Qty Process", GlobalPM.Instance.LoggingLevel);

                var saveList = new EntityList<Entity>();

                var transQtysToDeduct = new EntityList<viewTransQtysToDeduct>();

                using (var transQtysService = new viewTransQtysToDeductService()) {
                    // ExcludeNonInventory asks the view to leave out non-inventory lines, so those
                    // lines are not fetched here.
                    var transQtySearch = new viewTransQtysToDeductSearchDTO {
                        CompanyCode = GlobalPM.Instance.CompanyCode,
                        TransactionId = transaction.Id,
                        ExcludeNonInventory = true
                    };

                    // At random times, the server does not return the SQL View. So let's keep re-trying for it.
                    var retry = waitForMaterializedViewRetries;
                    // With 3 attempts: query, retry 2, empty so repeat; query, retry 1, empty so
                    // repeat; query, retry 0, stop. A non-empty result ends the loop at once.
                    do {
                        transQtysToDeduct = transQtysService.SearchBy(
                            GlobalPM.Instance.PersistenceManager, transQtySearch, LoggingService.Instance,
                            GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        retry--;
                    } while (retry > 0 && transQtysToDeduct?.Count == 0);
                }

                LoggingService.Instance.LogTrace(
                    "DeductQty", $@"Initial Items to Process: {transQtysToDeduct.Count}",
                    GlobalPM.Instance.LoggingLevel);

                log += $"{Environment.NewLine}Retrieve TransactionDetails Total Milliseconds: {DateTime.Now.Subtract(currentLogTime).TotalMilliseconds}";

                currentLogTime = DateTime.Now;

                // The push utility takes the transaction's own InvGroupId, while the record
                // lookups in the sales and allocated loops use the global InvGroupId.
                WebQtyPushUtility.Instance.SetInvGroupId(transaction.InvGroupId);

                log += $"{Environment.NewLine}Initialize WebQtyPushRequestUtility Total Milliseconds: {DateTime.Now.Subtract(currentLogTime).TotalMilliseconds}";

                currentLogTime = DateTime.Now;

                // The bulk fetch list holds every line's product plus the UOM base product of each
                // UOM line, because UOM quantities are applied to the base product's record.
                var productIds = transQtysToDeduct.Select(x => x.ProductId).ToList();

                var uomBaseProds = transQtysToDeduct
                    ?.Where(w => w.UOMUsed && w.UomBaseProductId != null)
                    .Select(s => s.UomBaseProductId.GetValueOrDefault()).ToList();

                if (uomBaseProds?.Count > 0) {
                    productIds.AddRange(uomBaseProds);
                }

                //Qtys that need to deduct inventory, & sales detail
                var regularSalesDetails = transQtysToDeduct.Where(x =>
                        x.IsAllocated == false && x.Quantity > 0 && x.IsReturnItem != 1).ToList();

                // regularSalesDetails keeps only unallocated lines with a positive quantity that
                // are not marked as returns. Return lines are taken from
                // transaction.TransactionDetails below, and allocated lines are handled by the
                // last loop.
                LoggingService.Instance.LogTrace(
                    "DeductQty", $@"Filtered Items to Process: {regularSalesDetails.Count}",
                    GlobalPM.Instance.LoggingLevel);

                currentLogTime = DateTime.Now;

                var invStoreQtys = new EntityList<InvStoreQty>();

                using (var iqSrv = new InvStoreQtyService()) {
                    // One query for all the product ids in the global inventory group, reading the
                    // data source before the cache. Lines whose records are missing from this list
                    // are created or fetched one by one later.
                    invStoreQtys =
                        iqSrv.getByIdListAndInvGroupId(
                            GlobalPM.Instance.PersistenceManager, productIds,
                            GlobalPM.Instance.InvGroupId, LoggingService.Instance,
                            QueryStrategy.DataSourceThenCache, GlobalPM.Instance.LoggingLevel,
                            3);

                    // A null list is treated as a failed fetch: nothing has changed yet, so the
                    // checkpoint is rolled back and a warning is returned. An empty list is not
                    // treated as a failure.
                    if(invStoreQtys is null) {
                        result.WarningMessage = "Qty Update Failed. Please Try Again.";
                        result.Warn=true;
                        result.ContinueOn=false;
                        GlobalPM.Instance.RollbackCheckpoint();
                        return result;
                    }
                }

                LoggingService.Instance.LogTrace(
                    "DeductQty", $@"InvStoreQty Records Retrieved: {invStoreQtys.Count}",
                    GlobalPM.Instance.LoggingLevel);

                log += $"{Environment.NewLine}Retrieve InvStoreQty Records Total Milliseconds: {DateTime.Now.Subtract(currentLogTime).TotalMilliseconds}";

                currentLogTime = DateTime.Now;

                var returnItems = new List<TransactionDetail>();

                // Returns are detected from view rows with a negative Quantity, but the return
                // lines themselves come from the transaction's details where Quantity + UOMQty is
                // below zero. For example, Quantity -2 with UOMQty 0 sums to -2, so that line is
                // included.
                var returnCount = transQtysToDeduct.Count(c => c.Quantity < 0);

                if (returnCount > 0) {
                    returnItems = transaction.TransactionDetails?.Where(
                            i =>
                                i.Quantity + i.UOMQty < Decimal.Zero)
                        .ToList();
                }

                LoggingService.Instance.LogTrace(
                    "DeductQty", $@"Return Items To Process: {returnItems.Count}",
                    GlobalPM.Instance.LoggingLevel);

                log += $"{Environment.NewLine}Get ReturnItems Total Milliseconds: {DateTime.Now.Subtract(currentLogTime).TotalMilliseconds}";

                currentLogTime = DateTime.Now;

                //set doc type
                var docType = "Sales";
                // Example: one return line and no unallocated sales lines gives "Return", both
                // kinds give "Exchange", and no return lines leaves "Sales". Allocated lines do
                // not count as sales here.
                if (returnItems.Count > 0 && regularSalesDetails.Count == 0) {
                    docType = "Return";
                } else if (returnItems.Count > 0 && regularSalesDetails.Count > 0) {
                    docType = "Exchange";
                }

                LoggingService.Instance.LogTrace(
                    "DeductQty", $"DocType: {docType}", GlobalPM.Instance.LoggingLevel);

                log += $"{Environment.NewLine}Check DocType Total Milliseconds: {DateTime.Now.Subtract(currentLogTime).TotalMilliseconds}";
                currentLogTime = DateTime.Now;

                // Each return line either restores stock or records defective units, writes an
                // audit row, and queues its record for the web push.
                foreach (TransactionDetail i in returnItems) {
                    // Flags the original sale line as returned and copies the reason and type onto
                    // it, so the original sale shows the return.
                    if (i.OrigTransactionDetailId > 0) {
                        TransactionDetail origTransactionDetail =
                            EntityTools.GetTransactionDetailById(
                                GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(),
                                (long)i.OrigTransactionDetailId, LoggingService.Instance,
                                GlobalPM.Instance.ExCoreInfo);

                        if (origTransactionDetail != null && !origTransactionDetail.IsNullEntity) {
                            origTransactionDetail.IsReturned = true;
                            origTransactionDetail.ReturnReason = i.ReturnReason;
                            origTransactionDetail.ReturnTypeId = i.ReturnTypeId;
                            saveList.Add(origTransactionDetail);
                        }
                    }

                    // Matches on ProductId only, so when a product appears on several view rows
                    // the first one supplies the UOM data for every return line of that product.
                    viewTransQtysToDeduct qtyToDeduct =
                        transQtysToDeduct.FirstOrDefault(f => f.ProductId.Equals(i.ProductId));

                    // qtyToDeduct is null for a line the view leaves out (a non-inventory item),
                    // and such a line moves no quantity.
                    if (qtyToDeduct != null && (!i.IsFlashItem || qtyToDeduct.IsNonInventory != true)) {
                        // Uses the absolute UOMQty because return quantities are negative. For
                        // example, UOMQty -2 with a multiplier of 6 gives uomQtyConv 12. The
                        // converted value is only applied when UOMUsed is set.
                        var qty = Math.Abs(i.UOMQty);
                        var conversionFactor = Math.Max(qtyToDeduct.UomBaseQtyMultiplier ?? itemDenom, itemDenom);

                        var uomQtyConv = qty * conversionFactor;

                        // A UomBaseProductId that is null or 0 fails the > 0 test, so the line's
                        // own product is used.
                        var productId = (qtyToDeduct.UomBaseProductId > 0)
                            ? (long)qtyToDeduct.UomBaseProductId
                            : i.ProductId;

                        // Looks the record up in the detail line's InvGroupId, not the global one,
                        // unlike the sales and allocated loops.
                        InvStoreQty invStoreQty = invStoreQtys.FirstOrDefault(
                            x => x.ProductId.Equals(productId) &&
                                 x.InvGroupId.Equals(i.InvGroupId));

                        if (invStoreQty == null || invStoreQty.IsNullEntity) {
                            // The record is created under productId, the UOM base product for a
                            // UOM line, so later lookups by productId find it.
                            invStoreQty = InvStoreQty.Create(
                                methodGlobal.PersistenceManager, methodGlobal.CompanyCode,
                                i.InvGroupId,
                                productId, i.Product.SkuExtended, 0, 0, 0,
                                i.Product.DefaultMin, i.Product.DefaultMax);

                            // Adding the new record to invStoreQtys lets a later return line for
                            // the same product reuse it instead of creating another.
                            if (invStoreQty != null && !invStoreQty.IsNullEntity &&
                                !invStoreQtys.Contains(invStoreQty)) {
                                invStoreQtys.Add(invStoreQty);
                            }
                        }


                        Product product = invStoreQty.Product;

                        // UOM lines fill only the UOM quantity fields and leave the regular ones
                        // at zero, and other lines do the reverse. The previous quantities are
                        // read here, before the record is changed below.
                        var auditHistory = new InvStoreQtyAuditParams(methodGlobal.CompanyCode) {
                            InvGroupId = methodGlobal.InvGroupId,
                            WorkstationId =methodGlobal.Workstation.WorkstationId,
                            ProductId = productId,
                            ProductVendorId = null,
                            InvStoreQtyId = invStoreQty.Id,
                            Quantity = i.UOMUsed ? 0 : i.Quantity,
                            UOM_Quantity = i.UOMUsed ? uomQtyConv : Decimal.Zero,
                            PreviousQty = i.UOMUsed ? 0 : invStoreQty.StoreQuantity,
                            UOM_PreviousQty = i.UOMUsed ? invStoreQty.UOMStoreQty : Decimal.Zero,
                            Increment = false,
                            CreatedBy = methodGlobal.Employee.EmployeeId,
                            AverageCost = i.Cost,
                            CatalogPrice = i.CatalogPrice
                        };

                        //Is Resellable
                        var isResellable = BoolCompare.IsEqual(
                            i.ReturnType.Name, RecordIdentifier.ReturnTypeRI.Resellable);

                        // A resellable return puts stock back: a UOM line adds the converted base
                        // units to UOMStoreQty, and any other line adds |Quantity| to
                        // StoreQuantity.
                        if (isResellable) {
                            auditHistory.ReasonId = 4;

                            auditHistory.QtyType = 1L;

                            auditHistory.DocType = docType;

                            var invAudit = InvStoreQtyAudit.Create(
                                methodGlobal.PersistenceManager, auditHistory,LoggingService.Instance,GlobalPM.Instance.LoggingLevel);

                            invAudit.TransactionId = transaction.Id;

                            if (i.UOMUsed) {
                                invStoreQty.UOMStoreQty += uomQtyConv;
                            } else {
                                invStoreQty.StoreQuantity += Math.Abs(i.Quantity);
                            }

                            invStoreQty.LastSold = DateTime.Now;
                            invStoreQty.ModifyDate = DateTime.Now;

                            //save
                            if (!saveList.Contains(invStoreQty)) {
                                saveList.Add(invStoreQty);
                            }

                            saveList.Add(invAudit);
                        } else {
                            //Defective item
                            auditHistory.ReasonId = 4;
                            auditHistory.QtyType = 2L;
                            auditHistory.DocType = docType;
                            var invAudit = InvStoreQtyAudit.Create(
                                methodGlobal.PersistenceManager, auditHistory,LoggingService.Instance,GlobalPM.Instance.LoggingLevel);

                            invAudit.TransactionId = transaction.Id;

                            invStoreQty.LastSold = DateTime.Now;
                            invStoreQty.ModifyDate = DateTime.Now;

                            if (i.UOMUsed) {
                                // A UOM line creates one DefectiveItem carrying the converted
                                // quantity, under the line's own ProductId rather than the base
                                // product used for the record.
                                var defectItem = DefectiveItem.Create(
                                    methodGlobal.PersistenceManager, methodGlobal.Employee.EmployeeId,
                                    methodGlobal.InvGroupId, i.ProductId, i.ReturnReason,LoggingService.Instance,methodGlobal.ExCoreInfo);

                                defectItem.UOMQty = uomQtyConv;

                                invStoreQty.UOMDefectiveQty += uomQtyConv;

                                saveList.Add(defectItem);
                            } else {
                                // A non-UOM line creates one DefectiveItem per unit. For example,
                                // Quantity -3 gives three items and adds 3 to DeffectiveQuantity.
                                invStoreQty.DeffectiveQuantity += Math.Abs(i.Quantity);
                                SerialNumber serialNum = null;

                                // The serial number is looked up by the detail line's Id. If one
                                // is found, it is linked to every DefectiveItem created for that
                                // line.
                                if (serialNumbers?.Count > 0) {
                                    serialNum = serialNumbers.ContainsKey(i.Id)
                                        ? serialNumbers[i.Id]
                                        : null;
                                }

                                for (int j = 0; j < Math.Abs(i.Quantity); j++) {
                                    DefectiveItem defectItem = DefectiveItem.Create(
                                        methodGlobal.PersistenceManager, methodGlobal.Employee.EmployeeId,
                                        methodGlobal.InvGroupId, i.ProductId, i.ReturnReason,LoggingService.Instance,methodGlobal.ExCoreInfo);

                                    if (serialNum != null) {
                                        defectItem.SerialNumberId = serialNum.Id;
                                        serialNum.IsDefective = true;

                                        // The serial number is added to saveList only once, even
                                        // when the line creates several DefectiveItem rows.
                                        if (!saveList.Contains(serialNum)) {
                                            saveList.Add(serialNum);
                                        }
                                    }

                                    saveList.Add(defectItem);
                                }
                            }

                            //save
                            if (!saveList.Contains(invStoreQty)) {
                                saveList.Add(invStoreQty);
                            }

                            saveList.Add(invAudit);
                        }

                        // Queues the record id, and ProcessAll handles the queue after the sales
                        // loop.
                        WebQtyPushUtility.Instance.AddRequest(invStoreQty.Id);
                    }

                    // Runs an intermediate save once 500 or more newly added entities are pending,
                    // so a large transaction is saved in parts. The list is kept and also goes to
                    // the final save.
                    if (saveList.Where(x => x.RowState.Equals(DataRowState.Added)).Count() >= 500) {
                        GlobalPM.Instance.SaveEntitesSafely(
                            saveList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    }
                }

                log += $"{Environment.NewLine}Process ReturnItems Total Milliseconds: {DateTime.Now.Subtract(currentLogTime).TotalMilliseconds}";

                currentLogTime = DateTime.Now;

                LoggingService.Instance.LogTrace(
                    "DeductQty", $@"Processing Filtered Sales Details: {regularSalesDetails.Count}",
                    GlobalPM.Instance.LoggingLevel);

                var updatedRecords = 0;

                // Each unallocated sales line either reduces an allocation or reduces on-hand
                // stock, depending on the transaction type.
                foreach (var transQtyToDeduct in regularSalesDetails) {
                    // A null quantity counts as 0, so the line still writes an audit row but
                    // changes no amount.
                    var qty = transQtyToDeduct.Quantity ?? 0;

                    // Same conversion as for returns. For example, quantity 3 with a multiplier of
                    // 4 gives uomQtyConv 12, and a null multiplier gives 3.
                    decimal convFactor = Math.Max(transQtyToDeduct.UomBaseQtyMultiplier ?? itemDenom, itemDenom);

                    decimal uomQtyConv = qty * convFactor;

                    var productId = (transQtyToDeduct.UomBaseProductId > 0)
                        ? (long)transQtyToDeduct.UomBaseProductId
                        : transQtyToDeduct.ProductId;                   

                    // Non-inventory lines are skipped completely: no record, no audit row, no push
                    // request, and they are not counted in updatedRecords.
                    if (transQtyToDeduct.IsNonInventory != true) {
                        var invStoreQty = invStoreQtys.Find(x =>
                            x.ProductId == productId && x.InvGroupId == GlobalPM.Instance.InvGroupId);

                        if (invStoreQty == null || invStoreQty.IsNullEntity) {
                            // Falls back to a direct query for records that were not in the bulk
                            // fetch. A failure here rolls back the checkpoint and stops the whole
                            // method.
                            invStoreQty = GetInvStoreQty(productId, GlobalPM.Instance.InvGroupId);

                            if (invStoreQty == null || invStoreQty.IsNullEntity) {
                                LoggingService.Instance.LogTrace(
                                    "DeductQty",
                                    $@"No InvStoreQty Was Returned. Id: {transQtyToDeduct.ProductId}",
                                    GlobalPM.Instance.LoggingLevel);

                                log += $"{Environment.NewLine}No InvStoreQty was returned";
                                result.Log += log;
                                result.ContinueOn = false;
                                result.Warn = true;
                                result.WarningMessage = "Could not fetch store quantity. Check Server connection";
                                GlobalPM.Instance.RollbackCheckpoint();
                                return result;
                            }
                        }

                        // Counts the lines that found a record, and is only used in the trace
                        // below.
                        updatedRecords++;

                        // Cost and price in this audit come from the record's Product, not from
                        // the transaction line as they do for returns.
                        Product product = invStoreQty.Product;

                        var auditHistory = new InvStoreQtyAuditParams(GlobalPM.Instance.CompanyCode) {
                            InvGroupId = GlobalPM.Instance.InvGroupId,
                            WorkstationId = GlobalPM.Instance.Workstation.WorkstationId,
                            ProductId = product.Id,
                            ProductVendorId = null,
                            InvStoreQtyId = invStoreQty.Id,
                            Quantity = transQtyToDeduct.UOMUsed ? 0 : (int)transQtyToDeduct.Quantity,
                            UOM_Quantity = transQtyToDeduct.UOMUsed ? uomQtyConv : Decimal.Zero,
                            PreviousQty = transQtyToDeduct.UOMUsed ? 0 : invStoreQty.StoreQuantity,
                            UOM_PreviousQty = transQtyToDeduct.UOMUsed ? invStoreQty.UOMStoreQty : Decimal.Zero,
                            Increment = false,
                            CreatedBy = GlobalPM.Instance.Employee.EmployeeId,
                            AverageCost = product.AverageCost,
                            CatalogPrice = product.Price
                        };

                        // The first two branches release reserved stock for a sales order or for a
                        // web order, and the last one reduces on-hand stock for every other
                        // transaction type.
                        if (transaction.TransactionTypeId.Equals(TransactionType.SalesOrder)) {
                            auditHistory.ReasonId = 13;
                            auditHistory.QtyType = 7;

                            auditHistory.DocType = transaction.TransactionTypeId == TransactionType.SalesOrder
                                ? "Sales Order"
                                : "Sales";

                            var invAudit = InvStoreQtyAudit.Create(
                                GlobalPM.Instance.PersistenceManager, auditHistory,LoggingService.Instance,GlobalPM.Instance.LoggingLevel);

                            invAudit.TransactionId = transaction.Id;

                            // A record can hold both allocations: each line reduces the one of its
                            // own unit and keeps the other.
                            invStoreQty.AllocatedSalesOrderQty = transQtyToDeduct.UOMUsed
                                ? invStoreQty.AllocatedSalesOrderQty
                                : invStoreQty.AllocatedSalesOrderQty - Convert.ToInt32(qty);

                            invStoreQty.UOMAllocatedForSOQty = transQtyToDeduct.UOMUsed
                                ? invStoreQty.UOMAllocatedForSOQty - uomQtyConv
                                : invStoreQty.UOMAllocatedForSOQty;

                            invStoreQty.LastSold = DateTime.Now;
                            invStoreQty.ModifyDate = DateTime.Now;

                            //save
                            if (!saveList.Contains(invStoreQty)) {
                                saveList.Add(invStoreQty);
                            }

                            saveList.Add(invAudit);
                        } else if (transaction.TransactionTypeId.Equals(TransactionType.AllocatedToWebOrder)) {
                            auditHistory.ReasonId = 21;
                            auditHistory.QtyType = 8;

                            auditHistory.DocType = transaction.TransactionTypeId == TransactionType.AllocatedToWebOrder
                                ? "Allocated to Web Order"
                                : "Sales";

                            var invAudit = InvStoreQtyAudit.Create(
                                GlobalPM.Instance.PersistenceManager, auditHistory,LoggingService.Instance,GlobalPM.Instance.LoggingLevel);

                            invAudit.TransactionId = transaction.Id;

                            // Same split as the sales-order branch, applied to the web-order
                            // allocation: regular lines lower the whole-unit count, and UOM lines
                            // lower the UOM count by converted base units.
                            invStoreQty.AllocatedWebOrderQty = transQtyToDeduct.UOMUsed
                                ? invStoreQty.AllocatedWebOrderQty
                                : invStoreQty.AllocatedWebOrderQty - Convert.ToInt32(qty);

                            invStoreQty.UOMAllocatedForWebOrder = transQtyToDeduct.UOMUsed
                                ? invStoreQty.UOMAllocatedForWebOrder - uomQtyConv
                                : invStoreQty.UOMAllocatedForWebOrder;

                            invStoreQty.LastSold = DateTime.Now;
                            invStoreQty.ModifyDate = DateTime.Now;

                            //save
                            if (!saveList.Contains(invStoreQty)) {
                                saveList.Add(invStoreQty);
                            }

                            saveList.Add(invAudit);
                        } else {
                            // Ordinary sale: UOM lines subtract converted base units from
                            // UOMStoreQty, and other lines subtract Convert.ToInt32(qty), which
                            // rounds a decimal to the nearest integer with ties going to even (2.5
                            // becomes 2).
                            auditHistory.ReasonId = 3;
                            auditHistory.QtyType = 1;

                            // SalesOrder types are taken by the first branch, so here DocType
                            // resolves to docType: Sales, Return or Exchange.
                            auditHistory.DocType = transaction.TransactionTypeId == TransactionType.SalesOrder
                                ? "Sales Order"
                                : docType;

                            var invAudit = InvStoreQtyAudit.Create(
                                GlobalPM.Instance.PersistenceManager, auditHistory,LoggingService.Instance,GlobalPM.Instance.LoggingLevel);

                            invAudit.TransactionId = transaction.Id;

                            if (transQtyToDeduct.UOMUsed) {
                                invStoreQty.UOMStoreQty -= uomQtyConv;
                            } else {
                                invStoreQty.StoreQuantity -= Convert.ToInt32(qty);
                            }

                            invStoreQty.LastSold = DateTime.Now;
                            invStoreQty.ModifyDate = DateTime.Now;

                            //save
                            if (!saveList.Contains(invStoreQty)) {
                                saveList.Add(invStoreQty);
                            }

                            saveList.Add(invAudit);
                        }

                        WebQtyPushUtility.Instance.AddRequest(invStoreQty.Id);

                        // Same threshold flush as in the return loop, counted over the whole
                        // saveList, which already holds the return loop's entities.
                        if (saveList.Where(i => i.RowState.Equals(DataRowState.Added)).Count() >= 500) {
                            GlobalPM.Instance.SaveEntitesSafely(
                                saveList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                        }
                    }
                }

                LoggingService.Instance.LogTrace(
                    "DeductQty",
                    $@"Updated InvStoreQty Records. Updated Count: {updatedRecords}, SaveList Count: {saveList.Count}",
                    GlobalPM.Instance.LoggingLevel);

                log += $"{Environment.NewLine}Update InvStoreQty Records Total Milliseconds: {DateTime.Now.Subtract(currentLogTime).TotalMilliseconds}";

                // Processes the ids queued by the first two loops. It runs before the allocated
                // loop and before the final save, and the allocated loop queues no ids.
                WebQtyPushUtility.Instance.ProcessAll(
                    GlobalPM.Instance.PersistenceManager, LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);

                // Allocated lines are taken regardless of the sign of their quantity, so allocated
                // returns pass through here too.
                var allocatedSalesOrders = transQtysToDeduct.Where(x => x.IsAllocated == true).ToList();

                currentLogTime = DateTime.Now;

                LoggingService.Instance.LogTrace(
                    "DeductQty",
                    $@"Processing Allocated Details: {allocatedSalesOrders.Count}",
                    GlobalPM.Instance.LoggingLevel);


                //Reduce AllocatedForSalesOrders if applicable, even if return
                foreach (var item in allocatedSalesOrders) {
                    var qty = item.Quantity ?? 0;

                    if (item.IsNonInventory != true) {
                        // Matches on the line's own ProductId, not the UOM base product used by
                        // the sales loop, which fits how the allocation is kept for UOM lines.
                        var invStoreQty = invStoreQtys.Find(x =>
                            x.ProductId == item.ProductId && x.InvGroupId == GlobalPM.Instance.InvGroupId);

                        if (invStoreQty == null || invStoreQty.IsNullEntity) {
                            invStoreQty = GetInvStoreQty(
                                item.ProductId, GlobalPM.Instance.InvGroupId);
                        }

                        Product product = invStoreQty.Product;

                        // The previous quantity recorded is AllocatedSalesOrderQty, read before
                        // the allocation is lowered below. Cost and price fall back to 0 when the
                        // record has no Product.
                        var auditHistory = InvStoreQtyAudit.Create(
                            GlobalPM.Instance.PersistenceManager,
                            GlobalPM.Instance.CompanyCode,
                            GlobalPM.Instance.InvGroupId,
                            GlobalPM.Instance.Workstation.WorkstationId,
                            item.ProductId,
                            null,
                            invStoreQty.Id,
                            qty,
                            invStoreQty.AllocatedSalesOrderQty, false, 7L,
                            GlobalPM.Instance.Employee.EmployeeId, 13,
                            transaction.TransactionTypeId == TransactionType.SalesOrder
                                ? "Sales Order"
                                : "Sales",
                            product?.AverageCost ?? 0, product?.Price ?? 0,LoggingService.Instance,GlobalPM.Instance.LoggingLevel);

                        auditHistory.TransactionId = transaction.Id;

                        // For example, a non-UOM line with quantity 4 lowers
                        // AllocatedSalesOrderQty by 4 and leaves UOMAllocatedForSOQty unchanged.
                        invStoreQty.AllocatedSalesOrderQty = item.UOMUsed
                            ? invStoreQty.AllocatedSalesOrderQty
                            : invStoreQty.AllocatedSalesOrderQty - Convert.ToInt32(qty);

                        // The allocation is kept on the line's own product row in its own units (the
                        // sales order screen adds the raw UOMQty there), so the raw quantity comes off.
                        invStoreQty.UOMAllocatedForSOQty = item.UOMUsed
                            ? invStoreQty.UOMAllocatedForSOQty - qty
                            : invStoreQty.UOMAllocatedForSOQty;

                        // The allocated loop does not call the web push utility, so these changes
                        // are only saved.
                        invStoreQty.LastSold = DateTime.Now;
                        invStoreQty.ModifyDate = DateTime.Now;

                        //save
                        if (!saveList.Contains(invStoreQty)) {
                            saveList.Add(invStoreQty);
                        }

                        saveList.Add(auditHistory);
                    }
                }

                log += $"{Environment.NewLine}Update Allocated Sales Order Records Total Milliseconds: {DateTime.Now.Subtract(currentLogTime).TotalMilliseconds}";
                currentLogTime = DateTime.Now;

                LoggingService.Instance.LogTrace(
                    "DeductQty", $@"Final Save List Count: {saveList.Count}",
                    GlobalPM.Instance.LoggingLevel);

                // One save covers every pending change. SaveEntitesSafely logs a failed save
                // instead of throwing, so it is thrown here for the catch to roll back the
                // checkpoint.
                var saved = GlobalPM.Instance.SaveEntitesSafely(
                    saveList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                // An empty saveList is not treated as a failure, even when no save result comes
                // back.
                if (saveList.Count > 0 && saved.SaveResult?.Ok != true) {
                    throw new Exception("Qty Update Failed. Please Try Again.");
                }

                log += $"{Environment.NewLine}Save Updated Quantities Total Milliseconds: {DateTime.Now.Subtract(currentLogTime).TotalMilliseconds}";
                // The quantity cache is cleared on success and again in the catch, so later reads
                // go back to the data source.
                GlobalPM.Instance.RemoveQuantitiesFromCache();
            } catch (Exception ex) {
                // The rollback comes first, so the checkpoint is undone before the exception is
                // logged.
                GlobalPM.Instance.RollbackCheckpoint();
                result.Exception = ex;
                LoggingService.Instance.LogException(
                    ex, GlobalPM.Instance.ExCoreInfo, false, nameof(DeductQuantitiesFromStore_view));
                GlobalPM.Instance.RemoveQuantitiesFromCache();
            }            

            // The total time is logged on success and on failure. The early returns above skip
            // this step.
            log += $"{Environment.NewLine}{nameof(DeductQuantitiesFromStore_view)} Total Milliseconds: {DateTime.Now.Subtract(methodStart).TotalMilliseconds}";

            LoggingService.Instance.LogInfo(log, GlobalPM.Instance.LoggingLevel);
            // ContinueOn is false when an exception was caught and rolled back, as on the early
            // returns.
            result.ContinueOn = result.Exception == null;
            return result;
        }

        /// <summary>
        /// Runs the deduction on the server through a server method, passing the global inventory
        /// group, workstation and employee. It makes at most two calls: one retry is allowed for
        /// either of two failure signs.
        /// </summary>
        public static MethodResult<Entity> DeductQuantitiesFromStore_RPC(
            long transactionId) {
            var result = new MethodResult<Entity>();

            var st = Stopwatch.StartNew();

            // One retry is allowed, shared by both failure cases.
            var rpcRetry = 1;
            while (true) {
                try {
                    // The server's MethodResult is passed back to the caller as is, after a trace
                    // of its Log.
                    result = (MethodResult<Entity>)GlobalPM.Instance.PersistenceManager.InvokeServerMethod(
                            InvStoreQtyRpc.DeductTransactionQtys,
                            transactionId,
                            GlobalPM.Instance.InvGroupId,
                            GlobalPM.Instance.Workstation.WorkstationId,
                            GlobalPM.Instance.Employee.EmployeeId);

                    // A result whose Log is exactly this text counts as a failed call and is
                    // retried once. On the second call the result is returned whatever its Log
                    // says.
                    if (result?.Log == @"Unable to invoke EntityRelations.Initialize reflectively" && rpcRetry > 0) {
                        rpcRetry--;
                        continue;
                    }
                } catch (Exception ex) {
                    LoggingService.Instance.LogException(
                        ex, GlobalPM.Instance.ExCoreInfo, false, nameof(DeductQuantitiesFromStore_RPC));
                    // Only an exception whose message contains this text is retried. Any other
                    // exception is logged and ends the loop with result unchanged, which is the
                    // empty MethodResult created above on a first-call failure.
                    if (ex.Message.Contains("The request was aborted") && rpcRetry > 0) {
                        rpcRetry--;
                        continue;
                    }
                }                
                break;
            }

            // A null result, from a null server reply, is logged as "Bad Logging" and is still
            // returned to the caller.
            var message = result?.Log ?? "Bad Logging";
            message += LogLineUtil.Timing(Environment.NewLine + "Deduct Qty", ref st, false);

            LoggingService.Instance.LogTrace("Deduct Qtys RPC", message, GlobalPM.Instance.LoggingLevel);
            return result;
        }

        /// <summary>
        /// Fetches one quantity record by company, product id and inventory group, reading the data
        /// source before the cache. Returns the first row, or null when none is found or the query
        /// throws. On an exception it also shows the message to the user.
        /// </summary>
        private static InvStoreQty GetInvStoreQty(long id, long invGroupId) {
            try {
                var searchDto = new InvStoreQtySearchDTO(
                    GlobalPM.Instance.CompanyCode, id, invGroupId);

                using (var invStoreQtyService = new InvStoreQtyService()) {
                    var invStoreQtys = invStoreQtyService.SearchBy(
                        GlobalPM.Instance.PersistenceManager, searchDto, LoggingService.Instance,
                        QueryStrategy.DataSourceThenCache,
                        GlobalPM.Instance.LoggingLevel);

                    return invStoreQtys.FirstOrDefault();
                }
            } catch (Exception ex) {
                LoggingService.Instance.LogException(
                    ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
                return null;
            }
        }
    }
}
