/*
 * Runs the transfer editor's background work and applies its results on the UI thread. The load
 * worker rebuilds the transfer view model and stamps source on-hand quantities on each detail, and
 * its completion binds the grid and sets controls by transfer state. The import worker looks up
 * products for a parsed count file, and its completion merges the counts into the details. The
 * request, ship and receive completions copy quantities into stage fields, then save and close or
 * roll back the checkpoint. BeginUpdate must run before each RunWorkerAsync and EndUpdate at the
 * start of each completion; the handlers share _transferVM, _transferDetailsTS and result flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common;
using POS2_5.InformationForms;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Enums;

namespace POS2_5.Transfers
{
    public partial class TransferEdit : XtraForm
    {
        /// <summary>
        /// Builds a new transfer between the same source and destination groups, already flagged
        /// requested and shipped, plus one detail per deficit item, and appends them all to _eList;
        /// nothing is saved here.
        /// </summary>
        private void CreateSubTransferEntities_Shipped(List<TransferDetailBaseViewModel> deficitList)
        {
            try
            {
                // Created lazily, so repeated calls keep appending to the same list.
                if (_eList == null)
                {
                    _eList = new EntityList<Entity>();
                }

                // get the TS
                var transferNumVM = new CreateTransferViewModel();
                // The number comes from the transfer sequence through a fresh
                // CreateTransferViewModel; a sequence value of 42 gives "Transfer-42".
                var transferNum = string.Format("Transfer-{0}",
                    transferNumVM.GetAndIncrementNextTransferSequenceNum());
            
                var tSub = Transfer.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                transferNum, _transferVM.SourceInvGroupId, _transferVM.DestinationInvGroupId, GlobalPM.Instance.Employee, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                // Costs are zeroed and both stage timestamps are set to now, because the sub
                // transfer starts life already shipped.
                tSub.FreightCost = 0.0m;
                tSub.OrderCost = 0.0m;
                tSub.TotalCosts = 0.0m;
                tSub.TransferDateTime = DateTime.Now;
                tSub.IsRequested = true;
                tSub.IsShipped = true;
                tSub.ShipTimeStamp = DateTime.Now;
                tSub.TransferTypeId = _transferVM.TransferTypeId;
                // The note ties the sub transfer back to the parent's transfer number.
                tSub.Notes = "Sub Transfer to handle missing Quantities from " + _transferVM.TransferNum;

                _eList.Add(tSub);

                //now add the transfer details for the sub transfer as the difference
                foreach (var dItem in deficitList)
                {
                    var tsd = TransferDetail.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,tSub, dItem.ProductId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                    // Deficit is shipped minus recorded quantity. For shipped 5 and quantity 2.5,
                    // the int path gives 5 - 2 = 3 because the cast truncates, while the decimal
                    // path gives 2.5.
                    var qty = dItem.QuantityShipped - (int) dItem.Quantity;
                    var uomQty = (decimal) dItem.QuantityShipped - dItem.Quantity;
                    // UOM items carry the deficit only in the UOM fields with the whole-unit
                    // fields zeroed, and non-UOM items do the reverse; requested, shipped and
                    // transfer quantity all get the same value.
                    if (dItem.IsUOM)
                    {
                        tsd.TransferQuantity = (int) 0;
                        tsd.QtyRequested = 0;
                        tsd.QtyShipped = 0;

                        // UOM Quantity
                        tsd.UOMQtyRequested = uomQty;
                        tsd.UOMQtyShipped = uomQty;
                        tsd.UOMTransferQty = uomQty;

                    }
                    else
                    {
                        tsd.TransferQuantity = qty;
                        tsd.QtyRequested = qty;
                        tsd.QtyShipped = qty;

                        // UOM Quantity
                        tsd.UOMQtyRequested = 0.0m;
                        tsd.UOMQtyShipped = 0.0m; 
                        tsd.UOMTransferQty = 0.0m;
                    }
                    
                    _eList.Add(tsd);
                }
                
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so entities added before a failure stay in
                // _eList.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Runs on the worker thread: rebuilds the view model, fetches source-group store
        /// quantities for every detail's product, writes them to SourceOnHandQty, and appends
        /// per-stage timings to _loadLogString for the completion handler to log.
        /// </summary>
        private void bgwLoadData_DoWork(object sender, DoWorkEventArgs e)
        {
            // sw spans the whole method, and innerSw is reset after each stage so that each log
            // line shows only that stage's milliseconds.
            var sw = DateTime.Now;
            DateTime innerSw = DateTime.Now;

            // Must come first, because it replaces _transferVM and _transferDetailsTS, which the
            // query below reads for product ids and the source group.
            LoadTransferVM(_transferEntity);
            _loadLogString += string.Format("{0}---bgw Build Transfer VM Total Milliseconds: {1}",
                                            Environment.NewLine, DateTime.Now.Subtract(innerSw).TotalMilliseconds);
            innerSw = DateTime.Now;
            var invStoreQty = new EntityList<viewInvStoreQty>();
            using (var service = new ViewInvStoreQtyService())
            {
                // Uses DataSourceThenCache explicitly rather than the global query strategy used
                // elsewhere in this file.
                invStoreQty = service.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager,
                                                               _transferDetailsTS.Select(x => x.ProductId).ToList(),
                                                               _transferVM.SourceInvGroupId, LoggingService.Instance, 
                                                            QueryStrategy.DataSourceThenCache, GlobalPM.Instance.LoggingLevel, 
                                                            3); 

                if (invStoreQty == null)
                {
                    _succeeded = false;
                }
            }

            _loadLogString += string.Format("{0}---bgw Load InvStoreQtys Total Milliseconds: {1}",
                                            Environment.NewLine, DateTime.Now.Subtract(innerSw).TotalMilliseconds);
            innerSw = DateTime.Now;
            // Maps product id to UOMStoreQty for UOM products and StoreQuantity otherwise;
            // ToDictionary throws if two rows share a ProductId.
            var inventory = invStoreQty.ToDictionary(x => x.ProductId,
                                                     y => y.IsUOM ? y.UOMStoreQty : y.StoreQuantity);
            _loadLogString += string.Format("{0}---bgw Build Dictionary Total Milliseconds: {1}",
                                            Environment.NewLine, DateTime.Now.Subtract(innerSw).TotalMilliseconds);
            innerSw = DateTime.Now;

            foreach (var transferDetail in _transferDetailsTS)
            {
                // A product with no store-quantity row in the source group shows 0 on hand.
                transferDetail.SourceOnHandQty = inventory.ContainsKey(transferDetail.ProductId)
                                                   ? inventory[transferDetail.ProductId]
                                                   : 0;
            }
             
            _loadLogString += string.Format("{0}---bgw Update Source OnHandQty Total Milliseconds: {1}",
                                            Environment.NewLine, DateTime.Now.Subtract(innerSw).TotalMilliseconds);
            innerSw = DateTime.Now;
            _succeeded = true;
            _loadLogString += string.Format("{0}bgwLoadData Total Milliseconds: {1}",
                                            Environment.NewLine, DateTime.Now.Subtract(sw).TotalMilliseconds);
        }

        /// <summary>
        /// Queries every full-detail view row for the transfer's id, builds a new TransferViewModel
        /// from the first row, the whole list and this workstation's transfer printer layout, then
        /// snapshots its details. It is called by the load worker and again after request and
        /// receive complete.
        /// </summary>
        private void LoadTransferVM(Transfer transfer)
        {
            try
            {
                
                using (var service = new viewTransferFullDetailService())
                {
                    var query = new RdbQuery(typeof(viewTransferFullDetail));
                    query.AddClause(viewTransferFullDetailDataRow.TransferIdEntityColumn, EntityQueryOp.EQ, transfer.Id);
                    
                    var _vTransferFullDetailList = service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, 
                        query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel)?.ToList();

                    // The first row supplies the header values; with no rows it is null and is
                    // still passed to the constructor.
                    viewTransferFullDetail vTransferFullDetail = _vTransferFullDetailList?.FirstOrDefault();

                    // Looks up this workstation's layout for the Transfer report type; if none is
                    // returned, the null-conditional passes a null layout.
                    WorkstationPrinterLayout myWkstPrintLayout = EntityTools.GetMyWorkstationPrinterLayout(
                                                       GlobalPM.Instance.PersistenceManager,
                                                       GlobalPM.Instance.Workstation ,
                                                       (int)ReportTypeEnum.Transfer,
                                                       GlobalPM.Instance.GetQueryStrategy(),
                                                       LoggingService.Instance,
                                                       GlobalPM.Instance.ExCoreInfo);

                    _transferVM = new TransferViewModel(vTransferFullDetail, _vTransferFullDetailList, myWkstPrintLayout?.PrinterLayout);

                    // A new list holding the same detail objects, which the workers read while the
                    // grid is unbound.
                    _transferDetailsTS = new List<TransferDetailBaseViewModel>(_transferVM.TransferDetails?.ToList());                 
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so _transferVM keeps whatever value it had
                // before the call.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Runs on the UI thread after loading. EndUpdate rebinds and resumes the grid first, then
        /// either reports failure or binds header labels and sets every button by transfer state.
        /// </summary>
        private void bgwLoadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            EndUpdate();

            if (!_succeeded)
            {
                // On failure the controls are left in their previous state.
                XtraMessageBox.Show("Could not connect to the server!");
            }
            else
            {
                bsTransactionDetails.DataSource = _transferVM.TransferDetails;
                gridView1.RefreshData();

                // should only do this for each new instance of form
                if (_firstLoad)
                {
                    // WinForms throws when a second binding is added for the same control
                    // property, so header bindings are added on the first successful load only.
                    _firstLoad = false;
                    txtTransferNum.DataBindings.Add("Text", _transferVM, "TransferNum");
                    lblStoreNameSource.DataBindings.Add("Text", _transferVM, "SourceInvGroupName");
                    lblStoreNameDestination.DataBindings.Add("Text", _transferVM, "DestinationInvGroupName");

                    lblCurrentStatus.DataBindings.Add("Text", _transferVM, "CurrentStatus");
                    lblStartDate.DataBindings.Add("Text", _transferVM, "StartDate");
                    lblShipDate.DataBindings.Add("Text", _transferVM, "ShipDate");
                    lblReceiveDate.DataBindings.Add("Text", _transferVM, "ReceiveDate");
                }

                //enable disable items here
                btnViewComments.Enabled = true; // All Current Transfers can view comments

                // Draft state, meaning not requested, shipped or canceled. Only in this state can
                // products be selected, edited, imported, saved or marked requested.
                var undefinedXfrBtns = !_transferVM.IsRequested &&
                                       !_transferVM.IsShipped &&
                                       !_transferVM.IsCanceled;

                barcodeQtyScan1.Visible = undefinedXfrBtns;
                btnSelectProducts.Enabled = undefinedXfrBtns;
                btnSelectProducts.Visible = undefinedXfrBtns;
                btnSaveChanges.Enabled = undefinedXfrBtns;
                btnSaveChanges.Visible = undefinedXfrBtns;
                btnMarkRequested.Enabled = undefinedXfrBtns;
                btnMarkRequested.Visible = undefinedXfrBtns;
                colQuantity.OptionsColumn.AllowEdit = undefinedXfrBtns;

                // Requested but not yet shipped; only this state shows the source on-hand column.
                var requestedXfrBtns = _transferVM.IsRequested &&
                                       !_transferVM.IsShipped &&
                                       !_transferVM.IsCanceled;

                // A transfer can be cancelled until it ships.
                btnCancelTransfer.Enabled = undefinedXfrBtns || requestedXfrBtns;
                btnCancelTransfer.Visible = undefinedXfrBtns || requestedXfrBtns;
                btnClose.Enabled = true;

                btnImportCounts.Enabled = undefinedXfrBtns;
                btnImportCounts.Visible = undefinedXfrBtns;
                colSourceOnHandQty.Visible = requestedXfrBtns;
               
                // Shipping is offered only when this workstation's inventory group is the
                // transfer's source.
                btnShipTransfer.Enabled = requestedXfrBtns && _transferVM.SourceInvGroupId == GlobalPM.Instance.InvGroupId;
                btnShipTransfer.Visible = requestedXfrBtns && _transferVM.SourceInvGroupId == GlobalPM.Instance.InvGroupId;

                var shippedXfrBtns = _transferVM.IsShipped &&
                                     !_transferVM.IsCanceled &&
                                     !_transferVM.IsReceived;

                // Receiving is offered only at the destination group, while the transfer is
                // shipped and neither canceled nor received.
                btnReceiveTransfer.Enabled = shippedXfrBtns && _transferVM.DestinationInvGroupId == GlobalPM.Instance.InvGroupId;
                btnReceiveTransfer.Visible = shippedXfrBtns && _transferVM.DestinationInvGroupId == GlobalPM.Instance.InvGroupId;


                // The latest stage's quantity column goes to index 3, received before shipped
                // before requested; a received transfer, which is also shipped, puts the received
                // column there.
                if (_transferVM.IsReceived)
                {
                    colQuantityReceived.Visible = true;
                    colQuantityReceived.VisibleIndex = 3;
                }
                else if (_transferVM.IsShipped)
                {
                    colQuantityShipped.Visible = true;
                    colQuantityShipped.VisibleIndex = 3;
                }
                else
                {
                    colQuantityRequested.Visible = true;
                    colQuantityRequested.VisibleIndex = 3;
                }

                progressPanel1.Hide();

                // Total time is measured from _loadStart, and the accumulated timings go out as
                // one trace entry.
                _loadLogString += string.Format("{0}Initialize To Full Load Total Milliseconds: {1}", Environment.NewLine,
                                                DateTime.Now.Subtract(_loadStart).TotalMilliseconds);
                LoggingService.Instance.LogTrace("TransferEdit", _loadLogString, GlobalPM.Instance.LoggingLevel);
            }
        }

        /// <summary>
        /// Ignores clicks on requested or canceled transfers. After confirmation it opens a
        /// persistence checkpoint, which bgwRequest_RunWorkerCompleted either saves through
        /// SaveChangesAndCloseForm or rolls back.
        /// </summary>
        private void btnMarkRequested_Click(object sender, EventArgs e)
        {
            if (_transferVM.IsRequested) return;
            if (_transferVM.IsCanceled) return;

            var questionToRequest = XtraMessageBox.Show("Do you want to mark this transfer as Requested?",
                                                        "Confirm Request", MessageBoxButtons.YesNo);

            if (questionToRequest == DialogResult.Yes)
            {
                GlobalPM.Instance.PersistenceManager.BeginCheckpoint();

                LockUI();
                progressRequest.Show();

                // Snapshot taken before BeginUpdate detaches the grid's data source.
                _transferDetailsTS = new List<TransferDetailBaseViewModel>(_transferVM.TransferDetails?.ToList());

                BeginUpdate();
                // BackgroundWorker throws InvalidOperationException if RunWorkerAsync is called
                // while it is still busy.
                bgwRequest.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Shows the comments dialog inside a checkpoint. OK collects the dialog's added or updated
        /// entities and saves them, while any other result rolls the checkpoint back.
        /// </summary>
        private void btnViewComments_Click(object sender, EventArgs e)
        {
            try
            {
                var eList = new EntityList<Entity>();
                GlobalPM.Instance.PersistenceManager.BeginCheckpoint();

                using (var cForm = new CommentsForm())
                {
                    cForm.LoadByTransfer(_transferVM.Id);
                    if (cForm.ShowDialog() == DialogResult.OK)
                    {
                        eList = cForm.GetAddedOrUpdatedEntities();
                    }
                    else
                    {
                        GlobalPM.Instance.RollbackCheckpoint();
                    }
                }

                // Null-conditional comparison: a null or empty list skips the save.
                if (eList?.Count > 0)
                {
                    var result = GlobalPM.Instance.SaveEntitesSafely(eList,
                                                                     LoggingService.Instance,
                                                                     GlobalPM.Instance.LoggingLevel);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void panelControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        #region Import Counts

        /// <summary>
        /// Parses a chosen file into QtyImportRecord items on the UI thread, then starts the import
        /// worker to look up products by SKU; merging the counts happens in
        /// bgwImportCounts_RunWorkerCompleted.
        /// </summary>
        private void ImportCounts()
        {
            try
            {
                var sFileName = string.Empty;

                using (var ofDialog = new OpenFileDialog())
                {
                    ofDialog.InitialDirectory = "c:\\";
                    ofDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                    // FilterIndex is 1-based, so 2 selects "All files".
                    ofDialog.FilterIndex = 2;
                    ofDialog.RestoreDirectory = true;

                    if (ofDialog.ShowDialog() == DialogResult.OK)
                    {
                        _filePath = ofDialog.FileName;
                        var sw = DateTime.Now;
                        string timeLog = "Import Counts Process Timing";
                        // A canceled dialog skips everything, and a blank path skips parsing and
                        // the worker.
                        if (!String.IsNullOrWhiteSpace(_filePath))
                        {
                            _importItems = FileUtilities.ParseFile<QtyImportRecord>(
                                _filePath,
                                LoggingService.Instance,
                                GlobalPM.Instance.ExCoreInfo);

                            progressImportCounts.Show();

                            _transferDetailsTS = new List<TransferDetailBaseViewModel>(_transferVM.TransferDetails?.ToList());

                            BeginUpdate();
                            bgwImportCounts.RunWorkerAsync();
                        }

                        // RunWorkerAsync returns immediately, so this timing covers only parsing
                        // and starting the worker.
                        timeLog += string.Format("{0}Import Counts Total Seconds: {1}", System.Environment.NewLine,
                            DateTime.Now.Subtract(sw).TotalSeconds);
                        LoggingService.Instance.LogTrace("TransferEdit", timeLog, GlobalPM.Instance.LoggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                // reThrow: false logs the exception without propagating it to the click handler.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, reThrow: false);
            }
        }

        /// <summary>
        /// Worker step: collects the distinct imported SKUs and loads their store-quantity rows for
        /// the source group into _productList.
        /// </summary>
        private void bgwImportCounts_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(_filePath))
                using (var service = new ViewInvStoreQtyService())
                {
                    DateTime innerSw = DateTime.Now;

                    // Distinct keeps each SKU to one lookup even when the file repeats it.
                    var skuList =
                        _importItems.Select(x => x.SkuExtended).Distinct().ToList();

                    _productList = service.GetBySkuExtendedList(GlobalPM.Instance.PersistenceManager, 
                                                                skuList, 
                                                                _transferVM.SourceInvGroupId, 
                                LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), 
                                                                 GlobalPM.Instance.LoggingLevel);

                    LoggingService.Instance.LogTrace("TransferEdit",
                        string.Format("{0}Get Product Info Total Seconds: {1}",
                            System.Environment.NewLine, DateTime.Now.Subtract(innerSw).TotalSeconds),
                            GlobalPM.Instance.LoggingLevel);
                }
        }

        /// <summary>
        /// Merges imported counts on the UI thread. A matched SKU either adds a new detail with the
        /// imported quantity or increases an existing detail, but only if the new total stays
        /// within on-hand stock.
        /// </summary>
        private void bgwImportCounts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            EndUpdate();
            progressImportCounts.Hide();
            try
            {
                // Iterates a copied list of the imported records.
                foreach (var item in _importItems.ToList())
                {
                    // Find returns the first row with the same SkuExtended; records with no match,
                    // or only a null entity, are skipped.
                    var storeQty = _productList.Find(x => x.SkuExtended == item.SkuExtended);

                    if (storeQty != null && !storeQty.IsNullEntity)
                    {
                        var transferDetail =
                            _transferVM.TransferDetails.FirstOrDefault(f => f.ProductId == storeQty.ProductId);
                        if (transferDetail == null)
                        {
                            // Products not already on the transfer are added only for positive
                            // imported quantities.
                            if (item.Quantity > 0)
                            {
                                using (var service = new viewProductsForTransferService())
                                {
                                    var newEntity = service.GetById(GlobalPM.Instance.PersistenceManager,
                                                                    storeQty.ProductId, LoggingService.Instance, 
                                                                    GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                                    transferDetail = new TransferDetailViewModel(newEntity, item.Quantity,
                                                                                 _printerLayout);
                                    _transferVM.TransferDetails.Add(transferDetail);
                                }
                            }
                        }
                        else
                        {
                            // Existing 4 plus imported 3 gives 7; with 6 on hand the detail stays
                            // 4, and with 8 on hand it becomes 7. The increment is dropped whole,
                            // not capped.
                            var qty = transferDetail.Quantity + item.Quantity;
                            if (qty <= (storeQty.IsUOM ? storeQty.UOMStoreQty : storeQty.StoreQuantity))
                                transferDetail.Quantity = qty;
                        }
                    }
                }
                // Rebinding and refreshing makes the added rows and changed quantities visible.
                bsTransactionDetails.DataSource = _transferVM.TransferDetails;
                gridView1.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, reThrow: false);
            }
        }

        private void btnImportCounts_Click(object sender, EventArgs e)
        {
            ImportCounts();
        }

        #endregion

        #region TransferInProgress

        /// <summary>
        /// The result is kept in a field because the completion handler, not this method, decides
        /// between save and rollback.
        /// </summary>
        private void bgwRequest_DoWork(object sender, DoWorkEventArgs e)
        {
            _resultRequest = ProcessTransferRequest();
        }

        private void bgwRequest_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Shows the worker's reported UserState as text; a null state gives an empty
            // description.
            progressRequest.Description = string.Format("{0}", e.UserState);
        }

        /// <summary>
        /// Reloads the transfer from _tempTransfer and copies each detail's Quantity into its
        /// requested fields. It then saves and closes as "Requested", or rolls back the checkpoint
        /// begun in btnMarkRequested_Click.
        /// </summary>
        private void bgwRequest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            EndUpdate();
            progressRequest.Hide();

            // now lets reload the transfer
            LoadTransferVM(_tempTransfer);

             foreach (var t in _transferVM.TransferDetails)
             {
                     // A UOM detail with quantity 2.75 gets 0 whole units and 2.75 UOM; a non-UOM
                     // detail with 3.0 gets 3 whole units and 0 UOM.
                     t.QuantityRequested = t.IsUOM ? 0 : (int)t.Quantity;
                     t.UOMQuantityRequested = t.IsUOM ? t.Quantity : 0.0m;
             }

            UnlockUI();

            //close form if succeeded
            if (_resultRequest)
            {
                SaveChangesAndCloseForm("Requested", true);
            }
            else
                GlobalPM.Instance.RollbackCheckpoint();
        }

        private void bgwShip_DoWork(object sender, DoWorkEventArgs e)
        {
            _resultShip = ProcessTransferShip();
        }

        private void bgwShip_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressShip.Description = string.Format("{0}", e.UserState);
        }

        /// <summary>
        /// Unlike the request and receive paths, this one does not reload the view model first; it
        /// copies quantities into the shipped fields of the current details.
        /// </summary>
        private void bgwShip_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            EndUpdate();
            progressShip.Hide();

            foreach (var t in _transferVM.TransferDetails)
            {
                // Same UOM split as the request path, writing shipped quantities.
                t.QuantityShipped = t.IsUOM ? 0 : (int)t.Quantity;
                t.UOMQuantityShipped = t.IsUOM ? t.Quantity : 0.0m;
            }

            UnlockUI();

            //close form if succeeded
            if (_resultShip)
            {
                SaveChangesAndCloseForm("Shipped", true);
            }
            else
                GlobalPM.Instance.RollbackCheckpoint();
        }

        #endregion

        #region TransferReceive

        private void bgwReceive_DoWork(object sender, DoWorkEventArgs e)
        {
            _resultReceive = ProcessTransferReceive();
        }

        private void bgwReceive_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressReceive.Description = string.Format("{0}", e.UserState);
        }

        /// <summary>
        /// Mirrors the request completion: reload from _tempTransfer, copy quantities into received
        /// fields, then save as "Received" or roll back.
        /// </summary>
        private void bgwReceive_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            EndUpdate();
            progressReceive.Hide();

            // now lets reload the transfer
            LoadTransferVM(_tempTransfer);
            
             foreach (var t in _transferVM.TransferDetails)
             {
                     // Non-UOM quantities are truncated to int; UOM quantities keep their decimals
                     // in the UOM field.
                     t.QuantityReceived = t.IsUOM ? 0 : (int)t.Quantity;
                     t.UOMQuantityReceived = t.IsUOM ? t.Quantity : 0.0m;
             }
            
            UnlockUI();

            //close form if succeeded
            if (_resultReceive)
            {
                SaveChangesAndCloseForm("Received", true);
            }
            else
                GlobalPM.Instance.RollbackCheckpoint();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Suspends grid painting and unbinds the details, so while a worker runs, the grid neither
        /// repaints nor reads the detail collection.
        /// </summary>
        private void BeginUpdate()
        {
            gridControl1.BeginUpdate();
            gridView1.BeginUpdate();

            bsTransactionDetails.DataSource = null;
        }

        private void EndUpdate()
        {
            // Rebinds before ending the update, so the grid repaints once with the current
            // details; each call must pair with an earlier BeginUpdate.
            bsTransactionDetails.DataSource = _transferVM.TransferDetails;
            gridView1.EndUpdate();
            gridControl1.EndUpdate();
        }

        #endregion

        /// <summary>
        /// Disposes the designer components container when disposing, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
