using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Extensions;

namespace POS2_5.Utilities
{
  /// <summary>
  /// Utility for automatically generating fill requests when special orders are detected.
  /// </summary>
  public static class FillRequestUtility
  {
    /// <summary>
    /// Used as the trace source tag for every log entry from this class.
    /// </summary>
    private const string _logPrepend = nameof(FillRequestUtility);
    /// <summary>
    /// Provide the list of details to generate special order fill requests for
    /// </summary>
    /// <param name="transactionId">The transaction Id that these requests are for</param>
    /// <param name="createdDetails">The list of details that have were just created</param>
    public static void CreateFillRequests(PersistenceManager persistenceManager, long transactionId, List<TransactionDetail> createdDetails)
    {
      // Fill requests are built from this global persistence manager, but saving uses the
      // persistenceManager parameter.
      var global = GlobalPM.Instance;
      var entityList = new EntityList<Entity>();
      string logEntry = $"{nameof(CreateFillRequests)} Timing";
      Stopwatch timer = Stopwatch.StartNew();
      try
      {
        //get all special order already created for this transaction
        EntityList<FillRequestSo> soExist = new EntityList<FillRequestSo>();
        // Gets every fill request already on this transaction so that rerunning for the same sale
        // updates or tops up requests instead of duplicating them.
        using (FillRequestSoService frsoService = new FillRequestSoService())
        {
          FillRequestSoSearchDTO findFrSoCriteria = new FillRequestSoSearchDTO();
          findFrSoCriteria.TransactionId = transactionId;
          soExist = frsoService.SearchBy(GlobalPM.Instance.PersistenceManager, findFrSoCriteria, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
        }

        logEntry += Environment.NewLine + $"Check for Special Orders.";
        Dictionary<long, FillRequestSo> results = new Dictionary<long, FillRequestSo>();
        if (createdDetails?.Count > 0)
        {
          // Lines are grouped by product so that shortfall is measured against stock once per
          // product, not once per line.
          IEnumerable<IGrouping<long, TransactionDetail>> groups = createdDetails.GroupBy(g => g.ProductId);
          List<long> pIds = groups.Select(I => I.Key)?.ToList() ?? new List<long>();
          EntityList<InvStoreQty> invStoreQuantities = EntityTools.GetInvStoreQtyByProductIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), pIds, GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
          foreach (IGrouping<long, TransactionDetail> group in groups)
          {
            TransactionDetail detail = group.FirstOrDefault();
            // The unit choice comes from the group's first line and is applied to every line in
            // the group. With UOM, lines of 2 and 3 sum to 5 UOM units.
            decimal qtyUsedInTrans = group.Sum(i => detail.UOMUsed ? i.UOMQty : i.Quantity);
            InvStoreQty storeQty = invStoreQuantities.FirstOrDefault(q => q.ProductId.Equals(group.Key));
            // No stock record counts as zero stock, so the whole quantity becomes a special order.
            decimal inventoryQty = detail.UOMUsed ? storeQty?.UOMStoreQty ?? 0 : storeQty?.StoreQuantity ?? 0;
            if (qtyUsedInTrans > inventoryQty)
            {
              // The special-order quantity is only the shortfall, e.g. selling 8 with 5 in stock
              // requests 3.
              decimal specialOrderQty = qtyUsedInTrans - inventoryQty;
              long productId = detail.ProductId;
              #region Determine Fill Request to Write
              //check for a pending fill request for this transaction
              FillRequestSo fr = soExist.FirstOrDefault(f => f.ProductId.Equals(productId) && f.TransactionId.Equals(transactionId) && !f.IsProcessed);
              // A pending request is overwritten with the new shortfall rather than having it
              // added on.
              if (fr == null || fr.IsNullEntity)
              {
                //there is not an pending FR for this transaction, look for an existing FR that is linked to this transaction
                fr = soExist.FirstOrDefault(f => f.ProductId.Equals(productId) && f.TransactionId.Equals(transactionId) && (f.IsProcessed));
                // A processed request is left untouched. Only the extra shortfall beyond what it
                // already requested is raised as a new request.
                if (fr == null || fr.IsNullEntity)
                {
                  //there is not a FR linked to this transaction, create a new fill request for this product
                  FillRequestSo newFr = FillRequestSo.Create(
                      global.PersistenceManager
                      , global.CompanyCode
                      , global.InvGroupId
                      , global.Workstation.WorkstationId
                      , productId);
                  if (detail.UOMUsed)
                  {
                    newFr.UOMQtyRequested = specialOrderQty;
                  }
                  else
                  {
                    // Whole-unit requests are truncated toward zero, so a fractional shortfall of
                    // 2.7 requests 2.
                    newFr.QtyRequested = (int)specialOrderQty;
                  }
                  newFr.TransactionId = transactionId;
                  newFr.TimeStamp = DateTime.Now;
                  entityList.Add(newFr);
                }
                else
                {
                  //request only the quantity the existing FR does not cover
                  decimal remainingQty = specialOrderQty - (detail.UOMUsed ? fr.UOMQtyRequested : fr.QtyRequested);
                  // If the processed request already covers the shortfall, nothing new is written.
                  if (remainingQty > 0)
                  {
                    FillRequestSo newFr = FillRequestSo.Create(
                      global.PersistenceManager
                      , global.CompanyCode
                      , global.InvGroupId
                      , global.Workstation.WorkstationId
                      , productId);
                    if (detail.UOMUsed)
                    {
                      newFr.UOMQtyRequested = remainingQty;
                    }
                    else
                    {
                      newFr.QtyRequested = (int)remainingQty;
                    }
                    newFr.TransactionId = transactionId;
                    newFr.TimeStamp = DateTime.Now;
                    entityList.Add(newFr);
                  }
                }
              }
              else
              {
                //there is an existing FR so update the quantity
                if (detail.UOMUsed)
                {
                  fr.UOMQtyRequested = specialOrderQty;
                }
                else
                {
                  fr.QtyRequested = (int)specialOrderQty;
                }
                // AddSafe is used because this request may already be in the list.
                entityList.AddSafe(fr);
              }
              #endregion // Determine Fill Request to Write
            } // Fill Requests
          } // Product Loop
        } // createdDetails
        // Nothing is saved when no product is short.
        if (entityList.Count > 0)
        {
          SaveResult result = persistenceManager.SaveChanges(entityList);
          logEntry += $"{Environment.NewLine}Fill Requests Created: {entityList.Count()}";
        }
      }
      catch (Exception ex)
      {
        // Errors are logged and not rethrown, so the sale goes on even if fill requests fail.
        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
        logEntry += Environment.NewLine + $"Exception:" + ex.Message;
      }
      finally
      {
        // The finally writes the timing trace on both success and failure.
        logEntry += $"{Environment.NewLine}Create Fill Requests Total Milliseconds{timer.ElapsedMilliseconds}";
        LoggingService.Instance.LogTrace(_logPrepend, logEntry, GlobalPM.Instance.LoggingLevel);
      }
    }
  }
}
