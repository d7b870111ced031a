/*
 * Imports quantity counts from a text file into the transfer's detail grid, and carries out a
 * quick ship that moves stock from the source inventory group into transit. An import runs in
 * three steps. ImportCounts parses the file into _importItems and starts bgwImportCounts. DoWork
 * loads store quantities for the distinct SKUs into _productList. RunWorkerCompleted, back on the
 * UI thread, merges those counts into _vm.TransferDetails. QuickShipTransfer marks the transfer
 * shipped, adjusts the source and destination quantity rows, and adds audit and web push records.
 * Every entity it touches goes into _eList, which bgwShip_RunWorkerCompleted saves in one call
 * when _resultShip is true.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using IdeaBlade.Persistence;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.ViewModels;
using POS2_5.Common;
using POS2_5.ViewModels;
using POS2_5.Enums;
using RT2_5.Models;
using EntityServices.DTO;
using EntityServices.Models;
using IdeaBlade.Util;
using EntityServices.Enums;
using EntityServices.Services;
using RT2_5.Models.Interfaces;

namespace POS2_5.Transfers
{
    public partial class CreateTransfer : XtraForm
    {
        #region Import Counts Methods

        /// <summary>
        /// Shows a file picker, parses the chosen file and hands the product lookup to a background
        /// worker; cancelling the dialog skips the parse and the worker but still rebinds the grid
        /// below.
        /// </summary>
        private void ImportCounts()
        {
            try
            {
                String result = string.Empty;
                // The dialog is disposed at the end of the using block whether or not a file was
                // chosen.
                using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
                {
                    openFileDialog1.InitialDirectory = @"c:\";
                    openFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                    // FilterIndex is 1-based, so 2 preselects the "All files" filter rather than
                    // the txt filter.
                    openFileDialog1.FilterIndex = 2;
                    openFileDialog1.RestoreDirectory = true;

                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        _filePath = openFileDialog1.FileName;

                        DateTime start = DateTime.Now;
                        string message = "Import Counts Process Timing";

                        // _filePath is a field because bgwImportCounts_DoWork checks it again on
                        // the worker thread.
                        if (!string.IsNullOrWhiteSpace(_filePath))
                        {
                            // The parsed records are kept in _importItems for both the worker and
                            // its completion handler, so they must be set before RunWorkerAsync is
                            // called.
                            _importItems = EntityServices.Utilities.FileUtilities.ParseFile<QtyImportRecord>(_filePath, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                            progressImportCounts.Show();
                            // RunWorkerAsync returns at once, so the timing logged next covers
                            // only the parse and the worker start; the product lookup logs its own
                            // timing in DoWork.
                            bgwImportCounts.RunWorkerAsync();
                        }

                        message += string.Format("{0}Import Counts Total Seconds: {1}", Environment.NewLine, DateTime.Now.Subtract(start).TotalSeconds);
                        EntityServices.Services.LoggingService.Instance.LogDebug(message, GlobalPM.Instance.LoggingLevel);
                    }
                }

                // Runs right after the worker is started, before RunWorkerCompleted has added any
                // imported rows.
                gcTransferDetails.DataSource = _vm.TransferDetails;
                gridView1.RefreshData();
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and touches no controls; it only fills _productList for the
        /// completion handler.
        /// </summary>
        private void bgwImportCounts_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(_filePath))
            {
                using (var viewInvStoreQtyService = new EntityServices.Services.ViewInvStoreQtyService())
                {
                    DateTime start = DateTime.Now;

                    // Distinct sends each SKU to the lookup once, even when the file lists the
                    // same SKU on several lines.
                    var skuExtendeds = _importItems.Select(x => x.SkuExtended).Distinct().ToList();

                    // The lookup is limited to the source inventory group, so the StoreQuantity
                    // values used later are the quantities available to send.
                    _productList = viewInvStoreQtyService.GetBySkuExtendedList(GlobalPM.Instance.PersistenceManager, skuExtendeds, _vm.SourceInvGroup.InvGroupId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    EntityServices.Services.LoggingService.Instance.LogDebug(string.Format("{0}Get Product Info Total Seconds: {1}", Environment.NewLine, DateTime.Now.Subtract(start).TotalSeconds), GlobalPM.Instance.LoggingLevel);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread once DoWork ends, so it can hide the progress panel and change the
        /// bound TransferDetails collection.
        /// </summary>
        private void bgwImportCounts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressImportCounts.Hide();

            try
            {
                // Records are processed in file order, so repeated SKUs add up: two lines of 2 and
                // 3 for a product with 10 in store first create a row of 2, then raise it to 5.
                foreach (var item in _importItems.ToList())
                {
                    // Records whose SKU the lookup did not return, or returned as a null entity,
                    // are skipped without any message.
                    var storeQty = _productList.Find(x => x.SkuExtended == item.SkuExtended);

                    if (storeQty != null && !storeQty.IsNullEntity)
                    {
                        var transferDetailVm = _vm.TransferDetails.FirstOrDefault(f => f.ProductId == storeQty.ProductId);

                        if (transferDetailVm == null)
                        {
                            // A new row is created only for a positive quantity; zero or negative
                            // lines for products not yet on the transfer are ignored.
                            if (item.Quantity > 0)
                            {
                                using (var viewProductForTransferService = new EntityServices.Services.viewProductsForTransferService())
                                {
                                    var viewProductsForTransfer = viewProductForTransferService.GetById(GlobalPM.Instance.PersistenceManager, storeQty.ProductId, LoggingService.Instance, _queryStrategy, GlobalPM.Instance.LoggingLevel);
                                    // The transfer row is built from the product's transfer view,
                                    // the imported quantity and the current printer layout.
                                    transferDetailVm = new TransferDetailViewModel(viewProductsForTransfer, item.Quantity, _printerLayout);
                                    _vm.TransferDetails.Add(transferDetailVm);
                                }
                            }
                        }
                        else
                        {
                            // The code below is a safety measure to add the existing and imported qtys but ensure they do not exceed the store qty

                            decimal updatedTransferQty = transferDetailVm.Quantity + item.Quantity;

                            // Only the upper bound is checked. With 3 already on the transfer, 4
                            // imported and 6 in store, the sum 7 exceeds 6, so the row stays at 3.
                            // A negative imported quantity lowers the row, because such a sum
                            // always passes this test.
                            if (updatedTransferQty <= storeQty.StoreQuantity)
                                transferDetailVm.Quantity = updatedTransferQty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        #endregion
        /// <summary>
        /// Import is started only from this button; the file dialog runs on the UI thread and the
        /// lookup on bgwImportCounts.
        /// </summary>
        private void btnImportCounts_Click(object sender, EventArgs e)
        {
            ImportCounts();
        }

        /// <summary>
        /// Does nothing and returns true when quickShip is false. Otherwise it changes the loaded
        /// entities in memory and queues them in _eList without saving. It returns false on the
        /// first detail that has no source quantity row. By then the transfer flags and the changes
        /// for earlier details are already made and queued.
        /// </summary>
        private bool QuickShipTransfer(bool quickShip)
        {
            if (quickShip)
            {
                String timingMessage = "Quick Ship processing timing:";

                Stopwatch totalTimer = Stopwatch.StartNew();
                Stopwatch timer = Stopwatch.StartNew();

                EntityList<InvStoreQty> sourceQtys = new EntityList<InvStoreQty>();
                var productIds = _transfer.TransferDetails.Select(x => x.ProductId).ToList();
                using (var serv = new EntityServices.Services.InvStoreQtyService())
                {
                    // DataSourceThenCache queries the data source first, so the quantities
                    // adjusted below start from stored values rather than stale cached ones.
                    sourceQtys = serv.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager, productIds.ToList(), _transfer.SourceInvGroupId, LoggingService.Instance, QueryStrategy.DataSourceThenCache, GlobalPM.Instance.LoggingLevel);
                }

                timer.Stop();
                timingMessage += string.Format("{0}Get InvStoreQtys Source Total Milliseconds: {1}", Environment.NewLine, timer.Elapsed.TotalMilliseconds);

                timer = Stopwatch.StartNew();
                Dictionary<long, string> skus = new Dictionary<long, string>();
                Dictionary<long, decimal> prices = new Dictionary<long, decimal>();
                using (var viewProductListService = new EntityServices.Services.viewProductListLiteService())
                {
                    var detailProductIds = sourceQtys.Select(s => s.ProductId).ToList();
                    var productInfo = viewProductListService.GetByIdList(GlobalPM.Instance.PersistenceManager, detailProductIds.ToList(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    // Grouping by Id before ToDictionary stops duplicate product rows from
                    // throwing on a repeated key; the first row's SKU is kept.
                    skus = productInfo.GroupBy(g => g.Id).ToDictionary(x => x.Key, y => y.FirstOrDefault().SkuExtended);
                    // Products missing from this lookup later fall back to an empty SKU and a zero
                    // catalog price.
                    prices = productInfo.GroupBy(g => g.Id).ToDictionary(x => x.Key, y => y.FirstOrDefault().CatalogPrice);
                }

                timer.Stop();
                timingMessage += string.Format("{0}Get SkuExtendeds Total Milliseconds: {1}", Environment.NewLine, timer.Elapsed.TotalMilliseconds);

                timer = Stopwatch.StartNew();
                // checking on hand qty to update with
                var groupDetailProduct = _transfer.TransferDetails.GroupBy(g => g.Id).ToList();
                var idStoreQuantity = sourceQtys.ToDictionary(x => x.ProductId, y => y.StoreQuantity);
                foreach (var groupItem in groupDetailProduct)
                {
                    var detailId = groupItem.Key;
                    var quantity = groupItem.Sum(x => x.TransferQuantity);

                    var onHandQty = idStoreQuantity.ContainsKey(detailId) ? idStoreQuantity[detailId] : 0;
                }

                timer.Stop();
                timingMessage += string.Format("{0}Check On Hand Qty Total Milliseconds: {1}", Environment.NewLine, timer.Elapsed.TotalMilliseconds);

                timer = Stopwatch.StartNew();
                EntityList<InvStoreQty> destinationQtys = new EntityList<InvStoreQty>();
                
                using (var serv = new EntityServices.Services.InvStoreQtyService())
                {
                    // The same product ids are looked up in the destination group; products with
                    // no row there are still shipped but get no inbound transit update.
                    destinationQtys = serv.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager, productIds.ToList(), _transfer.DestinationInvGroupId, LoggingService.Instance, QueryStrategy.DataSourceThenCache, GlobalPM.Instance.LoggingLevel);
                }

                timer.Stop();
                timingMessage += string.Format("{0}Get InvStoreQtys Destination Total Milliseconds: {1}", Environment.NewLine, timer.Elapsed.TotalMilliseconds);

                timer = Stopwatch.StartNew();
                // update ToTransfer and ToStore to init with the quick ship upate behavior
                _transfer.IsRequested = true;
                _transfer.IsShipped = true;
                _transfer.ShipUser = GlobalPM.Instance.Employee.EmployeeId;
                _transfer.ShipTimeStamp = DateTime.Now;

                // Get Update WebQtyPushRequest....
                List<WebQtyPushRequestViewModel> webQtyPushRequests = new List<WebQtyPushRequestViewModel>();

                // Web push requests are handled only when the company allows web orders; the same
                // flag is checked again per detail.
                if (GlobalPM.Instance.CompanyInfo.WebOrderAllowed)
                {
                    using (var webQtyPushRequestService = new EntityServices.Services.WebQtyPushRequestService())
                    {
                        var webQtyPushRequestSearchDto = new WebQtyPushRequestSearchDTO(GlobalPM.Instance.CompanyCode);
                        // The search uses the workstation's inventory group, while the per-detail
                        // match below compares against the source row's group.
                        webQtyPushRequestSearchDto.InvGroupId = GlobalPM.Instance.InvGroupId;
                        webQtyPushRequestSearchDto.IsProcessed = false;

                        var webQtyPushRequestResults = webQtyPushRequestService.SearchBy(GlobalPM.Instance.PersistenceManager, webQtyPushRequestSearchDto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        foreach (var item in webQtyPushRequestResults)
                        {
                            webQtyPushRequests.Add(new WebQtyPushRequestViewModel(item));
                        }
                    }
                }

                timer.Stop();
                timingMessage += string.Format("{0}Handle WebQtyPushRequests Total Milliseconds: {1}", Environment.NewLine, timer.Elapsed.TotalMilliseconds);

                timer = Stopwatch.StartNew();
                // handle details
                foreach (var _detail in _transfer.TransferDetails)
                {
                    // Every detail is treated as fully shipped: the shipped quantity is set to the
                    // requested transfer quantity.
                    _detail.QtyShipped = _detail.TransferQuantity;

                    // Contains guards keep _eList free of duplicates when one entity is reached by
                    // more than one detail.
                    if (!_eList.Contains(_detail))
                    {
                        _eList.Add(_detail);
                    }

                    //Code to subtract out of source production
                    var storeQty = sourceQtys.Find(x => x.ProductId == _detail.ProductId);
                    var toStoreQty = destinationQtys.Find(x => x.ProductId == _detail.ProductId);
                    if (storeQty == null)
                    {
                        // The message box runs on whatever thread calls this method.
                        DevExpress.XtraEditors.XtraMessageBox.Show("Issue Updating Quantities!");
                        return false;

                    }
                    var sku = skus.ContainsKey(_detail.ProductId) ? skus[_detail.ProductId] : string.Empty;
                    var price = prices.ContainsKey(_detail.ProductId) ? prices[_detail.ProductId] : 0m;
                    // The audit is created before the source row is changed, so it records the
                    // previous quantity. With 10 in store and a transfer of 4, it logs 4 against a
                    // previous 10, with increment false.
                    var invAudit = CreateAuditRecord(GlobalPM.Instance.CompanyCode, _transfer.SourceInvGroupId, storeQty.Id, _detail.ProductId, sku, _detail.TransferQuantity, storeQty.StoreQuantity, false, _detail.UnitCost, price, QuantityTypeEnums.Quantity, QuantityChangedReasonEnums.Transfer);
                    invAudit.ProductVendorId = null;
                    invAudit.ReceivingId = null;
                    invAudit.POId = null;
                    invAudit.TransactionId = null;
                    invAudit.TransferId = _transfer.Id;
                    if (!_eList.Contains(invAudit))
                    {
                        _eList.Add(invAudit);
                    }

                    // Stock moves from on-hand to outbound transit, so the sum of the two stays
                    // the same: 10 and 0 become 6 and 4 for a transfer of 4.
                    storeQty.StoreQuantity = storeQty.StoreQuantity - _detail.TransferQuantity;
                    storeQty.OutboundTransitQty = storeQty.OutboundTransitQty + _detail.TransferQuantity;

                    if (!_eList.Contains(storeQty))
                    {
                        _eList.Add(storeQty);
                    }

                    if (GlobalPM.Instance.CompanyInfo.WebOrderAllowed)
                    {
                        // A new push request is created only when no loaded unprocessed request
                        // matches the product, group and quantity row. New ones are not added to
                        // this list, so a second detail for the same product creates another.
                        var webQtyPushRequest = webQtyPushRequests.Find(x => x.ProductId == storeQty.ProductId && x.InvGroupId == storeQty.InvGroupId && x.InvStoreQtyId == storeQty.Id);
                        if (webQtyPushRequest == null)
                        {
                            var webQtyPushRequestResult = WebQtyPushRequest.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, storeQty.InvGroupId, storeQty.Id, storeQty.ProductId, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                            if (!_eList.Contains(webQtyPushRequestResult))
                            {
                                _eList.Add(webQtyPushRequestResult);
                            }
                        }
                    }

                    // update transit qty
                    if (toStoreQty != null && !toStoreQty.IsNullEntity)
                    {
                        // The destination gets the same amount as inbound transit; its on-hand
                        // quantity is not changed here.
                        toStoreQty.InboundTransitQty += _detail.TransferQuantity;

                        if (!_eList.Contains(toStoreQty))
                        {
                            _eList.Add(toStoreQty);
                        }
                    }
                }

                timer.Stop();
                timingMessage += string.Format("{0}Process Details Total Milliseconds: {1}", Environment.NewLine, timer.Elapsed.TotalMilliseconds);

                totalTimer.Stop();
                timingMessage += string.Format("{0}Processing Total Milliseconds: {1}", Environment.NewLine, totalTimer.Elapsed.TotalMilliseconds);

                LoggingService.Instance.LogDebug(timingMessage, GlobalPM.Instance.LoggingLevel);
            }

            return true;
        }

        /// <summary>
        /// Integer overload. It builds an audit row stamped with the current workstation and
        /// employee and the description "Transfer". Any exception is logged as a background-thread
        /// error and null is returned.
        /// </summary>
        private InvStoreQtyAudit CreateAuditRecord(long companyCode, long invGroupId, long invStoreQtyId, long productId, string sku, int quantity, int previousQty, bool increment, decimal averageCost, decimal catalogPrice, QuantityTypeEnums qtyType, QuantityChangedReasonEnums reason)
        {
            try
            {

                var auditRecord = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager, companyCode, invGroupId,
                    GlobalPM.Instance.Workstation.WorkstationId, productId, null, invStoreQtyId, quantity, previousQty,
                    increment, (int) qtyType, GlobalPM.Instance.Employee.EmployeeId, (int) reason, "Transfer",
                    averageCost, catalogPrice, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                return auditRecord;
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, backgroundThread: true);
                return null;
            }
        }

        /// <summary>
        /// Decimal overload with the same body; the compiler picks between the two from the
        /// quantity argument types at the call site.
        /// </summary>
        private InvStoreQtyAudit CreateAuditRecord(long companyCode, long invGroupId, long invStoreQtyId, long productId, string sku, decimal quantity, decimal previousQty, bool increment, decimal averageCost, decimal catalogPrice, QuantityTypeEnums qtyType, QuantityChangedReasonEnums reason)
        {
            try
            {
                var auditRecord = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager, companyCode, invGroupId,
                    GlobalPM.Instance.Workstation.WorkstationId, productId, null, invStoreQtyId, quantity, previousQty,
                    increment, (int)qtyType, GlobalPM.Instance.Employee.EmployeeId, (int)reason, "Transfer",
                    averageCost, catalogPrice, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                return auditRecord;
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, backgroundThread: true);
                return null;
            }
        }

        /// <summary>
        /// Passes true to CreateNewTransfer; the shipping itself runs through bgwShip.
        /// </summary>
        private void btnSaveAndShip_Click(object sender, EventArgs e)
        {
            CreateNewTransfer(true);
        }

        /// <summary>
        /// The result goes into a field because DoWork's return path does not reach
        /// RunWorkerCompleted; the completion handler reads _resultShip.
        /// </summary>
        private void bgwShip_DoWork(object sender, DoWorkEventArgs e)
        {
            _resultShip = ProcessTransferShip();
        }

        /// <summary>
        /// Must be paired with EndUpdate. The grid stops repainting and the binding source is
        /// detached while the transfer details are changed off the UI thread.
        /// </summary>
        private void BeginUpdate()
        {
            gcTransferDetails.BeginUpdate();
            gridView1.BeginUpdate();

            // Clearing the data source drops the currency manager, so the bound prompt does not
            // react to rows changing mid-update.
            bsProductsToTransfer.DataSource = null; // sets currentmanager to null in Transfer Details Prompt
        }

        private void EndUpdate()
        {
            // Rebinds to _transfer.TransferDetails before ending the grid updates, so the grid
            // repaints once with the final rows.
            bsProductsToTransfer.DataSource = _transfer.TransferDetails;
            gridView1.EndUpdate();
            gcTransferDetails.EndUpdate();
        }

        /// <summary>
        /// The ship worker reuses the import progress panel; its description shows whatever object
        /// the worker passed as user state.
        /// </summary>
        private void bgwShip_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressImportCounts.Description = $"{e.UserState}";
        }

        private void bgwShip_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure nothing in _eList is saved; the entities changed in memory stay as they
            // are.
            if (!_resultShip)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Issue Shipping Order");
                EntityServices.Services.LoggingService.Instance.LogTrace("TransferCreate", $"Transfer '{_transfer.TransferNum}' Save Failed", GlobalPM.Instance.LoggingLevel);
            }
            else
            {
                // Everything queued in _eList is saved in one call; only the Ok flag of the result
                // is logged, and a null result is logged as false.
                var saveResult = GlobalPM.Instance.SaveEntitesSafely(_eList, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                EntityServices.Services.LoggingService.Instance.LogTrace("TransferCreate", $"Transfer '{_transfer.TransferNum}' Save Result Ok: {saveResult?.SaveResult?.Ok ?? false}", GlobalPM.Instance.LoggingLevel);
            }

            // Runs in both branches, so the grid is always rebound to the transfer details after a
            // ship attempt.
            EndUpdate();

            progressImportCounts.Hide();

            // Cached quantities are cleared so later reads fetch the shipped-from and shipped-to
            // amounts again.
            GlobalPM.Instance.RemoveQuantitiesFromCache();

            Properties.Settings.Default.Save();
            DevExpress.XtraEditors.XtraMessageBox.Show($"Transfer order {_transfer.TransferNum}");
            // Set in both branches. Setting DialogResult on a form shown with ShowDialog closes
            // it, so the form closes with OK even after the failure message.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; it is disposed only on an explicit
            // Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
