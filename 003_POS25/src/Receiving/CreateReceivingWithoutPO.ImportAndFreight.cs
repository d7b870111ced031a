/*
 * Imports counted quantities from a file, adds a vendor's selected styles, spreads freight and
 * discount over the order lines, and finishes the background save of a receiving document without
 * a purchase order. The import and style paths each use a BackgroundWorker and hand data through
 * shared fields (_filePath, _importItems, _productList, _selectedItems), so the click handler must
 * set them before calling RunWorkerAsync. Import lines are built in the worker's completed
 * handler, while style lines are built on the worker and the grid is rebound afterwards. After the
 * entity save succeeds, serial numbers are saved in a second pass, then the receiving document and
 * labels print and the form closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using EntityServices.DTO;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using POS2_5.Common;
using POS2_5.Products;
using RT2_5.Models;

namespace POS2_5.Receiving
{
    public partial class CreateReceivingWithoutPO : XtraForm
    {
        #region StuffIDidd
        private void bgwSave_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Runs on the UI thread after the save worker ends; the worker must have set
        /// _createReceivingResult, and _eList holds the entities to persist.
        /// </summary>
        private void bgwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When ContinueOn is not set, the form reports that changes were reverted and re-enables
            // its buttons. The entity save is not attempted.
            if (!_createReceivingResult.ContinueOn)
            {
                progresspanelSave.Hide();
                XtraMessageBox.Show("Error Creating Store Quantity Records, Changes Reverted. Please Try again.");
                btnSave.Enabled = true;
                btnCancel.Enabled = true;
                btnClear.Enabled = true;
                btnOpenProductVendorList.Enabled = true;
                btnClearQuantitiesOnly.Enabled = true;
            }
            else
            {
                var timespan = new TimeSpan();
                var beforeSave = DateTime.Now;

                // Lists every added and modified entity in the persistence manager together with
                // its key and row state; the save below still uses _eList.
                var list = new EntityList<Entity>();
                list.AddRange(GlobalPM.Instance.PersistenceManager.GetEntities(DataRowState.Added));
                list.AddRange(GlobalPM.Instance.PersistenceManager.GetEntities(DataRowState.Modified));
                var still = "temp List";
                foreach (var item in list)
                {
                    still += $"{Environment.NewLine}{item.PrimaryKey} {item.RowState}";
                }
                // A save counts as successful only if SaveResult is non-null and is neither
                // NoOperation nor Cancelled; any other result takes the failure branch.
                _srw = GlobalPM.Instance.SaveEntitesSafely(_eList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                if (_srw.SaveResult != null && _srw.SaveResult != SaveResult.NoOperation && _srw.SaveResult != SaveResult.Cancelled)
                {
                    // Serial numbers are saved only after the receiving document itself has saved;
                    // exceptions inside ProcessSerialNumbers are caught there, so they do not
                    // change _saveSuccessful.
                    ProcessSerialNumbers();
                    ReceivingDoc = _receivingDoc;
                    _saveSuccessful = true;
                    // Cached store quantities are cleared so later reads pick up the quantities
                    // that were just received.
                    GlobalPM.Instance.RemoveQuantitiesFromCache();
                }
                else
                {
                    _saveSuccessful = false;
                    // After a lost connection, pending changes are rejected; the panel, the
                    // buttons and the failure message are then handled below as for any failure.
                    if(_srw.ConnectionLostDurringSave)
                    {
                        GlobalPM.Instance.PersistenceManager.RejectChanges();
                    }
                }
                timespan = timespan.Add(DateTime.Now.Subtract(beforeSave));
                progresspanelSave.Hide();
                // The buttons are re-enabled on both success and failure, so a failed save leaves
                // the form editable for another attempt.
                btnSave.Enabled = true;
                btnCancel.Enabled = true;
                btnClear.Enabled = true;
                btnOpenProductVendorList.Enabled = true;
                btnClearQuantitiesOnly.Enabled = true;
                if (_saveSuccessful)
                {
                    PrintReceiving(_receivingDoc);
                    PrintLabels();
                    // DialogResult is set to OK before Close so that
                    // CreateReceivingWithoutPO_FormClosing skips the abandon prompt.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    XtraMessageBox.Show("Receiving Document Failed to save! Changes have been reverted.");
                }
            }
        }

        
        
        private void btnImportCounts_Click(object sender, EventArgs e)
        {
            // ImportCounts returns once the worker has started, so this call spreads freight over
            // the lines that existed before the import; bgwImportCounts_RunWorkerCompleted spreads
            // it again after the imported lines are added.
            ImportCounts();
            CalculateFreightDiscount();
        }

        /// <summary>
        /// Lets the user pick a file, parses it into _importItems, and starts bgwImportCounts,
        /// which fills _productList; cancelling the dialog starts nothing. Exceptions are logged
        /// and not shown.
        /// </summary>
        private void ImportCounts()
        {
            try
            {
                var fileContent = string.Empty;

                using (var openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = "c:\\";
                    openFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                    // FilterIndex is 1-based, so 2 selects the "All files" entry by default.
                    openFileDialog.FilterIndex = 2;
                    openFileDialog.RestoreDirectory = true;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        _filePath = openFileDialog.FileName;
                        var startTime = DateTime.Now;
                        var sb = "Import Counts Process Timing";
                        if (!string.IsNullOrWhiteSpace(_filePath))
                        {
                            _importItems = EntityServices.Utilities.FileUtilities.ParseFile<QtyImportRecord>(_filePath, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                            progressImportCounts.Show();
                            bgwImportCounts.RunWorkerAsync();
                        }
                        // The logged time covers parsing and starting the worker only, not the
                        // product lookup that runs in the background.
                        sb += $"{Environment.NewLine}Import Counts Total Seconds: {DateTime.Now.Subtract(startTime).TotalSeconds}";
                        LoggingService.Instance.LogTrace("Message", sb, GlobalPM.Instance.LoggingLevel);
                    }
                }
                // The grid is rebound every time, even if the dialog was cancelled; the imported
                // lines appear after the completed handler adds them.
                gcVendorProductOrders.DataSource = _receiveWitoutPurchaseOrderVM.ProductsToOrder;
                gvVendorProductOrders.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Runs on the worker thread and looks up product-vendor rows for the selected vendor with
        /// one query over the distinct SKUs from the file, storing them in _productList for the
        /// completed handler.
        /// </summary>
        private void bgwImportCounts_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(_filePath))
                {
                    using (var service = new viewProductVendorSimpleService())
                    {
                        var productTime = DateTime.Now;

                        // Duplicates are removed only for the query; for example, records A×3, A×2
                        // and B×1 query [A, B], while the completed handler still processes all
                        // three records.
                        var skuList = _importItems.Select(x => x.SkuExtended).Distinct().ToList();

                        _productList = service.GetBySkuExtendedList(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, _selectedVendor.VendorId, skuList, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                         
                        LoggingService.Instance.LogTrace("Message", $"{Environment.NewLine}Get Product Info Total Seconds: {DateTime.Now.Subtract(productTime).TotalSeconds}", GlobalPM.Instance.LoggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void bgwImportCounts_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressImportCounts.Description = $"{e.UserState}";
        }

        /// <summary>
        /// Builds one order line per imported record whose SKU matched a product-vendor row.
        /// Records with no match, a null entity or a non-inventory product are skipped without a
        /// message.
        /// </summary>
        private void bgwImportCounts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressImportCounts.Hide();
            try
            {
                // Iterates over a copy of _importItems, and each record, including repeated SKUs,
                // makes its own AddItemSafely call with the quantity taken from the file.
                foreach (var item in _importItems.ToList())
                {
                    var pv = _productList.Find(x => x.ProductSkuExtended == item.SkuExtended);
                    // The property pattern rejects both a missing match (null from Find) and a
                    // null entity.
                    if (pv is { IsNullEntity: false })
                    {
                        if (pv.IsNonInventory.GetValueOrDefault())
                        {
                            continue;
                        }

                        var vo = new VendorProductOrderViewModel(pv, 0, 0, 0, true);
                        vo.Quantity = item.Quantity;
                        AddItemSafely(vo);
                    }
                }
                CalculateFreightDiscount();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Runs on the worker thread for each style chosen in SearchStyles and looks up that
        /// product's active product-vendor rows for the current vendor.
        /// </summary>
        private void bgwProcessStyles_DoWork(object sender, DoWorkEventArgs e)
        {
            var gpm = GlobalPM.Instance;
            foreach (var item in _selectedItems?.ToList())
            {
                using (var service = new ProductVendorService())
                {
                    var prodVendors = service.SearchBy(GlobalPM.Instance.PersistenceManager,
                        new ProductVendorSearchDTO
                        {
                            CompanyCode = GlobalPM.Instance.CompanyCode,
                            ExcludeInactive = true,
                            ProductId = item.ProductId,
                            VendorId = _receiveWitoutPurchaseOrderVM.VendorId
                        }, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    
                    // A line is added only when exactly one active product-vendor row matches;
                    // zero or several matches add nothing.
                    if (prodVendors.Count == 1)
                    {
                        var prodVendor = prodVendors.FirstOrDefault();
                        var vo = new VendorProductOrderViewModel(prodVendor, GlobalPM.Instance.InvGroupId, GlobalPM.Instance.InvGroup.DisplayName, _canSeeCost);
                        vo.Quantity = item.SelectedQty;
                        // The spread uses the TotalCost currently stored on the view model, which
                        // is recalculated only in btnSetFreightDiscount_Click.
                        vo.SetFreightAndDiscountSpread(_receiveWitoutPurchaseOrderVM.TotalCost, _receiveWitoutPurchaseOrderVM.TotalFreight,
                            _receiveWitoutPurchaseOrderVM.Discount, gpm.CompanyInfo.IncludeDiscountInCost, gpm.CompanyInfo.IncludeFreightInCost);
                        AddItemSafely(vo);
                    }
                }
            }
        }

        /// <summary>
        /// Back on the UI thread, the grid is rebound through the binding source, counts are
        /// recalculated, and every button that btnStyleView_Click disabled is enabled again.
        /// </summary>
        private void bgwProcessStyles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanel1.Hide();

            bsVendorProductOrders.DataSource = _receiveWitoutPurchaseOrderVM.ProductsToOrder;
            gcVendorProductOrders.DataSource = bsVendorProductOrders;
            gvVendorProductOrders.RefreshData();
            RecalculateCounts();
            btnStyleView.Enabled = true;
            btnOpenProductVendorList.Enabled = true;
            btnSave.Enabled = true;
            btnSetFreightDiscount.Enabled = true;
            btnViewBarcodes.Enabled = true;
            btnCancel.Enabled = true;
            btnClear.Enabled = true;
        }

        private void btnStyleView_Click(object sender, EventArgs e)
        {
            // These buttons stay disabled until the style dialog is cancelled or bgwProcessStyles
            // finishes, so nobody can save, clear or change freight while lines are still being
            // added.
            btnStyleView.Enabled = false;
            btnOpenProductVendorList.Enabled = false;
            btnSave.Enabled = false;
            btnSetFreightDiscount.Enabled = false;
            btnViewBarcodes.Enabled = false;
            btnCancel.Enabled = false;
            btnClear.Enabled = false;

            using (var ssF = new SearchStyles(_receiveWitoutPurchaseOrderVM.VendorName, _receiveWitoutPurchaseOrderVM.VendorId, _receiveWitoutPurchaseOrderVM.InvGroupName))
            {
                if (ssF.ShowDialog() == DialogResult.OK)
                {

                    _selectedItems = ssF.SelectedStyleItems;
                    progressPanel1.Show();
                    bgwProcessStyles.RunWorkerAsync();
                }
                else
                {
                    // A cancelled dialog starts no worker, so the buttons are restored here
                    // instead of in the completed handler.
                    btnStyleView.Enabled = true;
                    btnOpenProductVendorList.Enabled = true;
                    btnSave.Enabled = true;
                    btnSetFreightDiscount.Enabled = true;
                    btnViewBarcodes.Enabled = true;
                    btnCancel.Enabled = true;
                    btnClear.Enabled = true;
                }
            }
        }
        #endregion

        private void btnLabelsSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the label flag on every line; RefreshData is needed for the grid to show
                // values that were changed outside it.
                foreach(var vpo in _receiveWitoutPurchaseOrderVM.ProductsToOrder)
                {
                    vpo.PrintLabels = true;
                }
                gvVendorProductOrders.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnLabelsSelectNone_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the label flag on every line, the reverse of btnLabelsSelectAll_Click.
                foreach (var vpo in _receiveWitoutPurchaseOrderVM.ProductsToOrder)
                {
                    vpo.PrintLabels = false;
                }
                gvVendorProductOrders.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnSetFreightDiscount_Click(object sender, EventArgs e)
        {
            using (RT_CoreUi.Forms.FreightAndDiscount fdF = new RT_CoreUi.Forms.FreightAndDiscount(_receiveWitoutPurchaseOrderVM.TotalFreight, _receiveWitoutPurchaseOrderVM.Discount))
            {
                if (fdF.ShowDialog() == DialogResult.OK)
                {
                    // TotalCost is recalculated from the current lines before the new totals are
                    // spread; for example, lines of 10×3 and 5×4 give 50.
                    _receiveWitoutPurchaseOrderVM.TotalCost = _receiveWitoutPurchaseOrderVM.ProductsToOrder.Sum(i => i.Cost * i.Quantity);
                    _receiveWitoutPurchaseOrderVM.TotalFreight = fdF.Freight;
                    _receiveWitoutPurchaseOrderVM.Discount = fdF.Discount;
                    // The freight and discount are spread first and the counts recalculated
                    // afterwards, so the counts reflect the new per-line values.
                    CalculateFreightDiscount();
                    RecalculateCounts();
                    gvVendorProductOrders.RefreshData();
                }                
            }
        }

        /// <summary>
        /// Passes the view model's total cost, freight, discount and the company's include-in-cost
        /// settings to each line, which then computes its own share. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        private void CalculateFreightDiscount()
        {
            try
            {
                var gpm = GlobalPM.Instance;
                // Loops over a snapshot of the lines, so the collection is not enumerated directly
                // while each line is updated.
                foreach (var vo in _receiveWitoutPurchaseOrderVM.ProductsToOrder?.ToList())
                {
                    vo.SetFreightAndDiscountSpread(_receiveWitoutPurchaseOrderVM.TotalCost, _receiveWitoutPurchaseOrderVM.TotalFreight,
                        _receiveWitoutPurchaseOrderVM.Discount, gpm.CompanyInfo.IncludeDiscountInCost, gpm.CompanyInfo.IncludeFreightInCost);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        private void gvVendorProductOrders_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // F5 acts as a shortcut for the barcode button; PerformClick raises Click only while
            // the button is enabled and visible. The key is then still passed to the base class.
            if (keyData == (System.Windows.Forms.Keys.F5))
            {
                this.btnViewBarcodes?.PerformClick();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnViewBarcodes_Click(object sender, EventArgs e)
        {

        }

        private void CreateReceivingWithoutPO_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The grid layout is saved on every close attempt, including one the user then cancels
            // at the prompt.
            LayoutsManager.SaveCustomLayout(GlobalPM.Instance.PersistenceManager, this.gvVendorProductOrders, this.gvVendorProductOrders.Name, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            // The abandon prompt appears only when the user closes the form and the document was
            // not saved; a successful save sets OK first, and other close reasons go through
            // without asking.
            if (e.CloseReason == CloseReason.UserClosing && DialogResult != DialogResult.OK)
            {
                if (XtraMessageBox.Show("Are you sure you would like to abandon this Receiving Document?", "Are you sure?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DialogResult = DialogResult.Cancel;
                }
                else
                {
                    // Answering No cancels the close and leaves the form open with its data.
                    e.Cancel = true;
                }
            }
        }

        private void gvVendorProductOrders_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Columns whose field name starts with "Sku" use a natural comparison, so "SKU2" sorts
            // before "SKU10". Other columns keep the grid's default sort because Handled stays
            // false.
            if (e.Column?.FieldName?.StartsWith("Sku") ?? false)
            {
                e.Result = NaturalSort.NatCompare(e.Value1?.ToString(), e.Value2?.ToString());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Creates or reuses a SerialNumber entity for each pending entry with a non-blank serial,
        /// links it to a receiving detail, adds audit records, and saves them in one batch. A
        /// checkpoint is opened first so the persistence manager can be rolled back if anything
        /// throws.
        /// </summary>
        private void ProcessSerialNumbers()
        {
            GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
            
            try
            {
                if (_snTempList?.Count > 0)
                {
                    EntityList<Entity> snTempEntityList = new EntityList<Entity>();                    
                    GlobalPM gpm = GlobalPM.Instance;
                    
                    foreach (var snTemp in _snTempList)
                    {
                        if (!string.IsNullOrWhiteSpace(snTemp.SerialNumber))
                        {
                            // A serial without an existing entity is created and gets a "Link
                            // SerialNumber to Product" audit tied to the entry's own
                            // ReceivingDetailId; an existing entity is added only once even if
                            // several entries refer to it.
                            SerialNumber sn = snTemp.SerialNumberEntity;                            
                            if (sn == null || sn.IsNullEntity)
                            {
                                sn = SerialNumber.Create(gpm.PersistenceManager, gpm.CompanyCode, snTemp.ProductId,
                                _receivingDoc.InvGroupId, snTemp.SerialNumber, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                snTempEntityList.Add(sn);                                

                                var saNew = POS2_5.Utilities.SerialNumberUtility.BuildSerialNumberAudit(gpm.PersistenceManager, gpm.CompanyCode, _receivingDoc.EmployeeId, _receivingDoc.InvGroupId,
                                    "Link SerialNumber to Product", string.Empty, sn, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                saNew.ReceivingDetailId = snTemp.ReceivingDetailId;
                                snTempEntityList.Add(saNew);
                            }
                            else
                            {
                                if (!snTempEntityList.Contains(sn))
                                {
                                    snTempEntityList.Add(sn);
                                }
                            }                            

                            // The serial is attached to the first receiving detail whose product
                            // matches, and gets a "Received" audit; a new serial therefore has two
                            // audit records.
                            ReceivingDetail rdF = _receivingDoc.ReceivingDetails.FirstOrDefault(f => f.ProductVendor.ProductId.Equals(snTemp.ProductId));                            
                            
                            if (rdF != null && !rdF.IsNullEntity)
                            {
                                sn.ReceivingDetailId = rdF.Id;
                                var saNew = POS2_5.Utilities.SerialNumberUtility.BuildSerialNumberAudit(gpm.PersistenceManager, gpm.CompanyCode, _receivingDoc.EmployeeId, _receivingDoc.InvGroupId,
                                    "Received", string.Empty, sn, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                saNew.ReceivingDetailId = rdF.Id;
                                snTempEntityList.Add(saNew);
                            }
                        }
                    }
                    // Nothing is saved when every entry had a blank serial, for example an empty
                    // list.
                    if (snTempEntityList.Count > 0)
                    {
                        var snResult = gpm.SaveEntitesSafely(snTempEntityList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);                        
                    }                    
                }
            }
            catch(Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                // The exception is logged and the checkpoint rolled back, and the error is not
                // passed to the caller, so the save handler still reports success.
                GlobalPM.Instance.RollbackCheckpoint();
            }
        }

        private void lblLocation_Click(object sender, EventArgs e)
        {

        }

        private void lblInvGroup_Click(object sender, EventArgs e)
        {

        }

        private void labelControl6_Click(object sender, EventArgs e)
        {

        }

        private void lblWorkstation_Click(object sender, EventArgs e)
        {

        }

        private void lblReceivingNum_Click(object sender, EventArgs e)
        {

        }

        private void lblReceivingNumVal_Click(object sender, EventArgs e)
        {

        }

        private void labelControl7_Click(object sender, EventArgs e)
        {

        }

        private void lblEmployee_Click(object sender, EventArgs e)
        {

        }

        private void labelControl1_Click(object sender, EventArgs e)
        {

        }

        private void lblVendorName_Click(object sender, EventArgs e)
        {

        }

        private void labelControl4_Click(object sender, EventArgs e)
        {

        }

        private void labelControl5_Click(object sender, EventArgs e)
        {

        }

        private void labelControl2_Click(object sender, EventArgs e)
        {

        }

        private void btnCreateNewProduct_Click(object sender, EventArgs e)
        {
            AddNewProduct();
        }
    }
}
