/*
 * Marks a shipped, not yet received transfer as received and stages the inventory changes that go
 * with it. ProcessTransferReceive first loads the saved transfer details, destination and source
 * store quantities, UOM flags, product rows and fill-request lines. It then walks
 * _transferDetailsTS, matching each row to its saved detail by id. For each match it writes audit
 * records, raises destination stock, lowers destination inbound transit and source outbound
 * transit, and queues the destination record for the web quantity push. Changed entities are
 * collected in _eList, status text goes out through bgwReceive, and the phase timings end up in
 * one trace log entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace POS2_5.Transfers
{
    public partial class TransferEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns true only when every row in _transferDetailsTS was matched and applied and the
        /// push step ran without throwing. A canceled, unshipped or already received transfer
        /// returns false without loading anything, and any exception is logged and also gives
        /// false. After a partial run that returns false, _eList still holds the entities added for
        /// the earlier rows.
        /// </summary>
        private bool ProcessTransferReceive()
        {
            // Gathers one line per phase with its elapsed milliseconds. The whole text is written
            // as a single trace entry near the end, so nothing is logged when the method returns
            // early or throws.
            var timespanMessage = "ProcessTransferReceive Timing:";
            bgwReceive.ReportProgress(0, "Process Receive");
            // startProcessTime spans the whole run, while startComponentTime is reset before each
            // phase so that each logged figure covers only that phase.
            var startProcessTime = DateTime.Now;
            var startComponentTime = DateTime.Now;
            bool isFilled;

            // The three status guards are checked in this order, and any one of them skips all
            // loading, so no entity is changed or added to _eList.
            if (_transferVM.IsCanceled)
                isFilled = false;
            else if (!_transferVM.IsShipped)
                isFilled = false;
            else if (_transferVM.IsReceived)
                isFilled = false;
            else
            {
                try
                {
                    // _eList is a form field that may already hold entities. It is created only
                    // when missing and is never cleared here, so entries from earlier work stay in
                    // it.
                    if (_eList == null)
                    {
                        _eList = new IdeaBlade.Persistence.EntityList<IdeaBlade.Persistence.Entity>();
                    }


                    //Get the details
                    bgwReceive.ReportProgress(0, "Retrieving Details");

                    // These are the persisted detail entities for the transfer. The loop finds
                    // each _transferDetailsTS row among them by TransferDetailId and updates the
                    // matching entity, which is what goes into _eList.
                    var transferDetails = new IdeaBlade.Persistence.EntityList<RT2_5.Models.TransferDetail>();
                    using (var transferDetailService = new EntityServices.Services.TransferDetailService())
                    {
                        transferDetails = transferDetailService.GetByTransferId(GlobalPM.Instance.PersistenceManager, _transferVM.Id, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    }

                    timespanMessage += $"{Environment.NewLine}Get Transfer Details Total Milliseconds: {DateTime.Now.Subtract(startComponentTime).TotalMilliseconds}";
                    startComponentTime = DateTime.Now;

                    //Get inventory records for the products that are to be received   (Destination Inv Group Id)
                    bgwReceive.ReportProgress(0, "Retrieving Quantities");
                    IdeaBlade.Persistence.EntityList<RT2_5.Models.InvStoreQty> storeQtyDest = new IdeaBlade.Persistence.EntityList<RT2_5.Models.InvStoreQty>();
                    using (EntityServices.Services.InvStoreQtyService svc = new EntityServices.Services.InvStoreQtyService())
                    {
                        // Destination records are queried with DataSourceThenCache rather than the
                        // global query strategy used for the other lookups, and they are keyed by
                        // the destination inv group.
                        storeQtyDest = svc.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager, _transferDetailsTS.Select(x => x.ProductId).ToList(), _transferVM.DestinationInvGroupId, EntityServices.Services.LoggingService.Instance, IdeaBlade.Persistence.QueryStrategy.DataSourceThenCache, GlobalPM.Instance.LoggingLevel, 3);
                    }

                    timespanMessage += $"{Environment.NewLine}Get Destination InvStoreQtys Available Total Milliseconds: {DateTime.Now.Subtract(startComponentTime).TotalMilliseconds}";
                    // Products with no entry here are treated as non-UOM further down. Keys come
                    // from every product on the transfer, so a product whose record is created in
                    // this pass keeps its UOM setting.
                    Dictionary<long, bool> dictIsUOM = new Dictionary<long, bool>();
                    using (EntityServices.Services.viewProductListLiteService svc = new EntityServices.Services.viewProductListLiteService())
                    {
                        List<long> productIdList = _transferDetailsTS.Select(x => x.ProductId).ToList();
                        var list = svc.GetByIdList(GlobalPM.Instance.PersistenceManager, productIdList.ToList(), EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        // Grouping by Id before ToDictionary keeps one entry per product, so a
                        // product that comes back twice cannot raise a duplicate key error. The
                        // first row's IsUOM wins.
                        dictIsUOM = list.GroupBy(g => g.Id).ToDictionary(x => x.Key, y => y.FirstOrDefault().IsUOM);
                    }


                    //Get inventory records for the products that are to be received   (Source Inv Group Id)
                    startComponentTime = DateTime.Now;
                    IdeaBlade.Persistence.EntityList<RT2_5.Models.InvStoreQty> storeQtySource = new IdeaBlade.Persistence.EntityList<RT2_5.Models.InvStoreQty>();
                    using (EntityServices.Services.InvStoreQtyService svc = new EntityServices.Services.InvStoreQtyService())
                    {
                        // Same query as the destination one, but keyed by the source inv group;
                        // these records carry the outbound transit figures lowered in the loop.
                        storeQtySource = svc.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager, _transferDetailsTS.Select(x => x.ProductId).ToList(), _transferVM.SourceInvGroupId, EntityServices.Services.LoggingService.Instance, IdeaBlade.Persistence.QueryStrategy.DataSourceThenCache, GlobalPM.Instance.LoggingLevel, 3);
                    }

                    // A null result from either quantity query is treated as a lost connection.
                    // The user is told and false is returned before the transfer header or any
                    // detail is touched.
                    if (storeQtyDest == null || storeQtySource == null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Couldn't Connect to server");
                        isFilled = false;
                        return isFilled;
                    }
                    timespanMessage += $"{Environment.NewLine}Get Source InvStoreQtys Total Milliseconds: {DateTime.Now.Subtract(startComponentTime).TotalMilliseconds}";

                    startComponentTime = DateTime.Now;


                    //Get list of products
                    IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForTransfer> products = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForTransfer>();
                    using (EntityServices.Services.viewProductsForTransferService svc = new EntityServices.Services.viewProductsForTransferService())
                    {
                        // The product ids are made distinct, so each product is requested once
                        // even when several details share it.
                        var lstProductIds = _transferDetailsTS.GroupBy(g => g.ProductId).Select(s => s.Key).ToList();
                        products = svc.GetByIdList(GlobalPM.Instance.PersistenceManager,
                            lstProductIds,
                            EntityServices.Services.LoggingService.Instance,
                            GlobalPM.Instance.GetQueryStrategy(),
                            GlobalPM.Instance.ExCoreInfo);

                    }

                    timespanMessage += $"{Environment.NewLine}Get Source InvStoreQtys Total Milliseconds: {DateTime.Now.Subtract(startComponentTime).TotalMilliseconds}";
                    startComponentTime = DateTime.Now;

                    // span001 to span006 sum time across all loop passes. In order, they cover the
                    // detail lookup, the UOM flag and record lookups, the allocation audit, the
                    // stock audit with the quantity update, the source update with the push
                    // request, and the product lookup.
                    var span001 = new TimeSpan();
                    var span002 = new TimeSpan();
                    var span003 = new TimeSpan();
                    var span004 = new TimeSpan();
                    var span005 = new TimeSpan();
                    var span006 = new TimeSpan();


                    using (var svc = new EntityServices.Services.TransferService())
                    {
                        //Update Transfer Header
                        var transfer = svc.GetById(GlobalPM.Instance.PersistenceManager, _transferVM.Id, EntityServices.Services.LoggingService.Instance, IdeaBlade.Persistence.QueryStrategy.Normal, GlobalPM.Instance.LoggingLevel);
                        transfer.IsReceived = true;
                        transfer.ReceiveUser = GlobalPM.Instance.Employee.EmployeeId;
                        transfer.ReceiveTimeStamp = DateTime.Now;

                        var transferDetailIds = _transferDetailsTS.Select(x => x.TransferDetailId).ToList();
                        //Get Fill Request orders to add to the qantities
                        IdeaBlade.Persistence.EntityList<RT2_5.Models.FillRequestSo> fillRequestSoLst = new IdeaBlade.Persistence.EntityList<RT2_5.Models.FillRequestSo>();
                        using (EntityServices.Services.FillRequestSoService soService = new EntityServices.Services.FillRequestSoService())
                        {
                            // Fill-request lines tied to any of these details are loaded once;
                            // each detail's share is filtered from this list inside the loop.
                            fillRequestSoLst = soService.GetByTransferDetailIdList(GlobalPM.Instance.PersistenceManager,
                                transferDetailIds,
                                EntityServices.Services.LoggingService.Instance,
                                GlobalPM.Instance.GetQueryStrategy(),
                                GlobalPM.Instance.LoggingLevel);
                        }

                        //Loop through the details, find the inventory for the product, update the inventory
                        EntityServices.Utilities.WebQtyPushUtility.Instance.SetInvGroupId(GlobalPM.Instance.InvGroupId);

                        var lstProductIds = _transferDetailsTS.GroupBy(g => g.ProductId).Select(s => s.Key).ToList();

                        // ix and oc only feed the progress text, such as "Process Detail 3 of 12".
                        var ix = 0;
                        var oc = _transferDetailsTS.Count;

                        foreach (var detail in _transferDetailsTS)
                        {
                            ix++;
                            bgwReceive.ReportProgress(0, $"Process Detail {ix} of {oc}");

                            // A row with no saved id (zero or less) stops the whole run with a
                            // message and false. Rows already handled keep their entries in _eList
                            // and their queued push requests, but ProcessAll is never reached.
                            if (detail.TransferDetailId > 0)
                            {
                                using (var transferDetailService = new EntityServices.Services.TransferDetailService())
                                {
                                    var start = DateTime.Now;
                                    var _detail = transferDetails.Find(x => x.Id == detail.TransferDetailId);
                                    span001 = span001.Add(DateTime.Now.Subtract(start));


                                    // Find gives a null entity, not null, when the id is absent
                                    // from transferDetails. That case is handled like an unsaved
                                    // row in the else branch.
                                    if (!_detail.IsNullEntity)
                                    {
                                        var start2 = DateTime.Now;

                                        bool _isUom = dictIsUOM.ContainsKey(_detail.ProductId) ? dictIsUOM[_detail.ProductId] : false;

                                        // The null-conditional calls guard against
                                        // fillRequestSoLst being null. For a detail with no fill
                                        // requests the list is empty and the sum is 0, so no
                                        // allocated audit is written for it.
                                        List<RT2_5.Models.FillRequestSo> fillRequestSoListPerDetail = fillRequestSoLst?.Where(x => x.TransferDetailId == _detail.Id)?.ToList();
                                        if (fillRequestSoListPerDetail == null)
                                        {
                                            fillRequestSoListPerDetail = new List<RT2_5.Models.FillRequestSo>();
                                        }
                                        var fillRequestSoSum = fillRequestSoListPerDetail.Sum(s => s.QtyRequested);
                                        // origQty is the part of the shipment not tied to fill
                                        // requests: Quantity 10 with requests of 3 and 2 gives a
                                        // sum of 5 and an origQty of 5. It feeds only the stock
                                        // audit, while stock still rises by the full quantity. The
                                        // int cast drops any fraction, so 7.6 counts as 7, whereas
                                        // the UOM fields below add the unrounded value.
                                        var origQty = (int)detail.Quantity - fillRequestSoSum;

                                        // QuantityReceived is set here on every path, and it later
                                        // drives both the non-UOM stock change and the source
                                        // transit change.
                                        _detail.QuantityReceived = (int)detail.Quantity;
                                        _eList.Add(_detail);

                                        //Find the destination inventory record for the product.
                                        var storeQtyDestRec = storeQtyDest.Find(delegate (RT2_5.Models.InvStoreQty x) { return x.ProductId == _detail.ProductId; });
                                        // Both finds return the first record for the product, or a
                                        // null entity when none exists. A missing source record
                                        // only means the source side is skipped further down.
                                        var storeQtySourceRec = storeQtySource.Find(delegate (RT2_5.Models.InvStoreQty x) { return x.ProductId == _detail.ProductId; });
                                        span002 = span002.Add(DateTime.Now.Subtract(start2));

                                        var start4 = DateTime.Now;
                                        // FirstOrDefault gives null when the product was not
                                        // returned by the product query.
                                        var prodVendorRec = products.FirstOrDefault(f => f.Id.Equals(_detail.ProductId));
                                        span006 = span006.Add(DateTime.Now.Subtract(start4));

                                        // With no destination record (Find gives the null entity),
                                        // one is created with zero quantities and the company
                                        // default min and max. It has no inbound transit to
                                        // reduce, so only the stock figure is raised.
                                        if (storeQtyDestRec == null || storeQtyDestRec.IsNullEntity)
                                        {
                                            // Without a product row, no destination record is
                                            // created and no audit is written for this detail.
                                            if (prodVendorRec != null && !prodVendorRec.IsNullEntity)
                                            {
                                                var start3 = DateTime.Now;
                                                var correctMin = GlobalPM.Instance.CompanyInfo.DefaultCompanyMin;
                                                var correctMax = GlobalPM.Instance.CompanyInfo.DefaultCompanyMax;

                                                storeQtyDestRec = RT2_5.Models.InvStoreQty.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, _transferVM.DestinationInvGroupId, _detail.ProductId, prodVendorRec.SkuExtended, 0, 0, 0, correctMin, correctMax, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                                // The new record is added to _eList here, and the
                                                // UOM and non-UOM paths below change it without
                                                // adding it again.
                                                _eList.Add(storeQtyDestRec);

                                                if (_isUom)
                                                {
                                                    if (fillRequestSoSum > 0)
                                                    {
                                                        // The fill-request total appears only in this audit
                                                        // record; no allocated figure on the store record is
                                                        // changed in this method.
                                                        var iqaentityAllocated = CreateAuditRecord(GlobalPM.Instance.CompanyCode, _transferVM.DestinationInvGroupId, storeQtyDestRec.Id,
                                                                                      prodVendorRec.Id, prodVendorRec.SkuExtended, fillRequestSoSum, storeQtyDestRec.UOMAllocatedForSOQty,
                                                                                      true, _detail.UnitCost, prodVendorRec.CatalogPrice, EntityServices.Enums.QuantityTypeEnums.AllocatedSO, EntityServices.Enums.QuantityChangedReasonEnums.FilledStoreRequest);

                                                        // Only the transfer link is kept on the allocated
                                                        // audit; the receiving, PO and transaction links are
                                                        // cleared.
                                                        iqaentityAllocated.ReceivingId = null;
                                                        iqaentityAllocated.POId = null;
                                                        iqaentityAllocated.TransactionId = null;
                                                        iqaentityAllocated.TransferId = _transferVM.Id;
                                                        _eList.Add(iqaentityAllocated);
                                                    }
                                                    span003 = span003.Add(DateTime.Now.Subtract(start3));
                                                    var start5 = DateTime.Now;
                                                    // Audit records are built before the quantity fields
                                                    // change, so the store figure passed in is the value
                                                    // before this receipt.
                                                    var iqaentity = CreateAuditRecord(GlobalPM.Instance.CompanyCode, _transferVM.DestinationInvGroupId, storeQtyDestRec.Id,
                                                                                      prodVendorRec.Id, prodVendorRec.SkuExtended, origQty, storeQtyDestRec.UOMStoreQty,
                                                                                      true, _detail.UnitCost, prodVendorRec.CatalogPrice, EntityServices.Enums.QuantityTypeEnums.StoreQty2, EntityServices.Enums.QuantityChangedReasonEnums.PhysicalCount);

                                                    // The stock audit also clears ProductVendorId, which
                                                    // the allocated audit leaves as CreateAuditRecord
                                                    // set it.
                                                    iqaentity.ProductVendorId = null;
                                                    iqaentity.ReceivingId = null;
                                                    iqaentity.POId = null;
                                                    iqaentity.TransactionId = null;
                                                    iqaentity.TransferId = _transferVM.Id;

                                                    _eList.Add(iqaentity);

                                                    // A UOM product keeps its stock in UOMStoreQty, with
                                                    // StoreQuantity held at 0. The quantity is added
                                                    // without the int cast, so fractions are kept.
                                                    storeQtyDestRec.StoreQuantity = 0;
                                                    storeQtyDestRec.UOMStoreQty += detail.Quantity;
                                                    _detail.UOMQtyReceived = detail.Quantity;
                                                    span004 = span004.Add(DateTime.Now.Subtract(start5));
                                                }
                                                else
                                                {
                                                    if (fillRequestSoSum > 0)
                                                    {
                                                        var iqaentityAllocated = CreateAuditRecord(GlobalPM.Instance.CompanyCode, _transferVM.DestinationInvGroupId, storeQtyDestRec.Id,
                                                                                      prodVendorRec.Id, prodVendorRec.SkuExtended, fillRequestSoSum, storeQtyDestRec.AllocatedSalesOrderQty,
                                                                                      true, _detail.UnitCost, prodVendorRec.CatalogPrice, EntityServices.Enums.QuantityTypeEnums.AllocatedSO, EntityServices.Enums.QuantityChangedReasonEnums.FilledStoreRequest);

                                                        iqaentityAllocated.ReceivingId = null;
                                                        iqaentityAllocated.POId = null;
                                                        iqaentityAllocated.TransactionId = null;
                                                        iqaentityAllocated.TransferId = _transferVM.Id;
                                                        _eList.Add(iqaentityAllocated);
                                                    }
                                                    span003 = span003.Add(DateTime.Now.Subtract(start3));
                                                    var start7 = DateTime.Now;
                                                    var iqaentity = CreateAuditRecord(GlobalPM.Instance.CompanyCode, _transferVM.DestinationInvGroupId, storeQtyDestRec.Id,
                                                                                      prodVendorRec.Id, prodVendorRec.SkuExtended, origQty, storeQtyDestRec.StoreQuantity,
                                                                                      true, _detail.UnitCost, prodVendorRec.CatalogPrice, EntityServices.Enums.QuantityTypeEnums.StoreQty2, EntityServices.Enums.QuantityChangedReasonEnums.PhysicalCount);

                                                    iqaentity.ProductVendorId = null;
                                                    iqaentity.ReceivingId = null;
                                                    iqaentity.POId = null;
                                                    iqaentity.TransactionId = null;
                                                    iqaentity.TransferId = _transferVM.Id;

                                                    _eList.Add(iqaentity);

                                                    // This is the non-UOM mirror of the path above:
                                                    // stock rises by the truncated quantity and
                                                    // UOMStoreQty is held at 0.
                                                    storeQtyDestRec.StoreQuantity += (int)detail.Quantity;
                                                    storeQtyDestRec.UOMStoreQty = 0;
                                                    _detail.QuantityReceived = (int)detail.Quantity;
                                                    span004 = span004.Add(DateTime.Now.Subtract(start7));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // An existing record moves the quantity out of inbound
                                            // transit into stock, so both figures change by the
                                            // same amount. For example, UOMStoreQty 4 and
                                            // UOMInboundTransitQty 6, receiving 6, become 10 and
                                            // 0.
                                            if (_isUom)
                                            {
                                                var start3 = DateTime.Now;
                                                if (fillRequestSoSum > 0)
                                                {

                                                    var iqaentityAllocated = CreateAuditRecord(GlobalPM.Instance.CompanyCode, _transferVM.DestinationInvGroupId, storeQtyDestRec.Id,
                                                                                      prodVendorRec.Id, prodVendorRec.SkuExtended, fillRequestSoSum, storeQtyDestRec.UOMAllocatedForSOQty,
                                                                                      true, _detail.UnitCost, prodVendorRec.CatalogPrice, EntityServices.Enums.QuantityTypeEnums.AllocatedSO, EntityServices.Enums.QuantityChangedReasonEnums.FilledStoreRequest);

                                                    iqaentityAllocated.ReceivingId = null;
                                                    iqaentityAllocated.POId = null;
                                                    iqaentityAllocated.TransactionId = null;
                                                    iqaentityAllocated.TransferId = _transferVM.Id;
                                                    _eList.Add(iqaentityAllocated);
                                                }
                                                span003 = span003.Add(DateTime.Now.Subtract(start3));
                                                var start8 = DateTime.Now;
                                                var iqaentity = CreateAuditRecord(GlobalPM.Instance.CompanyCode, _transferVM.DestinationInvGroupId, storeQtyDestRec.Id,
                                                                                 prodVendorRec.Id, prodVendorRec.SkuExtended, origQty, storeQtyDestRec.UOMStoreQty,
                                                                                 true, _detail.UnitCost, prodVendorRec.CatalogPrice, EntityServices.Enums.QuantityTypeEnums.StoreQty2, EntityServices.Enums.QuantityChangedReasonEnums.PhysicalCount);

                                                iqaentity.ProductVendorId = null;
                                                iqaentity.ReceivingId = null;
                                                iqaentity.POId = null;
                                                iqaentity.TransactionId = null;
                                                iqaentity.TransferId = _transferVM.Id;

                                                _eList.Add(iqaentity);

                                                storeQtyDestRec.UOMStoreQty += detail.Quantity;
                                                storeQtyDestRec.UOMInboundTransitQty -= detail.Quantity;
                                                _detail.UOMQtyReceived = detail.Quantity;
                                                // The row from _transferDetailsTS is updated as well
                                                // as the saved detail, so it carries the received
                                                // UOM quantity too.
                                                detail.UOMQuantityReceived = detail.Quantity;
                                                // Unlike a created record, an existing one enters
                                                // _eList only here, after its figures change.
                                                _eList.Add(storeQtyDestRec);
                                                span004 = span004.Add(DateTime.Now.Subtract(start8));
                                            }
                                            else
                                            {
                                                var start3 = DateTime.Now;
                                                if (fillRequestSoSum > 0)
                                                {
                                                    var iqaentityAllocated = CreateAuditRecord(GlobalPM.Instance.CompanyCode, _transferVM.DestinationInvGroupId, storeQtyDestRec.Id,
                                                                                      prodVendorRec.Id, prodVendorRec.SkuExtended, fillRequestSoSum, storeQtyDestRec.AllocatedSalesOrderQty,
                                                                                      true, _detail.UnitCost, prodVendorRec.CatalogPrice, EntityServices.Enums.QuantityTypeEnums.AllocatedSO, EntityServices.Enums.QuantityChangedReasonEnums.FilledStoreRequest);

                                                    iqaentityAllocated.ReceivingId = null;
                                                    iqaentityAllocated.POId = null;
                                                    iqaentityAllocated.TransactionId = null;
                                                    iqaentityAllocated.TransferId = _transferVM.Id;
                                                    _eList.Add(iqaentityAllocated);
                                                }
                                                span003 = span003.Add(DateTime.Now.Subtract(start3));

                                                var start8 = DateTime.Now;
                                                var iqaentity = CreateAuditRecord(GlobalPM.Instance.CompanyCode, _transferVM.DestinationInvGroupId, storeQtyDestRec.Id,
                                                                                 prodVendorRec.Id, prodVendorRec.SkuExtended, origQty, storeQtyDestRec.StoreQuantity,
                                                                                 true, _detail.UnitCost, prodVendorRec.CatalogPrice, EntityServices.Enums.QuantityTypeEnums.StoreQty2, EntityServices.Enums.QuantityChangedReasonEnums.PhysicalCount);

                                                iqaentity.ProductVendorId = null;
                                                iqaentity.ReceivingId = null;
                                                iqaentity.POId = null;
                                                iqaentity.TransactionId = null;
                                                iqaentity.TransferId = _transferVM.Id;

                                                _eList.Add(iqaentity);

                                                // _detail.QuantityReceived already equals
                                                // (int)detail.Quantity from above, so the
                                                // reassignment that follows leaves the amount
                                                // unchanged. For example, StoreQuantity 5 and
                                                // InboundTransitQty 8, receiving 8, become 13 and 0.
                                                storeQtyDestRec.StoreQuantity += _detail.QuantityReceived;
                                                storeQtyDestRec.InboundTransitQty -= _detail.QuantityReceived;
                                                _eList.Add(storeQtyDestRec);
                                                _detail.QuantityReceived = (int)detail.Quantity;
                                                // The row from _transferDetailsTS also gets the
                                                // received amount.
                                                detail.QuantityReceived = (int)detail.Quantity;
                                                span004 = span004.Add(DateTime.Now.Subtract(start8));
                                            }
                                        }

                                        var start6 = DateTime.Now;
                                        // The source side changes only when a source record
                                        // exists. Its outbound transit drops by the truncated
                                        // QuantityReceived in both the UOM and non-UOM cases.
                                        if (storeQtySourceRec != null && !storeQtySourceRec.IsNullEntity)
                                        {
                                            storeQtySourceRec.OutboundTransitQty = storeQtySourceRec.OutboundTransitQty - _detail.QuantityReceived;
                                            _eList.Add(storeQtySourceRec);
                                        }
                                        // Every processed detail queues its destination record id,
                                        // and ProcessAll below handles the queue once the loop
                                        // ends.
                                        EntityServices.Utilities.WebQtyPushUtility.Instance.AddRequest(storeQtyDestRec.Id);
                                        span005 = span005.Add(DateTime.Now.Subtract(start6));
                                    }
                                    else
                                    {
                                        // A saved id that is not among the loaded details stops
                                        // the run the same way an unsaved row does.
                                        DevExpress.XtraEditors.XtraMessageBox.Show("Issue Updating Quantities!");
                                        isFilled = false;
                                        return isFilled;
                                    }
                                }
                            }
                            else
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show("Issue Updating Quantities!");
                                isFilled = false;
                                return isFilled;
                            }
                        }

                        // The header joins _eList last, only after all details succeeded.
                        _eList.Add(transfer);

                        // Runs the queued push requests. If this throws, the catch gives false
                        // even though all the entities are already in _eList.
                        EntityServices.Utilities.WebQtyPushUtility.Instance.ProcessAll(GlobalPM.Instance.PersistenceManager,
                            EntityServices.Services.LoggingService.Instance,
                            GlobalPM.Instance.ExCoreInfo);

                        // _tempTransfer is assigned the updated header only after the push step
                        // has finished.
                        _tempTransfer = transfer;

                        // Writes one line per span, in the order they are declared, followed by
                        // the header-update and whole-run totals.
                        timespanMessage += $"{Environment.NewLine}---span001 Total Milliseconds: {span001.TotalMilliseconds}";
                        timespanMessage += $"{Environment.NewLine}---span002 Total Milliseconds: {span002.TotalMilliseconds}";
                        timespanMessage += $"{Environment.NewLine}---span003 Total Milliseconds: {span003.TotalMilliseconds}";
                        timespanMessage += $"{Environment.NewLine}---span004 Total Milliseconds: {span004.TotalMilliseconds}";
                        timespanMessage += $"{Environment.NewLine}---span005 Total Milliseconds: {span005.TotalMilliseconds}";
                        timespanMessage += $"{Environment.NewLine}---span006 Total Milliseconds: {span006.TotalMilliseconds}";
                        timespanMessage += $"{Environment.NewLine}Update Transfer Total Milliseconds: {DateTime.Now.Subtract(startComponentTime).TotalMilliseconds}";
                        timespanMessage += $"{Environment.NewLine}Processing Total Milliseconds: {DateTime.Now.Subtract(startProcessTime).TotalMilliseconds}";
                        // The full timing text goes out as a single trace entry at the current
                        // logging level.
                        EntityServices.Services.LoggingService.Instance.LogTrace(nameof(TransferEdit), timespanMessage, GlobalPM.Instance.LoggingLevel);
                    }
                    // This is reached only when every row was applied and the push finished.
                    isFilled = true;
                }
                catch (Exception ex)
                {
                    // Any exception from the loading, the loop or the push is logged and turned
                    // into false. _eList is left holding whatever was added before the failure.
                    EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true, "ProcessTransferReceive");
                    isFilled = false;
                }
            }

            return isFilled;
        }
    }
}
