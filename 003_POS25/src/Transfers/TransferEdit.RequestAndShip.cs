/*
 * Runs the request and ship steps of a stock transfer between a source and a destination inventory
 * group, each as a method driven by its own background worker that reports status text. Both start
 * an entity checkpoint, refuse a transfer that is already shipped or canceled, load InvStoreQty
 * rows for the products in _transferDetailsTS, and gather changed entities in _eList. Requesting
 * marks the transfer requested and copies each edited line's quantity into its requested fields.
 * Shipping checks source stock per product, writes one outbound audit row per line, moves stock
 * into transit on both sides and queues web quantity pushes. Each phase's elapsed time is appended
 * to a string that goes to the trace log on success.
 */
namespace POS2_5.Transfers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using EntityServices.Enums;
    using EntityServices.Services;
    using EntityServices.Utilities;
    using EntityServices.ViewModels;
    using IdeaBlade.Persistence;
    using POS2_5.ViewModels;
    using RT2_5.Models;
    using RT2_5.Models.Interfaces;

    public partial class TransferEdit : XtraForm
    {
        /// <summary>
        /// Marks the transfer as requested and copies each saved line's edited quantity into its
        /// requested fields, on both the TransferDetail entity and its view model row. The transfer
        /// and the touched details are added to _eList. It returns true on success; it returns
        /// false for a shipped or canceled transfer, when a quantity query yields null (after a
        /// rollback and a message box), or when any exception is thrown, which is logged.
        /// </summary>
        private bool ProcessTransferRequest()
        {
            // Each phase appends a line to this string, and the whole text is written once by
            // LogTrace just before the success return, so failed runs log no timings.
            var methodTimings = "ProcessTransferRequest Timing:";
            // The percent argument is always 0; only the status text passed as user state changes
            // between reports.
            this.bgwRequest.ReportProgress(0, "Processing Request");
            var startTotal = DateTime.Now;
            var startTimer = DateTime.Now;
            // The checkpoint marks the entity state that RollbackCheckpoint returns to on the
            // failure paths below.
            GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
            if (this._transferVM.IsShipped) return false;
            if (this._transferVM.IsCanceled) return false;
            try
            {
                // _eList is created lazily, so entities already collected in it are kept and later
                // ones are added after them.
                if (this._eList == null)
                {
                    this._eList = new EntityList<Entity>();
                }
                this.bgwRequest.ReportProgress(0, "Retrieving Details");
                this.bgwRequest.ReportProgress(0, "Retrieving Quantities");
                var invStoreQtyListSource = new EntityList<InvStoreQty>();
                using (var svc = new InvStoreQtyService())
                {
                    // The source rows are read with the global query strategy from
                    // GetQueryStrategy, while the destination query below fixes
                    // DataSourceThenCache.
                    invStoreQtyListSource = svc.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager,
                                                                         this._transferDetailsTS.Select(x => x.ProductId)
                                                                             .ToList(),
                                                                         this._transferVM.SourceInvGroupId,
                                                                         LoggingService.Instance,
                                                                         GlobalPM.Instance.GetQueryStrategy(),
                                                                         GlobalPM.Instance.LoggingLevel);
                    // A null list stands for a failed query rather than for no matching rows; the
                    // checkpoint is rolled back, the user is told, and false is returned.
                    if (invStoreQtyListSource == null)
                    {
                        GlobalPM.Instance.RollbackCheckpoint();
                        XtraMessageBox.Show("Could not reach the server, please try again after a brief pause");
                        return false;
                    }
                }

                // Elapsed time is measured from startTimer, which is reset after each phase so
                // every entry covers only its own phase.
                methodTimings +=
                    string.Format("{0}Get Source InvStoreQtys Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  DateTime.Now.Subtract(startTimer).TotalMilliseconds);
                startTimer = DateTime.Now;

                this.bgwRequest.ReportProgress(0, "Retrieving Quantities");
                var invStoreQtyListDestination = new EntityList<InvStoreQty>();
                using (var svc = new InvStoreQtyService())
                {
                    invStoreQtyListDestination = svc.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager,
                                                                              this._transferDetailsTS.Select(x => x.ProductId)
                                                                                  .ToList(),
                                                                              this._transferVM.DestinationInvGroupId,
                                                                              LoggingService.Instance,
                                                                              QueryStrategy.DataSourceThenCache,
                                                                              GlobalPM.Instance.LoggingLevel);
                    if (invStoreQtyListDestination == null)
                    {
                        GlobalPM.Instance.RollbackCheckpoint();
                        XtraMessageBox.Show("Could not reach the server, please try again after a brief pause");
                        return false;
                    }
                }

                methodTimings +=
                    string.Format("{0}Get Destination InvStoreQtys Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  DateTime.Now.Subtract(startTimer).TotalMilliseconds);
                startTimer = DateTime.Now;

                this.bgwRequest.ReportProgress(0, "Updating Transfer");
                using (var svc = new TransferService())
                {
                    // The transfer is fetched again by its id rather than taken from _transferVM,
                    // so the flag is set on the persistence entity that gets collected.
                    var t = svc.GetById(GlobalPM.Instance.PersistenceManager,
                                        this._transferVM.Id,
                                        LoggingService.Instance,
                                        QueryStrategy.DataSourceThenCache,
                                        GlobalPM.Instance.LoggingLevel);
                    t.IsRequested = true;
                    this._eList.Add(t);

                    var transferDetailProducts = new EntityList<TransferDetail>();

                    using (var tds = new TransferDetailService())
                    {
                        // Loads every saved TransferDetail of this transfer; lines that exist only
                        // in the view model list are not reached by this loop.
                        transferDetailProducts = tds.GetByTransferId(GlobalPM.Instance.PersistenceManager,
                                                                     this._transferVM.Id,
                                                                     LoggingService.Instance,
                                                                     GlobalPM.Instance.GetQueryStrategy(),
                                                                     GlobalPM.Instance.LoggingLevel);

                        foreach (var item in transferDetailProducts)
                        {
                            // The view model row is matched by TransferDetailId. A saved detail
                            // with no matching row is left unchanged and not added to _eList. The
                            // list is copied with ToList on every iteration.
                            var transferDetailVM =
                                this._transferDetailsTS
                                    ?.ToList()
                                    ?.FirstOrDefault(f => f.TransferDetailId.Equals(item.Id));
                            if (transferDetailVM != null)
                            {
                                // For example, a row with Quantity_Int 4 and UOMQty 0 sets
                                // QtyRequested to 4 and UOMQtyRequested to 0 on both the entity
                                // and the row.
                                item.QtyRequested = transferDetailVM.Quantity_Int;
                                item.UOMQtyRequested = transferDetailVM.UOMQty;

                                transferDetailVM.QuantityRequested = transferDetailVM.Quantity_Int;
                                transferDetailVM.UOMQuantityRequested = transferDetailVM.UOMQty;

                                // The Contains check keeps a detail from being added to _eList
                                // twice when _eList already holds it from an earlier pass.
                                if (!this._eList.Contains(item)) this._eList.Add(item);
                            }
                        }
                    }

                    // The updated transfer entity is kept in _tempTransfer once all its details
                    // are processed.
                    this._tempTransfer = t;
                }

                methodTimings +=
                    string.Format("{0}Update Transfer Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  DateTime.Now.Subtract(startTimer).TotalMilliseconds);
                methodTimings +=
                    string.Format("{0}Processing Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  DateTime.Now.Subtract(startTotal).TotalMilliseconds);
                LoggingService.Instance.LogTrace(nameof(TransferEdit), methodTimings, GlobalPM.Instance.LoggingLevel);
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the session's ExCoreInfo and reported to the caller
                // only as false.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ships the transfer. It checks that source stock covers the requested quantities, writes
        /// an outbound audit record per line, and moves quantity from source on-hand into source
        /// outbound transit and destination inbound transit (the UOM on-hand and inbound transit for
        /// a unit-of-measure product). It also marks the transfer shipped and
        /// queues web stock updates for the source rows. Changed entities are collected in _eList.
        /// Any validation failure returns false partway through the loop.
        /// </summary>
        private bool ProcessTransferShip()
        {
            var methodTimings = "ProcessTransferShip Timing:";
            this.bgwShip.ReportProgress(0, "Processing Ship");
            var startTotal = DateTime.Now;
            var startTimer = DateTime.Now;
            GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
            // These early returns happen after BeginCheckpoint and before any entity is changed.
            if (this._transferVM.IsShipped) return false;
            if (this._transferVM.IsCanceled) return false;
            try
            {
                this.bgwShip.ReportProgress(0, "Retrieving Details");
                var transferDetailProducts = new EntityList<TransferDetail>();
                using (var tds = new TransferDetailService())
                {
                    // The details are read with DataSourceThenCache so their values come from the
                    // data source before the loop edits them.
                    transferDetailProducts = tds.GetByTransferId(GlobalPM.Instance.PersistenceManager,
                                                                 this._transferVM.Id,
                                                                 LoggingService.Instance,
                                                                 QueryStrategy.DataSourceThenCache,
                                                                 GlobalPM.Instance.LoggingLevel);
                }

                methodTimings +=
                    string.Format("{0}Get Transfer Details Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  DateTime.Now.Subtract(startTimer).TotalMilliseconds);
                startTimer = DateTime.Now;

                this.bgwShip.ReportProgress(0, "Retrieving Quantities");
                var invStoreQtyListSource = new EntityList<InvStoreQty>();
                using (var svc = new InvStoreQtyService())
                {
                    invStoreQtyListSource = svc.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager,
                                                                         this._transferDetailsTS.Select(x => x.ProductId)
                                                                             .ToList(),
                                                                         this._transferVM.SourceInvGroupId,
                                                                         LoggingService.Instance,
                                                                         QueryStrategy.DataSourceThenCache,
                                                                         GlobalPM.Instance.LoggingLevel);
                }

                methodTimings +=
                    string.Format("{0}Get Source InvStoreQtys Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  DateTime.Now.Subtract(startTimer).TotalMilliseconds);
                startTimer = DateTime.Now;

                // The null test runs only after the timing entry is added, so a failed source
                // query still costs a timing step but is never logged.
                if (invStoreQtyListSource == null)
                {
                    GlobalPM.Instance.RollbackCheckpoint();
                    XtraMessageBox.Show("Could not reach the server, please try again after a brief pause");
                    return false;
                }

                // Lines are grouped by product so that several lines for one product are checked
                // against its stock together.
                var grouped = this._transferDetailsTS.GroupBy(g => g.ProductId).ToList();
                // Available stock is StoreQuantity plus UOMStoreQty. A repeated ProductId in the
                // source list makes ToDictionary throw, and the catch turns that into a rollback
                // and false.
                var invDict = invStoreQtyListSource.ToDictionary(x => x.ProductId,
                                                                 y => y.StoreQuantity + y.UOMStoreQty);
                foreach (var group in grouped)
                {
                    var productId = group.Key;
                    var allRequested = group.Sum(x => x.Quantity);
                    // A product with no source row counts as 0 on hand. For example, lines of 4
                    // and 3 for one product give 7; with 5 on hand the ship stops before any
                    // entity is changed.
                    var loadedOnHand = invDict.ContainsKey(productId) ? invDict[productId] : 0;

                    if (allRequested > loadedOnHand)
                    {
                        GlobalPM.Instance.RollbackCheckpoint();
                        XtraMessageBox.Show("Cannot Ship More Than On Hand Qty");
                        return false;
                    }
                }

                methodTimings +=
                    string.Format("{0}Check Source Qty Available Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  DateTime.Now.Subtract(startTimer).TotalMilliseconds);
                startTimer = DateTime.Now;

                var invStoreQtyListDestination = new EntityList<InvStoreQty>();
                using (var svc = new InvStoreQtyService())
                {
                    invStoreQtyListDestination = svc.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager,
                                                                              this._transferDetailsTS.Select(x => x.ProductId)
                                                                                  .ToList(),
                                                                              this._transferVM.DestinationInvGroupId,
                                                                              LoggingService.Instance, 
                                                                              QueryStrategy.DataSourceThenCache,
                                                                              GlobalPM.Instance.LoggingLevel);
                }

                // The destination query is checked for null separately; a destination list that is
                // present but lacks a product only skips that product's inbound update.
                if (invStoreQtyListDestination == null)
                {
                    GlobalPM.Instance.RollbackCheckpoint();
                    XtraMessageBox.Show("Could not reach the server, please try again after a brief pause");
                    return false;
                }

                methodTimings +=
                    string.Format("{0}Get Destination InvStoreQtys Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  DateTime.Now.Subtract(startTimer).TotalMilliseconds);
                startTimer = DateTime.Now;

                // These spans add up time across all loop iterations: span001 the detail lookup,
                // span002 the quantity split and InvStoreQty lookups, span003 the audit record,
                // span004 the source update, span005 the destination update.
                var span001 = new TimeSpan();
                var span002 = new TimeSpan();
                var span003 = new TimeSpan();
                var span004 = new TimeSpan();
                var span005 = new TimeSpan();
                using (var svc = new TransferService())
                {
                    // The transfer is read with QueryStrategy.Normal here, unlike the request
                    // path, and its shipped flag, user and time are set before the lines are
                    // checked.
                    var t = svc.GetById(GlobalPM.Instance.PersistenceManager,
                                        this._transferVM.Id,
                                        LoggingService.Instance,
                                        QueryStrategy.Normal,
                                        GlobalPM.Instance.LoggingLevel);
                    t.IsShipped = true;
                    t.ShipUser = GlobalPM.Instance.Employee.EmployeeId;
                    t.ShipTimeStamp = DateTime.Now;

                    // The push utility is pointed at the session's InvGroupId before any source
                    // row id is queued with AddRequest.
                    WebQtyPushUtility.Instance.SetInvGroupId(GlobalPM.Instance.InvGroupId);

                    var i = 0;
                    // total is only used for the progress text, for example "Update Detail 2 of
                    // 5".
                    var total = this._transferDetailsTS.Count;
                    // The loop walks a copy of the list; a null list yields no iterations.
                    foreach (var detail in this._transferDetailsTS?.ToList() ?? new List<TransferDetailBaseViewModel>())
                    {
                        i += 1;
                        this.bgwShip.ReportProgress(0, $@"Update Detail {i} of {total}");
                        // A line whose TransferDetailId is 0 or less has not been saved, and it
                        // stops the whole ship. Changes made to earlier lines are undone by the
                        // rollback.
                        if (detail.TransferDetailId > 0)
                        {
                            using (var tds = new TransferDetailService())
                            {
                                var span006 = DateTime.Now;
                                // The saved detail is matched by id in the list loaded at the top
                                // of the method.
                                var _detail = transferDetailProducts
                                             .Find(x => x.Id == detail.TransferDetailId);
                                span001 = span001.Add(DateTime.Now.Subtract(span006));
                                if (!_detail.IsNullEntity)
                                {
                                    var span007 = DateTime.Now;
                                    // UOM lines set the unit quantities to 0 and keep their
                                    // quantity on the UOM side.
                                    if (detail.IsUOM)
                                    {
                                        _detail.TransferQuantity = 0;
                                        _detail.QtyShipped = 0;
                                        _detail.UOMQtyRequested = detail.UOMQuantityRequested; 
                                        _detail.UOMQtyShipped = detail.UOMQuantityRequested; 
                                    }
                                    else
                                    {
                                        // The decimal Quantity is cast to int, so a fractional
                                        // quantity loses its fraction; for example 2.7 becomes 2.
                                        _detail.TransferQuantity = (int)detail.Quantity;
                                        _detail.QtyShipped = (int)detail.Quantity;
                                        _detail.UOMQtyRequested = 0;
                                        _detail.UOMTransferQty = 0;
                                    }
                                    this._eList.Add(_detail);

                                    // Both InvStoreQty rows are matched by ProductId. A missing
                                    // source row aborts the ship, while a missing destination row
                                    // only skips the inbound update.
                                    var invStoreSource = invStoreQtyListSource.Find(x => x.ProductId == _detail.ProductId);
                                    var invStoreDestination = invStoreQtyListDestination.Find(x => x.ProductId == _detail.ProductId);
                                    span002 = span002.Add(DateTime.Now.Subtract(span007));

                                    if (invStoreSource == null)
                                    {
                                        GlobalPM.Instance.RollbackCheckpoint();
                                        XtraMessageBox.Show("Issue Updating Quantities!");
                                        return false;
                                    }

                                    // The audit record is built before the stock is reduced.
                                    // It therefore receives the source quantity as it was before
                                    // this line's move. The audit and the moves below follow the
                                    // product's IsUOM flag, as the receive does, and move the
                                    // line's quantity from whichever side the split above kept.
                                    var span008 = DateTime.Now;
                                    InvStoreQtyAudit au = null;
                                    // For a unit line UOMTransferQty was set to 0 above, so
                                    // shipQty equals TransferQuantity; for example 3 + 0 = 3. For
                                    // a UOM line TransferQuantity is 0, so shipQty is the
                                    // UOMTransferQty already stored on the entity.
                                    var shipQty = _detail.TransferQuantity + _detail.UOMTransferQty;
                                    if (_detail.Product.IsUOM)
                                    {
                                        // The audit gets shipQty as the changed amount and the
                                        // current UOMStoreQty as the prior quantity, still typed
                                        // as QuantityTypeEnums.Unit.
                                        au = CreateAuditRecord(GlobalPM.Instance.CompanyCode,
                                                               this._transferVM.SourceInvGroupId,
                                                               invStoreSource.Id,
                                                               _detail.Product.Id,
                                                               _detail.Product.SkuExtended,
                                                               shipQty,
                                                               invStoreSource.UOMStoreQty,
                                                               false,
                                                               _detail.UnitCost,
                                                               detail.CatalogPrice,
                                                               QuantityTypeEnums.Unit,
                                                               QuantityChangedReasonEnums.TransferOutbound);
                                    }
                                    else
                                    {
                                        // For a unit product only TransferQuantity is audited,
                                        // against the current StoreQuantity.
                                        au = CreateAuditRecord(GlobalPM.Instance.CompanyCode,
                                                               this._transferVM.SourceInvGroupId,
                                                               invStoreSource.Id,
                                                               _detail.Product.Id,
                                                               _detail.Product.SkuExtended,
                                                               _detail.TransferQuantity,
                                                               invStoreSource.StoreQuantity,
                                                               false,
                                                               _detail.UnitCost,
                                                               detail.CatalogPrice,
                                                               QuantityTypeEnums.Unit,
                                                               QuantityChangedReasonEnums.TransferOutbound);
                                    }
                                    // The audit row is linked only to this transfer; the vendor,
                                    // receiving, PO and transaction references are cleared.
                                    au.ProductVendorId = null;
                                    au.ReceivingId = null;
                                    au.POId = null;
                                    au.TransactionId = null;
                                    au.TransferId = this._transferVM.Id;
                                    this._eList.Add(au);
                                    span003 = span003.Add(DateTime.Now.Subtract(span008));

                                    var span009 = DateTime.Now;
                                    // Example: StoreQuantity 10 with TransferQuantity 3 becomes 7,
                                    // and OutboundTransitQty rises by 3; a unit-of-measure
                                    // product's UOMStoreQty is reduced instead. A product on
                                    // several lines is reduced once per line.
                                    if (_detail.Product.IsUOM)
                                    {
                                        invStoreSource.UOMStoreQty -= shipQty;
                                    }
                                    else
                                    {
                                        invStoreSource.StoreQuantity -= _detail.TransferQuantity;
                                    }
                                    // Outbound transit grows by shipQty for both product kinds, so
                                    // the source row's on-hand and outbound transit change by the
                                    // same amount.
                                    invStoreSource.OutboundTransitQty += shipQty;
                                    this._eList.Add(invStoreSource);
                                    // Only source rows are queued for the web quantity push;
                                    // destination rows are not queued here.
                                    WebQtyPushUtility.Instance.AddRequest(invStoreSource.Id);
                                    span004 = span004.Add(DateTime.Now.Subtract(span009));

                                    var span010 = DateTime.Now;
                                    // The destination row must be both non-null and not a null
                                    // entity before its inbound transit is raised.
                                    if (invStoreDestination != null && !invStoreDestination.IsNullEntity)
                                    {
                                        if (_detail.Product.IsUOM)
                                        {
                                            invStoreDestination.UOMInboundTransitQty += shipQty;
                                        }
                                        else
                                        {
                                            invStoreDestination.InboundTransitQty += _detail.TransferQuantity;
                                        }
                                        this._eList.Add(invStoreDestination);
                                    }
                                    span005 = span005.Add(DateTime.Now.Subtract(span010));
                                }
                                else
                                {
                                    // A positive TransferDetailId that is not found in the loaded
                                    // details is treated like an unsaved line.
                                    GlobalPM.Instance.RollbackCheckpoint();
                                    XtraMessageBox.Show("Please Save Changes Before Shipment.");
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            GlobalPM.Instance.RollbackCheckpoint();
                            XtraMessageBox.Show("Please Save Changes Before Shipment.");
                            return false;
                        }
                    }

                    // The transfer is added to _eList only after every line passed, and the queued
                    // web pushes are processed once for all lines.
                    this._eList.Add(t);
                    WebQtyPushUtility.Instance.ProcessAll(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                    // The updated transfer entity is passed to LoadTransferVM once all lines and
                    // the web pushes are done.
                    LoadTransferVM(t);
                }

                // The span totals are appended only when the loop finishes, so partial runs that
                // return false do not log them.
                methodTimings +=
                    string.Format("{0}---span001 Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  span001.TotalMilliseconds);
                methodTimings +=
                    string.Format("{0}---span002 Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  span002.TotalMilliseconds);
                methodTimings +=
                    string.Format("{0}---span003 Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  span003.TotalMilliseconds);
                methodTimings +=
                    string.Format("{0}---span004 Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  span004.TotalMilliseconds);
                methodTimings +=
                    string.Format("{0}---span005 Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  span005.TotalMilliseconds);
                methodTimings +=
                    string.Format("{0}Update Transfer Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  DateTime.Now.Subtract(startTimer).TotalMilliseconds);
                methodTimings +=
                    string.Format("{0}Processing Total Milliseconds: {1}",
                                  Environment.NewLine,
                                  DateTime.Now.Subtract(startTotal).TotalMilliseconds);
                LoggingService.Instance.LogTrace(nameof(TransferEdit), methodTimings, GlobalPM.Instance.LoggingLevel);
            }
            catch (Exception ex)
            {
                // Unlike the request path, an exception here also rolls back the checkpoint before
                // false is returned.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                GlobalPM.Instance.RollbackCheckpoint();
                return false;
            }
            return true;
        }
    }
}
