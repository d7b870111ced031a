/*
 * Builds and ships stock transfers for the transfer form by queuing entities into the shared
 * _eList. CreateTransferEntities creates a transfer header, one detail per view-model line and the
 * collected comments. CheckTransferVerify can overwrite line quantities from a scan dialog and
 * queue a follow-up transfer for lines scanned short. ProcessTransferShip reads what to ship from
 * _tempTDList and the header from _transfer, moves stock from the source store quantity into
 * transit at both ends, and flags the header shipped, all inside a persistence checkpoint that its
 * failure paths roll back. Every source stock row it changes is registered with WebQtyPushUtility,
 * and all of them are pushed in one batch at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RT_CoreUi.Utilities;
using RT_CoreUi.Controls;
using POS2_5.ViewModels;
using IdeaBlade.Persistence;
using EntityServices;
using EntityServices.Services;
using EntityServices.ViewModels;
using RT2_5.Models;
using DevExpress.XtraEditors;
using EntityServices.Enums;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence.Rdb;
using System.Device.Location;
using EntityServices.Utilities;

namespace POS2_5.Transfers
{
    public partial class CreateTransfer : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Ships the current transfer: checks that the source location holds enough stock for every
        /// product, then moves each detail's quantity from StoreQuantity (UOMStoreQty for a
        /// unit-of-measure product) into OutboundTransitQty at the source and into InboundTransitQty
        /// (UOMInboundTransitQty) at the destination, adding the changed entities
        /// and an audit record per detail to _eList. Returns false when the transfer is already
        /// shipped or canceled, when stock is short, when any detail cannot be matched, or when an
        /// exception is caught.
        /// </summary>
        private bool ProcessTransferShip()
        {
            // The trace collects per-phase elapsed milliseconds and is logged at debug level only
            // when shipping succeeds. The early returns and the catch block never write it.
            var trace = "ProcessTransferShip Timing:";
            bgwShip.ReportProgress(0, "Processing Ship");

            // start times the whole method. time is reset after each phase, so each trace entry
            // covers only that phase.
            DateTime start = DateTime.Now;
            DateTime time = DateTime.Now;

            // A checkpoint is opened here, and every failure path after the shipped and canceled
            // checks rolls it back.
            GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
            var ret = false;
            // A transfer that is already shipped or canceled returns false at once, with nothing
            // queued.
            if (_transfer.IsShipped)
            {
                ret = false;
            }
            else if (_transfer.IsCanceled)
            {
                ret = false;
            }
            else
            {
                try
                {
                    bgwShip.ReportProgress(0, "Retrieving Details");
                    // Stored details are loaded DataSourceThenCache, so the shipped quantities
                    // below are written onto these entities for this transfer id, not onto the
                    // _tempTDList view models.
                    var transferDetailList = new EntityList<TransferDetail>();
                    using (var svc = new TransferDetailService())
                    {
                        transferDetailList = svc.GetByTransferId(GlobalPM.Instance.PersistenceManager,
                            _transfer.Id, LoggingService.Instance,
                            QueryStrategy.DataSourceThenCache,
                            GlobalPM.Instance.LoggingLevel);
                    }
                    trace += $"{Environment.NewLine}Get Transfer Details Total Milliseconds: {DateTime.Now.Subtract(time).TotalMilliseconds}";
                    time = DateTime.Now;
                    bgwShip.ReportProgress(0, "Retrieving Quantities");
                    var prodInvGroupStoreQtyList = new EntityList<InvStoreQty>();
                    using (var svc = new InvStoreQtyService())
                    {
                        // Source stock rows are fetched for every product id in _tempTDList at the
                        // source inventory group.
                        prodInvGroupStoreQtyList = svc.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager,
                            _tempTDList.Select(x => x.ProductId).ToList(), _transfer.SourceInvGroupId, LoggingService.Instance,
                            QueryStrategy.DataSourceThenCache, GlobalPM.Instance.LoggingLevel);
                    }
                    trace += $"{Environment.NewLine}Get Source InvStoreQtys Total Milliseconds: {DateTime.Now.Subtract(time).TotalMilliseconds}";
                    time = DateTime.Now;
                    // A null list is taken to mean the server could not be reached, so the user
                    // sees a message and the checkpoint is rolled back.
                    if (prodInvGroupStoreQtyList == null)
                    {
                        GlobalPM.Instance.RollbackCheckpoint();
                        XtraMessageBox.Show("Could not reach the server, please try again after a brief pause");
                        return false;
                    }

                    // Lines are grouped by product, so several lines for one product are checked
                    // against its stock together. For example, lines of 3 and 4 for the same
                    // product request 7.
                    var kvpList = _tempTDList
                        .GroupBy(g => g.ProductId)
                        .ToList();
                    // Available stock for a product is StoreQuantity plus UOMStoreQty.
                    // ToDictionary throws on a repeated ProductId, and the catch below then rolls
                    // back and returns false.
                    var kvpDict = prodInvGroupStoreQtyList?
                        .ToDictionary(x => x.ProductId, y => y.StoreQuantity + y.UOMStoreQty);

                    foreach (var kvp in kvpList)
                    {
                        var product = kvp.Key;
                        var requestQty = kvp.Sum(x => x.Quantity);
                        // A product with no source stock row counts as 0 available, so any
                        // positive request for it fails. For example, a request of 7 against
                        // StoreQuantity 5 and UOMStoreQty 0 gives 7 > 5, and the method rolls
                        // back.
                        var availableQty = kvpDict.ContainsKey(product) ? kvpDict[product] : 0;

                        if (requestQty > availableQty)
                        {
                            // A shortfall returns false without a message, and the
                            // caller cannot tell it apart from other failures.
                            GlobalPM.Instance.RollbackCheckpoint();
                            return false;
                        }
                    }
                    trace += $"{Environment.NewLine}Check Source Qty Available Total Milliseconds: {DateTime.Now.Subtract(time).TotalMilliseconds}";
                    time = DateTime.Now;

                    var prodInvGroupStoreQtyListDest = new EntityList<InvStoreQty>();
                    using (var svc = new InvStoreQtyService())
                    {
                        // Destination rows are fetched the same way at the destination group. A
                        // null list rolls back without a message, but a single missing destination
                        // row later is only skipped.
                        prodInvGroupStoreQtyListDest = svc.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager,
                            _tempTDList.Select(x => x.ProductId).ToList(), _transfer.DestinationInvGroupId, LoggingService.Instance,
                            QueryStrategy.DataSourceThenCache, GlobalPM.Instance.LoggingLevel);
                    }
                    if (prodInvGroupStoreQtyListDest == null)
                    {
                        GlobalPM.Instance.RollbackCheckpoint();
                        return false;
                    }
                    trace += $"{Environment.NewLine}Get Destination InvStoreQtys Total Milliseconds: {DateTime.Now.Subtract(time).TotalMilliseconds}";
                    time = DateTime.Now;
                    // Each span totals time over all details for one step: the detail match, the
                    // stock-row lookup, the audit record, the source update and the destination
                    // update. They are written to the trace after the loop.
                    TimeSpan span001 = new TimeSpan();
                    TimeSpan span002 = new TimeSpan();
                    TimeSpan span003 = new TimeSpan();
                    TimeSpan span004 = new TimeSpan();
                    TimeSpan span005 = new TimeSpan();

                    using (var svc = new TransferService())
                    {
                        // The header flags are set only after every detail has been handled.

                        WebQtyPushUtility.Instance.SetInvGroupId(GlobalPM.Instance.InvGroupId);

                        // The push utility above is set to the logged-in inventory group, not the
                        // transfer's source group. count and total only feed progress text such as
                        // "Update Detail 3 of 12".
                        int count = 0;
                        var total = _tempTDList.Count;
                        // The loop walks a copy of _tempTDList. Every line needs a positive
                        // TransferDetailId and a matching stored detail. Otherwise the whole ship
                        // rolls back and returns false, even when earlier lines were already
                        // handled.
                        foreach (var detail in _tempTDList?.ToList())
                        {
                            count++;
                            bgwShip.ReportProgress(0, $"Update Detail {count} of {total}");
                            if (detail.TransferDetailId > 0)
                            {
                                using (var tdSvc = new TransferDetailService())
                                {
                                    var span001Trace = DateTime.Now;
                                    // The view-model line is matched to its stored detail by id. A
                                    // null-entity result takes the rollback branch at the end of
                                    // this block.
                                    var _detail = transferDetailList.Find(x => x.Id == detail.TransferDetailId);
                                    span001 = span001.Add(DateTime.Now.Subtract(span001Trace));

                                    if (!_detail.IsNullEntity)
                                    {
                                        var span002Trace = DateTime.Now;
                                        // For a unit-of-measure line, the integer fields are
                                        // zeroed and the scanned Quantity becomes UOMQtyShipped,
                                        // while UOMTransferQty keeps its stored value. For other
                                        // lines, Quantity is cast to int, so 3.9 ships as 3, and
                                        // the UOM requested and transfer fields are cleared.
                                        if (detail.IsUOM)
                                        {
                                            _detail.TransferQuantity = 0;
                                            _detail.QtyShipped = 0;
                                            _detail.UOMQtyRequested = detail.UOMQuantityRequested;
                                            _detail.UOMQtyShipped = detail.Quantity;
                                        }
                                        else
                                        {
                                            _detail.TransferQuantity = (int)detail.Quantity;
                                            _detail.QtyShipped = (int)detail.Quantity;
                                            _detail.UOMQtyRequested = 0;
                                            _detail.UOMTransferQty = 0;
                                        }

                                        // The detail is queued before the stock lookup below, so a
                                        // failure after this point can leave it in _eList.
                                        _eList.Add(_detail);

                                        var prodStoreQty = prodInvGroupStoreQtyList?.Find(x => x.ProductId == _detail.ProductId);
                                        var prodStoreQtyDest = prodInvGroupStoreQtyListDest.Find(x => x.ProductId == _detail.ProductId);
                                        span002 = span002.Add(DateTime.Now.Subtract(span002Trace));

                                        // A product with no stock row at the source stops the
                                        // whole ship with a rollback.
                                        if (prodStoreQty == null)
                                        {
                                            GlobalPM.Instance.RollbackCheckpoint();
                                            return false;
                                        }

                                        var span003Trace = DateTime.Now;
                                        // Example: a non-UOM line scanned at 6 gives
                                        // TransferQuantity 6 and UOMTransferQty 0, so shipQty is
                                        // 6. For a UOM line TransferQuantity is 0, so shipQty is
                                        // the stored UOMTransferQty.
                                        InvStoreQtyAudit iqa = null;
                                        // The line's quantity is on whichever side the split
                                        // above kept, as the receive reads it back.
                                        var shipQty = _detail.TransferQuantity + _detail.UOMTransferQty;

                                        // The audit and the stock moves below follow the
                                        // product's IsUOM flag, as the receive does, while the
                                        // quantity split above follows the line's IsUOM flag.
                                        if (_detail.Product.IsUOM)
                                        {
                                            // The audit is written against the source UOM store
                                            // quantity as it stood before the decrement below,
                                            // with the TransferHold reason.
                                            iqa = CreateAuditRecord(GlobalPM.Instance.CompanyCode, _transfer.SourceInvGroupId,
                                                prodStoreQty.Id, _detail.Product.Id,
                                                _detail.Product.SkuExtended, shipQty, prodStoreQty.UOMStoreQty,
                                                false, _detail.UnitCost, detail.CatalogPrice,
                                                QuantityTypeEnums.StoreQty, QuantityChangedReasonEnums.TransferHold);
                                        }
                                        else
                                        {
                                            // For a non-UOM product, the audit records
                                            // TransferQuantity against the current StoreQuantity,
                                            // which matches the integer decrement that follows.
                                            iqa = CreateAuditRecord(GlobalPM.Instance.CompanyCode, _transfer.SourceInvGroupId,
                                                prodStoreQty.Id, _detail.Product.Id,
                                                _detail.Product.SkuExtended, _detail.TransferQuantity, prodStoreQty.StoreQuantity,
                                                false, _detail.UnitCost, detail.CatalogPrice,
                                                QuantityTypeEnums.StoreQty, QuantityChangedReasonEnums.TransferHold);
                                        }


                                        // The audit is linked only to this transfer, and the
                                        // vendor, receiving, PO and transaction links are cleared.
                                        iqa.ProductVendorId = null;
                                        iqa.ReceivingId = null;
                                        iqa.POId = null;
                                        iqa.TransactionId = null;
                                        iqa.TransferId = _transfer.Id;
                                        _eList.Add(iqa);
                                        span003 = span003.Add(DateTime.Now.Subtract(span003Trace));
                                        var span004Trace = DateTime.Now;
                                        // A unit-of-measure product's stock is its UOMStoreQty,
                                        // as the availability check counted it.
                                        if (_detail.Product.IsUOM)
                                        {
                                            prodStoreQty.UOMStoreQty -= shipQty;
                                        }
                                        else
                                        {
                                            prodStoreQty.StoreQuantity -= _detail.TransferQuantity;
                                        }
                                        // Both kinds of product add shipQty to OutboundTransitQty.
                                        // For example, StoreQuantity 10 shipping 4 leaves
                                        // StoreQuantity 6, and OutboundTransitQty rises by 4.
                                        prodStoreQty.OutboundTransitQty += shipQty;
                                        _eList.Add(prodStoreQty);
                                        // Each changed source row id is registered for the web
                                        // quantity push. ProcessAll sends the gathered requests
                                        // together after the loop.
                                        WebQtyPushUtility.Instance.AddRequest(prodStoreQty.Id);
                                        span004 = span004.Add(DateTime.Now.Subtract(span004Trace));
                                        var span005Trace = DateTime.Now;
                                        // When there is no destination stock row, only the source
                                        // side moves and the ship still succeeds. A non-UOM
                                        // product adds TransferQuantity to InboundTransitQty, and
                                        // a UOM product adds shipQty to UOMInboundTransitQty.
                                        if (prodStoreQtyDest != null && !prodStoreQtyDest.IsNullEntity)
                                        {
                                            if (_detail.Product.IsUOM)
                                            {
                                                prodStoreQtyDest.UOMInboundTransitQty += shipQty;
                                            }
                                            else
                                            {
                                                prodStoreQtyDest.InboundTransitQty += _detail.TransferQuantity;
                                            }
                                            _eList.Add(prodStoreQtyDest);
                                        }
                                        span005 = span005.Add(DateTime.Now.Subtract(span005Trace));
                                    }
                                    else
                                    {
                                        GlobalPM.Instance.RollbackCheckpoint();
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                GlobalPM.Instance.RollbackCheckpoint();
                                return false;
                            }
                        }
                        // The header is marked requested and shipped with the logged-in employee
                        // and local time. It is queued into _eList after all its details, audits
                        // and stock rows.
                        _transfer.IsRequested = true;
                        _transfer.IsShipped = true;
                        _transfer.ShipUser = GlobalPM.Instance.Employee.EmployeeId;
                        _transfer.ShipTimeStamp = DateTime.Now;
                        _eList.Add(_transfer);

                        // ProcessAll runs inside the try, so an exception from the push also rolls
                        // back and returns false.
                        WebQtyPushUtility.Instance.ProcessAll(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    }
                    trace += $"{Environment.NewLine}---span001 Total Milliseconds: {span001.TotalMilliseconds}";
                    trace += $"{Environment.NewLine}---span002 Total Milliseconds: {span002.TotalMilliseconds}";
                    trace += $"{Environment.NewLine}---span003 Total Milliseconds: {span003.TotalMilliseconds}";
                    trace += $"{Environment.NewLine}---span004 Total Milliseconds: {span004.TotalMilliseconds}";
                    trace += $"{Environment.NewLine}---span005 Total Milliseconds: {span005.TotalMilliseconds}";
                    trace += $"{Environment.NewLine}Update Transfer Total Milliseconds: {DateTime.Now.Subtract(time).TotalMilliseconds}";
                    trace += $"{Environment.NewLine}Processing Total Milliseconds: {DateTime.Now.Subtract(start).TotalMilliseconds}";
                    LoggingService.Instance.LogDebug(trace, GlobalPM.Instance.LoggingLevel);


                    // On success this method neither commits nor rolls back the checkpoint. The
                    // queued changes remain in _eList.
                    ret = true;
                }
                catch (Exception ex)
                {
                    // Any exception is logged, the checkpoint is rolled back and false is
                    // returned, with no message to the user.
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    GlobalPM.Instance.RollbackCheckpoint();
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// When the logged-in location requires verification, shows a scan dialog and overwrites
        /// each detail's Quantity with the scanned count. It then raises a follow-up transfer for
        /// any lines scanned short of their requested quantity. Returns false only if the dialog is
        /// dismissed. Without verification, or with no shortfalls, it returns true and changes
        /// nothing.
        /// </summary>
        private bool CheckTransferVerify(List<TransferDetailBaseViewModel> transferDetails)
        {
            if (GlobalPM.Instance.InvGroup.TransferVerifyQty)
            {
                // The dialog receives a new list that holds the same detail objects.
                using (var frmTransferVerify = new TransferVerifyItems(transferDetails.ToList(), "Requested"))
                {
                    if (frmTransferVerify.ShowDialog() == DialogResult.OK)
                    {
                        var newTransferDetails = frmTransferVerify.GetTransferDetails();

                        foreach (var newTransferDetail in newTransferDetails)
                        {
                            // Scanned rows are matched back by TransferDetailId. Rows with no
                            // match are ignored, and lines missing from the scan keep their
                            // earlier Quantity.
                            var key = newTransferDetail.TransferDetailId;
                            var transferDetailItem = transferDetails?.FirstOrDefault(x => x.TransferDetailId == key);
                            if (transferDetailItem != null)
                            {
                                transferDetailItem.Quantity = newTransferDetail.QtyScanned;
                            }
                        }

                        // A line is short when its Quantity is below UOMQuantityRequested for a
                        // UOM line, or below QuantityRequested otherwise. For example, requested
                        // 10 and scanned 8 is short by 2, while a scan of 12 is never picked up as
                        // an excess.
                        var deltaList = transferDetails?.Where(x => x.Quantity < (x.IsUOM ? x.UOMQuantityRequested : x.QuantityRequested)).ToList();
                        if (deltaList?.Any() == true)
                        {
                            // The follow-up transfer is only queued into _eList, and the method
                            // still returns true.
                            CreateSubTransferEntities_Requested(deltaList);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Queues a new requested transfer with the same source, destination and type as _transfer,
        /// plus one detail per short line carrying the missing amount. Exceptions are logged and
        /// swallowed, so entities added before a failure stay in _eList and the caller gets no
        /// signal.
        /// </summary>
        private void CreateSubTransferEntities_Requested(List<TransferDetailBaseViewModel> deficitList)
        {
            try
            {
                // _eList is created only when null. Otherwise the new entities are appended to
                // whatever is already queued.
                if (_eList == null)
                {
                    _eList = new EntityList<Entity>();
                }

                var _exMVM = new CreateTransferViewModel();

                // The new number is "Transfer-" followed by the sequence value from a freshly
                // created view model, not from _vm.
                var transferNum = $"Transfer-{_exMVM.GetAndIncrementNextTransferSequenceNum()}";


                var transfer = RT2_5.Models.Transfer.Create(GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.CompanyCode, transferNum, _transfer.SourceInvGroupId, _transfer.DestinationInvGroupId,
                    GlobalPM.Instance.Employee, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                transfer.FreightCost = 0;
                transfer.OrderCost = 0;
                transfer.TotalCosts = 0;
                transfer.TransferDateTime = DateTime.Now;
                transfer.IsRequested = true;
                transfer.TransferTypeId = _transfer.TransferTypeId;
                // The note links the follow-up transfer back to the original by its TransferNum.
                transfer.Notes = "Sub Transfer to handle missing Quantities from " + _transfer.TransferNum;

                _eList.Add(transfer);

                foreach (var item in deficitList)
                {
                    var detail = RT2_5.Models.TransferDetail.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, transfer,
                        item.ProductId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    // Example: a non-UOM line requested at 10 and scanned at 7 gives intDiff 3, so
                    // TransferQuantity and QtyRequested become 3 and the UOM fields 0. A UOM line
                    // requested at 2.5 and scanned at 1.75 gives uomDiff 0.75 and zero integer
                    // fields. The int cast truncates, so a scan of 7.6 still yields 3.
                    int intDiff = item.QuantityRequested - (int)item.Quantity;
                    decimal uomDiff = (item.IsUOM ? item.UOMQuantityRequested : item.QuantityRequested) - item.Quantity;
                    detail.TransferQuantity = intDiff;
                    detail.QtyRequested = intDiff;
                    detail.UOMTransferQty = uomDiff;
                    detail.UOMQtyRequested = uomDiff;

                    // The branch below overwrites the four assignments above, so only one side,
                    // integer or UOM, holds the shortfall.
                    if (item.IsUOM)
                    {
                        detail.TransferQuantity = 0;
                        detail.QtyRequested = 0;
                        detail.UOMQtyRequested = uomDiff;
                        detail.UOMTransferQty = uomDiff;
                    }
                    else
                    {
                        detail.TransferQuantity = intDiff;
                        detail.QtyRequested = intDiff;
                        detail.UOMQtyRequested = 0;
                        detail.UOMTransferQty = 0;
                    }

                    _eList.Add(detail);
                }

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        /// <summary>
        /// Builds a new transfer header from _vm's source and destination groups, plus one detail
        /// per _vm line and the pending comments, and queues them all into a fresh _eList. Failures
        /// are logged and shown in a message box rather than thrown.
        /// </summary>
        private void CreateTransferEntities()
        {
            var trace = "CreateTransferEntities Timing:";
            DateTime fullStart = DateTime.Now;
            DateTime start = DateTime.Now;
            try
            {
                // _eList is replaced here, so anything queued earlier is dropped, including a
                // follow-up transfer from CreateSubTransferEntities_Requested.
                _eList = new EntityList<Entity>();

                // The transfer number is "Transfer-" followed by the sequence value taken from
                // _vm.
                var transferNum = $"Transfer-{_vm.GetAndIncrementNextTransferSequenceNum()}";


                _transfer = Transfer.Create(GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.CompanyCode, transferNum,
                    _vm.SourceInvGroup.InvGroupId, _vm.DestinationInvGroup.InvGroupId,
                    GlobalPM.Instance.Employee, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                _transfer.FreightCost = 0;
                _transfer.OrderCost = 0;
                _transfer.TotalCosts = 0;
                // The transfer date comes from the dateTransfer control, not from the current
                // time.
                _transfer.TransferDateTime = dateTransfer.DateTime;
                // When _orderType is null, the type id falls back to 1.
                _transfer.TransferTypeId = _orderType?.Id ?? 1;

                _eList.Add(_transfer);
                trace += $"{Environment.NewLine}Create Transfer Header Total Milliseconds: {DateTime.Now.Subtract(start).TotalMilliseconds}";
                start = DateTime.Now;
                foreach (var item in _vm.TransferDetails)
                {
                    var td = TransferDetail.Create(GlobalPM.Instance.PersistenceManager,
                        GlobalPM.Instance.CompanyCode, _transfer, item.ProductId, LoggingService.Instance,
                        GlobalPM.Instance.LoggingLevel);

                    // A UOM line carries its Quantity in the two UOM fields with zeroed integer
                    // fields. A non-UOM line does the reverse, with Quantity cast to int, so 5.7
                    // is stored as 5.
                    td.QtyRequested = item.IsUOM ? 0 : (int)item.Quantity;
                    td.TransferQuantity = item.IsUOM ? 0 : (int)item.Quantity;
                    td.UOMTransferQty = item.IsUOM ? item.Quantity : 0;
                    td.UOMQtyRequested = item.IsUOM ? item.Quantity : 0;
                    _eList.Add(td);
                }
                trace += $"{Environment.NewLine}Create Transfer Details Total Milliseconds: {DateTime.Now.Subtract(start).TotalMilliseconds}";
                start = DateTime.Now;
                // Pending comments get the new transfer's id and are queued with it.
                foreach (var comment in _commentsList)
                {
                    comment.TransferId = _transfer.Id;
                    _eList.Add(comment);
                }

                trace += $"{Environment.NewLine}Create Transfer Comments Total Milliseconds: {DateTime.Now.Subtract(start).TotalMilliseconds}";
                trace += $"{Environment.NewLine}Processing Total Milliseconds: {DateTime.Now.Subtract(fullStart).TotalMilliseconds}";
                LoggingService.Instance.LogDebug(trace, GlobalPM.Instance.LoggingLevel);
            }
            catch (Exception ex)
            {
                // After a failure, _transfer and _eList can hold only the entities created before
                // the exception.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
