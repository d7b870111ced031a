/*
 * Loads the current inventory group's unprocessed defective items on a background worker, folds
 * them into one view model per extended SKU with a summed quantity, and binds that list to the
 * grid. The worker fills `_defective` off the UI thread and the completion handler wraps it into
 * `_vm.DefectiveProducts`, which the selection and send handlers then read. Selection lives on
 * each `DefectiveItemViewModel`'s `Selected` flag rather than on grid rows. Sending checks store
 * quantities, asks for a target warehouse, saves a transfer header, then saves items, quantity
 * changes, audits and processed flags together, previews a printout and reloads. A persistence
 * checkpoint wraps the send and is rolled back when a failure is flagged.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Utilities;
using RT_CoreUi.ReportPrintouts;
using RT_CoreUi.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.UserControls
{
    public partial class ManageDamagedOrDefective : XtraUserControl
    {
        /// <summary>
        /// Starts with a no-op handler, so the event can be raised without a null check even when
        /// nothing has subscribed.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        /// <summary>
        /// Holds `DefectiveProducts`, the list bound to the grid and walked by both the selection
        /// and send handlers; it is null until the first load completes.
        /// </summary>
        ManageDamagedOrDefectiveViewModel _vm;
        bool _selection;
        /// <summary>
        /// Rebuilt on the worker thread by each load and only handed to the binding in the
        /// completion handler, back on the UI thread.
        /// </summary>
        List<DamagedOrDefectiveViewModel> _defective;
        public ManageDamagedOrDefective()
        {
            InitializeComponent();

            // With one inventory group or none, the transfer and the select/deselect buttons are
            // hidden; adding defective products stays available.
            if (GlobalPM.Instance.CompanyInfo.InvGroups.Count() <= 1)
            {
                btnSendDefectiveToDistribution.Visible = false;
                btnSelectAll.Visible = false;
                btnDeselectAll.Visible = false;
            }

            _vm = new ManageDamagedOrDefectiveViewModel();
            // The panel is hidden again in the completion handler on both the success and the
            // error path.
            progressPanel1.Show();
            bgwGetDefective.RunWorkerAsync();

            gvDefectiveItems.ExpandAllGroups();
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls. It reads the defective-quantity view
        /// for the current group, then the DefectiveItem rows of that group not yet processed, and
        /// joins the two by ProductId into `_defective`.
        /// </summary>
        private void bgwGetDefective_DoWork(object sender, DoWorkEventArgs e)
        {
            using (viewGetDefectiveQtysService service = new viewGetDefectiveQtysService())
            {
                viewGetDefectiveQtysSearchDTO data = new viewGetDefectiveQtysSearchDTO() { InvGroupId = GlobalPM.Instance.InvGroupId };
                EntityList<viewGetDefectiveQtys> defectiveList =
                    service.SearchBy(GlobalPM.Instance.PersistenceManager, data, LoggingService.Instance,
                    GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                RdbQuery exportQuery = new RdbQuery(typeof(DefectiveItem));
                exportQuery.AddClause(DefectiveItem.ProcessedEntityColumn, EntityQueryOp.EQ, false);
                exportQuery.AddClause(DefectiveItem.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                // Loads each DefectiveItem's Product in the same query, alongside the item.
                exportQuery.AddSpan(RT2_5.Models.EntityRelations.Product_DefectiveItem);
                EntityList<DefectiveItem> defecs = GlobalPM.Instance.PersistenceManager.GetEntities<DefectiveItem>(exportQuery, GlobalPM.Instance.GetQueryStrategy());

                _defective = new List<DamagedOrDefectiveViewModel>();
                // Rows sharing an extended SKU collapse into one entry, built from the first row
                // of the group; the other rows of the group are not read.
                foreach (var item in defectiveList?.GroupBy(g => g.SkuExtended).ToList())
                {
                    var firstItem = item.FirstOrDefault();

                    DamagedOrDefectiveViewModel viewModel = new DamagedOrDefectiveViewModel(firstItem);
                    // The match is on ProductId, not on the extended SKU used for grouping.
                    var defItems = defecs.Where(i => i.ProductId.Equals(firstItem.ProductId))?.ToList();
                    foreach (var defItem in defItems ?? null)
                    {
                        viewModel.DefectiveItems.Add(new DefectiveItemViewModel(defItem));
                    }

                    // Products with no unprocessed defective items are left out. The shown
                    // quantity is the total of their items, e.g. items of 2 and 3 give 5.
                    if (viewModel.DefectiveItems.Count() > 0)
                    {
                        var qty = viewModel.DefectiveItems.Sum(o => o.Quantity);
                        viewModel.Quantity = qty;

                        _defective.Add(viewModel);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. On error it hides the panel, logs, shows the message and returns,
        /// so the grid keeps whatever list it had before.
        /// </summary>
        private void bgwGetDefective_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                progressPanel1.Hide();
                LoggingService.Instance.LogException(e.Error, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(e.Error.Message);
                return;
            }

            // Detaching first makes the binding source take up the new BindingList rather than the
            // list from the previous load.
            bsDefectiveDamaged.DataSource = null;
            _vm.DefectiveProducts = new BindingList<DamagedOrDefectiveViewModel>(_defective);
            bsDefectiveDamaged.DataSource = _vm.DefectiveProducts;
            gvDefectiveItems.RefreshData();
            progressPanel1.Hide();
        }

        /// <summary>
        /// Sends the selected defective quantities to another warehouse. The checkpoint begun here
        /// is rolled back at the end only if a failure was flagged and checkpointing is still
        /// active.
        /// </summary>
        private void btnSendDefectiveToDistribution_Click(object sender, EventArgs e)
        {
            var exCore = GlobalPM.Instance.ExCoreInfo;
            GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
            bool exceptionEncountered = false;

            try
            {
                EntityList<Entity> toSave = new EntityList<Entity>();
                // A product counts as selected when at least one of its defective items is ticked;
                // only the ticked items' quantities are sent later.
                var selected = _vm.DefectiveProducts.Where(i => i.DefectiveItems.Count(o => o.Selected) > 0);
                if (selected == null || selected.Count() == 0)
                {
                    XtraMessageBox.Show("You must select defective items to continue.");
                    return;
                }

                // Maps each selected ProductId to the extended SKU of its first entry, which is
                // the input the quantity-record check takes.
                Dictionary<long, string> productSkus = selected?.GroupBy(g => g.ProductId).ToDictionary(x => x.Key, y => y.FirstOrDefault().SkuExtended) ?? new Dictionary<long, string>();
                var qtyResult = InvStoreQtyUtil.RetrieveQuantityRecords(GlobalPM.Instance.PersistenceManager, productSkus,
                    GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                // When the check says not to continue, its warning is shown only if `Warn` is set;
                // either way nothing has been created yet.
                if (!qtyResult.ContinueOn)
                {
                    if (qtyResult.Warn)
                    {
                        XtraMessageBox.Show(qtyResult.WarningMessage);
                    }
                    return;
                }

                using (WarehouseSelection modal = new WarehouseSelection())
                {
                    // Cancelling the warehouse dialog ends the handler with nothing saved.
                    if (modal.ShowDialog() == DialogResult.OK)
                    {
                        var newInvGroup = modal.ResultingInvGroup;

                        // The reference number is built from the workstation's next sequence
                        // value, e.g. workstation name "W1" and value 10 give "DT-W1-10".
                        string rmaHexCode = string.Empty;
                        using (procNextTransferDefectiveSequenceService service = new procNextTransferDefectiveSequenceService())
                        {
                            procNextTransferDefectiveSequenceSearchDTO searchDto = new procNextTransferDefectiveSequenceSearchDTO() { WorkstationId = GlobalPM.Instance.Workstation.WorkstationId };
                            var seq = service.SearchBy(GlobalPM.Instance.PersistenceManager, searchDto, LoggingService.Instance,
                                    GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel)?.FirstOrDefault();

                            rmaHexCode = seq.NextId?.ToString();
                        }

                        var recievingDocumentReferenceNumber = "DT-" + GlobalPM.Instance.Workstation.WorkstationName + "-" + rmaHexCode;
                        var transferDoc = TransferDefective.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                            GlobalPM.Instance.InvGroupId, newInvGroup.InvGroupId, GlobalPM.Instance.Employee.EmployeeId, recievingDocumentReferenceNumber,
                            LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                        toSave.Add(transferDoc);
                        // The transfer header is saved on its own, before any item; its Id is then
                        // given to every transfer item and printout row.
                        var saveResult = GlobalPM.Instance.SaveEntitesSafely(toSave, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                        if (saveResult.SaveResult != null && saveResult.SaveResult.Ok)
                        {
                            // Emptied so that the second save holds only the per-product entities
                            // gathered below.
                            toSave.Clear();

                            List<TransferDefectiveViewModel> toPrint = new List<TransferDefectiveViewModel>();
                            foreach (var item in selected?.ToList() ?? null)
                            {
                                var selectedItems = item.DefectiveItems.Where(i => i.Selected);
                                TransferDefectiveViewModel newVm = new TransferDefectiveViewModel(item, newInvGroup, new InvGroupViewModel(GlobalPM.Instance.InvGroup, LoggingService.Instance, GlobalPM.Instance.LoggingLevel), GlobalPM.Instance.Employee.UserName, recievingDocumentReferenceNumber, transferDoc.Id);
                                // Only ticked items count, e.g. items of 2 and 3 with just the
                                // first ticked give 2.
                                decimal qty = selectedItems.Sum(i => i.Quantity);
                                newVm.Quantity = qty;
                                toPrint.Add(newVm);

                                // Created with quantity 0; a quantity is written onto it only when
                                // the store's defective stock covers the amount being sent.
                                var transferItem = TransferDefectiveItem.Create(GlobalPM.Instance.PersistenceManager, transferDoc.Id, item.ProductId, 0,
                                    item.Comment, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                                var qtyRecord = EntityTools.GetInvStoreQty(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), item.ProductId, GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                // With no store quantity record for this product, a new one with
                                // zero quantities is created, so the code below always has a
                                // record and a product to read.
                                if(qtyRecord == null || qtyRecord.IsNullEntity)
                                {
                                    qtyRecord = InvStoreQtyUtil.CreateStoreQuantity(GlobalPM.Instance.PersistenceManager,
                                        exCore.CompanyCode, exCore.InvGroupId, item.ProductId, item.SkuExtended, 0, 0, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                }
                                var prod = qtyRecord.Product;
                                InvStoreQtyAudit audit = null;
                                // UOM products move the decimal `UOMDefectiveQty`; other products
                                // move whole units of `DeffectiveQuantity`.
                                if (prod.IsUOM)
                                {
                                    audit = EntityTools.CreateUOMQuantityAuditRecord(GlobalPM.Instance.PersistenceManager,
                                        GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId, item.InvStoreQtyId, item.ProductId,
                                        GlobalPM.Instance.Workstation.WorkstationId, GlobalPM.Instance.Employee.EmployeeId, null,
                                        qty, qtyRecord.UOMDefectiveQty, false, 2, 17, "Transfer Defective",
                                        prod?.AverageCost ?? 0m, prod?.Price ?? 0m,
                                        LoggingService.Instance, exCore.LoggingLevel);

                                    // If defective stock covers the amount, it is reduced and the
                                    // transfer item carries the amount, e.g. 5 in stock and 2 sent
                                    // leave 3 with UOMQty 2. Otherwise stock is set to 0 and the
                                    // item keeps 0, e.g. 1 in stock and 2 sent.
                                    if (qtyRecord.UOMDefectiveQty > 0 && qtyRecord.UOMDefectiveQty >= qty)
                                    {
                                        qtyRecord.UOMDefectiveQty -= qty;
                                        transferItem.UOMQty = qty;
                                        transferItem.IsUOM = true;
                                    }
                                    else
                                    {
                                        qtyRecord.UOMDefectiveQty = 0;
                                    }
                                }
                                else
                                {
                                    // Drops the fraction instead of rounding, e.g. 2.7 becomes 2;
                                    // this whole number is used both for the audit and for the
                                    // stock check.
                                    var qtyAdjusted = (int)RT2_5.Models.Utilities.DecimalTools.Truncate(qty, 0);
                                    audit = EntityTools.CreateQuantityAuditRecord(GlobalPM.Instance.PersistenceManager,
                                        GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId, item.InvStoreQtyId, item.ProductId,
                                        GlobalPM.Instance.Workstation.WorkstationId, GlobalPM.Instance.Employee.EmployeeId, null,
                                        qtyAdjusted, qtyRecord.DeffectiveQuantity, false, 2, 17, "Transfer Defective",
                                        prod?.AverageCost ?? 0m, prod?.Price ?? 0m,
                                        LoggingService.Instance, exCore.LoggingLevel);

                                    // The same rule as the UOM branch, applied to the truncated
                                    // whole-unit amount.
                                    if (qtyRecord.DeffectiveQuantity > 0 && qtyRecord.DeffectiveQuantity >= qtyAdjusted)
                                    {
                                        qtyRecord.DeffectiveQuantity -= qtyAdjusted;
                                        transferItem.Quantity = qtyAdjusted;
                                        transferItem.IsUOM = false;
                                    }
                                    else
                                    {
                                        qtyRecord.DeffectiveQuantity = 0;
                                    }
                                }

                                toSave.Add(transferItem);
                                toSave.Add(qtyRecord);
                                toSave.Add(audit);

                                // Marking each ticked item as processed keeps it out of the next
                                // load, whose query asks for Processed equal to false.
                                foreach (var sel in selectedItems?.ToList() ?? null)
                                {
                                    var selItem = sel.GetDefectiveItemEntity();
                                    if (selItem != null && !selItem.IsNullEntity)
                                    {
                                        selItem.Processed = true;
                                        toSave.Add(selItem);
                                    }
                                }
                            }

                            // A single save covers every transfer item, quantity record, audit and
                            // processed flag gathered in the loop.
                            var finalSave = GlobalPM.Instance.SaveEntitesSafely(toSave, LoggingService.Instance, exCore.LoggingLevel);

                            if (finalSave.SaveResult != null && finalSave.SaveResult.Ok)
                            {
                                // Drops cached quantities so later reads see the reduced defective
                                // stock.
                                GlobalPM.Instance.RemoveQuantitiesFromCache();

                                TransferDefectivePrintout tdp = new TransferDefectivePrintout();
                                tdp.DataSource = toPrint;
                                PrinterTools.ShowPreviewDialog(tdp, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                // Reloads the grid, so items just sent disappear.
                                bgwGetDefective.RunWorkerAsync();
                            }
                            else
                            {
                                exceptionEncountered = true;
                                XtraMessageBox.Show("Issue Creating TransferDefective Document");
                            }
                        }
                        else
                        {
                            exceptionEncountered = true;
                            XtraMessageBox.Show("Issue Creating TransferDefective Document");
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                exceptionEncountered = true;
                XtraMessageBox.Show(ex.Message);
                LoggingService.Instance.LogException(ex, exCore, true);
            }

            // Flagged failures come from either save being rejected or from an exception caught
            // above.
            if (exceptionEncountered)
            {
                if (GlobalPM.Instance.PersistenceManager.IsCheckpointing)
                {
                    GlobalPM.Instance.PersistenceManager.RollbackCheckpoint();
                }
            }
        }

        /// <summary>
        /// Reloads only after the dialog returns OK, and only when no load is already running,
        /// since a BackgroundWorker cannot be started again while busy.
        /// </summary>
        private void btnAddDefective_Click(object sender, EventArgs e)
        {
            using (AddDefectiveOrDamagedProducts modal = new AddDefectiveOrDamagedProducts())
            {
                if (modal.ShowDialog() == DialogResult.OK)
                {
                    if (!bgwGetDefective.IsBusy)
                    {
                        progressPanel1.Show();
                        bgwGetDefective.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Grid updates are suspended while every flag changes, so the views refresh once at the
        /// end; both buttons stay disabled meanwhile.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                gvDefectiveItems.BeginDataUpdate();
                gvDetails.BeginDataUpdate();
                btnSelectAll.Enabled = false;
                btnDeselectAll.Enabled = false;

                SetSelection(true);

                gvDefectiveItems.EndDataUpdate();
                gvDetails.EndDataUpdate();
                btnDeselectAll.Enabled = true;
                btnSelectAll.Enabled = true;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors Select All, clearing every flag instead of setting it.
        /// </summary>
        private void btnDeselectAll_Click(object sender, EventArgs e)
        {
            try
            {
                gvDefectiveItems.BeginDataUpdate();
                gvDetails.BeginDataUpdate();
                btnSelectAll.Enabled = false;
                btnDeselectAll.Enabled = false;

                SetSelection(false);

                gvDefectiveItems.EndDataUpdate();
                gvDetails.EndDataUpdate();
                btnDeselectAll.Enabled = true;
                btnSelectAll.Enabled = true;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets `Selected` on every defective item of every product, so Select All or Deselect All
        /// reaches items the user has not expanded. Null items are skipped, and exceptions are only
        /// logged, without any message to the user.
        /// </summary>
        private void SetSelection(bool selected)
        {
            try
            {
                for (int i = 0; i < _vm.DefectiveProducts.Count; i++)
                {
                    for (int n = 0; n < _vm.DefectiveProducts[i].DefectiveItems.Count; n++)
                    {
                        var item = _vm.DefectiveProducts[i].DefectiveItems[n];
                        if (item != null)
                        {
                            item.Selected = selected;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwDoStuff_DoWork(object sender, DoWorkEventArgs e)
        {
            SetSelection(_selection);
        }

        private void bgwDoStuff_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Shows the column customization list inside the side panel's `groupFieldList` group
        /// instead of the grid's own customization form.
        /// </summary>
        private void gvDefectiveItems_ShowCustomizationForm(object sender, System.EventArgs e)
        {
            groupFieldList.ShowCustomizationForm(gvDefectiveItems, 250);
        }
    }
}
