/*
 * Applies a saved transaction to store inventory on the server. DeductTransactionQtys reads the
 * transaction and picks one document type for it. For each stock line it then gets or creates the
 * store quantity row, records the previous value, and moves one counter chosen by allocation, sign
 * and transaction type. Helpers append every touched entity to one shared list, which is saved in
 * a single SaveChanges call at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Utilities;

namespace RT2_5.Models.RpcClasses
{
    public static class InvStoreQtyRpc
    {
        /// <summary>
        /// Server method (args: transactionId, invGroupId, workstationId, employeeId): moves the store quantities for the
        /// transaction's lines and writes an InvStoreQtyAudit for each. A sale takes the quantity off hand (a sales order off
        /// its allocation, a web order off the web allocation); an allocated line reduces the sales order allocation; a
        /// return puts a resellable item back on hand and any other item on the defective count, marking the original line
        /// returned. UOM lines move the base product's UOM quantity by quantity times the multiplier. Non-inventory items
        /// are skipped. Everything is saved together; the result lists the saved entities.
        /// </summary>
        public static object DeductTransactionQtys(PersistenceManager manager, params object[] args)
        {
            var result = new MethodResult<Entity> { ContinueOn = true };
            // Arguments are positional; a missing one throws, and a null one converts to 0.
            long transactionId = Convert.ToInt64(args[0]);
            long invGroupId = Convert.ToInt64(args[1]);
            long workstationId = Convert.ToInt64(args[2]);
            long employeeId = Convert.ToInt64(args[3]);

            var transactionQuery = new RdbQuery(typeof(Transaction));
            transactionQuery.AddClause(TransactionDataRow.IdEntityColumn, EntityQueryOp.EQ, transactionId);
            // DataSourceOnly skips the manager's cache, so the transaction comes from the
            // database.
            Transaction transaction = manager.GetEntity<Transaction>(transactionQuery, QueryStrategy.DataSourceOnly);
            if (transaction == null || transaction.IsNullEntity)
            {
                result.ContinueOn = false;
                result.Warn = true;
                result.WarningMessage = "Transaction was not found by Id.";
                result.Log = $"Transaction {transactionId} not found";
                return result;
            }

            List<TransactionDetail> details = transaction.TransactionDetails.ToList();
            bool hasSales = details.Any(d => !d.IsAllocated && LineQuantity(d) > 0);
            bool hasReturns = details.Any(d => LineQuantity(d) < 0);
            // Lines of +2 and -1 give Exchange, only -1 gives Return, and only sales, only
            // allocated lines or no lines give Sales. The sales-order and web-order branches below
            // override this.
            string docType = hasReturns ? (hasSales ? "Exchange" : "Return") : "Sales";
            var saveList = new List<Entity>();

            foreach (TransactionDetail detail in details)
            {
                Product product = detail.Product;
                decimal quantity = LineQuantity(detail);
                // Skipped lines get no audit and no stock change.
                if (quantity == 0 || product.IsNullEntity || product.IsNonInventory)
                {
                    continue;
                }
                // A positive UomBaseProductId sends the stock move, the store row and the audit to
                // the base product.
                long productId = product.UomBaseProductId > 0 ? product.UomBaseProductId.GetValueOrDefault() : detail.ProductId;
                // A UOM quantity of -3 with multiplier 12 gives 36. The sign is handled by the
                // branch, and a multiplier below 1 counts as 1.
                decimal baseQuantity = Math.Abs(quantity) * Math.Max(product.UomBaseQtyMultiplier, 1);
                // The base id is looked up, but a new row takes SkuExtended, DefaultMin and
                // DefaultMax from the line's own product.
                InvStoreQty storeQty = GetStoreQty(manager, transaction.CompanyCode, invGroupId, productId, product, saveList);

                // Only one of Quantity and UOM_Quantity is filled. A UOM line with UOMQty 2 and
                // multiplier 6 records UOM_Quantity 12 and Quantity 0.
                var audit = new InvStoreQtyAuditParams(transaction.CompanyCode)
                {
                    InvGroupId = invGroupId,
                    WorkstationId = workstationId,
                    ProductId = productId,
                    InvStoreQtyId = storeQty.Id,
                    Quantity = detail.UOMUsed ? 0 : Math.Abs(quantity),
                    UOM_Quantity = detail.UOMUsed ? baseQuantity : 0,
                    CreatedBy = employeeId,
                    AverageCost = product.AverageCost,
                    CatalogPrice = product.Price,
                    DocType = docType
                };

                // Tested first, so an allocated line takes this branch whatever its sign or
                // transaction type. Because of Math.Abs, a negative allocated line also lowers the
                // allocation.
                if (detail.IsAllocated)
                {
                    SetPrevious(audit, detail, storeQty.AllocatedSalesOrderQty, storeQty.UOMAllocatedForSOQty);
                    audit.ReasonId = 13;
                    audit.QtyType = 7;
                    if (detail.UOMUsed) storeQty.UOMAllocatedForSOQty -= baseQuantity;
                    else storeQty.AllocatedSalesOrderQty -= Math.Abs(quantity);
                }
                else if (quantity > 0 && transaction.TransactionTypeId == TransactionType.SalesOrder)
                {
                    SetPrevious(audit, detail, storeQty.AllocatedSalesOrderQty, storeQty.UOMAllocatedForSOQty);
                    audit.ReasonId = 13;
                    audit.QtyType = 7;
                    audit.DocType = "Sales Order";
                    if (detail.UOMUsed) storeQty.UOMAllocatedForSOQty -= baseQuantity;
                    else storeQty.AllocatedSalesOrderQty -= quantity;
                }
                else if (quantity > 0 && transaction.TransactionTypeId == TransactionType.AllocatedToWebOrder)
                {
                    SetPrevious(audit, detail, storeQty.AllocatedWebOrderQty, storeQty.UOMAllocatedForWebOrder);
                    audit.ReasonId = 21;
                    audit.QtyType = 8;
                    audit.DocType = "Allocated to Web Order";
                    if (detail.UOMUsed) storeQty.UOMAllocatedForWebOrder -= baseQuantity;
                    else storeQty.AllocatedWebOrderQty -= quantity;
                }
                else if (quantity > 0)
                {
                    SetPrevious(audit, detail, storeQty.StoreQuantity, storeQty.UOMStoreQty);
                    audit.ReasonId = 3;
                    audit.QtyType = 1;
                    if (detail.UOMUsed) storeQty.UOMStoreQty -= baseQuantity;
                    else storeQty.StoreQuantity -= (int)quantity;
                }
                else
                {
                    // A return first flags its original sale line, then raises a counter.
                    // Increment marks the audit as an addition, which no other branch sets.
                    MarkOriginalReturned(manager, detail, saveList);
                    audit.ReasonId = 4;
                    audit.Increment = true;
                    // Only a return type whose name matches Resellable goes back on hand; every
                    // other type goes to the defective counts.
                    if (BoolCompare.IsEqual(detail.ReturnType.Name, RecordIdentifier.ReturnTypeRI.Resellable))
                    {
                        SetPrevious(audit, detail, storeQty.StoreQuantity, storeQty.UOMStoreQty);
                        audit.QtyType = 1;
                        if (detail.UOMUsed) storeQty.UOMStoreQty += baseQuantity;
                        else storeQty.StoreQuantity += (int)Math.Abs(quantity);
                    }
                    else
                    {
                        SetPrevious(audit, detail, storeQty.DeffectiveQuantity, storeQty.UOMDefectiveQty);
                        audit.QtyType = 2;
                        if (detail.UOMUsed) storeQty.UOMDefectiveQty += baseQuantity;
                        else storeQty.DeffectiveQuantity += Math.Abs(quantity);
                        // A 3-unit return makes 3 items with UOMQty 0, while a UOM return of 2
                        // with multiplier 6 makes 1 item with UOMQty 12. Items keep the line's own
                        // ProductId.
                        int items = detail.UOMUsed ? 1 : (int)Math.Abs(quantity);
                        for (int i = 0; i < items; i++)
                        {
                            DefectiveItem defective = DefectiveItem.Create(manager, employeeId, invGroupId, detail.ProductId, detail.ReturnReason, null, null);
                            defective.UOMQty = detail.UOMUsed ? baseQuantity : 0;
                            saveList.Add(defective);
                        }
                    }
                }

                storeQty.LastSold = DateTime.Now;
                storeQty.ModifyDate = DateTime.Now;
                InvStoreQtyAudit invAudit = InvStoreQtyAudit.Create(manager, audit, null, null);
                invAudit.TransactionId = transaction.Id;
                saveList.Add(invAudit);
                // A row already queued by GetStoreQty, or returned again for a later line of the
                // same product, is not added twice.
                if (!saveList.Contains(storeQty))
                {
                    saveList.Add(storeQty);
                }
            }

            // When every line was skipped, nothing is saved and ContinueOn stays true.
            if (saveList.Count > 0)
            {
                // All queued entities go in one SaveChanges call. A failed save sets ContinueOn to
                // false and hands back the exception, yet ResultList still lists what was queued.
                SaveResult saved = manager.SaveChanges(saveList);
                result.ContinueOn = saved.Ok;
                result.Exception = saved.Exception;
            }
            result.ResultList = saveList;
            result.Log = $"Transaction {transaction.Id}: {details.Count} lines, {saveList.Count} rows saved ({docType})";
            return result;
        }

        /// <summary>The line's quantity in its own unit: UOM units when the UOM was used, else whole units (negative for a return).</summary>
        private static decimal LineQuantity(TransactionDetail detail)
        {
            return detail.UOMUsed ? detail.UOMQty : detail.Quantity;
        }

        /// <summary>
        /// Called before each counter changes, so it records the value as it was. Only the field
        /// matching the line's unit is filled: a UOM line with UOMStoreQty 40 gives UOM_PreviousQty
        /// 40 and PreviousQty 0.
        /// </summary>
        private static void SetPrevious(InvStoreQtyAuditParams audit, TransactionDetail detail, decimal previous, decimal uomPrevious)
        {
            audit.PreviousQty = detail.UOMUsed ? 0 : previous;
            audit.UOM_PreviousQty = detail.UOMUsed ? uomPrevious : 0;
        }

        /// <summary>The store's quantity row of the product, made (at zero, with the product's min and max) when there is none.</summary>
        private static InvStoreQty GetStoreQty(PersistenceManager manager, long companyCode, long invGroupId, long productId, Product product, List<Entity> saveList)
        {
            var query = new RdbQuery(typeof(InvStoreQty));
            query.AddClause(InvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);
            query.AddClause(InvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
            // The Normal strategy may answer from the manager's cache, so a row made for an
            // earlier line can be found before the save.
            InvStoreQty storeQty = manager.GetEntity<InvStoreQty>(query, QueryStrategy.Normal);
            if (storeQty == null || storeQty.IsNullEntity)
            {
                storeQty = InvStoreQty.Create(manager, companyCode, invGroupId, productId, product.SkuExtended, 0, 0, 0, product.DefaultMin, product.DefaultMax);
                saveList.Add(storeQty);
            }
            return storeQty;
        }

        private static void MarkOriginalReturned(PersistenceManager manager, TransactionDetail detail, List<Entity> saveList)
        {
            // A return with no original line id, null or zero, still changes stock; only the
            // marking is skipped.
            if (detail.OrigTransactionDetailId.GetValueOrDefault() <= 0)
            {
                return;
            }
            var query = new RdbQuery(typeof(TransactionDetail));
            query.AddClause(TransactionDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, detail.OrigTransactionDetailId);
            TransactionDetail original = manager.GetEntity<TransactionDetail>(query, QueryStrategy.Normal);
            if (original != null && !original.IsNullEntity)
            {
                // The original line takes the return's reason and type and is queued for the
                // shared save.
                original.IsReturned = true;
                original.ReturnReason = detail.ReturnReason;
                original.ReturnTypeId = detail.ReturnTypeId;
                saveList.Add(original);
            }
        }
    }
}
