/*
 * Drives the shipping and receiving of a stock transfer on this form, along with the helpers those
 * steps use. Each ship or receive click confirms with the user and opens a persistence checkpoint.
 * It may then run a count dialog and turn shortfalls into a new sub transfer, and it may collect
 * serial-number entities into the shared _eList. Labels are printed and the actual update is
 * handed to a background worker. Grid edits clamp quantities to what can legally move. Any user
 * activity sets _resetTimer, and an idle timer reads that flag to decide whether to warn, then
 * abandon changes and close the form, which releases the transfer lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using EntityServices.Enums;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5.Properties;
using POS2_5.Prompts;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT_CoreUi;
using RT_CoreUi.Forms;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using Product = RT2_5.Models.Product;
using XtraReport = DevExpress.XtraReports.UI.XtraReport;


namespace POS2_5.Transfers
{
    public partial class TransferEdit : XtraForm
    {
        # region Helper Methods

        /// <summary>
        /// Creates the inventory qty audit records, one for each Transfer Detail Item.
        /// </summary>
        private InvStoreQtyAudit CreateAuditRecord(long companyCode, long invGroupId, long invStoreQtyId, 
            long productId, string sku, int quantity, int previousQty, bool increment, decimal averageCost, 
            decimal catalogPrice, QuantityTypeEnums qtyType, QuantityChangedReasonEnums reason)
        {
            // Counts as user activity, so the next idle timer tick restarts the timer instead of
            // showing the close warning.
            _resetTimer = true;
            try
            {
                // The workstation and employee come from the global session, and the reason text
                // is fixed as "Transfer". Only the company, group, product, quantities, costs and
                // enum codes vary per call.
                InvStoreQtyAudit invStoreQtyAudit = InvStoreQtyAudit.Create(
                    GlobalPM.Instance.PersistenceManager, 
                    companyCode, 
                    invGroupId, 
                    GlobalPM.Instance.Workstation.WorkstationId, 
                    productId, null, 
                    invStoreQtyId, 
                    quantity, previousQty, increment, 
                    (long)qtyType, 
                    GlobalPM.Instance.Employee.EmployeeId, 
                    (long)reason, "Transfer", averageCost, catalogPrice, 
                    LoggingService.Instance, 
                    GlobalPM.Instance.LoggingLevel);

                return invStoreQtyAudit;
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so callers receive null rather than an
                // exception and must check for it.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                return null;
            }
        }

        /// <summary>
        /// Creates the inventory qty audit records, one for each Transfer Detail Item.
        /// </summary>
        private InvStoreQtyAudit CreateAuditRecord(long companyCode, long invGroupId, long invStoreQtyId,
            long productId, string sku, decimal quantity, decimal previousQty, bool increment, decimal averageCost,
            decimal catalogPrice, QuantityTypeEnums qtyType, QuantityChangedReasonEnums reason)
        {
            // Same activity signal as the integer overload.
            _resetTimer = true;
            try
            {
                // Decimal quantities are cut to integers with decimal.ToInt32, which truncates
                // toward zero: 2.7 becomes 2 and -2.7 becomes -2. A value outside the int range
                // throws OverflowException, which the catch below turns into a null result.
                InvStoreQtyAudit invStoreQtyAudit = InvStoreQtyAudit.Create(
                    GlobalPM.Instance.PersistenceManager,
                    companyCode,
                    invGroupId,
                    GlobalPM.Instance.Workstation.WorkstationId,
                    productId, null,
                    invStoreQtyId,
                    decimal.ToInt32(quantity), decimal.ToInt32(previousQty), increment,
                    (long)qtyType,
                    GlobalPM.Instance.Employee.EmployeeId,
                    (long)reason, "Transfer", averageCost, catalogPrice,
                    LoggingService.Instance,
                    GlobalPM.Instance.LoggingLevel);

                return invStoreQtyAudit;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                return null;
            }
        }         
        # endregion

        # region Control Events

        /// <summary>
        /// Ships a transfer
        /// </summary>
        private void btnShipTransfer_Click(object sender, EventArgs e)
        {
            // Marks activity and makes sure the shared entity list exists, because serial-number
            // entities and sub transfer entities are appended to it during this flow.
            _resetTimer = true;
            if (_eList == null)
            {
                _eList = new EntityList<Entity>();
            }
            // Shipping is only offered for a transfer that is neither shipped nor canceled.
            // Otherwise the click does nothing.
            if (_transferVM.IsShipped)
                return;
            if (_transferVM.IsCanceled)
                return;

            DialogResult result = XtraMessageBox.Show("Do you want to ship this transfer?", "Confirm Ship", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                bool continueOn = true;
                // Opens a checkpoint before any entity is created, so a cancelled count or skipped
                // serial entry can roll back sub transfers and serial records made during this
                // click.
                GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
                List<TransferDetailBaseViewModel> deficitList;

                // When the inventory group requires verification, the count dialog compares
                // scanned quantities against the requested quantities.
                if (GlobalPM.Instance.InvGroup.TransferVerifyQty)
                {
                    TransferDetailBaseViewModel item;
                    using (TransferVerifyItems tVerifyItems = new TransferVerifyItems(_transferDetailsTS.ToList(), "Requested"))
                    {
                        DialogResult countResult = tVerifyItems.ShowDialog();
                        if (countResult == DialogResult.OK)
                        {
                            deficitList = tVerifyItems.GetTransferDetails();
                            // Copies each scanned count onto the matching working row by
                            // TransferDetailId. Rows the dialog returns with no match in
                            // _transferDetailsTS are ignored.
                            foreach (TransferDetailBaseViewModel transferDetailTS in deficitList)
                            {
                                long transferDetailTSId = transferDetailTS.TransferDetailId;
                                item = _transferDetailsTS?.FirstOrDefault(x => x.TransferDetailId == transferDetailTSId);
                                if (item != null)
                                {
                                    item.Quantity = (decimal)transferDetailTS.QtyScanned;
                                }
                            }
                            // Any row now short of its request becomes part of a sub transfer
                            // without asking. For example, requested 10 and scanned 7 leaves a
                            // deficit of 3.
                            deficitList = (List<TransferDetailBaseViewModel>)_transferDetailsTS?.Where(x => x.Quantity < x.QuantityRequested)?.ToList();
                            if (deficitList != null && deficitList.Any())
                            {
                                CreateSubTransferEntities_Requested(deficitList);
                            }
                        }
                        else
                        {
                            // Cancelling the count rolls back the checkpoint opened above and
                            // returns.
                            if (GlobalPM.Instance.PersistenceManager.IsCheckpointing)
                            {
                                GlobalPM.Instance.RollbackCheckpoint();
                            }
                            return;
                        }
                    }
                }
                else
                {
                    // Without verification, the quantities typed in the grid are used as they
                    // stand, and the user chooses whether shortfalls become a sub transfer.
                    deficitList = _transferDetailsTS.Where(x => x.Quantity < x.QuantityRequested)?.ToList();
                    if (deficitList != null && deficitList.Any())
                    {
                        string message = "Do you want to create a sub transfer to handle items you are not shipping right now?";
                        DialogResult subResult = XtraMessageBox.Show(message, "Create Sub Transfer?", MessageBoxButtons.YesNo);
                        if (subResult == DialogResult.Yes)
                        {
                            CreateSubTransferEntities_Requested(deficitList);
                        }
                    }
                }

                // Serial-number entry only runs when at least one row enforces serial numbers.
                // Here the ship continues only if that step produced at least one entity, so a
                // null or empty result stops the ship and rolls back.
                List<TransferDetailBaseViewModel> enforceList = _transferDetailsTS.Where(w => w.EnforceSN).ToList();
                if (enforceList.Count > 0)
                {
                    SerialNumberEntryOptions options = new SerialNumberEntryOptions(IconOptions.Icon)
                    {
                        PromptToEnter = true,
                        AllowSkipEntry = true
                    };
                    EntityList<Entity> entityList = SerialNumberUtility.ProcessTransferShipSN(_transferDetailsTS.ToList(), options);
                    if (entityList?.Count > 0)
                    {
                        _eList.AddRange(entityList);
                    }
                    continueOn = entityList?.Count > 0;
                }
                if (continueOn)
                {
                    // Labels are printed from the working rows before the list is rebuilt below,
                    // so label counts use the verified or edited quantities.
                    PrintLabels();
                    // A second checkpoint is opened around the background update, after the UI is
                    // locked so the user cannot edit while the worker runs.
                    GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
                    LockUI();
                    progressShip.Show();
                    // Rebuilds the working list from the view model's details as a new list for
                    // the background worker to read.
                    _transferDetailsTS = new List<TransferDetailBaseViewModel>(_transferVM.TransferDetails?.ToList());
                    BeginUpdate();
                    bgwShip.RunWorkerAsync();
                }
                else
                {
                    // Rolls back only if a checkpoint is still open.
                    if (GlobalPM.Instance.PersistenceManager.IsCheckpointing)
                    {
                        GlobalPM.Instance.RollbackCheckpoint();
                    }
                }            
            }
        }

        /// <summary>
        /// Receives a transfer
        /// </summary>
        private void btnReceiveTransfer_Click(object sender, EventArgs e)
        {
            // Same activity signal and entity-list setup as the ship handler.
            _resetTimer = true;
            if (_eList == null)
            {
                _eList = new EntityList<Entity>();
            }
            // Receiving requires a transfer that is shipped, not canceled and not yet received.
            if (_transferVM.IsCanceled)
                return;
            if (!_transferVM.IsShipped)
                return;
            if (_transferVM.IsReceived)
                return;
            
            DialogResult result = XtraMessageBox.Show("Do you want to receive this transfer?", "Confirm Receive", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                bool continueOn = true;
                // Checkpoint covering everything this receive click creates before the background
                // worker starts.
                GlobalPM.Instance.PersistenceManager.BeginCheckpoint();

                if (GlobalPM.Instance.InvGroup.TransferVerifyQty)
                {
                    // The count is checked against shipped quantities here, not requested ones.
                    using (TransferVerifyItems tVerifyItems = new TransferVerifyItems(_transferDetailsTS.ToList(), "Shipped"))
                    {
                        DialogResult countResult = tVerifyItems.ShowDialog();
                        if (countResult == DialogResult.OK)
                        {
                            List<TransferDetailBaseViewModel> transferDetails = tVerifyItems.GetTransferDetails();
                            foreach (TransferDetailBaseViewModel transferDetail in transferDetails)
                            {
                                long transferDetailId = transferDetail.TransferDetailId;
                                TransferDetailBaseViewModel item = _transferDetailsTS.FirstOrDefault(x => x.TransferDetailId == transferDetailId);
                                if (item != null)
                                {
                                    // The scanned count replaces the working quantity of the row
                                    // with the same TransferDetailId.
                                    item.Quantity = (decimal)transferDetail.QtyScanned;
                                }
                            }
                        }
                        else
                        {
                            if (GlobalPM.Instance.PersistenceManager.IsCheckpointing)
                            {
                                GlobalPM.Instance.RollbackCheckpoint();
                            }
                            return;
                        }
                    }
                }

                // Shortfalls are measured against the shipped quantity and always become a sub
                // transfer, with no prompt. For example, shipped 6 and received 4 gives a deficit
                // of 2.
                List<TransferDetailBaseViewModel> deficitList =
                    _transferDetailsTS.Where(x => x.Quantity < x.QuantityShipped).ToList();
                if (deficitList != null && deficitList.Any())
                {
                    CreateSubTransferEntities_Shipped(deficitList);
                }

                List<TransferDetailBaseViewModel> enforceList = _transferDetailsTS.Where(w => w.EnforceSN).ToList();
                if (enforceList.Count > 0)
                {
                    SerialNumberEntryOptions options = new SerialNumberEntryOptions(IconOptions.Icon)
                    {
                        PromptToEnter = true,
                        AllowSkipEntry = true
                    };
                    // Serial processing receives the destination group, and its own ContinueOn
                    // flag decides whether the receive proceeds. Any entities it returned are
                    // added to _eList before that decision.
                    MethodResult<Entity> serializeResults = SerialNumberUtility.ProcessTransferReceiveSN(_transferDetailsTS.ToList(), _transferVM.DestinationInvGroupId, options);
                    if (serializeResults.ResultList?.Count > 0)
                    {
                        _eList.AddRange(serializeResults.ResultList);
                    }
                    continueOn = serializeResults.ContinueOn;
                }
                if (continueOn)
                {
                    // Same sequence as shipping: print labels, open a checkpoint, lock the UI,
                    // show progress, snapshot the details, then start the receive worker.
                    PrintLabels();
                    GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
                    LockUI();
                    progressReceive.Show();
                    _transferDetailsTS = new List<TransferDetailBaseViewModel>(_transferVM.TransferDetails?.ToList());
                    BeginUpdate();
                    bgwReceive.RunWorkerAsync();
                }
                else
                {
                    // Discards the work of this click when serial entry says not to continue.
                    GlobalPM.Instance.RollbackCheckpoint();
                }
            }
        }

        /// <summary>
        /// Handles checking that we have enough quantity to fill orders 
        /// And that UOM and non-UOM quantities don't end up over-allocated
        /// based on what we have in stock.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // Clamps only the focused row. A negative handle, such as a group or new-item row,
                // leaves the grid untouched.
                int focusedRowHandle = gridView1.FocusedRowHandle;
                if (focusedRowHandle > -1)
                {
                    int dataRowIndex = gridView1.GetDataSourceRowIndex(focusedRowHandle);
                    // Guards against a data source index outside the working list, including a
                    // null list, where the comparison with a null Count is false.
                    if (dataRowIndex > -1 && dataRowIndex < _transferDetailsTS?.Count)
                    {
                        TransferDetailBaseViewModel item = _transferDetailsTS[dataRowIndex];

                        // Before shipping, the quantity is capped at the source group's store
                        // quantity. A missing stock record counts as 0, so any positive entry
                        // drops to 0. With 5 in stock, an entry of 8 becomes 5.
                        if (!_transferVM.IsShipped)
                        {
                            InvStoreQty iqty = GetStoreQty(item.ProductId, "", _transferVM.SourceInvGroupId);
                            int availableQty = iqty?.StoreQuantity ?? 0;

                            decimal currQty = item.Quantity;
                            if (currQty > availableQty)
                                item.Quantity = (decimal)availableQty;
                        }
                        else if (!_transferVM.IsReceived)
                        {
                            // After shipping but before receiving, the quantity is capped at what
                            // was shipped: shipped 6 and entered 9 becomes 6. Once received, no
                            // cap applies.
                            decimal currQty = item.Quantity;
                            int shipped = item.QuantityShipped;
                            if (currQty > shipped)
                            {
                                item.Quantity = (decimal)shipped;
                            }
                        } 
                    }
                    // Redraws the row so a clamped value shows at once.
                    gridView1.RefreshRow(focusedRowHandle);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only, and the edit stays as the grid left it.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Standard UnLock upon closing
        /// </summary>
        private void TransferEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the idle timeout abort, so the transfer lock is
            // released for other users.
            TransferOperations.UnLockTransfer(GlobalPM.Instance.PersistenceManager, _transferEntity,
                LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
        }

        # endregion

        /// <summary>
        /// Builds one label entry per row flagged for printing, with LabelCount set to that row's
        /// quantity. The products are loaded in a single lookup by id, and the store names come
        /// from the current inventory group.
        /// </summary>
        private void PrintLabels()
        {
            List<TransferDetailBaseViewModel> transferDetails = _transferDetailsTS.Where(x => x.PrintLabels).ToList();
            if (transferDetails.Count > 0)
            {
                List<long> productIdList = transferDetails.Select(x => x.ProductId).ToList();

                EntityList<Product> products = new EntityList<Product>();
                using (ProductService productService = new ProductService())
                {
                    // Products are fetched in one call for all flagged ids rather than one query
                    // per row.
                    products = productService.GetByIdList(GlobalPM.Instance.PersistenceManager, productIdList, LoggingService.Instance,
                        GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }
                List<ProductLabelViewModel> labelsToPrint = new List<ProductLabelViewModel>();
                GlobalPM pm = GlobalPM.Instance;
                string storeName = pm.InvGroup.DisplayName;
                string receiptDispName = pm.InvGroup.RecDisplayName;
                string abrvName = pm.InvGroup.StoreAbvName;

                foreach (TransferDetailBaseViewModel item in transferDetails)
                {
                    // A product missing from the lookup gives null here, and that null is passed
                    // straight into the label view model.
                    Product product = products.Find(x => x.Id == item.ProductId);
                    ProductLabelViewModel productLabelVM = new ProductLabelViewModel(product, GlobalPM.Instance.CompanyInfo)
                    {
                        LabelCount = item.Quantity,
                        StoreName = storeName,
                        ReceiptDispName = receiptDispName,
                        StoreAbvName = abrvName
                    };
                    labelsToPrint.Add(productLabelVM);
                }

                if (labelsToPrint.Count > 0)
                {
                    // The label list is replaced with the result of the shortest-barcode lookup
                    // before the print dialog shows it.
                    labelsToPrint = PrinterTools.LoadShortestBarcodes(GlobalPM.Instance.PersistenceManager, labelsToPrint,
                        GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance,
                        GlobalPM.Instance.LoggingLevel);

                    using (LabelPrintDialog labelPrintDialog =
                        new LabelPrintDialog(labelsToPrint, GlobalPM.Instance.PersistenceManager, LoggingService.Instance,
                            GlobalPM.Instance.LoggingLevel))
                    {
                        DialogResult result = labelPrintDialog.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stops the timer on each tick. If any activity set _resetTimer since the last tick, the
        /// timer restarts and the flag is cleared. Otherwise the user sees the countdown warning.
        /// </summary>
        private void IdleIntervalTimer_Tick(object sender, EventArgs e)
        {
            IdleIntervalTimer.Stop();
            if (_resetTimer)
            {
                IdleIntervalTimer.Start();
                _resetTimer = false;
            }
            else
            {
                using (WarningCountdownPrompt warningCountdown =
                    new WarningCountdownPrompt(
                        "If you do not click 'Continue' in the next {0} seconds the Transfer will close and be unlocked for another user.",
                        60000, true))
                {
                    warningCountdown.SetLogo(Resources.Logo_Tray);
                    DialogResult dr = warningCountdown.ShowDialog();
                    // Continue restarts the idle cycle with the flag cleared.
                    if (dr == DialogResult.OK)
                    {
                        _resetTimer = false;
                        IdleIntervalTimer.Start();
                    }
                    else
                    {
                        // Any other result discards all pending changes and sets the form's
                        // DialogResult to Abort. For a form shown with ShowDialog this closes it,
                        // and closing triggers the unlock in FormClosing.
                        GlobalPM.Instance.PersistenceManager.RejectChanges();
                        DialogResult = DialogResult.Abort;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new requested transfer between the same source and destination groups to carry
        /// the missing quantities. The new transfer and its details are added to _eList.
        /// </summary>
        private void CreateSubTransferEntities_Requested(List<TransferDetailBaseViewModel> deficitList)
        {
            try
            {
                if (_eList == null)
                {
                    _eList = new EntityList<Entity>();
                }
                //create a subtransfer
                CreateTransferViewModel nextTransfer = new CreateTransferViewModel();
                // Takes the next sequence number from the view model and formats the transfer
                // number as "Transfer-" followed by that number.
                string transferNum = $"Transfer-{nextTransfer.GetAndIncrementNextTransferSequenceNum()}";
                Transfer subTransfer = Transfer.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, transferNum,
                    _transferVM.SourceInvGroupId, _transferVM.DestinationInvGroupId,
                    GlobalPM.Instance.Employee,
                    LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                // The sub transfer starts with zero freight, order and total costs, and its notes
                // name the parent transfer number.
                subTransfer.FreightCost = Decimal.Zero;
                subTransfer.OrderCost = Decimal.Zero;
                subTransfer.TotalCosts = Decimal.Zero;

                subTransfer.TransferDateTime = DateTime.Now;
                subTransfer.IsRequested = true;
                subTransfer.TransferTypeId = _transferVM.TransferTypeId;
                subTransfer.Notes = $"Sub Transfer to handle missing Quantities from {_transferVM.TransferNum}";

                _eList.Add(subTransfer);
                foreach (TransferDetailBaseViewModel filteredItem in deficitList)
                {
                    TransferDetail subDetail = TransferDetail.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                        subTransfer, filteredItem.ProductId,
                        LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                    // The integer deficit subtracts a truncated quantity, while the decimal
                    // deficit keeps the fraction. With requested 10 and quantity 7.5, intQty is 3
                    // and decQty is 2.5.
                    var intQty = filteredItem.QuantityRequested - (int)filteredItem.Quantity;
                    var decQty = (decimal)(filteredItem.QuantityRequested - filteredItem.Quantity);
                    subDetail.TransferQuantity = intQty;
                    subDetail.QtyRequested = intQty;
                    subDetail.UOMTransferQty = decQty;
                    subDetail.UOMQtyRequested = decQty;

                    // Unit-of-measure items keep only the decimal fields and zero the integer
                    // fields, and other items do the reverse. Each detail therefore holds its
                    // deficit in exactly one pair of fields.
                    if (filteredItem.IsUOM)
                    {
                        subDetail.TransferQuantity = 0;
                        subDetail.QtyRequested = 0;
                        subDetail.UOMQtyRequested = decQty;
                        subDetail.UOMTransferQty = decQty;
                    }
                    else
                    {
                        subDetail.TransferQuantity = intQty;
                        subDetail.QtyRequested = intQty;
                        subDetail.UOMQtyRequested = 0;
                        subDetail.UOMTransferQty = 0;
                    }

                    _eList.Add(subDetail);
                }
            }
            catch (Exception ex)
            {
                // A failure part way through is logged and swallowed. Entities already added to
                // _eList stay there, and the checkpoint opened by the caller remains the way to
                // undo them.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
    }
}
