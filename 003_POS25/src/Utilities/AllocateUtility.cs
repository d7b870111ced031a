/*
 * Reserves inventory for sales-order lines by moving quantity from a product's store count to its
 * sales-order allocated count. For inventory products, each move also writes a pair of audit
 * records. ProcessAllocate groups created lines and changed unit-of-measure cart items by product,
 * loads the matching store-quantity rows, adjusts them, and then flags created lines as allocated
 * while their product's allocated amount lasts. Every changed entity goes into one list, which is
 * turned into push requests and saved in a single pass at the end. All of this runs inside a
 * checkpoint on the shared GlobalPM instance, which is rolled back on failure. A company setting
 * decides whether any allocation runs, and web quantity pushes are queued only for web items when
 * web orders are allowed.
 */
using EntityServices;
using EntityServices.Api2Cart_v1_1;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using POS2_5.Common;
using POS2_5.Services;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.RpcClasses;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Services;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Device.Location;
using System.Diagnostics;
using System.Linq;

namespace POS2_5.Utilities
{
    /// <summary>
    /// Holds no state of its own; ProcessAllocate reads settings and entities through
    /// GlobalPM.Instance and the lists passed in.
    /// </summary>
    public static class AllocateUtility
    {
        /// <summary>
        /// Passed to LogTrace together with the timing line at the end of ProcessAllocate.
        /// </summary>
        private const string _logPrepend = "AllocateUtility";
        /// <summary>
        /// Only created lines and updated unit-of-measure lines are handled. Every changed entity
        /// goes into pushRequests, and the finally block saves them together. When allocation
        /// fails partway, its changes are rolled back and nothing is saved, so no line is left
        /// flagged allocated.
        /// </summary>
        public static void ProcessAllocate(PersistenceManager persistenceManager, long transactionId, EntityList<TransactionDetail> createdDetails, List<CartItemViewModel> updatedDetails)
        {
            // The singleton supplies the company settings, persistence manager, inventory group,
            // workstation and employee used below, and owns the checkpoint.
            GlobalPM globalPM = GlobalPM.Instance;
            // Holds every audit, store-quantity row and transaction line that changes. The
            // Contains checks keep each entity in it once, because the same store-quantity row can
            // be changed by both the created and the updated loops.
            EntityList<Entity> pushRequests = new EntityList<Entity>();
            string logLine = "ProcessAllocate Timing";
            // sw times the whole call and localSw times the on-hand lookup.
            Stopwatch sw = Stopwatch.StartNew();
            Stopwatch localSw = Stopwatch.StartNew();

            // Every entity change from here on is inside this checkpoint, so a failure partway
            // rolls all of them back.
            globalPM.BeginCheckpoint();
            try
            {
                // Holds one entry per store-quantity row whose web quantity needs refreshing,
                // keyed by InvStoreQtyId. All entries are sent in one RPC after both loops.
                var webPushRequests = new List<WebQtyPushRequestParams>();
                int salesOrderAllocateBehavior = globalPM.CompanyInfo.SOInventoryAction;
                // With DoNothing the try body does nothing, so pushRequests stays empty and only
                // the timing is logged.
                if (salesOrderAllocateBehavior != (int)SalesOrderInventoryActionEnum.DoNothing)
                {
                    // OnCreateAllocateItem allocates every line whatever its own AllowAllocate
                    // flag says; other modes allocate only lines that allow it.
                    bool alwaysAllocate = salesOrderAllocateBehavior == (int)SalesOrderInventoryActionEnum.OnCreateAllocateItem;
                    // Grouping by ProductId lets several lines for one product be allocated as one
                    // summed quantity.
                    var added = createdDetails.Where(i => i.AllowAllocate || alwaysAllocate)?.GroupBy(x => x.ProductId);
                    // On update, only unit-of-measure cart items are reconsidered; other edited
                    // lines are not reallocated here.
                    var updated = updatedDetails.Where(w => (w.AllowAllocate || alwaysAllocate) && w.IsUOM)?.GroupBy(g => g.ProductId);

                    // Only products from created lines are looked up. inventoryMapUOM therefore
                    // has no entry for a product that appears only in updates, and lookups for
                    // such a product fall back to 0.
                    var productIds = added.Select(x => x
                        .First().ProductId)
                        .ToList();
                    Dictionary<long, int> inventoryMap = new Dictionary<long, int>();
                    Dictionary<long, decimal> inventoryMapUOM = new Dictionary<long, decimal>();

                    localSw.Restart();

                    using (viewSimpleInvGroupQtyListService service = new viewSimpleInvGroupQtyListService())
                    {
                        EntityList<viewSimpleInvGroupQtyList> invQtyList = service.GetByProductIdList(globalPM.PersistenceManager, productIds, globalPM.InvGroupId, LoggingService.Instance, globalPM.GetQueryStrategy(), globalPM.ExCoreInfo);
                        // When the view returns several rows for a product, only the first row's
                        // quantity is kept.
                        inventoryMap = invQtyList.GroupBy(g => g.ProductId).ToDictionary(
                            x => x.Key,
                            y => y.FirstOrDefault().StoreQuantity);

                        inventoryMapUOM = invQtyList.GroupBy(g => g.ProductId).ToDictionary(
                            x => x.Key,
                            y => y.FirstOrDefault().UOMStoreQty);
                    }

                    logLine += LogLineUtil.Timing("Retrieve On Hand Qtys", ref localSw);

                    // Records the net quantity allocated per product in this call. Created lines
                    // add their summed Quantity plus UOMQty, and UOM updates add their signed
                    // change; the flagging loop then draws this amount down line by line.
                    Dictionary <long, decimal> workingInventory = new Dictionary<long, decimal>();

                    List<long> products1 = added.Select(s => s.Key).ToList();
                    List<long> products2 = updated.Select(s => s.Key).ToList();

                    // Union drops duplicates, so a product that is both created and updated is
                    // fetched once.
                    List<long> products = products1.Union(products2).ToList();

                    // The return still runs the finally block, which logs the timing and saves
                    // nothing because pushRequests is empty.
                    if (products.Count() == 0)
                    {
                        // Nothing to allocate
                        return;
                    }

                    // These are the store-quantity entities that get modified and saved, unlike
                    // the view rows above, which are only read.
                    var foundStoreQuantities = EntityTools.GetInvStoreQtyByProductIds(
                        GlobalPM.Instance.PersistenceManager,
                        GlobalPM.Instance.GetQueryStrategy(),
                        products,
                        GlobalPM.Instance.InvGroupId,
                        LoggingService.Instance,
                        GlobalPM.Instance.LoggingLevel);

                    foreach (var detail in added)
                    {
                        // The group's first line stands for the whole group: its Product and
                        // UOMUsed decide whether and how the summed quantity is allocated.
                        var productId = detail.FirstOrDefault().ProductId;
                        var tDetail = detail.FirstOrDefault();
                        var addQty = detail.Sum(x => x.Quantity);
                        var addUOMQty = detail.Sum(x => x.UOMQty);
                        var hasInventory = inventoryMap.ContainsKey(productId) ? inventoryMap[productId] : 0;
                        var hasInventoryUOM = inventoryMapUOM.ContainsKey(productId) ? inventoryMapUOM[productId] : 0;

                        // Allocation already on record is taken as zero, so the full summed
                        // quantity is allocated.
                        var existingAllocated = 0;
                        var existingAllocatedUOM = 0M;

                        var qtyToAllocate = addQty - existingAllocated;
                        var qtyToAllocateUOM = addUOMQty - existingAllocatedUOM;

                        // For example, lines of 3 and 2 units give qtyToAllocate 5. A group whose
                        // two sums are both zero or less is skipped and never enters
                        // workingInventory, so none of its lines get flagged.
                        if (qtyToAllocate > 0 || qtyToAllocateUOM > 0)
                        {
                            // Add cannot meet a duplicate key, because the groups have distinct
                            // ProductIds and workingInventory starts empty. Non-inventory products
                            // are still counted here so that their lines can be flagged.
                            workingInventory.Add(productId, ((decimal)qtyToAllocate) + qtyToAllocateUOM);

                            // Only do the allocation if the item is an inventory item
                            if (tDetail.Product?.IsNonInventory != true)
                            {
                                var invsq = foundStoreQuantities.FirstOrDefault(p => p.ProductId.Equals(productId));

                                // The first audit (QtyType 1, Increment false) records the drop in
                                // store quantity. UOMUsed decides whether the plain or the UOM
                                // quantity pair is filled. The previous values are read before
                                // invsq is changed below, so they hold the pre-allocation counts.
                                InvStoreQtyAuditParams auditCreateParams = new InvStoreQtyAuditParams(globalPM.CompanyCode)
                                {
                                    InvGroupId = invsq.InvGroupId,
                                    WorkstationId = globalPM.Workstation.WorkstationId,
                                    ProductId = tDetail.ProductId,
                                    ProductVendorId = null,
                                    InvStoreQtyId = invsq.Id,
                                    Quantity = tDetail.UOMUsed ? 0 : qtyToAllocate,
                                    PreviousQty = tDetail.UOMUsed ? 0 : invsq.StoreQuantity,
                                    Increment = false,
                                    QtyType = 1,
                                    CreatedBy = globalPM.Employee.EmployeeId,
                                    ReasonId = 11,
                                    DocType = "Sales Order",
                                    AverageCost = tDetail.Cost,
                                    CatalogPrice = tDetail.CatalogPrice,
                                    UOM_Quantity = tDetail.UOMUsed ? qtyToAllocateUOM : 0M,
                                    UOM_PreviousQty = tDetail.UOMUsed ? invsq.UOMStoreQty : 0M,
                                };
                                var audit1 = InvStoreQtyAudit.Create(globalPM.PersistenceManager, auditCreateParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                // Each audit carries the transactionId passed in.
                                audit1.TransactionId = transactionId;
                                if (!pushRequests.Contains(audit1))
                                {
                                    pushRequests.Add(audit1);
                                }

                                // The same params are reused for the second audit (QtyType 7,
                                // Increment true), which records the rise in sales-order allocated
                                // quantity. Only its type, direction and previous values differ
                                // from the first audit.
                                auditCreateParams.Increment = true;
                                auditCreateParams.QtyType = 7;
                                auditCreateParams.PreviousQty = tDetail.UOMUsed ? 0 : invsq.AllocatedSalesOrderQty;
                                auditCreateParams.UOM_PreviousQty = tDetail.UOMUsed ? invsq.UOMAllocatedForSOQty : 0M;

                                var audit2 = InvStoreQtyAudit.Create(globalPM.PersistenceManager, auditCreateParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                audit2.TransactionId = transactionId;
                                if (!pushRequests.Contains(audit2))
                                {
                                    pushRequests.Add(audit2);
                                }

                                // For example, without UOM, StoreQuantity 20 and
                                // AllocatedSalesOrderQty 4 with qtyToAllocate 5 become 15 and 9,
                                // while the audits above keep the previous values 20 and 4.
                                if (tDetail.UOMUsed)
                                {
                                    invsq.UOMStoreQty -= qtyToAllocateUOM;
                                    invsq.UOMAllocatedForSOQty += qtyToAllocateUOM;
                                }
                                else
                                {
                                    invsq.StoreQuantity -= qtyToAllocate;
                                    invsq.AllocatedSalesOrderQty += qtyToAllocate;
                                }
                                invsq.ModifyDate = DateTime.Now;
                                if (!pushRequests.Contains(invsq))
                                {
                                    pushRequests.Add(invsq);
                                }
                                //Queue push request if appropriate
                                if (!GlobalPM.Instance.IsApi2Cart_v1_1 && ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).WebOrderAllowed && ((ProductDataRow)invsq.Product).IsWebItem)
                                {
                                    // This keeps one push request per store-quantity row, even
                                    // when both loops change that row.
                                    var exist = webPushRequests.Find(x => x.InvStoreQtyId == invsq.Id);
                                    if (exist == null)
                                        webPushRequests.Add(new WebQtyPushRequestParams(invsq.InvGroupId, invsq.Id, invsq.ProductId));
                                }
                            }

                        }
                    }

                    // Process Updates
                    foreach (var detail in updated)
                    {
                        // Update groups hold only UOM cart items, and nothing happens for a group
                        // unless its first item's TransactionDetail uses UOM.
                        var cartItem = detail.FirstOrDefault();
                        var productId = cartItem.ProductId;
                        var tDetail = cartItem.TransactionDetail;
                        var orig = 0M;
                        var prev = 0M;
                        var diffUOM = 0M;
                        decimal hasInventory = 0M;
                        decimal hasInventoryUOM = 0M;

                        if (tDetail.UOMUsed)
                        {
                            // orig sums each item's UOMQtyOriginal before the next line resets it
                            // to the current UOMQty, so a later call measures change from this
                            // point. The reset happens even when the difference turns out to be
                            // zero.
                            orig = detail.Sum(s => s.UOMQtyOriginal);
                            detail.ToList().ForEach(f => f.UOMQtyOriginal = f.UOMQty);
                            prev = detail.Sum(s => s.UOMQty);
                            // For example, originals summing to 4 and current quantities summing
                            // to 6 give diffUOM 2, while shrinking to a total of 1 gives -3.
                            diffUOM = prev - orig;
                            hasInventoryUOM = inventoryMapUOM.ContainsKey(productId) ? inventoryMapUOM[productId] : 0;
                            // hasInventory is still 0 here, so priorUOM is 0 and diffUOM is left
                            // unchanged.
                            var priorUOM = 0 - hasInventory;
                            diffUOM = diffUOM - priorUOM;

                            if (diffUOM != 0)
                            {
                                // The indexer either adds to an entry made by the created loop or
                                // starts a new one, so a product that is both created and updated
                                // nets both amounts.
                                workingInventory[productId] = (workingInventory.ContainsKey(productId) ? workingInventory[productId] : 0M) + diffUOM;
                                if (tDetail.Product?.IsNonInventory != true)
                                {
                                    var invsq = foundStoreQuantities.FirstOrDefault(p => p.ProductId.Equals(productId));

                                    // Only the UOM fields are filled. A positive diffUOM takes
                                    // stock (store audit decrements, allocated audit increments)
                                    // and a negative one returns it; in both cases UOM_Quantity is
                                    // the absolute change.
                                    InvStoreQtyAuditParams auditCreateParams = new InvStoreQtyAuditParams(globalPM.CompanyCode)
                                    {
                                        InvGroupId = invsq.InvGroupId,
                                        WorkstationId = globalPM.Workstation.WorkstationId,
                                        ProductId = tDetail.ProductId,
                                        ProductVendorId = null,
                                        InvStoreQtyId = invsq.Id,
                                        Quantity = 0,
                                        PreviousQty = 0,
                                        Increment = diffUOM < 0,
                                        QtyType = 1,
                                        CreatedBy = globalPM.Employee.EmployeeId,
                                        ReasonId = 11,
                                        DocType = "Sales Order",
                                        AverageCost = tDetail.Cost,
                                        CatalogPrice = tDetail.CatalogPrice,
                                        UOM_Quantity = Math.Abs(diffUOM),
                                        UOM_PreviousQty = invsq.UOMStoreQty
                                    };
                                    var audit1 = InvStoreQtyAudit.Create(globalPM.PersistenceManager, auditCreateParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                    audit1.TransactionId = transactionId;
                                    if (!pushRequests.Contains(audit1))
                                    {
                                        pushRequests.Add(audit1);
                                    }

                                    auditCreateParams.QtyType = 7;
                                    // The second audit's previous value is the allocated UOM
                                    // quantity, read before invsq changes below.
                                    auditCreateParams.UOM_PreviousQty = invsq.UOMAllocatedForSOQty;
                                    auditCreateParams.Increment = diffUOM > 0;

                                    var audit2 = InvStoreQtyAudit.Create(globalPM.PersistenceManager, auditCreateParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                    audit2.TransactionId = transactionId;
                                    if (!pushRequests.Contains(audit2))
                                    {
                                        pushRequests.Add(audit2);
                                    }

                                    // Subtracting the signed difference covers both directions.
                                    // With diffUOM 2, UOMStoreQty 10 and UOMAllocatedForSOQty 3
                                    // become 8 and 5; with -3 they become 13 and 0.
                                    invsq.UOMStoreQty -= diffUOM;
                                    invsq.UOMAllocatedForSOQty += diffUOM;
                                    invsq.ModifyDate = DateTime.Now;
                                    if (!pushRequests.Contains(invsq))
                                    {
                                        pushRequests.Add(invsq);
                                    }
                                    //Queue push request if appropriate
                                    if (!GlobalPM.Instance.IsApi2Cart_v1_1 && ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).WebOrderAllowed && ((ProductDataRow)invsq.Product).IsWebItem)
                                    {
                                        var exist = webPushRequests.Find(x => x.InvStoreQtyId == invsq.Id);
                                        if (exist == null)
                                            webPushRequests.Add(new WebQtyPushRequestParams(invsq.InvGroupId, invsq.Id, invsq.ProductId));
                                    }
                                }
                            }
                        }
                    }

                    // Flag the items that we were able to allocate as allocated
                    foreach (var item in createdDetails)
                    {
                        // Every created line is checked here, not only the grouped ones. A line is
                        // flagged while its product's remaining amount is positive, and its own
                        // quantity is then subtracted.
                        var productId = item.ProductId;

                        if (workingInventory.ContainsKey(productId))
                        {
                            var allocatedAmount = workingInventory[productId];

                            if (allocatedAmount > 0)
                            {
                                item.IsAllocated = true;
                                if (!pushRequests.Contains(item))
                                {
                                    pushRequests.Add(item);
                                }

                                // For example, a remaining amount of 5 with lines of 3, 2 and 1
                                // drops to 2 after the first line and 0 after the second, so the
                                // third line is not flagged.
                                allocatedAmount -= item.UOMUsed ? item.UOMQty : item.Quantity;
                                workingInventory[productId] = allocatedAmount;
                            }
                        }
                    }
                    //Trigger web push
                    if (!GlobalPM.Instance.IsApi2Cart_v1_1 && webPushRequests.Count() > 0)
                    {
                        // The RPC is sent only when the company is not on Api2Cart v1.1 and at
                        // least one web item's store quantity changed.
                        var result = WebQuantityPushRequestRPC.WebQtyPushRequests_CreateRPC(
                            GlobalPM.Instance.PersistenceManager,
                            webPushRequests,
                            GlobalPM.Instance.CompanyCode
                            );
                    }
                }
            }
            catch (Exception ex)
            {
                // The audits and quantity changes made before the failure are rolled back and
                // dropped from pushRequests, so the finally block saves none of them.
                globalPM.RollbackCheckpoint();
                pushRequests.Clear();
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                // After an exception pushRequests is empty, so nothing is pushed or saved.
                if (pushRequests.Count > 0)
                {
                    // Push requests are created for the collected entities first, and then all of
                    // them are saved in one call.
                    a2cUtilities.CreatePushRequests(GlobalPM.Instance.PersistenceManager, pushRequests, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    var saveResult = globalPM.SaveEntitesSafely(pushRequests, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                }
                localSw.Stop();

                // sw covers the whole call, including an early return or an exception.
                logLine += LogLineUtil.Timing("Full Process", ref sw);
                LoggingService.Instance.LogTrace(_logPrepend, logLine, GlobalPM.Instance.LoggingLevel);
            }
        }
    }
}
