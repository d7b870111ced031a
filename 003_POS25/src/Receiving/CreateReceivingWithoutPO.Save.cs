/*
 * Builds and records a receiving without a purchase order on a background worker, collecting every
 * new or changed entity into the shared _eList alongside the _receivingDoc, _invStoreQtyList and
 * _createReceivingResult fields of the partial class. It first checks that some quantity was
 * entered, then creates the receiving document and loads company quantities, store quantity rows
 * and products for the ordered products and their UOM base products. For each line with a positive
 * quantity it creates a receiving detail, recomputes the product's average cost, may update the
 * primary vendor cost, adjusts the matching store quantity row and adds audit rows. It then queues
 * web quantity push requests through one of two paths chosen by the Api2Cart flag and sets
 * ContinueOn. Any exception is logged, pending changes are rejected and the message is shown,
 * after which phase timings are traced.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.Utilities;
using POS2_5.Common;
using EntityServices.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Interfaces;
using EntityServices.Api2Cart_v1_1;
using RT2_5.Models.Unmapped;
using RT2_5.Models.RpcClasses;
using EntityServices.Enums;

namespace POS2_5.Receiving {
    public partial class CreateReceivingWithoutPO : XtraForm {
        private void bgwSave_DoWork(object sender, DoWorkEventArgs e) {
            DateTime srt = DateTime.Now;
            // Each TimeSpan accumulates the time spent in one phase, summed across all loop
            // iterations, and is only reported in the trace message at the end.
            TimeSpan retrieveCompanyQtyTotal = new TimeSpan();			
            TimeSpan receivingDetailTotal = new TimeSpan();
            TimeSpan getStoreQtyTotal = new TimeSpan();
            TimeSpan processInvStoreQtyTotal = new TimeSpan();
            TimeSpan retrieveProductsTotal = new TimeSpan();			
            TimeSpan saveEntitiesTotal = new TimeSpan();
 
            try {
                decimal totalQty;
                DateTime crt = DateTime.Now;
                DateTime rt = new DateTime();
                DateTime pt = new DateTime();
                DateTime it = new DateTime();
                
                // A zero or negative total means nothing to receive; the worker exits without
                // touching ContinueOn or writing the timing trace.
                totalQty = _receiveWitoutPurchaseOrderVM.ProductsToOrder.Sum(i => i.Quantity);
                if (totalQty <= 0) {
                    // DoWork runs off the UI thread, so the buttons are re-enabled through Invoke
                    // on the form's thread.
                    this.Invoke((MethodInvoker)delegate {
                        btnSave.Enabled = true;
                        btnCancel.Enabled = true;
                        btnClear.Enabled = true;
                    });
                    return;
                }
                // A fresh list per save, so entities from an earlier attempt are not carried into
                // this one.
                this._eList = new EntityList<Entity>();

                //1). Create a new Receiving
                _receivingDoc = CreateRecevingDoc();
                _eList.AddSafe(_receivingDoc);

                //   1.5) Find All Company Qty's for this GroupId
                List<long> ids = _receiveWitoutPurchaseOrderVM.ProductsToOrder?.Select(x => (long)x.ProductId)?.ToList();
                List<long> baseProductIds = _receiveWitoutPurchaseOrderVM.ProductsToOrder?.Where(x => (x.UomBaseProductId ?? 0) > 0).Select(x => x.UomBaseProductId ?? 0).ToList();
                if (baseProductIds?.Count > 0) { ids.AddRange(baseProductIds); }
                var invGroupId = _receiveWitoutPurchaseOrderVM.InvGroupId;
                EntityList<viewProductCompanyQty> viewProductCompanyQtys = new EntityList<viewProductCompanyQty>();
                using (viewProductCompanyQtyService viewProductCompanyQtyService = new viewProductCompanyQtyService()) {
                    viewProductCompanyQtys = viewProductCompanyQtyService.GetByIdList(GlobalPM.Instance.PersistenceManager, ids.ToList(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }
                // Measured from crt, which was taken before the receiving document was created, so
                // this figure also includes document creation.
                retrieveCompanyQtyTotal = retrieveCompanyQtyTotal.Add(DateTime.Now.Subtract(crt));

                rt = DateTime.Now;
                _invStoreQtyList = new EntityList<InvStoreQty>();
                using (InvStoreQtyService service = new InvStoreQtyService()) {
                    // Loaded into the shared field; the loop below adjusts the rows from
                    // RetrieveQuantityRecords instead.
                    _invStoreQtyList = service.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager, ids.ToList(), invGroupId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }

                EntityList<Product> products = new EntityList<Product>();
                using (ProductService productService = new ProductService()) {
                    products = productService.GetByIdList(GlobalPM.Instance.PersistenceManager, ids.ToList(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }

                retrieveProductsTotal = retrieveProductsTotal.Add(DateTime.Now.Subtract(rt));

                _createReceivingResult = new MethodResult<Entity>();
                List<WebQtyPushRequestParams> pushList = new List<WebQtyPushRequestParams>();

                // Grouping by ProductId keeps the first line's SkuExtended, so several lines for
                // one product give one key and no duplicate-key error.
                var skuList = _receiveWitoutPurchaseOrderVM.ProductsToOrder?.GroupBy(g => g.ProductId).ToDictionary(x => x.Key, y => y.FirstOrDefault().SkuExtended) ?? new Dictionary<long, string>();
                var results = InvStoreQtyUtil.RetrieveQuantityRecords(GlobalPM.Instance.PersistenceManager, skuList, _receiveWitoutPurchaseOrderVM.InvGroupId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                // A failed retrieval copies its log and warning into the shared result and stops
                // before any detail is created; ContinueOn is left false.
                if (!results.ContinueOn) {
                    _createReceivingResult.Log += Environment.NewLine + results.Log;
                    _createReceivingResult.ContinueOn = false;
                    _createReceivingResult.Warn = results.Warn;
                    _createReceivingResult.WarningMessage = results.WarningMessage;
                    return;
                }

                List<InvStoreQty> qToUpdate = results.ResultList?.ToList();

                // The view-model list is copied so the loop walks a fixed snapshot.
                foreach (VendorProductOrderViewModel item in _receiveWitoutPurchaseOrderVM.ProductsToOrder.ToList()) {
                    if (!(item.Quantity > 0))
                        continue;

                    it = DateTime.Now;

                    //2). Create a receiving detail for each item scanned
                    int quantityInt = item.IsUOM ? 0 : item.Quantity_Int;
                    decimal quantityUOM = item.IsUOM ? item.UOMQuantity : 0;
                    // The detail is tied to _receivingDoc.Id, so the document must already exist,
                    // as created above.
                    var newItem = ReceivingDetail.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, _selectedInvGroup.InvGroupId, GlobalPM.Instance.Workstation.WorkstationId, _receivingDoc.Id, item.ProductVendorId, quantityInt, quantityUOM, item.Cost, string.Empty, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    newItem.Description = item.Description;
                    newItem.Notes = item.Notes;
                    newItem.FreightSpreadAmount = item.FreightSpreadAmount;
                    newItem.DiscountSpreadAmount = item.DiscountSpreadAmount;
                  
                    Product product = products.Find(x => x.Id.Equals(item.ProductId));
                    // Company quantities and the UOM audit are keyed by the base product when one
                    // exists, otherwise by the product itself.
                    long productId = (product.UomBaseProductId > 0) ? product.UomBaseProductId.Value : product.Id;
                    decimal previousAverageCost = product.AverageCost;
                    // The fallback cost is captured before LastCost is overwritten on the next
                    // line; reversing them would average against the new cost.
                    decimal baseAverageCost = product.AverageCost == 0 ? product.LastCost : product.AverageCost;
                    product.LastCost = newItem.Cost;
                    //retrieve company qty
                    viewProductCompanyQty companyQty = viewProductCompanyQtys.FirstOrDefault(o => o.Id.Equals(productId));
                    decimal currentUomBaseMultiplier = product.UomBaseQtyMultiplier > 0 ? product.UomBaseQtyMultiplier : 1;
                    // Converts UOM stock into base units, e.g. OnHandQty 10, UOMOnHandQty 24 and
                    // multiplier 12 give 10 + 24 / 12 = 12.
                    decimal companyuomQty = (companyQty?.OnHandQty ?? 0) + ((companyQty?.UOMOnHandQty ?? 0) / (currentUomBaseMultiplier));

                    //product cost calc
                    if (companyuomQty <= 0) {
                        product.AverageCost = newItem.Cost;
                    }
                    else 
                    {
                        decimal newItemQty = (decimal)quantityInt + quantityUOM;
                        decimal cumAvgQty = companyuomQty + newItemQty;
                        if (cumAvgQty > 0)
                        {
                            // Weighted average rounded to two places, e.g. 12 on hand at 5.00 plus
                            // 6 received at 8.00 gives (60 + 48) / 18 = 6.00.
                            product.AverageCost = Math.Round(((companyuomQty * baseAverageCost) + (newItemQty * newItem.Cost)) / cumAvgQty, 2);
                        }
                    }

                    //product supplier cost update
                    if (product.PrimaryVendorId.Equals(_vendorVM.Id) && !(product.PrimaryVendorCost == newItem.Cost)) {
                        product.PrimaryVendorCost = item.Cost;
                        ProductVendor primaryprodVendor = EntityTools.GetProductVendorById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), newItem.ProductVendorId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                        primaryprodVendor.Cost = newItem.Cost;
                        _eList.AddSafe(primaryprodVendor);
                    }

                    product.ModifiedBy = GlobalPM.Instance.Employee.EmployeeId;
                    product.ModifyDate = DateTime.Now;
                    product.LastRcvd = DateTime.Now;
                    _eList.AddSafe(product);					
                    
                    receivingDetailTotal = receivingDetailTotal.Add(DateTime.Now.Subtract(it));
                    pt = DateTime.Now;

                    //3). Retrieve the corresponding StoreQty
                    InvStoreQty storeQty = qToUpdate.FirstOrDefault(o => o.ProductId.Equals(item.ProductId));

                    getStoreQtyTotal = getStoreQtyTotal.Add(DateTime.Now.Subtract(pt));
                    // A line with no store quantity row ends the whole loop before ContinueOn is
                    // set, so nothing is saved and no web push requests are sent.
                    if (storeQty == null || storeQty.IsNullEntity)
                        return;

                    //4). Make proper adjustments to the StoreQty record
                    DateTime ist = DateTime.Now;

                    //If isUOM then update UOM Qty
                    if (product.IsUOM) {
                        decimal before = storeQty.UOMStoreQty;
                        // Received units are scaled to base units, e.g. 2 units with multiplier 12
                        // add 24 to UOMStoreQty.
                        decimal qtyUOM = newItem.UOMQuantity * product.UomBaseQtyMultiplier;
                        newItem.UOMPreviousOnHand = before;
                        newItem.Notes = item.Notes;
                        _eList.AddSafe(newItem);

                        // On the UOM path a cost audit is written only when the average changed;
                        // the non-UOM path below writes one every time.
                        if (product.AverageCost != previousAverageCost) {
                            //record the cost change
                            var costAudit = ProductCostChangeAudit.Create(GlobalPM.Instance.PersistenceManager, 
                                GlobalPM.Instance.CompanyCode, newItem.Cost, 
                                previousAverageCost, product.AverageCost, 
                                GlobalPM.Instance.Employee.EmployeeId, "Receiving PO Cost Update", item.ProductId, newItem.ProductVendorId);

                            costAudit.ProductVendorId = newItem.ProductVendorId;
                            costAudit.ReceivingDocId = _receivingDoc.Id;
                            _eList.AddSafe(costAudit);
                        }

                        // The audit is built before UOMStoreQty is increased, so it records the
                        // quantity as it stood before this receipt.
                        InvStoreQtyAudit newAudit = CreateAuditRecord(GlobalPM.Instance.CompanyCode, _selectedInvGroup.InvGroupId, storeQty.Id, productId, item.ProductVendorId, qtyUOM, storeQty.UOMStoreQty, true, newItem.Cost, product != null ? product.Price : 0m, QuantityTypeEnums.UOM, QuantityChangedReasonEnums.Receiving);
                        newAudit.ReceivingId = _receivingDoc.Id; newAudit.POId = null; newAudit.TransactionId = null;
                        _eList.AddSafe(newAudit);
                        storeQty.UOMStoreQty = storeQty.UOMStoreQty + qtyUOM;
                        storeQty.LastRcvd = DateTime.Now;
                        _eList.AddSafe(storeQty);
                    }
                    else {
                        // PreviousOnHand is read before StoreQuantity is increased further down.
                        newItem.PreviousOnHand = storeQty.StoreQuantity;
                        newItem.Notes = item.Notes;
                        _eList.AddSafe(newItem);

                        //record the cost change
                        var costAudit = ProductCostChangeAudit.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, newItem.Cost, previousAverageCost, product.AverageCost, GlobalPM.Instance.Employee.EmployeeId, "Receiving PO Cost Update", item.ProductId, newItem.ProductVendorId);
                        costAudit.ProductVendorId = newItem.ProductVendorId;
                        costAudit.ReceivingDocId = _receivingDoc.Id;
                        _eList.AddSafe(costAudit);

                        //Standard Store Quantity Update
                        InvStoreQtyAudit newAudit = CreateAuditRecord(GlobalPM.Instance.CompanyCode, _selectedInvGroup.InvGroupId, 
                            storeQty.Id, item.ProductId, item.ProductVendorId, item.Quantity_Int, 
                            storeQty.StoreQuantity, true, newItem.Cost, product != null ? product.Price : 0m, QuantityTypeEnums.StoreQty, QuantityChangedReasonEnums.Receiving);
                        newAudit.ReceivingId = _receivingDoc.Id; newAudit.POId = null; newAudit.TransactionId = null;
                        _eList.AddSafe(newAudit);
                        storeQty.StoreQuantity = storeQty.StoreQuantity + newItem.Quantity;
                        storeQty.LastRcvd = DateTime.Now;
                        _eList.AddSafe(storeQty);
                    }

                    processInvStoreQtyTotal = processInvStoreQtyTotal.Add(DateTime.Now.Subtract(ist));

                    //5). If product is marked as Web Item then add entry to be added to the WebQtyRequest table
                    if (!GlobalPM.Instance.IsApi2Cart_v1_1) {
                        if (GlobalPM.Instance.CompanyInfo.WebOrderAllowed && product.IsWebItem) {
                            // At most one request per store quantity row, even when several lines
                            // share a product.
                            WebQtyPushRequestParams param = pushList.Find(x => x.InvStoreQtyId == storeQty.Id);
                            if (param == null) {
                                pushList.Add(new WebQtyPushRequestParams(storeQty.InvGroupId, storeQty.Id, storeQty.ProductId));
                            }
                        }
                    }

                }//foreach loop end

                // One RPC call sends every collected push request at once; an empty list sends
                // nothing.
                if (!GlobalPM.Instance.IsApi2Cart_v1_1) {
                    if (pushList.Count() > 0) {
                        RPCResult result = WebQuantityPushRequestRPC.WebQtyPushRequests_CreateRPC(GlobalPM.Instance.PersistenceManager, pushList, GlobalPM.Instance.CompanyCode);
                    }
                }

                // The Api2Cart path derives its push requests from the collected entities in
                // _eList rather than from pushList.
                if (GlobalPM.Instance.IsApi2Cart_v1_1) {
                    a2cUtilities.CreatePushRequests(GlobalPM.Instance.PersistenceManager, _eList, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                }

                // Reached only after every line was processed; any return above leaves this flag
                // unset.
                _createReceivingResult.ContinueOn = true;
            }
            catch (Exception ex) {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                // Entity changes made so far are discarded from the persistence manager so a
                // failed save leaves no partial edits pending.
                GlobalPM.Instance.PersistenceManager.RejectChanges();
                XtraMessageBox.Show(ex.Message);
            }
            finally {
            }

            // Runs only when the try block finishes normally or an exception was caught; the early
            // returns skip this trace.
            string msg = string.Format("bgwSave Total Milliseconds: {0}", DateTime.Now.Subtract(srt).TotalMilliseconds);
            msg += string.Format("{0}Retrieve CompanyQty Total Milliseconds: {1}", Environment.NewLine, retrieveCompanyQtyTotal.TotalMilliseconds);
            msg += string.Format("{0}Create ReceivingDetails Total Milliseconds: {1}", Environment.NewLine, receivingDetailTotal.TotalMilliseconds);
            msg += string.Format("{0}Retrieve Products and InvStoreQty Total Milliseconds: {1}", Environment.NewLine, retrieveProductsTotal.TotalMilliseconds);
            msg +=  string.Format("{0}GetStoreQty Total Milliseconds: {1}", Environment.NewLine, getStoreQtyTotal.TotalMilliseconds);
            msg += string.Format("{0}Process StoreQty Total Milliseconds: {1}", Environment.NewLine, processInvStoreQtyTotal.TotalMilliseconds);
            // saveEntitiesTotal is never added to in this method, so it reports zero here.
            msg += string.Format("{0}Save Entities Total Milliseconds: {1}", Environment.NewLine, saveEntitiesTotal.TotalMilliseconds);
            LoggingService.Instance.LogTrace("Message", msg, GlobalPM.Instance.LoggingLevel);
        }//bgwSave_DoWork
    }//class CreateReceivingWithoutPO
}//namespace POS2_5.Receiving
