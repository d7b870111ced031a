/*
 * Saves point-of-sale transactions from the sales screen view model and voids saved ones.
 * CreateTransactionEntities creates or updates the transaction and its detail rows, gathers them
 * in one entity list and saves it through GlobalPM. It then links serial numbers in a second save
 * and rebuilds the cart's commission and spiff view models from the cache. CheckBatchSave flushes
 * the list early once more than 5000 added rows pile up. VoidTransaction opens a checkpoint on the
 * shared persistence manager, then voids tenders and open work orders, restores inventory
 * quantities and AR balances, and marks the transaction voided, rolling the checkpoint back
 * whenever it returns false. GetNextTransactionNumber and GetTransactionNumFromCache build
 * workstation-prefixed transaction numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5.Common;
using POS2_5.TenderScreens;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Interfaces;
using RT2_5.Models.RpcClasses;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Utilities;

namespace POS2_5.Utilities
{
  /// <summary>
  /// Keeps no fields of its own; all shared state is read from or written to GlobalPM.Instance and
  /// the view model that callers pass by reference.
  /// </summary>
  internal static class TransactionUtils
  {
    /// <summary>
    /// Takes the new-transaction path while vm.TransactionCreated is false and the update path
    /// after that, so the same screen can call it on every save. ContinueOn in the result is true
    /// only when the main save succeeded and, if any cart line carries a serial number, the serial
    /// save succeeded too. Exceptions are logged and not rethrown, so after a throw the result
    /// keeps only the flags set before it.
    /// </summary>
    public static MethodResult<Entity> CreateTransactionEntities(ref PivotSalesScreenViewModel vm, string status)
    {
      var methodResult = new MethodResult<Entity>
                           {
                             ResultList = new List<Entity>()
                           };
      // Declared outside the try block because the catch block also needs it for ExCoreInfo.
      var glbl = GlobalPM.Instance;

      try
        {
          methodResult.Log += "CreateTransactionEntities Logging";
          // One list gathers every entity to save so that the transaction, its details and related
          // rows go to the data source in a single SaveEntitesSafely call, unless CheckBatchSave
          // flushes part of it earlier.
          var entitiesToSave = new EntityList<Entity>();
          // Passed to CheckBatchSave, which flushes only when the count of Added rows is strictly
          // greater than this, so 5000 added rows stay queued and the 5001st triggers a save.
          var checkpointAfter = 5000;
          // Set when the bill-to address cannot be built yet because the transaction has no id;
          // after a successful save it triggers a separate save of that address.
          var billToPending = false;

          //Create the transaction and its details
          if (!vm.TransactionCreated)
            {
              // The workstation entity goes into the same save batch as the new transaction.
              entitiesToSave.Add(GlobalPM.Instance.Workstation);

              // The view model's transaction type text is matched against the display text of the
              // cached transaction types; the first match is used.
              var transactionTypeResult = GetTransactionType(vm.TransactionType);

              var transactionType = transactionTypeResult.ResultList?.FirstOrDefault();
              // Null covers both no matching type and a lookup that threw. Returning here happens
              // before anything is added to the cache save, and ContinueOn false tells the caller
              // to stop; any exception from the lookup is passed back in the result.
              if (transactionType is null || transactionType.IsNullEntity)
                {
                  methodResult.ContinueOn = false;
                  methodResult.Warn = true;
                  methodResult.WarningMessage = "Transaction Type is missing!";
                  methodResult.Exception = transactionTypeResult.Exception;
                  return methodResult;
                }

              LoggingService.Instance.LogInfo("Creating Transaction", GlobalPM.Instance.LoggingLevel);
              // Transaction.Create is always given the status "Held"; the requested status is
              // written over it a few lines below.
              vm.Transaction = Transaction.Create(glbl.PersistenceManager,
                                                  glbl.CompanyCode,
                                                  glbl.InvGroup,
                                                  glbl.Workstation,
                                                  glbl.Employee,
                                                  glbl.CurrentCashier,
                                                  "Held",
                                                  transactionType.Id,
                                                  vm.TransactionNumber,
                                                  vm.SubTotal,
                                                  vm.TotalDiscounts,
                                                  vm.Total,
                                                  vm.CartItemsTax,
                                                  LoggingService.Instance,
                                                  GlobalPM.Instance.LoggingLevel);

              // Copied from the view model before SetCustomer so the transaction carries the
              // out-of-state exemption even when no customer is selected.
              vm.Transaction.OutOfStateTaxExempt = vm.OutOfStateTaxExemption;

              // Wholesale when the screen flag is on or the selected customer is a wholesaler; a
              // null customer yields false through the == true comparison.
              vm.Transaction.IsWholesale = vm.IsWholesale || vm.SelectedCustomer?.IsWholesaler == true;

              // Fills CustomerCode and IsTaxExempt from the selected customer, or clears both when
              // there is none.
              SetCustomer(ref vm);

              // Replaces the "Held" status given at creation with the status the caller asked for.
              vm.Transaction.TransactionStatus = status;

              vm.Transaction.ArInvoiceBlob = vm.QbArInvoiceBlob;

              // Both the cashier entity and its EmployeeId are set so the reference and the stored
              // column agree.
              vm.Transaction.CashierEmployee = glbl.CurrentCashier;
              vm.Transaction.Cashier = glbl.CurrentCashier.EmployeeId;

              entitiesToSave.Add(vm.Transaction);

              if (vm.SelectedBillToAddress is not null)
                {
                  // At this point the new transaction may not have a saved id yet.
                  // BuildBillToAddress returns null for id 0, and the address is then added after
                  // the transaction is saved.
                  var transactionAddress = BuildBillToAddress(vm.Transaction?.Id ?? 0, vm.SelectedBillToAddress);
                  // A null result means the transaction id was still 0; the address is built again
                  // after the save, when the id exists.
                  if (transactionAddress is not null)
                    {
                      entitiesToSave.Add(transactionAddress);
                    }
                  else
                    {
                      billToPending = true;
                    }
                }

              if (vm.SelectedShipToAddress is not null)
                {
                  var transactionAddress = BuildShipToAddress(vm.Transaction?.Id ?? 0, vm.SelectedShipToAddress);
                  entitiesToSave.Add(transactionAddress);
                }

              // Must run after vm.Transaction is assigned, because it writes the JSON vendor list
              // onto vm.Transaction.PrimaryVendors.
              GetPrimaryVendorsJson(ref vm);

              // Groups the cart by product so each product is fetched once; for example lines for
              // products 7, 7 and 9 give the id list [7, 9].
              var productIds = vm.CartItems?.GroupBy(g => g.ProductId).Select(s => s.Key).ToList();
              var products = new EntityList<Product>();
              using (var service = new ProductService())
                {
                  products = service.GetByIdList(glbl.PersistenceManager,
                                                 productIds.ToList(),
                                                 LoggingService.Instance,
                                                 glbl.GetQueryStrategy(),
                                                 GlobalPM.Instance.LoggingLevel);
                }

              // A cart line whose product was not returned by the lookup, or came back as a null
              // entity, is skipped and gets no detail row.
              foreach (var item in vm.CartItems?.ToList())
                {
                  var product = products.FirstOrDefault(f => f.Id.Equals(item.ProductId));
                  if (product != null && !product.IsNullEntity)
                    {
                      // CreateTransactionDetail can return several entities for one cart line, and
                      // all of them are queued.
                      var transactionDetailResult = TransactionDetailUtils.CreateTransactionDetail(vm.Transaction,
                                                      item);

                      entitiesToSave.AddRange(transactionDetailResult.ResultList);
                      // May save and clear the list in the middle of the loop, in which case the
                      // transaction and earlier details are already saved and the final save
                      // covers only what was added after the flush.
                      CheckBatchSave(ref entitiesToSave, checkpointAfter);
                    }
                }
            }
          else
            {
              // The returned list is discarded; the call matters for the details, commissions and
              // spiffs it brings into the persistence manager's cache, which the CacheOnly queries
              // in the next two calls read, so it must come before them.
              GetTransactionDetails(vm.Transaction?.Id ?? 0);

              // Both dictionaries are keyed by row id and stay empty when spiffs or commissions
              // are turned off in GlobalPM.
              var transactionSpiffs = GetTransactionSpiffs(vm.Transaction.Id);
              var transactionCommissions = GetTransactionCommissions(vm.Transaction.Id);

              // The same customer, cashier, wholesale and vendor fields as on the new path are
              // refreshed, because the cart or customer may have changed since the last save.
              vm.Transaction.OutOfStateTaxExempt = vm.OutOfStateTaxExemption;
              vm.Transaction.Cashier = GlobalPM.Instance.CurrentCashier.EmployeeId;
              vm.Transaction.IsWholesale = vm.IsWholesale || vm.SelectedCustomer?.IsWholesaler == true;
              SetCustomer(ref vm);

              GetPrimaryVendorsJson(ref vm);

              //Existing Transaction. Will Now only contain changed cartitems/new cartitems
              var changedItems = //Changed Transaction Details
                                 vm.CartItems.Where(i =>i.IsNew is false && i.TransactionDetail != null &&i.HasChanges).ToList()
                                           ;
              // A line with no stored row yet is new, however it was added.
              var newItems = vm.CartItems.Where(i => i.IsNew || i.TransactionDetail == null).ToList();

              // Each cart line falls into at most one list: a line that is new or has no stored
              // detail row is created, an existing row with changes is updated, and an unchanged
              // existing line is neither created nor re-saved.
              methodResult.Log += $"{Environment.NewLine}-Creating {newItems?.Count} new details.";
              foreach (var item in newItems?.ToList())
                {
                  var methRes = TransactionDetailUtils.CreateTransactionDetail(vm.Transaction, item);
                  entitiesToSave.AddRange(methRes.ResultList);
                  CheckBatchSave(ref entitiesToSave, checkpointAfter);
                }

              methodResult.Log += $"{Environment.NewLine}-Updating {changedItems?.Count} changed existing details.";
              foreach (var item in changedItems.ToList())
                {
                  // The commission and spiff dictionaries loaded above are passed in so the update
                  // can work against the rows already in the cache.
                  var methRes = TransactionDetailUtils.UpdateTransactionDetail(vm.Transaction,
                                                     item,
                                                     transactionCommissions,
                                                     transactionSpiffs);
                  entitiesToSave.AddRange(methRes.ResultList);
                  CheckBatchSave(ref entitiesToSave, checkpointAfter);
                }

              // Totals, status and invoice blob are copied from the view model on every save, so
              // the stored transaction always reflects the current cart.
              vm.Transaction.Taxes = vm.TotalTax;
              vm.Transaction.Subtotal = vm.SubTotal;
              vm.Transaction.TotalDiscounts = vm.TotalDiscounts;
              vm.Transaction.Total = vm.Total;
              vm.Transaction.TransactionStatus = status;
              vm.Transaction.ArInvoiceBlob = vm.QbArInvoiceBlob;
              vm.Transaction.IsTaxExempt = vm.SelectedCustomer?.IsTaxExempt == true;
              LoggingService.Instance.LogInfo($"Transaction:{vm.Transaction}", GlobalPM.Instance.ExCoreInfo.LoggingLevel);
              // Added last on this path; it is saved with the changed and new details in the final
              // call, or in an earlier CheckBatchSave flush.
              entitiesToSave.Add(vm.Transaction);
            }

          // Timestamp for the save duration written into the method log.
          var checkPointDateTime = DateTime.Now;
          LoggingService.Instance.LogInfo("Begin Saving Transaction", GlobalPM.Instance.LoggingLevel);
          var saveResult = GlobalPM.Instance.SaveEntitesSafely(entitiesToSave, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

          LoggingService.Instance.LogInfo($"Save Result:{saveResult.SaveResult}", GlobalPM.Instance.LoggingLevel);
          methodResult.Log += $"{Environment.NewLine}Save Entities Total Milliseconds: {DateTime.Now.Subtract(checkPointDateTime).TotalMilliseconds.ToString()}";

          // A null SaveResult is treated the same as a failed save.
          if (saveResult.SaveResult is not null && saveResult.SaveResult.Ok)
            {
              // From now on further calls take the update path for this transaction.
              vm.TransactionCreated = true;

              // The transaction now has its id, so the deferred bill-to address is built and saved
              // on its own; the result of that save does not change ContinueOn.
              if (billToPending)
                {
                  var billToAddress = BuildBillToAddress(vm.Transaction.Id, vm.SelectedBillToAddress);
                  if (billToAddress is not null)
                    {
                      GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity> { billToAddress }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    }
                }
              // The saved lines are no longer new: a later save updates them instead of adding them again.
              vm.CartItems.ToList().ForEach(i => i.IsNew = false);

              // Runs after the save so the commission and spiff view models of each cart line are
              // rebuilt from the rows now in the cache, matched by the detail ids that now exist.
              RebuildCommissionAndSpiffVms(ref vm);

              methodResult.ContinueOn = true;
            }
          else
            {
              // On a failed save the warning carries the SaveOperation text so the caller can show
              // what was being attempted.
              methodResult.ContinueOn = false;
              methodResult.Warn = true;
              methodResult.WarningMessage = $"Save Result: {saveResult?.SaveResult?.SaveOperation}";
            }

          // Serial links need TransactionDetail.Id, so they run as a second save after the details
          // exist. This runs only after the first save succeeded, and a failure is reported.
          var cartitemsWithSerial = vm.CartItems.Where(i => i.SerialNumber is not null && !i.SerialNumber.IsNullEntity);

          // The Where above is lazy, so Count() and the later ToList() both re-read the cart; the
          // ContinueOn check keeps serial linking from running when the main save failed.
          if (methodResult.ContinueOn && cartitemsWithSerial.Count() > 0)
            {
              // The entities from the first save are already saved, so the list is reused for the
              // serial rows only.
              entitiesToSave.Clear();
              foreach (var item1 in cartitemsWithSerial?.ToList())
                {
                  // Builds an audit row that records the serial being linked to its detail; if the
                  // builder returns null or a null entity, the serial itself is still updated
                  // below.
                  var serialAudit = EntityTools.BuildSerialNumberAudit(glbl.PersistenceManager,
                                                                       glbl.CompanyCode,
                                                                       glbl.InvGroupId,
                                                                       glbl.CurrentCashier.EmployeeId,
                                                                       "Linking to TransactionDetail",
                                                                       string.Empty,
                                                                       item1.SerialNumber,
                                                                       LoggingService.Instance,
                                                                       glbl.ExCoreInfo);
                  if (serialAudit is not null && !serialAudit.IsNullEntity)
                    {
                      // The detail id is only known here because the first save succeeded before
                      // this loop.
                      serialAudit.TransactionDetailId = item1.TransactionDetail.Id;
                      if (!entitiesToSave.Contains(serialAudit))
                        {
                          entitiesToSave.Add(serialAudit);
                        }
                    }

                  // The serial is marked sold and pointed at its detail row; only a serial whose
                  // row state reports Modified after these assignments is queued for saving.
                  item1.SerialNumber.IsSold = true;
                  item1.SerialNumber.TransactionDetailId = item1.TransactionDetail.Id;
                  if (item1.SerialNumber.RowState == DataRowState.Modified)
                    {
                      if (!entitiesToSave.Contains(item1.SerialNumber))
                        {
                          entitiesToSave.Add(item1.SerialNumber);
                        }
                    }

                  // Serial rows are flushed by the same 5000-added-rows rule as the details.
                  CheckBatchSave(ref entitiesToSave, checkpointAfter);
                }

              var saveResult1 = GlobalPM.Instance.SaveEntitesSafely(entitiesToSave, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
              // A failed serial save turns ContinueOn false even though the transaction and its
              // details were already saved by the first call.
              if (saveResult1?.SaveResult is null || !saveResult1.SaveResult.Ok)
                {
                  methodResult.ContinueOn = false;
                  methodResult.Warn = true;
                  methodResult.WarningMessage = $"Save Result: {saveResult1?.SaveResult?.SaveOperation}";
                }

            }

          // Runs whether or not the saves succeeded, but is skipped when an exception jumped to
          // the catch block.
          GlobalPM.Instance.RemoveQuantitiesFromCache();

          LoggingService.Instance.LogTrace(nameof(TransactionUtils), methodResult.Log, GlobalPM.Instance.LoggingLevel);
        }
      catch (Exception ex)
        {
          // Logged only; the method still returns the result built so far.
          LoggingService.Instance.LogException(ex, glbl.ExCoreInfo);
        }
      return methodResult;
    }

    /// <summary>
    /// Returns null while the transaction id is 0, which is how the caller knows to defer the
    /// address. Fields are copied as they are, so a null view model leaves them null except
    /// CustomerCompanyName, which falls back to an empty string.
    /// </summary>
    private static TransactionAddress BuildBillToAddress(long transactionId, AddressViewModel billToVM)
    {
      TransactionAddress ta = null;
      if (transactionId == 0) return ta;

      ta = TransactionAddress.Create(GlobalPM.Instance.PersistenceManager,
                                     GlobalPM.Instance.CompanyCode,
                                     transactionId,
                                     LoggingService.Instance,
                                     GlobalPM.Instance.LoggingLevel);
      ta.Address1 = billToVM?.Address1;
      ta.Address2 = billToVM?.Address2;
      ta.City = billToVM?.City;
      ta.State = billToVM?.State;
      ta.Zip = billToVM?.Zip;
      ta.RecipientName = billToVM?.RecipientName;
      ta.CustomerCompanyName = billToVM?.CustomerCompanyName ?? string.Empty;
      ta.IsBillAddress = true;

      return ta;
    }

    /// <summary>
    /// Same id-0 rule as BuildBillToAddress, but every text field falls back to an empty string, so
    /// a null view model gives an address of empty strings flagged as the ship-to address.
    /// </summary>
    private static TransactionAddress BuildShipToAddress(long transactionId, AddressViewModel shipToVM)
    {
      TransactionAddress ta = null;
      if (transactionId == 0) return ta;

      ta = TransactionAddress.Create(GlobalPM.Instance.PersistenceManager,
                                     GlobalPM.Instance.CompanyCode,
                                     transactionId,
                                     LoggingService.Instance,
                                     GlobalPM.Instance.LoggingLevel);

      ta.Address1 = shipToVM?.Address1 ?? string.Empty;
      ta.Address2 = shipToVM?.Address2 ?? string.Empty;
      ta.City = shipToVM?.City ?? string.Empty;
      ta.State = shipToVM?.State ?? string.Empty;
      ta.Zip = shipToVM?.Zip ?? string.Empty;
      ta.RecipientName = shipToVM?.RecipientName ?? string.Empty;
      ta.CustomerCompanyName = shipToVM?.CustomerCompanyName ?? string.Empty;
      ta.IsShipAddress = true;

      return ta;
    }

    /// <summary>
    /// Only rows in the Added state are counted, but the whole list, modified rows included, is
    /// saved when the count exceeds batchSize; the save result is not checked. Clear empties the
    /// caller's list in place, so the caller's later AddRange calls start on an empty batch.
    /// </summary>
    private static void CheckBatchSave(ref EntityList<Entity> eList, int batchSize)
    {
      if (eList.Where(w => w.RowState == DataRowState.Added).Count() > batchSize)
        {
          GlobalPM.Instance.SaveEntitesSafely(eList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
          eList.Clear();
        }
    }

    /// <summary>
    /// Builds an unsaved Transaction from loose values instead of the view model. The status
    /// argument replaces the "Held" status given at creation, and the tax exemption comes from the
    /// customer when one is given.
    /// </summary>
    public  static Transaction CreateTransaction(Customer customer,
                                                    string transactionStatus,
                                                    long transactionTypeId,
                                                    string transactionNumber,
                                                    decimal subtotal,
                                                    decimal totalDiscounts,
                                                    decimal total,
                                                    decimal totalTax,
                                                    bool outOfStateTaxExempt,
                                                    bool isWholesale)
    {
      // The cast gives access to the persistence manager and the current company, group,
      // workstation and employee for Transaction.Create.
      var glbl = (GlobalPM)GlobalPM.Instance;
      var trans = Transaction
                 .Create(glbl.PersistenceManager,
                         glbl.CompanyCode,
                         glbl.InvGroup,
                         glbl.Workstation,
                         glbl.Employee,
                         glbl.CurrentCashier,
                         "Held",
                         transactionTypeId,
                         transactionNumber,
                         subtotal,
                         totalDiscounts,
                         total,
                         totalTax,
                         LoggingService.Instance,
                         GlobalPM.Instance.LoggingLevel);
      var isTaxExempt = false;
      trans.OutOfStateTaxExempt = outOfStateTaxExempt;
      // A null or null-entity customer leaves CustomerCode and CustomerTIN at their created
      // values.
      if ((customer is not null) && (!customer.IsNullEntity))
        {
          trans.CustomerTIN = customer?.TaxCertificateNumber ?? string.Empty;
          trans.CustomerCode = customer?.CustomerCode;
          // The customer's own exemption is used; outOfStateTaxExempt is the fallback when the
          // customer gives no value or there is no customer.
          isTaxExempt = customer?.IsTaxExempt ?? outOfStateTaxExempt;
        }
      else
        {
          isTaxExempt = outOfStateTaxExempt;
        }

      trans.IsTaxExempt = isTaxExempt;
      trans.IsWholesale = isWholesale;
      trans.TransactionStatus = transactionStatus;

      trans.CashierEmployee = glbl.CurrentCashier;
      trans.Cashier = glbl.CurrentCashier.EmployeeId;

      return trans;
    }

    /// <summary>
    /// Collects the distinct primary vendor names of the cart lines plus the names of vendors
    /// behind flash items, and stores them as JSON on the transaction. For example lines with
    /// vendors "A", "A" and none, plus a flash item from vendor id 12, give the list "A", "" and
    /// the name of vendor 12.
    /// </summary>
    private static void GetPrimaryVendorsJson(ref PivotSalesScreenViewModel vm)
    {
      
        var start = DateTime.Now;
        var vendorsJson = string.Empty;
      try
        {
          var pvs = new PrimaryVendorsList();
          // A line with no primary vendor contributes an empty string, and Distinct keeps one of
          // each name.
          pvs.List = vm.CartItems?.Select(i => i.PrimaryVendor ?? string.Empty).Distinct().ToList();

          var flashItemVendorIds = vm.CartItems?.Where(i => i.IsFlashItem).Select(i => i.FlashVendorId).Distinct()?.ToList();
          var vendorIds = new List<long>();
          // Only flash vendor ids that have a value are copied into the lookup list; the loop runs
          // zero times when the cart list is null.
          for (var x = 0; x < flashItemVendorIds?.Count(); x++)
            {
              if (flashItemVendorIds[x].HasValue)
                {
                  vendorIds.Add(flashItemVendorIds[x].GetValueOrDefault());
                }
            }

          // The vendor lookup is skipped entirely when no flash item carries a vendor id.
          if ((vendorIds is not null) && (vendorIds.Count() > 0))
            {
              var vendors = EntityTools.GetViewVendorByIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), vendorIds, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
              var vendorNames = vendors.Select(i => i.Name);
              if (vendorNames.Count() > 0)
                {
                  // Flash vendor names are appended after the Distinct call, so a name already in
                  // the list can appear twice.
                  pvs.List.AddRange(vendorNames);
                }
            }
          // Serializes the wrapper object, so the stored JSON holds the list inside that object
          // rather than a bare array.
          vendorsJson = Newtonsoft.Json.JsonConvert.SerializeObject(pvs);

          LoggingService.Instance.LogTrace(nameof(TransactionUtils), $"GetPrimaryVendorsJson Total Milliseconds: {DateTime.Now.Subtract(start).TotalMilliseconds.ToString()}", GlobalPM.Instance.LoggingLevel);
        }
      catch (Exception e)
        {
          LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo, true);
        }

      // Outside the try block, so after an exception the transaction still gets the empty string
      // set at the start.
      vm.Transaction.PrimaryVendors = vendorsJson;
    }

    /// <summary>
    /// Returns the commissions of all details of the given transaction, keyed by commission id,
    /// read only from the cache. The dictionary is empty when commissions are disabled, when
    /// nothing matching is cached, or when the query throws.
    /// </summary>
    private static Dictionary<long, TransactionCommission> GetTransactionCommissions(long transactionId)
    {
      var theDictionary  = new Dictionary<long,TransactionCommission>();
      try
        {
          if (GlobalPM.Instance.EnableCommissions)
            {
              using (var service = new TransactionCommissionService())
                {
                  var query = new RdbQuery(typeof(TransactionCommission));
                  // The subquery follows the relation from commission to its detail, so the clause
                  // filters commissions by the detail's TransactionId.
                  var subquery = query.AddSubquery(EntityRelations.TransactionDetail_TransactionCommission);
                  subquery.AddClause(TransactionDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);

                    var transComms = service.ToEntityList(GlobalPM.Instance.PersistenceManager,
                                                          LoggingService.Instance,
                                                          query,
                                                          QueryStrategy.CacheOnly,
                                                          GlobalPM.Instance.ExCoreInfo.LoggingLevel);

                    // Replaces the empty dictionary only when the query completed.
                    theDictionary = transComms.ToDictionary(x => x.Id, y => y);
                }
            }
        }
        catch (Exception e)
        {
          LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo);
        }

      return theDictionary;
    }

    /// <summary>
    /// Loads the transaction's details with their commissions and spiffs spanned in; the entities
    /// are not returned, and the call is used for bringing them into the cache.
    /// </summary>
    private static void GetTransactionDetails(long transactionId)
    {
        try
        {
          using (var service = new TransactionDetailService())
            {
              var query = new RdbQuery(typeof(TransactionDetail));
              query.AddClause(TransactionDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);
              // The spans fetch related commission and spiff rows in the same query, which the
              // CacheOnly lookups in GetTransactionCommissions and GetTransactionSpiffs depend on.
              query.AddSpan(EntityRelations.TransactionDetail_TransactionCommission);
              query.AddSpan(EntityRelations.TransactionDetail_TransactionDetailSpiff);

              var transDetails = service.ToEntityList(GlobalPM.Instance.PersistenceManager,
                                                      LoggingService.Instance,
                                                      query,
                                                      GlobalPM.Instance.GetQueryStrategy(),
                                                      GlobalPM.Instance.LoggingLevel);
            }
        }
        catch (Exception e)
        {
          LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo);
        }
    }

    /// <summary>
    /// Mirror of GetTransactionCommissions for spiffs: same cache-only subquery through the detail
    /// relation, keyed by spiff id, empty when spiffs are disabled or on error.
    /// </summary>
    private static Dictionary<long, TransactionDetailSpiff> GetTransactionSpiffs(long transactionId)
    {
      var theDictionary = new Dictionary<long, TransactionDetailSpiff>();
      try
        {
          if (GlobalPM.Instance.EnableSpiffs)
            {
              using (var service = new TransactionDetailSpiffService())
                {
                  var query = new RdbQuery(typeof(TransactionDetailSpiff));
                  var subquery = query.AddSubquery(EntityRelations.TransactionDetail_TransactionDetailSpiff);
                  subquery.AddClause(TransactionDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);

                    var transSpiffs = service.ToEntityList(GlobalPM.Instance.PersistenceManager,
                                                           LoggingService.Instance,
                                                           query,
                                                           QueryStrategy.CacheOnly,
                                                           GlobalPM.Instance.ExCoreInfo.LoggingLevel);
                    theDictionary = transSpiffs.ToDictionary(x => x.Id, y => y);
                }
            }
        }
        catch (Exception e)
        {
          LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo);
        }

      return theDictionary;
    }

    /// <summary>
    /// Looks up the cached transaction type whose Display text matches the given text using
    /// BoolCompare.IsEqual. When nothing matches, FirstOrDefault adds a null entry to ResultList,
    /// which is why the caller checks for null; on an exception ResultList stays empty and
    /// Exception is set.
    /// </summary>
    private static MethodResult<TransactionType> GetTransactionType(string v)
    {
      var rtnVal = new MethodResult<TransactionType>()
                     {
                       ResultList = new List<TransactionType>()
                     };
      TransactionType retVM;
      try
        {
          retVM = GlobalPM.Instance.TransactionTypes?.FirstOrDefault(i => BoolCompare.IsEqual(i.Display, v));
          rtnVal.ResultList.Add(retVM);
        }
      catch (Exception e)
        {
          LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo, true);
          rtnVal.Exception =e;
        }

      return rtnVal;
    }

    /// <summary>
    /// Refreshes each cart line's commission and spiff view models from the cache after a save,
    /// timing each stage into one trace log. When both features are disabled the cart lines are
    /// left untouched.
    /// </summary>
    private static void RebuildCommissionAndSpiffVms(ref PivotSalesScreenViewModel vm)
    {
      var sectionLog = "RebuildCommissionAndSpiffsVms Timing:";
      var start = DateTime.Now;
      var continueAfter = DateTime.Now;

      try
        {
          var glbl = GlobalPM.Instance;

          //Get Commissions
          continueAfter = DateTime.Now;
          var transactionCommissions = new EntityList<TransactionCommission>();
          // When commissions are disabled the list stays empty and its count of 0 is what the
          // timing log reports.
          if (GlobalPM.Instance.EnableCommissions)
            {
              using (var comService = new TransactionCommissionService())
                {
                  // With no transaction the id 0 is used, which matches no saved rows.
                  transactionCommissions = comService.GetByTransactionId(glbl.PersistenceManager,
                                                                         vm.Transaction?.Id ?? 0,
                                                                         LoggingService.Instance,
                                                                         QueryStrategy.CacheOnly,
                                                                         glbl.ExCoreInfo);
                }
            }
          sectionLog += $"{Environment.NewLine}Load Commissions, Count: {transactionCommissions.Count}, Total Milliseconds: {DateTime.Now.Subtract(continueAfter).TotalMilliseconds.ToString()}";
          //Get Spiffs
          continueAfter = DateTime.Now;
          var transactionSpiffs = new EntityList<TransactionDetailSpiff>();
          if (GlobalPM.Instance.EnableSpiffs)
            {
              using (var spiffService = new TransactionDetailSpiffService())
                {
                  transactionSpiffs = spiffService.GetByTransactionId(glbl.PersistenceManager,
                                                                      vm.Transaction?.Id ?? 0,
                                                                      LoggingService.Instance,
                                                                      QueryStrategy.CacheOnly,
                                                                      glbl.ExCoreInfo);
                }
            }
          sectionLog += $"{Environment.NewLine}Load Spiffs, Count: {transactionSpiffs.Count}, Total Milliseconds: {DateTime.Now.Subtract(continueAfter).TotalMilliseconds.ToString()}";

          continueAfter = DateTime.Now;
          if (GlobalPM.Instance.EnableCommissions || GlobalPM.Instance.EnableSpiffs)
            {
              // Every cart line's Commissions list is cleared whenever either feature is on, so
              // with only spiffs enabled each line ends with no commission view models.
              foreach (var cartItem in vm.CartItems.ToList())
                {
                  cartItem.Commissions.Clear();
                  var transactionDetailId = cartItem.TransactionDetailId;
                  // A freshly saved line can still hold 0 in TransactionDetailId while its
                  // TransactionDetail has the new id; for example id 0 with a detail id of 4512
                  // makes the matching below use 4512.
                  if ((transactionDetailId == 0) && (cartItem.TransactionDetail is not null) && (!cartItem.TransactionDetail.IsNullEntity))
                    {
                      transactionDetailId = cartItem.TransactionDetail.Id;
                    }
                  if (GlobalPM.Instance.EnableCommissions)
                    {
                      // Only commissions whose TransactionDetailId equals the resolved detail id
                      // are wrapped into view models for this line.
                      var comms = transactionCommissions.Where(w => w.TransactionDetailId.Equals(transactionDetailId)).ToList() ?? new List<TransactionCommission>();
                      foreach (var comm in comms)
                        {
                          var vm1 = new CommissionViewModel(comm);
                          cartItem.Commissions.Add(vm1);
                        }
                    }
                  cartItem.Spiffs.Clear();

                  if (GlobalPM.Instance.EnableSpiffs)
                    {
                      // Spiffs are matched to the cart line by the same resolved detail id as
                      // commissions.
                      var spiffs = transactionSpiffs.Where(w => w.TransactionDetailId.Equals(transactionDetailId)).ToList() ?? new List<TransactionDetailSpiff>();
                      foreach (var spiff in spiffs)
                        {
                          var vm1 = new SpiffViewModel(spiff);
                          cartItem.Spiffs.Add(vm1);
                        }
                    }
                }
            }
          sectionLog += $"{Environment.NewLine}Rebuild VMs Total Milliseconds: {DateTime.Now.Subtract(continueAfter).TotalMilliseconds.ToString()}";
        }
      catch (Exception e)
        {
          LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo);
        }

      // Total time is logged even after an exception, because these lines are outside the try
      // block.
      sectionLog += $"{Environment.NewLine}Processing Total Milliseconds: {DateTime.Now.Subtract(start).TotalMilliseconds.ToString()}";
      LoggingService.Instance.LogTrace(nameof(TransactionUtils), sectionLog, GlobalPM.Instance.LoggingLevel);
    }

    /// <summary>
    /// Writes the selected customer's code and tax exemption onto vm.Transaction; with no customer
    /// or a null entity both are cleared, so switching a held sale to no customer removes the
    /// exemption.
    /// </summary>
    private static void SetCustomer(ref PivotSalesScreenViewModel vm)
    {
      if ((vm.SelectedCustomer is not null) && !vm.SelectedCustomer.IsNullEntity)
        {
          vm.Transaction.CustomerCode = vm.SelectedCustomer?.CustomerCode;
          vm.Transaction.IsTaxExempt = vm.SelectedCustomer?.IsTaxExempt ?? false;
        }
      else
        {
          vm.Transaction.CustomerCode = null;
          vm.Transaction.IsTaxExempt = false;
        }
    }

    /// <summary>
    /// Returns "WorkstationName-sequence", for example "REG1-1042" when the view yields 1042, or an
    /// empty string when the view yields 0. The sequence is read from the data source each time; an
    /// exception is retried at once with no delay.
    /// </summary>
    internal static string GetNextTransactionNumber(GlobalPM instance)
    {
      var rtnVal = string.Empty;
      var retryAttempts = 5;
      // Counts down on each failure: starting at 5, five failures are retried, and the sixth falls
      // back to the cache-based number.
      var startAttempts = retryAttempts;
      var rtnMsg = string.Empty;
      var logMsg = string.Empty;
      while (true)
        {
          try
            {
              var rtnNum = EntityTools.GetNextTransactionSequenceFromView(instance.PersistenceManager,
                                                                          instance.Workstation.WorkstationId,
                                                                          QueryStrategy.DataSourceOnly,
                                                                          LoggingService.Instance,
                                                                          GlobalPM.Instance.ExCoreInfo.LoggingLevel);
              if (rtnNum == 0)
                {
                  // Returns immediately with no retry when the view gives 0.
                  return string.Empty;
                }
              rtnVal = $"{GlobalPM.Instance.Workstation.WorkstationName}-{rtnNum}"; ;
            }
          catch (Exception e)
            {
              LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo, true);
              if (startAttempts > 0)
                {
                  startAttempts--;
                  // The retry number is derived from the two counters; after the second failure it
                  // is 5 - 3 = 2.
                  rtnMsg = $"GetNextTransactionNumber Retry Attempts: {(retryAttempts -startAttempts).ToString()}";
                  logMsg += $"{Environment.NewLine}Exception {(retryAttempts - startAttempts).ToString()}: {e.Message}";
                  // Skips the break below and tries the view again.
                  continue;
                }
              // Fallback when every retry failed: the next number is guessed from the newest
              // transaction in the local cache.
              rtnVal = $"{GlobalPM.Instance.Workstation.WorkstationName}-{GetTransactionNumFromCache()}";
            }
          break;
        }
        // Retry details are logged only when at least one attempt failed.
        if (!string.IsNullOrWhiteSpace(rtnMsg))
        {
          rtnMsg += logMsg;
          LoggingService.Instance.LogInfo(nameof(TransactionUtils), rtnMsg, GlobalPM.Instance.LoggingLevel);
        }

        return rtnVal;
    }

    /// <summary>
    /// Finds the newest cached transaction of this workstation by start date, strips the
    /// "WorkstationName-" prefix and adds one; for example "REG1-1042" becomes 1043. With no cached
    /// transaction, or when the rest is not a number, it returns 1000.
    /// </summary>
    public static long GetTransactionNumFromCache()
    {
      var rtnVal = 1000L;
      var query = new RdbQuery(typeof(Transaction));
      query.AddClause(TransactionDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.Workstation.WorkstationId);
      query.AddOrderBy(TransactionDataRow.StartDateEntityColumn, ListSortDirection.Descending);
      var recentTrans = GlobalPM.Instance.PersistenceManager.GetEntity<Transaction>(query, QueryStrategy.CacheOnly);
      if ((recentTrans is not null) && !recentTrans.IsNullEntity)
        {
          // Replace removes the prefix anywhere in the string, not only at its start.
          var trans = recentTrans.TransactionNumber.Replace(GlobalPM.Instance.Workstation.WorkstationName + "-", "");
          if (long.TryParse(trans, out var transNum))
            {
              rtnVal = transNum + 1;
            }
          else
            {
              rtnVal = 1000;
            }
        }

      return rtnVal;
    }

    /// <summary>
    /// Voids a saved transaction and reverses its effects, returning false after rolling back the
    /// checkpoint when any step is cancelled or fails. If the transaction cannot be found, nothing
    /// is changed and true is returned.
    /// </summary>
    public static bool VoidTransaction(long transactionId, CompanyLabel companyLabel, bool doNotPrint = true)
    {
      Transaction trans = null;
      // The checkpoint is opened before anything is changed so that each RollbackCheckpoint call
      // below undoes the in-memory changes made by this method.
      GlobalPM.Instance.BeginCheckpoint();
      try
        {
          var entitiesToSave = new EntityList<Entity>();
          var wrPiList = new List<WebQtyPushRequestParams>();
          using (var ts = new TransactionService())
            {
              trans = ts.GetById(GlobalPM.Instance.PersistenceManager, transactionId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
            }

          if ((trans != null) && !trans.IsNullEntity)
            {
              //Check for Deposit payments Deferred to Sales Order
              var tenders = new EntityList<ReceiptTender>();
              using (var service = new ReceiptTenderService())
                {
                  tenders = service.GetByTransactionId(GlobalPM.Instance.PersistenceManager, trans.Id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }
              var paymentsList = new List<PaymentViewModel>();
              var depositNumber = 0;
              // Each tender becomes a numbered payment view model, starting at 1, so the void form
              // can show them in order.
              if (tenders.Count > 0)
                {
                  foreach (var tender in tenders)
                    {
                      depositNumber += 1;
                      var reChar = tender.ReceiptCharges.ToList();
                      paymentsList.Add(new PaymentViewModel(depositNumber, tender, reChar));
                    }

                  var nonRefundedPayments = paymentsList.Where(w => !w.IsRefunded).ToList();
                  // Counts unrefunded online card payments, those among them with a stored token,
                  // and unrefunded gift card payments.
                  var numOfUnRefEpsPayments = nonRefundedPayments.Count(c => (c.TenderType.Equals("CREDIT CARD") || c.TenderType.Equals("CREDIT/DEBIT")) && c.EPSOnline);
                  var numOfUnRefWithToken = nonRefundedPayments.Count(c => (c.TenderType.Equals("CREDIT CARD") || c.TenderType.Equals("CREDIT/DEBIT")) && c.EPSOnline && c.HasEpsToken);
                  var numOfUnRefGcPayments = nonRefundedPayments.Count(c => c.TenderType.Equals("GIFT CARD"));

                  // Tenders are voided without user input only when every unrefunded online card
                  // payment has a token and there is no gift card; for example two tokenized card
                  // payments and no gift card go this way, while one card without a token opens
                  // the dialog instead.
                  if ((numOfUnRefWithToken == numOfUnRefEpsPayments) && (numOfUnRefGcPayments == 0))
                    {
                      // The form is used only for its VoidTender method here and is never shown.
                      using (var form = new VoidTransactionDeposits(trans, nonRefundedPayments.ToList(), true))
                        {
                          foreach (var payment in nonRefundedPayments)
                            {
                              // An empty result means the tender could not be voided, and the
                              // whole void is abandoned.
                              var res = form.VoidTender(payment);
                              if (res.Count == 0)
                                {
                                  GlobalPM.Instance.RollbackCheckpoint();
                                  XtraMessageBox.Show("Void of Tenders Failed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                  return false;
                                }
                              entitiesToSave.AddRange(res);
                            }
                        }
                    }
                  else
                    {
                      using (var form = new VoidTransactionDeposits(trans, paymentsList, true))
                        {
                          // Cancelling the dialog, or closing it with any payment still
                          // unrefunded, abandons the void.
                          if (form.ShowDialog() == DialogResult.OK)
                            {
                              if (form.GetNonRefundedCount() > 0)
                                {
                                  GlobalPM.Instance.RollbackCheckpoint();
                                  return false;
                                }
                            }
                          else
                            {
                              GlobalPM.Instance.RollbackCheckpoint();
                              return false;
                            }
                        }
                    }
                }

              //Check for Work Orders
              if (((trans.TransactionStatus == "Open") || (trans.TransactionStatus == "Held")) || (trans.TransactionStatus == "Recalled"))
                {
                  var VoidWOrders = new EntityList<WorkOrder>();
                  using (var itemService = new WorkOrderService())
                    {
                      var wokdto = new WorkOrderSearchDTO()
                                     {
                                       TransactionId = trans.Id
                                     };
                      VoidWOrders = itemService.SearchBy(GlobalPM.Instance.PersistenceManager, wokdto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    }
                  // Only work orders whose status is exactly "OPEN" must be voided.
                  var woToVoid = VoidWOrders?.Where(c => c.WorkOrderStatus == "OPEN")?.ToList();

                  if (woToVoid?.Count > 0)
                    {
                      var msg = $"There {(woToVoid.Count == 1 ? "is" : "are")} {woToVoid.Count} open Work {(woToVoid.Count == 1 ? "Order" : "Orders")} associated with this Sales Order." +
                                Environment.NewLine +
                                (woToVoid.Count == 1 ? "It" : "They") +
                                " must be voided to void this Sales Order." +
                                Environment.NewLine +
                                "Do you want to continue?";

                      // The user must confirm voiding the listed work orders; answering No
                      // abandons the whole void.
                      if (XtraMessageBox.Show(msg, "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                          foreach (var wo in woToVoid)
                            {
                              ((WorkOrderDataRow)wo).VoidedBy = GlobalPM.Instance.Employee.EmployeeId;
                              ((WorkOrderDataRow)wo).VoidedDate = DateTime.Now;
                              wo.IsVoided = true;
                              wo.WorkOrderStatus = "VOIDED";
                              if (!entitiesToSave.Contains(wo))
                                {
                                  entitiesToSave.Add(wo);
                                }
                            }
                        }
                      else
                        {
                          GlobalPM.Instance.RollbackCheckpoint();
                          return false;
                        }
                    }
                }

              // Overwrites any local unsaved changes on the details with fresh values from the
              // data source before quantities are restored from them.
              GlobalPM.Instance.PersistenceManager.RefetchEntities(trans.TransactionDetails, MergeStrategy.OverwriteChanges);

              // Only lines that were picked up or allocated touched inventory, and they are
              // grouped by product so each product's stock row is adjusted once.
              var possibleReturnTransDetails = trans.TransactionDetails.Where(w => w.PickedUp == true || w.IsAllocated).ToList();
              var groupThis = possibleReturnTransDetails.GroupBy(x => x.ProductId);

              if (possibleReturnTransDetails.Count > 0)
                {
                  foreach (var td in groupThis)
                    {
                      var tempTD = td.FirstOrDefault();
                      // Non-inventory products skip the quantity changes, but their AR payment
                      // lines are still handled below.
                      if (tempTD.Product?.IsNonInventory != true)
                        {
                          var invsq = GetInvStoreQty(tempTD.ProductId, GlobalPM.Instance.InvGroupId);
                          // The change is the product's summed Quantity plus UOMQty; for example
                          // two lines with quantities 2 and 3 and no UOM quantity give 5, and a
                          // positive total marks the audit as an increment.
                          var qtyChange = td.Sum(x => x.Quantity + x.UOMQty);

                          // Shared audit settings; QtyType and the quantity fields are set below
                          // depending on the return type and whether the product uses units of
                          // measure.
                          var invQtyParams = new InvStoreQtyAuditParams(GlobalPM.Instance.CompanyCode)
                                               {
                                                 InvGroupId = GlobalPM.Instance.InvGroupId,
                                                 WorkstationId = GlobalPM.Instance.Workstation.WorkstationId,
                                                 ProductId = tempTD.ProductId,
                                                 ProductVendorId = null,
                                                 InvStoreQtyId = invsq.Id,
                                                 Quantity = 0,
                                                 PreviousQty = 0,
                                                 Increment = qtyChange > 0,
                                                 QtyType = 1,
                                                 CreatedBy = GlobalPM.Instance.Employee.EmployeeId,
                                                 ReasonId = 32,
                                                 DocType = "Void Transaction",
                                                 AverageCost = tempTD.Product.AverageCost,
                                                 CatalogPrice = tempTD.Product.Price,
                                                 UOM_Quantity = 0m,
                                                 UOM_PreviousQty = 0m
                                               };
                          InvStoreQtyAudit qtyAudit = null;

                          var increment = (qtyChange > 0);

                          #region Defective
                          // The first line of the product group decides the return type for the
                          // whole group; a Defective return goes to the defective quantity instead
                          // of stock on hand.
                          if (tempTD.ReturnType.Name == "Defective")
                            {
                              invQtyParams.QtyType = 2;
                              if (tempTD.Product.IsUOM)
                                {
                                  invQtyParams.UOM_PreviousQty = invsq.UOMDefectiveQty;
                                  invQtyParams.UOM_Quantity = qtyChange;
                                }
                              else
                                {
                                  invQtyParams.PreviousQty = invsq.DeffectiveQuantity;
                                  // Non-UOM quantities are cast to int, dropping any fraction of
                                  // the decimal sum.
                                  invQtyParams.Quantity = (int)qtyChange;
                                }

                              qtyAudit = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager,
                                                                 invQtyParams,
                                                                 LoggingService.Instance,
                                                                 GlobalPM.Instance.LoggingLevel);
                              qtyAudit.TransactionId = trans.Id;

                              if (tempTD.Product.IsUOM)
                                {
                                  invsq.UOMDefectiveQty += qtyChange;
                                }
                              else
                                {
                                  invsq.DeffectiveQuantity += (int)qtyChange;
                                }

                              invsq.ModifyDate = DateTime.Now;
                            }
                          #endregion Defective
                          else //Everything else restocks, goes back on hand quantity
                            {
                              // Any other return type puts the quantity back into store stock on
                              // hand.
                              invQtyParams.QtyType = 1;
                              if (tempTD.Product.IsUOM)
                                {
                                  invQtyParams.UOM_PreviousQty = invsq.UOMStoreQty;
                                  invQtyParams.UOM_Quantity = qtyChange;
                                }
                              else
                                {
                                  invQtyParams.PreviousQty = invsq.StoreQuantity;
                                  invQtyParams.Quantity = (int)qtyChange;
                                }
                              qtyAudit = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager,
                                                                 invQtyParams,
                                                                 LoggingService.Instance,
                                                                 GlobalPM.Instance.LoggingLevel);
                              qtyAudit.TransactionId = trans.Id;


                              if (tempTD.Product.IsUOM)
                                {
                                  invsq.UOMStoreQty += qtyChange;
                                }
                              else
                                {
                                  invsq.StoreQuantity += (int)qtyChange;
                                }

                              // A line that was allocated but never picked up also gives back its
                              // allocation: a second audit with the opposite direction is made and
                              // the allocated quantity drops by the same amount, so a change of 4
                              // adds 4 on hand and removes 4 allocated.
                              if (tempTD.IsAllocated && (tempTD.PickedUp != true))
                                {
                                  invQtyParams.QtyType = 7;
                                  invQtyParams.Increment = !increment;
                                  var qtyAudit1 = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager,
                                                                          invQtyParams,
                                                                          LoggingService.Instance,
                                                                          GlobalPM.Instance.LoggingLevel);
                                  qtyAudit1.TransactionId = trans.Id;
                                  entitiesToSave.AddSafe(qtyAudit1);

                                  if (tempTD.Product.IsUOM)
                                    {
                                      invsq.UOMAllocatedForSOQty = invsq.UOMAllocatedForSOQty - qtyChange;
                                    }
                                  else
                                    {
                                      invsq.AllocatedSalesOrderQty = invsq.AllocatedSalesOrderQty - (int)qtyChange;
                                    }
                                }

                              invsq.ModifyDate = DateTime.Now;

                            }
                          entitiesToSave.AddSafe(qtyAudit);
                          entitiesToSave.AddSafe(invsq);
                          // For a web item, when the legacy web quantity push is in use and the
                          // company allows web orders, one push request is queued per stock row,
                          // with duplicates found by InvStoreQty id.
                          if (!GlobalPM.Instance.IsApi2Cart_v1_1 && GlobalPM.Instance.CompanyInfo.WebOrderAllowed && invsq.Product.IsWebItem)
                            {
                              var wrpi = wrPiList.Find(x => x.InvStoreQtyId == ((InvStoreQtyDataRow)invsq).Id);
                              if (wrpi is null)
                                {
                                  wrPiList.Add(new WebQtyPushRequestParams(((InvStoreQtyDataRow)invsq).InvGroupId, ((InvStoreQtyDataRow)invsq).Id, ((InvStoreQtyDataRow)invsq).ProductId));
                                }
                            }
                        }

                      // AR payment lines of a transaction with a customer give the payment back to
                      // the customer's balance. The customer lookup is tried up to four times,
                      // with counter values 3, 2, 1 and 0, and if all four fail the counter ends
                      // at -1 and the void is abandoned.
                      if (td.Any(x => x.IsArPayment) && (trans.CustomerCode > 0))
                        {
                          using (var service = new CustomerService())
                            {
                              var retryAttempts = 3;
                              var arTotal = td.Where(x => x.IsArPayment).Sum(x => x.TotalLineItemPrice);

                              while (retryAttempts >= 0)
                                {
                                  var cust = service.GetById(GlobalPM.Instance.PersistenceManager, trans.CustomerCode.GetValueOrDefault(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                                  if (cust != null && !cust.IsNullEntity)
                                    {
                                      // The audit records the credit as the negative of the AR
                                      // total while the balance is raised by it; for an AR total
                                      // of 150 the credit is -150 and ARBalance grows by 150.
                                      var credit = 0.00M - arTotal;
                                      var arAudit = ArAuditUtility.CreateArAuditRecord(trans, cust, 0.00M, credit);
                                      if (arAudit != null && !arAudit.IsNullEntity)
                                        {
                                          entitiesToSave.Add(arAudit);
                                        }

                                      cust.ARBalance += arTotal;
                                      entitiesToSave.Add(cust);

                                      break;
                                    }

                                  retryAttempts--;
                                }

                              if (retryAttempts < 0)
                                {
                                  GlobalPM.Instance.RollbackCheckpoint();
                                  XtraMessageBox.Show("Could not void AR Payment for customer. Cancelling out of void process.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                  return false;
                                }
                            }
                        }
                    }

                  // All queued web quantity push requests are created in one call after every
                  // product has been handled.
                  if (!GlobalPM.Instance.IsApi2Cart_v1_1 && wrPiList.Count() > 0)
                    {
                      var rtn1 = WebQuantityPushRequestRPC.WebQtyPushRequests_CreateRPC(GlobalPM.Instance.PersistenceManager, wrPiList, GlobalPM.Instance.CompanyCode);
                    }

                  // In the Api2Cart mode push requests are derived from the entities queued so
                  // far, so this must run after all quantity changes are added.
                  if (GlobalPM.Instance.IsApi2Cart_v1_1)
                    {
                      EntityServices.Api2Cart_v1_1.a2cUtilities.CreatePushRequests(GlobalPM.Instance.PersistenceManager, entitiesToSave, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    }

                  // Original sale lines referenced by the lines being reversed are found by
                  // OrigTransactionDetailId so they can be marked as no longer returned.
                  var origTransIds = possibleReturnTransDetails.Where(w => w.OrigTransactionDetailId.HasValue).Select(s => s.OrigTransactionDetailId.GetValueOrDefault())?.ToList() ?? new List<long>();
                  var origTransIds1 = origTransIds;
                  using (var serv = new TransactionDetailService())
                    {
                      var dispositionTransDetailsToSave = serv.GetByIdList(GlobalPM.Instance.PersistenceManager, origTransIds1.ToList(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);

                      foreach (var dtd in dispositionTransDetailsToSave)
                        {
                          dtd.IsReturned = false;
                          entitiesToSave.AddSafe(dtd);
                        }
                    }


                  // Clearing the link on the voided lines means they no longer point to the
                  // original sale lines just reset above.
                  foreach (var ptd in possibleReturnTransDetails)
                    {
                      if (ptd.OrigTransactionDetailId != null)
                        {
                          ptd.OrigTransactionDetailId = null;
                          entitiesToSave.AddSafe(ptd);
                        }
                    }

                }
              // The voided fields are set even when no line touched inventory; GetVoidedReason may
              // show a modal prompt here, before anything is saved.
              trans.VoidedBy = GlobalPM.Instance.Employee.EmployeeId;
              trans.VoidedDate = DateTime.Now;
              trans.IsVoided = true;
              trans.VoidedReason = GetVoidedReason();
              trans.TransactionStatus = "Voided";
              trans.ModifiedBy = GlobalPM.Instance.Employee.EmployeeId;
              entitiesToSave.AddSafe(trans);

              // Everything queued by the steps above is saved in this one call.
              var saveResult = GlobalPM.Instance.SaveEntitesSafely(entitiesToSave, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

              // On success cached quantities are cleared; a receipt is printed only when
              // doNotPrint is false, which is not the default.
              if (saveResult.SaveResult?.Ok ?? false)
                {
                  GlobalPM.Instance.RemoveQuantitiesFromCache();

                  if (!doNotPrint)
                    {
                      ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, trans.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                    }
                }
              else
                {
                  GlobalPM.Instance.RollbackCheckpoint();
                  return false;
                }
            }

        }
      catch (Exception e)
        {
          // Any exception, including one from a missing stock row, is logged, rolls back the
          // checkpoint and returns false.
          LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo);
          GlobalPM.Instance.RollbackCheckpoint();
          return false;
        }
      return true;
    }

    /// <summary>
    /// Looks up the stock row of a product in an inventory group, reading the data source first
    /// when connected and the normal strategy otherwise. On an error it shows the message to the
    /// user and returns null.
    /// </summary>
    private static InvStoreQty GetInvStoreQty(long id, long invGroupId)
    {
      try
      {
        using (var serv = new InvStoreQtyService())
        {
          var qtyToCheck = serv.SearchBy(GlobalPM.Instance.PersistenceManager,
                                         new InvStoreQtySearchDTO(GlobalPM.Instance.CompanyCode, id, invGroupId),
                                         LoggingService.Instance,
                                         GlobalPM.Instance.ConnectedToPM()
                                           ? QueryStrategy.DataSourceThenCache
                                           : QueryStrategy.Normal,
                                         GlobalPM.Instance.LoggingLevel);
          return qtyToCheck?.FirstOrDefault();
        }
      }
      catch (Exception e)
      {
        LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo);
        XtraMessageBox.Show(e.Message);
        return null;
      }
    }

    /// <summary>
    /// Returns an empty reason when the company bypasses void reasons; otherwise asks with a modal
    /// prompt, and cancelling also gives an empty reason without stopping the void.
    /// </summary>
    private static string GetVoidedReason()
    {
      if (GlobalPM.Instance.CompanyInfo.BypassVoidReason == true) return string.Empty;
      using (var frm = new Prompts.ReasonPrompt())
        {
          if (frm.ShowDialog() == DialogResult.OK)
          {
            return frm.ResultingReason;
          }
        }

      return string.Empty;
    }

  }
}
