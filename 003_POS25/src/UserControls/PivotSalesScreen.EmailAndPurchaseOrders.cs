using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common;
using POS2_5.Common.Utils;
using POS2_5.Properties;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System.Collections.Concurrent;
using Amazon;

using DevExpress.XtraWaitForm;

namespace POS2_5.UserControls
{
    public partial class PivotSalesScreen : DevExpress.XtraEditors.XtraUserControl
    {
        private void SendEmail(TransactionViewModel item)
        {
            // Sends the transaction as a receipt-type email, passing the shared logging service
            // and core info from the global singleton.
            ReceiptPrinterTools.EmailReceipt(item, EmailTypeEnum.Receipt, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        /// <summary>
        /// Returns the current company's active order statuses. If the query throws, it logs the
        /// exception and returns null instead of an empty list.
        /// </summary>
        private EntityList<OrderStatus> GetOrderStatuses()
        {
            try
            {
                EntityList<OrderStatus> orderStatusOpenBuilding = new EntityList<OrderStatus>();
                using (var orderStatusService = new OrderStatusService())
                {

                    // Two clauses restrict the query to the current company code and to rows whose
                    // Inactive flag is false.
                    var qry = new RdbQuery(typeof(OrderStatus));
                    qry.AddClause(OrderStatusDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    qry.AddClause(OrderStatusDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);

                    orderStatusOpenBuilding = orderStatusService.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, qry, QueryStrategy.Normal, GlobalPM.Instance.LoggingLevel);
                }
                return orderStatusOpenBuilding;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                return null;
            }
        }

        private void CreatePurchaseOrdersForSpecialOrders(string transactionNum, long transactionId, List<TransactionDetail> specialOrders)
        {
            var sw = new Stopwatch();
            sw.Start();
            LoggingService.Instance.LogTrace($"Entering CreatePurchaseOrdersForSpecialOrders", GlobalPM.Instance.LoggingLevel);
            // Opens a checkpoint so the RollbackCheckpoint calls below can undo what this run
            // changed.
            GlobalPM.Instance.BeginCheckpoint();
            try
            {
                var orderStatuses = GetOrderStatuses();
                // Statuses are matched by exact name. The "OPEN" status is assigned to every
                // purchase order created below.
                var osOpen = orderStatuses.FirstOrDefault(p => p.StatusName == "OPEN");
                var osBuilding = orderStatuses.FirstOrDefault(p => p.StatusName == "BUILDING");
                // An empty list returns here, before any order type, product or vendor lookup and
                // before anything is created or saved.
                if (specialOrders.Count() == 0)
                    return;
                var orderTypeSpecial = EntityTools.GetOrderTypeById(GlobalPM.Instance.PersistenceManager,
                    (long)OrderTypeEnum.Special, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);

                // Vendor names and product ids are collected so vendors and products can each be
                // loaded in one query instead of per line.
                List<string> vendorIds = specialOrders.Select(o => o.PrimaryVendor)?.ToList();
                List<long> productIds = specialOrders.Select(r => r.ProductId)?.ToList();


                var products = EntityTools.GetViewProductsByIds(GlobalPM.Instance.PersistenceManager, productIds,
                GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance,
                GlobalPM.Instance.ExCoreInfo);

                var qryV = new RdbQuery(typeof(Vendor));
                // The In clause matches on Vendor.Name, so PrimaryVendor on a sale line holds the
                // vendor's name rather than its id.
                qryV.AddClause(VendorDataRow.NameEntityColumn, EntityQueryOp.In, vendorIds);
                var vendors = GlobalPM.Instance.GetEntities<Vendor>(qryV);
                // One purchase order is built per distinct PrimaryVendor value. For example, lines
                // with vendors A, A and B give two orders, the first carrying two details.
                var poGroups = specialOrders.GroupBy(x => x.PrimaryVendor);
                EntityList<Entity> poSaveList = new EntityList<Entity>();
                foreach (var po in poGroups?.ToList())
                {
                    var itemFirst = po.FirstOrDefault();
                    var vendor = vendors?.FirstOrDefault(y => y.Name.Equals(itemFirst.PrimaryVendor));


                    // A group whose vendor name matches no loaded vendor is skipped, so those sale
                    // lines get no purchase order and keep no SpecialPOId.
                    if (vendor is null || vendor.IsNullEntity)
                        continue;

                    // The current inventory group id is passed for both inventory group arguments,
                    // and the creator is the current cashier.
                    var poNew = PurchaseOrder.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                        GlobalPM.Instance.InvGroupId, GlobalPM.Instance.InvGroupId, GlobalPM.Instance.CurrentCashier,
                        vendor.VendorId, string.Empty, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                    poNew.CreatingInvGroupId = GlobalPM.Instance.InvGroupId;
                    poNew.CreatingWorkstationId = GlobalPM.Instance.Workstation.WorkstationId;
                    poNew.BillToInvGroupId = GlobalPM.Instance.InvGroupId;
                    poNew.DestinationInvGroupId = GlobalPM.Instance.InvGroupId;

                    poNew.IsAutoGenerated = true;
                    poNew.OrderStatus = osOpen;
                    poNew.OrderStatusId = osOpen.Id;
                    poNew.VendorId = vendor.VendorId;
                    // Each pass consumes one value from the store sequence. A store abbreviation
                    // "Main St" with sequence 1001 gives "AUTO-MainSt-PO-1001".
                    string poNumber =
                        $"AUTO-{GlobalPM.Instance.InvGroup.StoreAbvName.Replace(" ", string.Empty)}-PO-{GetAndIncrementNextPurchaseOrderSequenceNum()}";
                    poNew.PONumber = poNumber;
                    poNew.SalesOrderId = transactionId;
                    poNew.SalesOrderNumber = transactionNum;
                    poNew.OrderTypeId = orderTypeSpecial.Id;
                    poNew.OrderType = orderTypeSpecial;
                    // The order is queued before its details so it is written in the same batch as
                    // its first detail.
                    poSaveList.Add(poNew);
                    // Within a vendor group, lines are grouped by product so each product is
                    // looked up once; every line still gets its own detail.
                    var specialOrderItemGrps = po.GroupBy(t => t.ProductId);
                    decimal orderTotal = default;
                    foreach (var specialOrderItemsByProductId in specialOrderItemGrps)
                    {
                        var product = products?.FirstOrDefault(o => o.Id.Equals(specialOrderItemsByProductId.Key));
                        if (product is null || product.IsNullEntity)
                        {
                            continue;
                        }

                        // UOM products are skipped here, so the IsUOM ternaries below always yield
                        // Qty 1 and UomQty 0.
                        if (product.IsUOM)
                            continue;

                        var specialOrderItems = specialOrderItemsByProductId?.ToList();
                        foreach (var soItem in specialOrderItems)
                        {
                            // The product-vendor row is looked up using the product's own
                            // PrimaryVendorId (0 when null), not the id of the group's vendor.
                            var productVendor = EntityTools.GetProductVendorByProductIdAndVendorId(GlobalPM.Instance.PersistenceManager,GlobalPM.Instance.GetQueryStrategy(), product.Id, product.PrimaryVendorId.GetValueOrDefault(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo.LoggingLevel);

                            var poDetParams = new PurchaseOrderDetailParams(GlobalPM.Instance.CompanyCode)
                            {
                                Cost = productVendor.Cost,
                                Description = product.Description,
                                PurchaseOrderId = poNew.Id,
                                ProductVendorId = productVendor.VendorId,
                                SkuExtended = product.SkuExtended,
                                VendorItemNum = productVendor.VendorStyleGroup,
                                WorkstationId = GlobalPM.Instance.Workstation.WorkstationId,
                                Qty = product.IsUOM ? 0 : 1,
                                UomQty = product.IsUOM ? 1 : 0,
                                CompanyCode = GlobalPM.Instance.CompanyCode,
                                CreatedBy = GlobalPM.Instance.CurrentCashier.EmployeeId
                            };
                            // Each line adds Qty times Cost to the order total. Three sale lines
                            // of one product costing 4.50 add 13.50.
                            var linexTotal = poDetParams.Qty * poDetParams.Cost;
                            orderTotal += linexTotal;
                            

                            var poDetNew = PurchaseOrderDetail.Create(GlobalPM.Instance.PersistenceManager, poDetParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            // After creation, the detail's ProductVendorId is replaced with the
                            // product-vendor row's Id.
                            poDetNew.ProductVendorId = productVendor.Id;
                            poDetNew.PONumber = poNew.PONumber;

                            poSaveList.Add(poDetNew);
                            // The sale line is queued with its detail so both are written in the
                            // same batch.
                            poSaveList.Add(soItem);

                            // Only inventory-tracked products change stock: on-order quantity
                            // rises by one, and an audit record is written with the on-hand
                            // quantity taken before the change.
                            if (!product.IsNonInventory)
                            {
                                var invStoreQty = GetInvStoreQty(product.Id, GlobalPM.Instance.InvGroupId);
                                if (invStoreQty != null && !invStoreQty.IsNullEntity)
                                {
                                    var qtyOnHandSnapshot = invStoreQty.Quantity;
                                    invStoreQty.OnOrderQty += 1;
                                    poSaveList.Add(invStoreQty);

                                    var qsAudit = EntityTools.CreateQuantityAuditRecord(GlobalPM.Instance.PersistenceManager,
                                        GlobalPM.Instance.CompanyCode,
                                        GlobalPM.Instance.InvGroupId,
                                        invStoreQty.Id,
                                        invStoreQty.ProductId,
                                        GlobalPM.Instance.Workstation.WorkstationId,
                                        GlobalPM.Instance.Employee.EmployeeId,
                                        productVendor.Id,
                                        poDetParams.Qty, (int)qtyOnHandSnapshot, true,
                                        (int)InventoryTransactionSourceEnum.InStoreQty,
                                        (int)InventoryTransactionTypeEnum.PurchaseOrderReceipt, "Purchase Order",
                                        product.AverageCost, product.CatalogPrice,
                                        LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                    poSaveList.Add(qsAudit);
                                }
                            }
                            // Saves once per sale line. The result is only traced, not checked,
                            // and the list is cleared afterwards so the next line starts a fresh
                            // batch.
                            var poSaveResult = GlobalPM.Instance.SaveEntitesSafely(poSaveList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            LoggingService.Instance.LogTrace(
                                $"PO Detail Save Result:{poSaveResult?.SaveResult?.SaveOperation}",
                                GlobalPM.Instance.LoggingLevel);
                            poSaveList.Clear();
                            // The sale line is linked to the detail only after the detail batch
                            // has been saved, then the line is saved again on its own.
                            soItem.SpecialPOId = poDetNew.Id;
                            GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity>() {soItem}, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                        }
                    }
                    // Total, type and notes are set after all lines are processed. The order is
                    // re-queued because the per-line saves cleared it from the list, so the final
                    // save writes these values.
                    poNew.OrderTotal = orderTotal;
                    poNew.OrderType = orderTypeSpecial;
                    poNew.InternalNotes = $"Created for Receipt:\r\n{transactionNum}\r\nBy: {GlobalPM.Instance.CurrentCashier.FirstName}.\r\nThis is a special order.";
                    if (!poSaveList.Contains(poNew))
                    {
                        poSaveList.Add(poNew);
                    }
                }
                if (poSaveList.Count() > 0)
                {
                    LoggingService.Instance.LogTrace($"{poSaveList.Count} Items being saved", GlobalPM.Instance.LoggingLevel);
                    var poSaveResult = GlobalPM.Instance.SaveEntitesSafely(poSaveList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    // A null result or a save that is not Ok counts as failure and rolls back the
                    // checkpoint.
                    if (!poSaveResult?.SaveResult?.Ok ?? true)
                    {
                        LoggingService.Instance.LogTrace($"Save was not successful", GlobalPM.Instance.LoggingLevel);
                        GlobalPM.Instance.RollbackCheckpoint();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                // Any exception in the run is logged and the checkpoint rolled back. Changes
                // already made are then left to the rollback.
                GlobalPM.Instance.RollbackCheckpoint();
            }
            // Logs the elapsed time from the stopwatch when leaving normally or after an
            // exception; the early return for an empty list skips this line.
            LoggingService.Instance.LogTrace(LogLineUtil.Timing($"Exiting CreatePurchaseOrdersForSpecialOrders",ref sw),GlobalPM.Instance.LoggingLevel);
        }
        /// <summary>
        /// Returns the entity type already registered under typeName, or builds a dynamic type with
        /// that name. If either step throws, it logs and returns inputType unchanged.
        /// </summary>
        public static Type CreateType(Type inputType, string typeName)
        {
            try
            {
                var typeInfo = EntityTypeInfo.GetByDynamicTypeKey(typeName);

                if (typeInfo is null)
                {
                    inputType = DynamicEntityTypeBuilder.CreateType(typeName, "Default");
                }
                else
                    inputType = typeInfo.EntityType;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            return inputType;
        }

        public long GetAndIncrementNextPurchaseOrderSequenceNum()
        {
            // 1001 is returned whenever the query throws, returns nothing, or yields no value that
            // parses as a long.
            long num = 1001;
            try
            {
                // The SQL text comes from the settings script InvGroupNextId, filled with
                // "PURCHASEORDER" and the current inventory group id; its rows are read through a
                // dynamic entity type.
                var sqlCmd = string.Format(SqlScripts.Default.InvGroupNextId, "PURCHASEORDER", GlobalPM.Instance.InvGroupId);
                var sequenceType = CreateType(typeof(int), "InvGroupSequenceNumType");
                var poSeqQry = new PassthruRdbQuery(sequenceType, sqlCmd);
                var ents = GlobalPM.Instance.PersistenceManager.GetEntities<DynamicEntity>(poSeqQry);
                if (ents != null)
                {
                    if (ents.Count > 0)
                    {
                        // When several rows come back, the last one whose value parses wins.
                        foreach (DynamicEntity ent in ents)
                        {
                            // Only the first column of each row is read; a row with no columns is
                            // ignored.
                            var item = ent.ItemArray?.Any() ?? false ? ent.ItemArray.FirstOrDefault() : null;
                            if (item != null)
                            {
                                long parsedVal;
                                if (long.TryParse(item.ToString(), out parsedVal))
                                    num = parsedVal;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            return num;
        }

        /// <summary>
        /// Shows the message, then restores the screen to its non-tender state: buttons enabled,
        /// progress hidden, _notInTenders set and focus back on the barcode field.
        /// </summary>
        private void ExitTenderProcess(string message)
        {
            XtraMessageBox.Show(message);
            EnableButtons(true);
            progressTenders.Hide();
            _notInTenders = true;
            FocusBarcode();
        }

        /// <summary>
        /// Pushes current totals and the amount paid so far to the pole display. Display errors are
        /// logged and swallowed so they cannot stop tendering.
        /// </summary>
        private void Tender_TenderEvent(string message, decimal paymentsAmount)
        {
            try
            {
                if (_enableSecondScreenDisplay)
                {
                    var pdParams = new PoleDisplayParams()
                    {
                        Taxes = _vm.TotalTax,
                        Total = _vm.Total,
                        Discounts = _vm.TotalDiscounts,
                        NonCashTotal = _vm.TotalNonCash,
                        Paid = paymentsAmount,
                        Subtotal = _vm.SubTotal,
                        SubtotalBeforeDiscounts = _vm.SubtotalBeforeDiscounts
                    };
                    UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.ManualUpdate, pdParams);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            // The activity timer is restarted even when the display update failed or the second
            // screen is off.
            timerUpdateActivity.Start();
        }
        /// <summary>
        /// When the second screen is enabled, sends the transaction number, cashier and selected
        /// customer (if any) to the display, then forces an immediate refresh. Otherwise it does
        /// nothing.
        /// </summary>
        internal void EventsWiredUp()
        {
            if (_enableSecondScreenDisplay)
            {
                UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.UpdateTransNumber,
                    _vm.TransactionNumber);
                UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.CustomerFacingDisplay_SetCashier, null);
                if (_vm.SelectedCustomer != null)
                {
                    UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.UpdateSelectedCustomer,
                        _vm.SelectedCustomer);
                }

                UpdatePoleDisplayNow();
            }
        }
    }
}
