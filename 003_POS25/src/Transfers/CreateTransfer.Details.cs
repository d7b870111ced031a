/*
 * Manages the line items of a transfer form: it fills the source and destination store pickers,
 * adds products to the transfer's detail list from a barcode scan, a product picker or a style
 * picker, and edits, caps and removes those rows. Scans are handled one product at a time through
 * GetStoreQty, which reads the source store's stock and creates a zero stock row when none exists.
 * The two picker dialogs instead fetch all chosen products and stock rows in two batched calls and
 * match them in memory. The add paths change _vm.TransferDetails and then refresh gridView1. The
 * focus handlers keep _selectedTransferDetail, which is the row that removal and cell edits act
 * on, and only rows whose TransferDetailId is 0 are ever taken out of the list.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using POS2_5.Enums;
using POS2_5.InformationForms;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using System.Diagnostics;
using EntityServices.ViewModels;
using System.Net.Http;
using RT2_5.Models.Interfaces;
using System.Device.Location;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using EntityServices.Enums;

namespace POS2_5.Transfers
{
    public partial class CreateTransfer : XtraForm
    {
        #region GetStoreQty
        /// <summary>
        /// Returns the source store's stock row for a product, creating it first when the server
        /// has none. skuExtended is used only when a new InvStoreQty is built. The result is null
        /// whenever any step throws, so callers read it with null-conditional access.
        /// </summary>
        private procGetStoreQtyForTransfer GetStoreQty(long productId, string skuExtended, long invGroupId)
        {
            try
            {
                using (var service = new procGetStoreQtyForTransferService())
                {
                    // FirstOrDefault is taken over the search result, and the result itself may be
                    // null, so storeQty can be null, a null entity or a real row.
                    var storeQty = service.SearchBy(GlobalPM.Instance.PersistenceManager,
                        new procGetStoreQtyForTransferSearchDTO(invGroupId, productId),
                        LoggingService.Instance,
                        GlobalPM.Instance.GetQueryStrategy(),
                        GlobalPM.Instance.LoggingLevel)?.FirstOrDefault();
                    // Both a missing result and a null entity lead to creating a stock row with
                    // every quantity at 0.
                    if (storeQty == null || storeQty.IsNullEntity)
                    {
                        //Build a new one
                        var qty = InvStoreQty.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, invGroupId, productId, skuExtended, 0, 0, 0, 0, 0, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);


                        // The new entity is put in a one-item list because the save helper takes a
                        // list.
                        var saveList = new EntityList<Entity>();
                        saveList.Add(qty);
                        GlobalPM.Instance.SaveEntitesSafely(saveList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                        // The search runs again after the save so the caller gets the row in the
                        // stored-procedure result shape rather than the InvStoreQty entity. If the
                        // save did not go through, this can still return null.
                        storeQty = service.SearchBy(GlobalPM.Instance.PersistenceManager,
                            new procGetStoreQtyForTransferSearchDTO(invGroupId, productId),
                            LoggingService.Instance,
                            GlobalPM.Instance.GetQueryStrategy(),
                            GlobalPM.Instance.LoggingLevel)?.FirstOrDefault();
                        return storeQty;
                    }
                    else
                    {
                        return storeQty;
                    }
                }
            }
            catch (Exception s)
            {
                // Any failure is logged and turned into a null return, and no message is shown
                // here.
                LoggingService.Instance.LogException(s, GlobalPM.Instance.ExCoreInfo);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Only rows not yet stored (TransferDetailId 0) are cleared; rows already saved stay in
        /// the grid.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            //Remove any detail items not saved to the database
            var emptyDetailItems = _vm.TransferDetails.Where(x => x.TransferDetailId == 0).ToList();
            // The loop removes items from the copied list, not from the bound collection it is
            // reading, so the removals from _vm.TransferDetails never change the list being
            // iterated.
            while (emptyDetailItems.Count() > 0)
            {
                var itemToRemove = emptyDetailItems[0];
                emptyDetailItems.Remove(itemToRemove);
                _vm.TransferDetails.Remove(itemToRemove);
            }
            this.gridView1.RefreshData();
        }

        /// <summary>
        /// Runs on the worker thread and only loads data into the view model; every control update
        /// waits for RunWorkerCompleted.
        /// </summary>
        private void bgwLoadInvGroups_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _vm.LoadInvGroups();
        }

        /// <summary>
        /// Binds the loaded store lists and pins the current workstation's store to one side of the
        /// transfer, chosen by _transferType.
        /// </summary>
        private void bgwLoadInvGroups_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.bsInvGroups.DataSource = _vm.InvGroups;
                this.bsInvGroupsDest.DataSource = _vm.InvGroupsDest;
                // For an incoming transfer this store is the destination. It is added to
                // InvGroupsDest so the destination lookup has a row that matches the EditValue set
                // next.
                if (_transferType == TransferTypeEnum.Incoming)
                {
                    _vm.DestinationInvGroup = new InvGroupViewModel(GlobalPM.Instance.InvGroup, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    _vm.InvGroupsDest.Add(_vm.DestinationInvGroup);
                    this.lookupDestination.EditValue = GlobalPM.Instance.InvGroupId;
                    this.lblDestinationAddress.Text = _vm.DestinationInvGroup.Address;
                    this.lblDestinationCityStateZip.Text = _vm.DestinationInvGroup.CityStateZip;
                }
                else
                {
                    // Any type other than Incoming makes this store the source, added to InvGroups
                    // for the same reason.
                    _vm.SourceInvGroup = new InvGroupViewModel(GlobalPM.Instance.InvGroup, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    _vm.InvGroups.Add(_vm.SourceInvGroup);
                    this.lookupSource.EditValue = GlobalPM.Instance.InvGroupId;
                    this.lblSourceAddress.Text = _vm.SourceInvGroup.Address;
                    this.lblSourceCityStateZip.Text = _vm.SourceInvGroup.CityStateZip;
                }
                // The pinned side is locked: Outgoing disables the source lookup and Incoming
                // disables the destination lookup. Any other type leaves both enabled.
                lookupSource.Enabled = _transferType != TransferTypeEnum.Outgoing;
                lookupDestination.Enabled = _transferType != TransferTypeEnum.Incoming;
            }
            catch (Exception ex)
            {
                // A load failure is logged and shown, and the lookups keep whatever state they
                // had.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// Adds the products chosen in SelectProductsToTransfer to the detail list, reading stock
        /// from the source store in one batch.
        /// </summary>
        private void btnSelectProducts_Click(object sender, EventArgs e)
        {
            var gpm = GlobalPM.Instance;
            // The checkpoint is opened before anything else, and it is rolled back only on the
            // unreachable-server branch below.
            gpm.PersistenceManager.BeginCheckpoint();
            var qs = gpm.GetQueryStrategy();
            var ei = gpm.ExCoreInfo;

            // Both a missing source view model and a non-positive id count as no source, for
            // example an InvGroupId of 0.
            if ((_vm.SourceInvGroup?.InvGroupId ?? 0) <= 0)
            {
                XtraMessageBox.Show("You must set a Source store.");
                return;
            }
            try
            {
                // When no destination is set, 0 is passed as its id.
                using (var f = new SelectProductsToTransfer(_vm.SourceInvGroup.InvGroupId, _vm.DestinationInvGroup?.InvGroupId ?? 0))
                {
                    var result = f.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        #region TIMING DEBUG
                        // These fields collect timings across the whole batch.
                        // AddTransferDetailItem adds to _span002, _span003, _span005 and _span006
                        // for each item, and the total is written once as a debug log entry.
                        _logAddItems = "Add Items To Transfer Timing:";
                        _span001 = new TimeSpan();
                        _span002 = new TimeSpan();
                        _span003 = new TimeSpan();
                        _span004 = new TimeSpan();
                        _span005 = new TimeSpan();
                        _span006 = new TimeSpan();
                        DateTime start = DateTime.Now;
                        DateTime pStart = DateTime.Now;
                        #endregion
                        if (f.selectedItems != null)
                        {
                            //Go get the products and the InvStoreQtys as lists and match them so that we can batch everything
                            List<long> productIds = f.selectedItems.Select(x => x.Key).ToList();
                            // Products are fetched once for every selected id so the loop below
                            // can match them in memory instead of querying per item.
                            EntityList<viewProductsForTransfer> productsForTransfer = new EntityList<viewProductsForTransfer>();
                            using (viewProductsForTransferService pService = new viewProductsForTransferService())
                            {
                                productsForTransfer = pService.GetByIdList(GlobalPM.Instance.PersistenceManager,
                                                                            productIds,
                                                                            LoggingService.Instance,
                                                                            GlobalPM.Instance.GetQueryStrategy(),
                                                                            GlobalPM.Instance.ExCoreInfo);
                            }
                            _logAddItems += $"{Environment.NewLine}Pull Products Total Milliseconds: {DateTime.Now.Subtract(pStart).TotalMilliseconds}";
                            pStart = DateTime.Now;
                            EntityList<viewInvStoreQty> invStoreQtys = new EntityList<viewInvStoreQty>();
                            // Stock rows are fetched for the same ids, limited to the source
                            // store. A null result is treated as the server being unreachable.
                            invStoreQtys = EntityTools.GetViewInvStoreQtyByProductIds(gpm.PersistenceManager, qs, productIds, _vm.SourceInvGroup.InvGroupId, LoggingService.Instance, ei.LoggingLevel);

                            if (invStoreQtys == null)
                            {
                                // The checkpoint opened at the start of this handler is rolled
                                // back before the early return.
                                GlobalPM.Instance.RollbackCheckpoint();
                                XtraMessageBox.Show("Could not reach the server, please try again after a brief pause");
                                return;
                            }
                            _logAddItems += $"{Environment.NewLine}Pull InvStoreQtys Total Milliseconds: {DateTime.Now.Subtract(pStart).TotalMilliseconds}";
                            pStart = DateTime.Now;

                            // The transfer manifest printer layout is read once and stored in _pl.
                            // The viewProductsForTransfer overload of AddTransferDetailItem
                            // attaches it to each new row.
                            _pl = EntityTools.GetMyWorkstationPrinterLayout(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.Workstation, (int)DocTypeEnum.TransferManifiest, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                            _span004 = _span004.Add(DateTime.Now.Subtract(pStart));

                            pStart = DateTime.Now;
                            // Each entry's Key is a product id and its Value is the selected
                            // quantity. A product with no stock row gets a null storeQty, which
                            // the add method treats as 0 available.
                            foreach (var item in f.selectedItems)
                            {
                                #region TIMING DEBUG
                                DateTime t1 = DateTime.Now;
                                #endregion
                                long productId = item.Key;
                                decimal selectedQty = item.Value;
                                viewProductsForTransfer product = productsForTransfer.Find(x => x.Id == productId);
                                viewInvStoreQty storeQty = invStoreQtys.Find(x => x.ProductId == productId);
                                #region TIMING DEBUG
                                _span001 = _span001.Add(DateTime.Now.Subtract(t1));
                                #endregion
                                AddTransferDetailItem(product, storeQty, selectedQty);
                            }
                            #region TIMING DEBUG
                            _logAddItems += $"{Environment.NewLine}---span001 Total Milliseconds: {_span001.TotalMilliseconds}";
                            _logAddItems += $"{Environment.NewLine}---span002 Total Milliseconds: {_span002.TotalMilliseconds}";
                            _logAddItems += $"{Environment.NewLine}---span003 Total Milliseconds: {_span003.TotalMilliseconds}";
                            _logAddItems += $"{Environment.NewLine}---span004 Total Milliseconds: {_span004.TotalMilliseconds}";
                            _logAddItems += $"{Environment.NewLine}---span005 Total Milliseconds: {_span005.TotalMilliseconds}";
                            _logAddItems += $"{Environment.NewLine}---span006 Total Milliseconds: {_span006.TotalMilliseconds}";
                            _logAddItems += $"{Environment.NewLine}Create TransferDetailItem Total Milliseconds: {DateTime.Now.Subtract(pStart).TotalMilliseconds}";
                            LoggingService.Instance.LogDebug(_logAddItems, gpm.LoggingLevel);
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog or the batch are logged and shown, and the grid is still
                // refreshed after the catch.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
            this.gridView1.RefreshData();
        }

        /// <summary>
        /// A barcode scan for a product and quantity goes through the single-item path, which
        /// queries the server for that product.
        /// </summary>
        private void BarcodeQtyScan1_SendScan(long productId, decimal quantity)
        {
            AddTransferDetailItem(productId, quantity);
            this.gridView1.RefreshData();

        }
        /// <summary>
        /// Adds a scanned quantity to the transfer. A product not yet listed gets a new row, and a
        /// product already listed has its quantity increased only when the stock allows it.
        /// </summary>
        private void AddTransferDetailItem(long productId, decimal quantity)
        {
            // total times the whole call and nowFull times each step. The string returned by each
            // Timing call is added to tm, which is logged at the end.
            Stopwatch total = Stopwatch.StartNew();
            Stopwatch nowFull = Stopwatch.StartNew();
            string tm = $"AddTransferDetailItem Timing:";
            // Without a source store there is no stock to check, so the scan is dropped after a
            // message.
            if (_vm.SourceInvGroup == null)
            {
                XtraMessageBox.Show("Select the Source Store before scanning quantities");
                return;
            }

            // This call may create a zero stock row on the server when the product has none at
            // this store.
            var storeQty = GetStoreQty(productId, "", _vm.SourceInvGroup.InvGroupId);
            tm += EntityServices.LogLineUtil.Timing($"{Environment.NewLine}GetStoreQty", ref nowFull, true);
            // Units-of-measure items use UOMStoreQty and all other items use StoreQuantity. A null
            // storeQty gives 0. For example, IsUOM true with UOMStoreQty 2.5 gives 2.5 available.
            decimal? quantityAvailable = storeQty?.IsUOM == true ? storeQty.UOMStoreQty : storeQty?.StoreQuantity ?? 0;
            tm += EntityServices.LogLineUtil.Timing($"{Environment.NewLine}Pull Current On Hand", ref nowFull, true);
            var itemDetail = _vm.TransferDetails?.FirstOrDefault(x => x.ProductId == productId);
            tm += EntityServices.LogLineUtil.Timing($"{Environment.NewLine}Pull Detail VM", ref nowFull, true);
            // A new row takes the scanned quantity as it is; the stock cap below applies only when
            // adding to a row already in the list. Quantities of 0 or less add nothing.
            if (itemDetail == null)
            {
                //Create new TransferDetail object
                if (quantity > 0)
                {
                    using (viewProductsForTransferService productService = new viewProductsForTransferService())
                    {
                        // The product is read through the service using the form's _queryStrategy
                        // field, while the printer layout on the next line uses a fresh query
                        // strategy.
                        var catalogProduct = productService.GetById_Paged(GlobalPM.Instance.PersistenceManager,
                                                                         productId,
                                                                         LoggingService.Instance,
                                                                         _queryStrategy,
                                                                         GlobalPM.Instance.LoggingLevel);
                        tm += EntityServices.LogLineUtil.Timing($"{Environment.NewLine}Get viewProductCatalog", ref nowFull, true);
                        var pl = EntityTools.GetMyWorkstationPrinterLayout(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.Workstation, (int)DocTypeEnum.TransferManifiest, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        tm += EntityServices.LogLineUtil.Timing($"{Environment.NewLine}Get PrinterLayout", ref nowFull, true);
                        itemDetail = new TransferDetailViewModel(catalogProduct, quantity, pl?.PrinterLayout);
                        tm += EntityServices.LogLineUtil.Timing($"{Environment.NewLine}Create Detail VM", ref nowFull, true);
                        _vm.TransferDetails.Add(itemDetail);
                        tm += EntityServices.LogLineUtil.Timing($"{Environment.NewLine}Add VM to List", ref nowFull, true);
                    }
                }
            }
            else
            {
                //Update quantity
                var newTotal = itemDetail.Quantity + quantity;
                // A null quantityAvailable makes this comparison false. For example, with 3 on the
                // row, a scan of 2 and 4 available, the new total 5 exceeds 4, so the row stays at
                // 3 and no message is shown.
                if (newTotal <= quantityAvailable)
                    itemDetail.Quantity = newTotal;
                tm += EntityServices.LogLineUtil.Timing($"{Environment.NewLine}Update Detail Quantity", ref nowFull, true);
            }
            nowFull.Stop();
            tm += EntityServices.LogLineUtil.Timing($"{Environment.NewLine}Full Process", ref total, false);
            LoggingService.Instance.LogDebug(tm, GlobalPM.Instance.LoggingLevel);
        }
        /// <summary>
        /// Batch-path variant for viewProductCatalog items, with the same logic as the
        /// viewProductsForTransfer overload below.
        /// </summary>
        private void AddTransferDetailItem(viewProductCatalog product, viewInvStoreQty storeQty, decimal quantity)
        {
            #region TIMING DEBUG
            DateTime t2 = DateTime.Now;
            #endregion
            // Only StoreQuantity is used here, with no units-of-measure branch, and a missing
            // stock row counts as 0 available.
            int quantityAvailable = storeQty?.StoreQuantity ?? 0;
            #region TIMING DEBUG
            _span002 = _span002.Add(DateTime.Now.Subtract(t2));
            #endregion
            #region TIMING DEBUG
            DateTime t3 = DateTime.Now;
            #endregion
            // product is dereferenced here, so callers must pass a product that was found.
            var itemDetail = _vm.TransferDetails.FirstOrDefault(x => x.ProductId == product.Id);
            #region TIMING DEBUG
            _span003 = _span003.Add(DateTime.Now.Subtract(t3));
            #endregion
            if (itemDetail == null)
            {
                //Create new TransferDetail object
                if (quantity > 0)
                {
                    #region TIMING DEBUG
                    DateTime t4 = DateTime.Now;
                    #endregion
                    TransferDetailViewModel newDetail = new TransferDetailViewModel(product,
                                                                                    quantity,
                                                                                    printerLayout: _pl?.PrinterLayout);
                    _vm.TransferDetails.Add(newDetail);
                    #region TIMING DEBUG
                    _span005 = _span005.Add(DateTime.Now.Subtract(t4));
                    #endregion
                }
            }
            else
            {
                //Update quantity
                #region TIMING DEBUG
                DateTime t5 = DateTime.Now;
                #endregion
                var newTotal = itemDetail.Quantity + quantity;
                // For example, with 5 on the row, 3 added and 6 available, the total 8 is over the
                // limit and the row stays at 5.
                if (newTotal <= quantityAvailable)
                    itemDetail.Quantity = newTotal;
                #region TIMING DEBUG
                _span006 = _span006.Add(DateTime.Now.Subtract(t5));
                #endregion
            }
        }
        /// <summary>
        /// Used by both picker dialogs. It relies on _pl having been loaded earlier in the same
        /// handler, and it adds to the timing spans that btnSelectProducts_Click resets.
        /// </summary>
        private void AddTransferDetailItem(viewProductsForTransfer product, viewInvStoreQty storeQty, decimal quantity)
        {
            #region TIMING DEBUG
            DateTime t2 = DateTime.Now;
            #endregion
            // A product with no stock row at the source store gets 0 available, so an existing row
            // for it cannot grow, although a first add still creates the row.
            int quantityAvailable = storeQty?.StoreQuantity ?? 0;
            #region TIMING DEBUG
            _span002 = _span002.Add(DateTime.Now.Subtract(t2));
            #endregion
            #region TIMING DEBUG
            DateTime t3 = DateTime.Now;
            #endregion
            var itemDetail = _vm.TransferDetails.FirstOrDefault(x => x.ProductId == product.Id);
            #region TIMING DEBUG
            _span003 = _span003.Add(DateTime.Now.Subtract(t3));
            #endregion
            if (itemDetail == null)
            {
                //Create new TransferDetail object
                if (quantity > 0)
                {
                    #region TIMING DEBUG
                    DateTime t4 = DateTime.Now;
                    #endregion
                    // printerLayout is null when _pl was not found.
                    TransferDetailViewModel newDetail = new TransferDetailViewModel(product, quantity, printerLayout: _pl?.PrinterLayout);
                    _vm.TransferDetails.Add(newDetail);
                    #region TIMING DEBUG
                    _span005 = _span005.Add(DateTime.Now.Subtract(t4));
                    #endregion
                }
            }
            else
            {
                //Update quantity
                #region TIMING DEBUG
                DateTime t5 = DateTime.Now;
                #endregion
                // The sum is compared with StoreQuantity only. When the limit would be exceeded,
                // the existing quantity is kept and the extra is not partly applied.
                var newTotal = itemDetail.Quantity + quantity;
                if (newTotal <= quantityAvailable)
                    itemDetail.Quantity = newTotal;
                #region TIMING DEBUG
                _span006 = _span006.Add(DateTime.Now.Subtract(t5));
                #endregion
            }
        }
        /// <summary>
        /// After a grid edit, rows edited below 1 are dropped when unsaved, and the focused row's
        /// quantity is capped to what the server reports for the source store.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (_selectedTransferDetail == null) return;
            // A saved row edited below 1 is not removed; it stays in the list and goes through the
            // stock check below.
            if (_selectedTransferDetail.Quantity < 1)
            {
                if (_selectedTransferDetail.TransferDetailId == 0)
                {
                    _vm.TransferDetails.Remove(_selectedTransferDetail);
                }
                this.gridView1.RefreshData();
                // Removing a row moves the focus, so the selected detail is read again from the
                // new focused handle.
                FocusedTransferDetailChanged(gridView1.FocusedRowHandle);
            }
            try
            {
                #region CHECK QTY WITH SERVER
                //Check that there is enough valid Qty for this row!!!
                int rowHandle = gridView1.FocusedRowHandle;
                // A negative handle, such as a group or new-item row, is not a data row, so no
                // check is made.
                if (rowHandle > -1)
                {
                    // The grid's row handle is turned into a position in the bound list. The
                    // bounds test guards against a handle whose row was just removed.
                    int rowIndex = gridView1.GetDataSourceRowIndex(rowHandle);
                    if (rowIndex > -1 && rowIndex < _vm.TransferDetails.Count)
                    {
                        //Get the transferDetail at this row
                        var itemDetail = _vm.TransferDetails[rowIndex];
                        //Get the data at the server for the InvStoreQty for this detail and this stores InvGroupId
                        var storeQty = GetStoreQty(itemDetail.ProductId, "", _vm.SourceInvGroup.InvGroupId);
                        // Here the plain and units-of-measure quantities are added together,
                        // unlike the scan path, which picks one of them. For example, 10 and 0
                        // give 10, so an edit to 12 is capped to 10.
                        var quantityAvailable = (storeQty?.StoreQuantity ?? 0) + (storeQty?.UOMStoreQty ?? 0);
                        var selectedQty = itemDetail.Quantity;
                        if (selectedQty > quantityAvailable)
                            itemDetail.Quantity = quantityAvailable;
                    }
                    this.gridView1.RefreshRow(rowHandle);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // A failed check is only logged, and the edited quantity stays as entered.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Maps a grid row handle to its TransferDetailViewModel, or clears the selection when the
        /// handle is negative.
        /// </summary>
        private void FocusedTransferDetailChanged(int focusedRowHandle)
        {
            // The first call after loading only clears _firstLoad and leaves
            // _selectedTransferDetail as it was.
            if (_firstLoad)
            {
                _firstLoad = false;
            }
            else if (focusedRowHandle > -1)
            {
                int rowIndex = gridView1.GetDataSourceRowIndex(focusedRowHandle);
                // The data source index is used instead of the handle, so the correct item is
                // found even when the grid is sorted or grouped.
                _selectedTransferDetail = _vm.TransferDetails[rowIndex];
            }
            else
                _selectedTransferDetail = null;
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            FocusedTransferDetailChanged(e.FocusedRowHandle);
        }

        /// <summary>
        /// Only an unsaved row is removed from the list. For a saved row, the grid is still
        /// refreshed and the selection is read again.
        /// </summary>
        private void btnRemoveDetail_Click(object sender, EventArgs e)
        {
            if (_selectedTransferDetail == null) return;
            if (_selectedTransferDetail.TransferDetailId == 0)
            {
                _vm.TransferDetails.Remove(_selectedTransferDetail);
            }
            this.gridView1.RefreshData();
            FocusedTransferDetailChanged(gridView1.FocusedRowHandle);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it with Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void stackPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens the comments dialog inside a checkpoint. On OK, the added or changed comments are
        /// kept in _commentsList; on any other result, the checkpoint is rolled back.
        /// </summary>
        private void btnViewComments_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
                using (CommentsForm f = new CommentsForm())
                {
                    f.LoadByTransfer(_commentsList);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        //Merge these Comments into the contained list so all of them are CommitWithPickEverythingBelow()ed when we EndCheckpoint();
                        EntityList<Entity> commentsAddedUpdated = f.GetAddedOrUpdatedEntities();
                        foreach (var c in commentsAddedUpdated)
                        {
                            // The exact type is compared, so only Comment entities are added and
                            // types derived from Comment are not.
                            if (c.GetType() == typeof(Comment))
                            {
                                Comment c1 = (Comment)c;
                                _commentsList.Add(c1);
                            }
                        }
                    }
                    else
                    {
                        GlobalPM.Instance.RollbackCheckpoint();
                    }
                }
            }
            catch (Exception ex)
            {
                // showToast is false here because the error is already shown in the message box on
                // the next line.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, showToast: false);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds the products of the styles chosen in TransferStyleSelection, using the same batch
        /// lookup and the same add method as the product picker.
        /// </summary>
        private void btnSelectStyles_Click(object sender, EventArgs e)
        {
            var gpm = GlobalPM.Instance;
            var qs = gpm.GetQueryStrategy();
            var ei = gpm.ExCoreInfo;
            // The source store view model is read without a null check, so a missing source
            // store throws before the dialog opens.
            var brkPt = gpm.PersistenceManager.BeginCheckpoint();
            //Bind the back End List of Product to the outcome of this method to save on the DB pulls
            EntityList<viewProductsForTransfer> entireProducts = new EntityList<viewProductsForTransfer>();
            EntityList<viewInvStoreQty> invStoreQtys = new EntityList<viewInvStoreQty>();
            // When no destination is set, 0 is passed as its id.
            using (TransferStyleSelection t = new TransferStyleSelection(_vm.SourceInvGroup.InvGroupId, _vm.DestinationInvGroup?.InvGroupId ?? 0))
            {
                if (t.ShowDialog() == DialogResult.OK)
                {
                    // Each entry maps a product id to an integer quantity.
                    Dictionary<long, int> styleItems = t.SelectedStyleItems;
                    // If styleItems is null, nothing is added. The product and stock lists
                    // stay empty only when the lookup is skipped.
                    if (styleItems != null)
                    {
                        List<long> productIds = styleItems.Select(x => x.Key).ToList();
                        using (viewProductsForTransferService pService = new viewProductsForTransferService())
                        {
                            entireProducts = pService.GetByIdList(gpm.PersistenceManager,
                                                                  productIds,
                                                                  LoggingService.Instance,
                                                                  qs,
                                                                  ei);
                        }
                        // Stock is read for the source store only. A null result is treated as the
                        // server being unreachable, as in the product picker.
                        invStoreQtys = EntityTools.GetViewInvStoreQtyByProductIds(gpm.PersistenceManager, qs, productIds, _vm.SourceInvGroup.InvGroupId, LoggingService.Instance, ei.LoggingLevel);

                        if (invStoreQtys == null)
                        {
                            // Rolls back the checkpoint opened at the start of this handler before
                            // returning.
                            GlobalPM.Instance.RollbackCheckpoint();
                            XtraMessageBox.Show("Could not reach the server, please try again after a brief pause");
                            return;
                        }
                    }
                    // The null fallback keeps the loop valid when no styles were returned. It then
                    // adds nothing.
                    foreach (var item in styleItems ?? new Dictionary<long, int>())
                    {
                        long productId = item.Key;
                        int quantity = item.Value;
                        viewProductsForTransfer product = entireProducts.Find(x => x.Id == productId);
                        viewInvStoreQty storeQty = invStoreQtys.Find(x => x.ProductId == productId);

                        this.AddTransferDetailItem(product, storeQty, quantity);
                    }
                }
            }
            // The grid is refreshed whether the dialog was accepted or cancelled.
            this.gridView1.RefreshData();
        }
    }
}
