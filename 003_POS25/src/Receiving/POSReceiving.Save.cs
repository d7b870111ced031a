/*
 * Saves a purchase-order receipt on a background worker. Inside one persistence checkpoint it
 * builds a receiving document and links an optional PO invoice. For each received line it creates
 * a receiving detail, raises the PO detail's received quantity, and updates the product's last,
 * average and primary-vendor cost and optionally its price. It then moves the quantity from
 * on-order to on-hand in the store-quantity row and writes paired audit rows. Every new or changed
 * entity is collected in the shared _eList field rather than saved here, and web quantity push
 * requests are queued once all lines are done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraReports.UI;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Unmapped;
using RT2_5.Models.RpcClasses;
using EntityServices.Api2Cart_v1_1;
using Product = RT2_5.Models.Product;
using EntityServices.Enums;

namespace POS2_5.Receiving
{
    public partial class POSReceiving : XtraForm
    {
        /// <summary>
        /// BackgroundWorker DoWork handler, so it runs off the UI thread. It relies on
        /// _purchaseOrder, _vm and _poInvoiceViewModel being set before the worker starts. It fills
        /// _eList and sets _errorDurringCreation but does not save anything itself; on failure it
        /// rolls the checkpoint back.
        /// </summary>
        private void bgwSaveReceiving_DoWork(object sender, DoWorkEventArgs e)
        {
            // This is only the message text handed to LogTrace at the end of the method; nothing
            // here measures elapsed time.
            var timer = "POSReceiving SaveReceiving Timing";

            try
            {
                // The checkpoint is opened before any entity is touched, so each early return and
                // the catch block can roll back the in-memory changes made to the PO, its details,
                // products and store quantities.
                GlobalPM.Instance.PersistenceManager.BeginCheckpoint();

                //this list will be filled with params to pass to the RPC method on the server that will push qty from POS to Web
                var webPushQtyRequestParams = new List<WebQtyPushRequestParams>();

                #region initialize Entity List
               
                // A fresh list on every run keeps entities gathered by an earlier attempt out of
                // this save.
                _eList = new EntityList<Entity>();
                // The PO is stamped before the row-state check below, which decides whether the PO
                // itself goes into the list.
                _purchaseOrder.ModifiedBy = GlobalPM.Instance.Employee.EmployeeId;
                _purchaseOrder.ModifyDate = DateTime.Now;

                #endregion  //initialize Entity List

                #region create receiving doc and add to EntityList

                // If no usable receiving document comes back, the run stops before any line is
                // processed.
                _receiving = CreateRecevingDoc(_purchaseOrder);

                if (_receiving == null || _receiving.IsNullEntity)
                {
                    // The error flag is set and the checkpoint rolled back; this return skips the
                    // trace log at the end of the method.
                    _errorDurringCreation = true;
                    GlobalPM.Instance.RollbackCheckpoint();
                    return;
                }

                //added freight for rev10
                _receiving.TotalFreight = _vm.FreightCost;
                // These are header-level totals from the view model; the per-line freight and
                // discount spreads are copied onto each receiving detail further down.
                _receiving.DiscountAmount = _vm.DiscountAmount;

                _eList.AddSafe(_receiving);

                // The PO joins the save list only when its row is marked Modified.
                if (_purchaseOrder.RowState == DataRowState.Modified)
                {
                    _eList.AddSafe(_purchaseOrder);
                }

                #endregion  //create receiving doc and add to EntityList

                #region POInvoice

                // Stays null when there is no invoice view model, and then no invoice is linked.
                POInvoice PoInvoice = null;
                if (_poInvoiceViewModel != null)
                {

                    // A new invoice is created from the view model's number, received date and
                    // notes; otherwise the existing invoice is loaded by its Id.
                    if (_poInvoiceViewModel.IsNew)
                    {
                        PoInvoice = POInvoice.Create(GlobalPM.Instance.PersistenceManager, _poInvoiceViewModel.InvoiceNumber, _poInvoiceViewModel.InvoiceReceivedOn, _poInvoiceViewModel.Notes, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    }
                    else
                    {
                        PoInvoice = EntityTools.GetPOInvoiceById(GlobalPM.Instance.PersistenceManager, _poInvoiceViewModel.Id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                    }

                    // The invoice is tied to both the new receiving document and the PO, and is
                    // added only if it was actually created or found.
                    if (PoInvoice != null && !PoInvoice.IsNullEntity)
                    {
                        PoInvoice.ReceivingId = _receiving.Id;
                        PoInvoice.PurchaseOrderId = _purchaseOrder.Id;

                        _eList.AddSafe(PoInvoice);
                    }
                }

                #endregion





                #region used to create RecDetail
                // prodIds holds each line's product id plus any UOM base product id, so the
                // store-quantity query below also fetches base-product rows. For example, a case
                // product 50 whose base is 10 gives [50, 10].
                List<long> prodIds = _vm.ReceivingDetails?.Select(x => x.ProductId).ToList();
                List<long> uomBaseProdId = _vm.ReceivingDetails?.Where(x => x.UomBaseProductId > 0).Select(x => x.UomBaseProductId.GetValueOrDefault()).ToList();

                if (uomBaseProdId?.Count > 0)
                {
                    prodIds.AddRange(uomBaseProdId);
                }

                // An RdbQuery with no conditions loads every viewProductCompanyQty row. These rows
                // supply the current on-hand quantity used in the average-cost step.
                var views = new EntityList<viewProductCompanyQty>();
                using (var svc = new viewProductCompanyQtyService())
                {
                    var q = new RdbQuery(typeof(viewProductCompanyQty)); 
                    views = svc.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, q, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel); 
                }

                // These PO detail ids drive the fill-request and transaction-detail lookups that
                // follow.
                var poDetailList = _purchaseOrder.PurchaseOrderDetails.Select(x => x.Id).ToList();

                var fillRequestSolist = new EntityList<FillRequestSo>(); 
                using (var svc = new FillRequestSoService()) 
                { 
                    fillRequestSolist = svc.GetByPoDetailIdList(GlobalPM.Instance.PersistenceManager, poDetailList, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel); 
                } 

                var transactionDetailList = new EntityList<TransactionDetail>(); 
                using (var svc = new TransactionDetailService()) 
                { 
                    transactionDetailList = svc.GetByPoDetailIdList(GlobalPM.Instance.PersistenceManager, poDetailList, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel); 
                } 

                // Only the lines' own product ids are used here, not the base ids, so productList
                // holds the products whose costs and prices this receipt updates.
                var productIdList = _vm.ReceivingDetails.Select(x => x.ProductId).ToList();
                
                var productList = new EntityList<Product>(); 
                using (var svc = new ProductService()) 
                { 
                    productList = svc.GetByIdList(GlobalPM.Instance.PersistenceManager, productIdList, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel); 
                } 

                var invStoreQtyList = new Dictionary<long, InvStoreQty>(); 
                using (var svc = new InvStoreQtyService()) 
                { 
                    var tempStoreQty = svc.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager, prodIds.ToList(), _receiving.InvGroupId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel, 3); 
                    // Rows are kept only for the receiving document's inventory group. Grouping by
                    // ProductId keeps the first row per product, so the dictionary never gets a
                    // duplicate key.
                    invStoreQtyList = tempStoreQty.Where(w => w.InvGroupId.Equals(_receiving.InvGroupId)).GroupBy(g => g.ProductId).ToDictionary(x => x.Key, y => y.FirstOrDefault()); 
                } 

                // These four lookups are keyed by PurchaseOrderDetailId. When several receiving
                // lines share one PO detail, only the first line's product, vendor, description
                // and SKU are kept.
                var idPoDetailDict = _vm.ReceivingDetails.GroupBy(g => g.PurchaseOrderDetailId).ToDictionary(x => x.Key, y => y.FirstOrDefault().ProductId);
                var idSoDetailDict = _vm.ReceivingDetails.GroupBy(g => g.PurchaseOrderDetailId).ToDictionary(x => x.Key, y => y.FirstOrDefault().ProductVendorId);
                var idPoDescDict = _vm.ReceivingDetails.GroupBy(g => g.PurchaseOrderDetailId)
                    .ToDictionary(x => x.Key, y => y.FirstOrDefault().Description);
                var idPoSkuDict = _vm.ReceivingDetails.GroupBy(g => g.PurchaseOrderDetailId)
                    .ToDictionary(x => x.Key, y => y.FirstOrDefault().SkuExtended);

                // The loop walks a snapshot of the lines. A line with QuantityReceived of zero or
                // less is skipped entirely: no detail, no cost change and no audit.
                foreach (var rd in _vm.ReceivingDetails.ToList())
                {
                    if (rd.QuantityReceived > 0)
                    {
                        InvStoreQty storeQty;
                        // The PO detail is matched on the receiving line's own Id.
                        var poDetail = _purchaseOrder.PurchaseOrderDetails.FirstOrDefault(i => i.Id.Equals(rd.Id));

                        // This captures the PO detail's received quantity before this receipt adds
                        // to it below.
                        var quantity = poDetail.QuantityReceived;
                        var uomConvertedQty = rd.QuantityReceived;



                        var receivingDetail = ReceivingDetail.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId,
                            GlobalPM.Instance.Workstation.WorkstationId, _receiving.Id, 0, rd.ProductVendorId, poDetail, string.Empty, 
                            LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                        #region assign quantity for the receiving detail
                        // UOM lines keep their decimal quantity in UOMQuantity and add it to
                        // UOMQtyReceived. Other lines cast to int, which drops the fraction, so
                        // 2.7 is stored and added as 2.
                        if (rd.IsUOM)
                        {
                            receivingDetail.UOMQuantity = uomConvertedQty;
                            poDetail.UOMQtyReceived += receivingDetail.UOMQuantity;
                        }
                        else
                        {
                            receivingDetail.Quantity = (int)uomConvertedQty;
                            poDetail.QuantityReceived += receivingDetail.Quantity;
                        }
                        #endregion

                        #region set property values on the RecDetail
                        receivingDetail.Cost = rd.Cost;
                        receivingDetail.Description = idPoDescDict.ContainsKey(poDetail.Id) ? idPoDescDict[poDetail.Id] : string.Empty;
                        receivingDetail.Notes = poDetail.ItemNotes;
                        receivingDetail.DiscountSpreadAmount = rd.DiscountSpreadAmount;
                        receivingDetail.DiscountSpreadPercent = rd.DiscountSpreadPercent; //create discount spread percent
                        receivingDetail.FreightSpreadAmount = rd.FreightSpreadAmount;
                        receivingDetail.FreightSpreadPercent = rd.FreightSpreadPercent;
                        // This replaces the ItemNotes value taken from the PO detail a few lines
                        // up, so the receiving line's notes win. Comment gets the same text.
                        receivingDetail.Notes = rd.Notes;
                        receivingDetail.Comment = rd.Notes;

                        // The PO detail is stamped and added to the save list for every received
                        // line, so its new received quantity is persisted.
                        poDetail.PONumber = _purchaseOrder.PONumber;
                        poDetail.ModifiedBy = GlobalPM.Instance.Employee.EmployeeId;
                        poDetail.ModifyDate = DateTime.Now;

                        _eList.AddSafe(poDetail);
                        #endregion

                        Product product = null;
                        // If the PO detail id is not in the lookup, prodId stays 0 and no product
                        // is found. pd is the line's ProductVendorId, which is passed to the
                        // non-UOM audit records.
                        long prodId = idPoDetailDict.ContainsKey(poDetail.Id)
                            ? idPoDetailDict[poDetail.Id]
                            : 0;
                        long pd = idSoDetailDict.ContainsKey(poDetail.Id)
                            ? idSoDetailDict[poDetail.Id]
                            : 0;
                        string pe = idPoSkuDict.ContainsKey(poDetail.Id)
                            ? idPoSkuDict[poDetail.Id]
                            : string.Empty;
                        // When no product is found, every cost and price step is skipped and
                        // productId stays 0 for the store-quantity lookup below.
                        product = productList.Find(x => x.Id == prodId);
                        long productId = 0; 
                        if (product != null)
                        {
                            


                            // A UOM child resolves to its base product, so the on-hand view and
                            // the store-quantity row are read for the base. For example, product
                            // 50 with UomBaseProductId 10 uses 10.
                            productId = product.UomBaseProductId > 0 ? product.UomBaseProductId.GetValueOrDefault() : product.Id;


                            #region calculate and save avg cost

                            // A zero average cost falls back to the last cost. LastCost is
                            // captured before it is overwritten with this line's cost.
                            var previousCost = product.AverageCost == 0 ? product.LastCost : product.AverageCost;
                            product.LastCost = rd.Cost;

                            var previousAvgCost = product.AverageCost;

                            var v = views.FirstOrDefault(i => i.Id.Equals(productId));

                            // UOM products read UOMOnHandQty and others read OnHandQty. A missing
                            // view row counts as 0, and a negative quantity is clamped to 0 below.
                            var currentStoreQty = product.IsUOM ? (decimal)(v?.UOMOnHandQty ?? 0) : (decimal)(v?.OnHandQty ?? 0);

                            if (currentStoreQty < 0)
                            {
                                currentStoreQty = 0;
                            }
                            var onHandAfter = currentStoreQty + uomConvertedQty;
                            // With nothing on hand, the average resets to this line's cost.
                            // Otherwise WeightedAverageCost combines the current quantity at the
                            // previous cost with rd.NewCost over onHandAfter.
                            if (currentStoreQty <= 0)
                            {
                                product.AverageCost = receivingDetail.Cost;
                            }
                            else
                            {
                                product.AverageCost = MathFunctions.WeightedAverageCost(currentStoreQty, previousCost, rd.NewCost, onHandAfter, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                            }

                            #endregion

                            #region update the product Primary vendor cost.

                            //only if the vendor is the product's primary vendor
                            if (product.PrimaryVendorId.Equals(_purchaseOrder.VendorId) && product.PrimaryVendorCost != receivingDetail.Cost)
                            {
                                // This runs only when the PO's vendor is the product's primary
                                // vendor and the cost differs. The product-vendor row loaded by
                                // the detail's ProductVendorId is updated to the same cost.
                                product.PrimaryVendorCost = receivingDetail.Cost;
                                var productVendor = EntityTools.GetProductVendorById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), receivingDetail.ProductVendorId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                productVendor.Cost = receivingDetail.Cost;

                                _eList.AddSafe(productVendor);
                            }
                            #endregion


                            // LastRcvd is set for every received line whose product was found,
                            // whether or not any cost changed.
                            product.ModifiedBy = GlobalPM.Instance.Employee.EmployeeId;
                            product.ModifyDate = DateTime.Now;
                            product.LastRcvd = DateTime.Now;

                            #region create a product cost change audit row if the cost changed
                            // A cost-change audit row is written only when the average actually
                            // moved. It records the line cost, the old and new averages, and the
                            // receiving document id.
                            if (product.AverageCost != previousAvgCost)
                            {
                                var productCostChangeAudit = ProductCostChangeAudit.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, rd.Cost, previousAvgCost, product.AverageCost, GlobalPM.Instance.Employee.EmployeeId, "Receiving PO Cost Update", rd.ProductId, rd.ProductVendorId);
                                productCostChangeAudit.ProductVendorId = rd.ProductVendorId;
                                productCostChangeAudit.ReceivingDocId = _receiving.Id;
                                _eList.AddSafe(productCostChangeAudit);
                            }
                            #endregion

                            //add product entity to datalist for saving
                            if (!_eList.Contains(product))
                            {
                                // The Contains check adds a product that appears on several lines
                                // only once.
                                _eList.AddSafe(product);
                            }

                            if (rd.PriceUpdated)
                            {
                                // The sign of the difference picks Operator, and ValueForFormula
                                // is its absolute value. Catalog 10 to new 12.5 gives Add with
                                // 2.5. Catalog 10 to new 8 gives Subtract with 2. No difference
                                // gives Subtract with 0.
                                var diffPrice = rd.NewPrice - rd.CatalogPrice;

                                #region price audit

                                var priceChangePreview = new PriceChangeAuditPreview
                                {
                                    CompanyCode = GlobalPM.Instance.CompanyCode,
                                    ProductId = rd.ProductId,
                                    ChangedBy = GlobalPM.Instance.Employee.EmployeeId,
                                    ModifiedField = "Catalog Price",
                                    FieldModifier = "Catalog Price",
                                    ModifierFieldValue = rd.CatalogPrice,
                                    PercentUsed = false,
                                    ValueForFormula = diffPrice > 0 ? diffPrice : 0 - diffPrice,
                                    ResultingFieldValue = rd.NewPrice,
                                    Rounded = false,
                                    RoundedToValue = 0,
                                    RoundingDirection = "N/A",
                                    Operator = diffPrice > 0 ? "Add" : "Subtract"
                                };

                                var pca = PriceChangeAudit.Create(GlobalPM.Instance.PersistenceManager, priceChangePreview, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                                _eList.AddSafe(pca);

                                // The audit is built from the line's values before the product's
                                // catalog price is overwritten.
                                product.Price = rd.NewPrice;
                                #endregion

                            }
                        }

                        #region add or adjust InvStoreQty and create audit

                        // The row is looked up by productId, which is the base product id for UOM
                        // children. If it is missing, a message is shown, the checkpoint is rolled
                        // back, and no further lines are processed.
                        invStoreQtyList.TryGetValue(productId, out storeQty);
                        if (storeQty == null)
                        {
                            //this should never happen.
                            DevExpress.XtraEditors.XtraMessageBox.Show("Issue Updating Quantities!");
                            GlobalPM.Instance.RollbackCheckpoint();
                            return;
                        }
                        //we're doing this to accommodate the "Display UOM" and "UOM Multiplier" properties of the Product screen.
                        var baseProductToUpdate = storeQty.Product;
                        // The branch depends on the store-quantity row's product, not the line's
                        // product. UOM rows move quantity in base units and write two audits;
                        // other rows move whole units.
                        if (baseProductToUpdate.IsUOM)
                        {
                            // Line units are converted to base units: 3 received at a multiplier
                            // of 12 gives 36.
                            decimal invStoreQtyAdjust = uomConvertedQty * product.UomBaseQtyMultiplier;
                            // Audits, quantity moves and web push requests happen only for a
                            // positive base-unit adjustment.
                            if (invStoreQtyAdjust > 0)
                            {
                                decimal prevOnOrderQty = Convert.ToDecimal(quantity) * product.UomBaseQtyMultiplier;
                                receivingDetail.Notes = rd.Notes;
                                // Because this branch runs only for UOM base products, the
                                // ternaries always pick the UOM side: Quantity and PreviousQty are
                                // 0, and the UOM fields carry the adjustment and the previous
                                // on-order quantity.
                                var auditParams = new InvStoreQtyAuditParams(GlobalPM.Instance.CompanyCode)
                                {
                                    InvGroupId = _purchaseOrder.DestinationInvGroupId,
                                    WorkstationId = GlobalPM.Instance.Workstation.WorkstationId,
                                    ProductId = baseProductToUpdate.Id,
                                    ProductVendorId = receivingDetail.ProductVendorId,
                                    InvStoreQtyId = storeQty.Id,
                                    Quantity = baseProductToUpdate.IsUOM ? 0 : rd.QuantityReceived_Int,
                                    PreviousQty = baseProductToUpdate.IsUOM ? 0 : storeQty.OnOrderQty,
                                    Increment = false,
                                    QtyType = (long)QuantityTypeEnums.POQty,
                                    CreatedBy = GlobalPM.Instance.Employee.EmployeeId,
                                    ReasonId = (long)QuantityChangedReasonEnums.QtyReceived,
                                    DocType = "Receiving",
                                    AverageCost = receivingDetail.Cost,
                                    CatalogPrice = baseProductToUpdate?.Price ?? 0,
                                    UOM_Quantity = baseProductToUpdate.IsUOM ? invStoreQtyAdjust : 0,
                                    UOM_PreviousQty = baseProductToUpdate.IsUOM ? storeQty.UOMOnOrderQty : 0
                                };



                                //POS Decrement
                                //additional lines added in for audits
                                var invStoreQtyAuditPoDec = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager, auditParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                // The first audit records the on-order decrease, with Increment
                                // false and the POQty type. It is linked to the receiving document
                                // and the PO.
                                invStoreQtyAuditPoDec.ReceivingId = _receiving.Id;
                                invStoreQtyAuditPoDec.POId = receivingDetail.PurchaseOrderDetail.PurchaseOrderId;
                                invStoreQtyAuditPoDec.TransactionId = null;
                                _eList.AddSafe(invStoreQtyAuditPoDec);

                                //POS Increment
                                //additional lines added in for audits
                                auditParams.UOM_PreviousQty = storeQty.UOMStoreQty;
                                // The same parameter object is switched to describe the on-hand
                                // increase, using UOMStoreQty as the previous quantity, before the
                                // second audit is created.
                                auditParams.UOM_Quantity = invStoreQtyAdjust;
                                auditParams.QtyType = (long)QuantityTypeEnums.UnitsOnHand;
                                auditParams.ReasonId = (long)QuantityChangedReasonEnums.QtyReceived;
                                auditParams.Increment = true;

                                var invStoreQtyAuditPosInc = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager, auditParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                invStoreQtyAuditPosInc.ReceivingId = _receiving.Id;
                                invStoreQtyAuditPosInc.POId = receivingDetail.PurchaseOrderDetail.PurchaseOrderId;
                                invStoreQtyAuditPosInc.TransactionId = null;
                                _eList.AddSafe(invStoreQtyAuditPosInc);

                                // The base-unit adjustment moves from on-order to on-hand. With 36
                                // base units, UOMStoreQty rises by 36 and UOMOnOrderQty falls by
                                // 36.
                                storeQty.UOMStoreQty += invStoreQtyAdjust;
                                storeQty.UOMOnOrderQty -= invStoreQtyAdjust;
                                storeQty.LastRcvd = DateTime.Now;

                                //NOTE: This won't be relevant with Admin 2Cart, but only if the exisitng webitem flag is set in Admin
                                if (!GlobalPM.Instance.IsApi2Cart_v1_1 && GlobalPM.Instance.CompanyInfo.WebOrderAllowed && storeQty.Product.IsWebItem)
                                {
                                    // At most one push request is queued per store-quantity row,
                                    // even when several lines touch it. Requests are queued only
                                    // outside Api2Cart mode, when the company allows web orders
                                    // and the product is a web item.
                                    var requestParam = webPushQtyRequestParams.Find(x => x.InvStoreQtyId == storeQty.Id);
                                    if (requestParam == null)
                                    {
                                        webPushQtyRequestParams.Add(new WebQtyPushRequestParams(
                                            storeQty.InvGroupId,
                                            storeQty.Id,
                                            storeQty.ProductId));
                                    }
                                }
                            }


                            // On the UOM path the storeQty is saved even when the adjustment is
                            // zero or negative. The receivingDetail is added to _eList on this
                            // path as well.
                            _eList.AddSafe(receivingDetail);
                            _eList.AddSafe(storeQty);

                        }
                        else
                        {
                            // The received quantity is truncated to a whole number, so 4.9 moves 4
                            // units.
                            var productQuantityToUpdate = Convert.ToInt32(Math.Truncate(rd.QuantityReceived));

                            // The on-hand quantity is captured before StoreQuantity is raised
                            // further down.
                            receivingDetail.PreviousOnHand = storeQty.StoreQuantity;
                            receivingDetail.Notes = rd.Notes;
                            _eList.AddSafe(receivingDetail);

                            // The on-order decrease audit is always written on this path, using
                            // the whole-number received quantity and the current OnOrderQty, even
                            // when nothing is moved to on-hand.
                            var invStoreQtyAuditPoDec = CreateAuditRecord(GlobalPM.Instance.CompanyCode,
                                _purchaseOrder.DestinationInvGroupId, storeQty.Id, prodId, pd, rd.SkuExtended,
                                rd.QuantityReceived_Int, storeQty.OnOrderQty, false, receivingDetail.Cost, baseProductToUpdate?.Price ?? 0,
                                QuantityTypeEnums.POQty, QuantityChangedReasonEnums.QtyReceived);


                            invStoreQtyAuditPoDec.ReceivingId = _receiving.Id;
                            invStoreQtyAuditPoDec.POId = poDetail.PurchaseOrderId;
                            invStoreQtyAuditPoDec.TransactionId = null;
                            _eList.AddSafe(invStoreQtyAuditPoDec);

                            //sometimes we just adjust qty in the buyer, we don't actually want to send that to the SoH
                            //which could potentially go negative if it's a back order and the prev sold qty was not sent to the SoH of the SS/RS
                            if (productQuantityToUpdate > 0)
                            {
                                // This on-hand audit records the quantity being added and
                                // StoreQuantity before the change.
                                var invStoreQtyAudit = CreateAuditRecord(GlobalPM.Instance.CompanyCode,
                                    _purchaseOrder.DestinationInvGroupId, storeQty.Id, prodId, pd, rd.SkuExtended,
                                    productQuantityToUpdate, storeQty.StoreQuantity, true, receivingDetail.Cost, baseProductToUpdate?.Price ?? 0,
                                    QuantityTypeEnums.UnitsOnHand, QuantityChangedReasonEnums.QtyReceived);

                                invStoreQtyAudit.ReceivingId = _receiving.Id;
                                invStoreQtyAudit.POId = poDetail.PurchaseOrderId;
                                invStoreQtyAudit.TransactionId = null;
                                _eList.AddSafe(invStoreQtyAudit);

                                // For example, StoreQuantity 5 and OnOrderQty 10 with 4 received
                                // become 9 and 6.
                                storeQty.StoreQuantity += productQuantityToUpdate;
                                storeQty.OnOrderQty -= productQuantityToUpdate;
                                storeQty.LastRcvd = DateTime.Now;

                                if (!GlobalPM.Instance.IsApi2Cart_v1_1 && GlobalPM.Instance.CompanyInfo.WebOrderAllowed && storeQty.Product.IsWebItem)
                                {
                                    var requestParam = webPushQtyRequestParams.Find(x => x.InvStoreQtyId == storeQty.Id);
                                    if (requestParam == null)
                                    {
                                        webPushQtyRequestParams.Add(new WebQtyPushRequestParams(
                                            storeQty.InvGroupId,
                                            storeQty.Id,
                                            storeQty.ProductId));
                                    }
                                }
                            }

                            // The store-quantity row is added on this path whether or not its
                            // quantities changed.
                            _eList.AddSafe(storeQty);
                        }

                        #endregion  //add/update storeQty

                       
                    }
                }
                
                
                #endregion

                



                // All collected requests are sent in one RPC call after every line has been
                // processed.
                if (!GlobalPM.Instance.IsApi2Cart_v1_1 && webPushQtyRequestParams.Count() > 0)
                {
                    var result = WebQuantityPushRequestRPC.WebQtyPushRequests_CreateRPC(GlobalPM.Instance.PersistenceManager, webPushQtyRequestParams, GlobalPM.Instance.CompanyCode);
                }

                if (GlobalPM.Instance.IsApi2Cart_v1_1)
                {
                    // In Api2Cart mode, push requests are built from the whole save list instead
                    // of the per-row list.
                    a2cUtilities.CreatePushRequests(GlobalPM.Instance.PersistenceManager, _eList, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                }
            }
            catch (Exception ex)
            {
                // Any exception flags the error, rolls back the checkpoint and logs the exception.
                // The entities already placed in _eList are not removed.
                _errorDurringCreation = true;
                GlobalPM.Instance.RollbackCheckpoint();
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
            // The trace runs after a normal finish and after the catch block, but not after the
            // two early returns.
            LoggingService.Instance.LogTrace("Message", timer, GlobalPM.Instance.LoggingLevel);
        }
    }
}
