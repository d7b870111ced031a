/*
 * Covers several parts of the sales screen: showing and hiding item-grid columns, the manager
 * options menu, clearing records tied to transaction details, and printing or emailing the current
 * receipt. Printing and emailing first save the transaction as "Held" and go on only when that
 * save succeeds and `_transaction` has a database id. Detail cleanup reads related commissions,
 * spiffs and work order details from the persistence manager's cache. These are put in one entity
 * list ahead of the details themselves, so the children come before their parents. The methods
 * share `_transaction`, `_vm` and the global `GlobalPM.Instance` persistence manager.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Reports;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common.Utils;
using POS2_5.Enums;
using POS2_5.Reporting;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.Sales
{
    public partial class SalesScreen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Runs only for cart items with serial numbers enabled or enforced; otherwise it returns
        /// true without touching anything. It deletes every serial number audit row recorded
        /// against the detail's id and unlinks serial numbers from that detail. It returns false
        /// only when an exception is caught and logged. No save is issued here.
        /// </summary>
        private bool DeleteDetailSerialNumberActivity(TransactionDetail td, SimpleCartItemViewModel cartItem)
        {
            bool returnValue = true;
            if (cartItem.EnableSN || cartItem.EnforceSN)
            {
                try
                {
                    using (SerialNumberAuditService snas = new SerialNumberAuditService())
                    {
                        SerialNumberAuditSearchDTO searcher = new SerialNumberAuditSearchDTO(GlobalPM.Instance.CompanyCode);
                        searcher.TransactionDetailId = td.Id;
                        EntityList<SerialNumberAudit> ent = snas.SearchBy(GlobalPM.Instance.PersistenceManager, searcher,
                            EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        if (ent?.Count > 0)
                        {
                            // Drains the list from the front, taking and removing the first entry
                            // on each pass, so the loop ends when the count reaches zero.
                            while (ent.Count > 0)
                            {
                                SerialNumberAudit en = ent[0];
                                ent.RemoveAt(0);
                                en.Delete();
                            }
                        }
                    }
                    using (SerialNumberService sns = new SerialNumberService())
                    {
                        SerialNumberSearchDTO serialNumberSearchDTO = new SerialNumberSearchDTO();
                        serialNumberSearchDTO.TransactionDetailId = td.Id;
                        EntityList<SerialNumber> snl = sns.SearchBy(GlobalPM.Instance.PersistenceManager, serialNumberSearchDTO,
                            EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        if (snl?.Count > 0)
                        {
                            while (snl.Count > 0)
                            {
                                SerialNumber sn = snl[0];
                                snl.RemoveAt(0);
                                // Serial numbers are unlinked from the detail by nulling the
                                // foreign key rather than deleted, unlike the audit rows above.
                                sn.TransactionDetailId = null;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                    returnValue = false;
                }
            }
            return returnValue;
        }
        #region GRID VIEW
        /// <summary>
        /// Shows the grid's customization inside the field list tab instead of a floating form, and
        /// exposes the hide-column menu entry while it is open.
        /// </summary>
        private void gvItems_ShowCustomizationForm(object sender, EventArgs e)
        {
            hideColumnToolStripMenuItem.Visible = true;
            tabPageFieldList.PageVisible = true;
            xtraTabControl1.SelectedTabPage = tabPageFieldList;
            groupFieldList.ShowCustomizationForm(gvItems);
        }

        /// <summary>
        /// Hides the field list tab when the embedded group closes its customization.
        /// </summary>
        private void GroupFieldList_GroupClosed()
        {
            tabPageFieldList.PageVisible = false;
        }

        /// <summary>
        /// Only hides the menu entry; the field list tab stays visible until the group closes or
        /// the user leaves that tab.
        /// </summary>
        private void gvItems_HideCustomizationForm(object sender, EventArgs e)
        {
            hideColumnToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Finds the column under the context menu by taking the menu's screen location, converting
        /// it to grid client coordinates and hit-testing the view. For example, a menu at screen
        /// (500,300) over a grid whose origin is at screen (400,200) hit-tests at (100,100).
        /// </summary>
        private void hideColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ContextMenuStrip cms = contextMenuStrip1;
            Point columnPoint = cms.Bounds.Location;

            DevExpress.XtraGrid.GridControl control = cms.SourceControl as DevExpress.XtraGrid.GridControl;
            if (control != null)
            {
                Point controlPoint = control.PointToClient(columnPoint);
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)control.GetViewAt(controlPoint);
                if (view != null)
                {
                    GridHitInfo info = view.CalcHitInfo(controlPoint);
                    int rowHandleRow = info.RowHandle;
                    GridColumn col = info.Column;
                    // A click outside any column header or cell gives no column, and nothing is
                    // hidden.
                    if (col != null)
                    {
                        // Hide the column, cause that is where we right clicked
                        col.Visible = false;
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Requires the CAN_ACCESS_MANAGER_OPTIONS permission, which may be granted by override,
        /// then acts on the option chosen in the dialog. Only TillAdjust, CurrentDrawerTotal,
        /// VOIDTransaction and EmergencyExit lead to an action here. Exceptions are logged, not
        /// shown.
        /// </summary>
        private void btnManagerOptions_Click(object sender, EventArgs e)
        {
            try
            {
                if (GlobalPM.Instance.EmployeeHasPermissionWithOverride("CAN_ACCESS_MANAGER_OPTIONS"))
                {
                    using (Modern_ManagerOptions mm = new Modern_ManagerOptions(TransactionTypeEnum.Sale))
                    {
                        if (mm.ShowDialog() == DialogResult.OK)
                        {
                            switch (mm.Result)
                            {
                                case ManagerOptionEnums.TillAdjust:
                                    ProcessTillAdjustment();
                                    break;
                                case ManagerOptionEnums.SetOutOfStateTaxExempt:
                                    break;
                                case ManagerOptionEnums.ImportCounts:
                                    break;
                                case ManagerOptionEnums.CurrentDrawerTotal:
                                    ShowCurrentDrawerTotal();
                                    break;
                                case ManagerOptionEnums.MarkAsWholesale:
                                    break;
                                case ManagerOptionEnums.VOIDTransaction:
                                    // An id above zero means the transaction already exists in the
                                    // database. It is saved as held before being voided by id, and
                                    // the screen resets only when the void succeeds.
                                    if (_transaction.Id > 0)
                                    {
                                        SaveTransaction("Held");
                                        if (TransactionUtils.VoidTransaction(_transaction.Id, GlobalPM.Instance.CompanyLabel))
                                        {
                                            CreateTransactionAudit(_transaction.TransactionNumber + " Voided By " + GlobalPM.Instance.Employee.UserName);
                                            LoggingService.Instance.LogInfo(Name, "Successfully Voided:" + _transaction.TransactionNumber, GlobalPM.Instance.LoggingLevel);
                                            ResetForNext();
                                        }
                                        else
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show("Error voiding transaction", "ERROR VOIDING", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // An unsaved transaction has nothing in the database to
                                        // void, so it is abandoned in memory instead.
                                        AbandonTransaction();
                                        DevExpress.XtraEditors.XtraMessageBox.Show("Transaction Abandoned, it had not been saved to the database", "Transaction Abandoned", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        ResetForNext();
                                    }
                                    break;
                                case ManagerOptionEnums.EmergencyExit:
                                    LoggingService.Instance.LogInfo(Name, "Emergency Exit of Sales Called:" + _transaction.TransactionNumber, GlobalPM.Instance.LoggingLevel);

                                    // Discards every pending change held by the shared persistence
                                    // manager, not just this transaction's, before asking the host
                                    // to switch to the main menu.
                                    GlobalPM.Instance.PersistenceManager.RejectChanges();
                                    SendMessage?.Invoke(POS_ScreenChangeEnums.MainMenu, null);
                                    break;
                                case ManagerOptionEnums.RunZout:
                                    break;
                                case ManagerOptionEnums.RunXout:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Records the adjustment only when the type prompt closes with OK; a cancel records
        /// nothing.
        /// </summary>
        private static void ProcessTillAdjustment()
        {
            using (Modern_TillAdjustTypePrompt pf = new Modern_TillAdjustTypePrompt())
            {
                if (pf.ShowDialog() == DialogResult.OK)
                {
                    pf.RecordAdjustment();
                }
            }
        }
        /// <summary>
        /// Previews a drawer total only while the cart is empty; with items in the cart it does
        /// nothing. The Z-out view model is wrapped in a one-item list as the printout's data
        /// source.
        /// </summary>
        private void ShowCurrentDrawerTotal()
        {
            try
            {
                if (_vm.CartItems.Count == 0)
                {
                    ZoutProcessing zp = new ZoutProcessing();
                    ZoutViewModel zvm = zp.BuildZout();
                    CurrentDrawerPrintout cdp = new CurrentDrawerPrintout();
                    cdp.DataSource = new List<ZoutViewModel>() { zvm };
                    PrinterTools.ShowPreviewDialog(cdp, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }
        #region UI MAINTENANCE
        /// <summary>
        /// When moving to the products tab, loads the details of the focused row. The data source
        /// index is used so it lines up with `_vm.CartItems` even when the grid is sorted or
        /// filtered, and it is negative when no data row is focused.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page == xtraTabProducts)
            {
                int ix = gvItems.GetFocusedDataSourceRowIndex();
                if (ix >= 0)
                {
                    SetProductDetails(_vm.CartItems[ix]);
                }
            }
            // Leaving the field list tab also closes the grid customization hosted there.
            if (e.PrevPage == tabPageFieldList)
            {
                groupFieldList.HideCustomizationForm();
            }
        }
        #endregion

        /// <summary>
        /// Picks the quantity editor per row: the decimal editor for a SoCartItemViewModel with
        /// IsUOM true, and the integer editor for every other row, including rows of other types.
        /// </summary>
        private void gvItems_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column == colQuantity)
            {
                SoCartItemViewModel soItem = gvItems.GetRow(e.RowHandle) as SoCartItemViewModel;
                e.RepositoryItem = soItem?.IsUOM == true ? repoQtyDec : repoQtyInt;
            }
        }

        /// <summary>
        /// Loads the details along with their commissions, spiffs and work order details so the
        /// cache-only reads below can find those children. The children are then deleted together
        /// with `existingThatNeedDelete`. Children are matched by `detailIds`, not by the ids of
        /// the list being deleted.
        /// </summary>
        private void DeleteCreatedDetails(List<TransactionDetail> existingThatNeedDelete, List<long> detailIds)
        {
            RdbQuery q = new RdbQuery(typeof(TransactionDetail));
            // Above 100 details, one clause on the transaction id replaces a long IN list, at the
            // cost of loading all of the transaction's details. For example, 150 details use the
            // TransactionId clause, while 20 use an IN clause with 20 ids.
            if (existingThatNeedDelete.Count > 100)
            {
                q.AddClause(TransactionDetail.TransactionIdEntityColumn, EntityQueryOp.EQ, _transaction.Id);
            }
            else
            {
                q.AddClause(TransactionDetail.IdEntityColumn, EntityQueryOp.In, existingThatNeedDelete.Select(s => s.Id).ToList());
            }
            q.AddSpan(EntityRelations.TransactionDetail_TransactionCommission);
            q.AddSpan(EntityRelations.TransactionDetail_TransactionDetailSpiff);
            q.AddSpan(EntityRelations.TransactionDetail_WorkOrderDetail);
            var results = GlobalPM.Instance.GetEntities<TransactionDetail>(q, GlobalPM.Instance.GetQueryStrategy());
            var commissions = GlobalPM.Instance.PersistenceManager.GetEntities<TransactionCommission>(QueryStrategy.CacheOnly)?.Where(w => detailIds.Contains(w.TransactionDetailId));
            var detailSpiffs = GlobalPM.Instance.PersistenceManager.GetEntities<TransactionDetailSpiff>(QueryStrategy.CacheOnly)?.Where(w => detailIds.Contains(w.TransactionDetailId));
            // A work order detail with no detail id counts as 0 and matches only if `detailIds`
            // contains 0.
            var workorderDetails = GlobalPM.Instance.PersistenceManager.GetEntities<WorkOrderDetail>(QueryStrategy.CacheOnly)?.Where(w => detailIds.Contains(w.TransactionDetailId.GetValueOrDefault()));
            var theList = new EntityList<Entity>();
            // Children are added ahead of the details so the parent rows come last in the list
            // handed to the delete.
            theList.AddRange(commissions);
            theList.AddRange(detailSpiffs);
            theList.AddRange(workorderDetails);
            theList.AddRange(existingThatNeedDelete);
            TransactionDetailUtils.DeleteEntities(theList);
        }


        /// <summary>
        /// Builds, without deleting anything, the list of entities to remove for the given details:
        /// cached commissions and spiffs first, then the details. Only the cache is read, so
        /// children that were never loaded are not included.
        /// </summary>
        private static EntityList<Entity> SetEntitiesToRemove(List<TransactionDetail> itemsAdded)
        {
            var revocation = new EntityList<Entity>();
            var detailIds = itemsAdded.Select(s => s.Id)?.ToList();
            var commissions = GlobalPM.Instance.PersistenceManager.GetEntities<TransactionCommission>(QueryStrategy.CacheOnly)?.Where(w => detailIds.Contains(w.TransactionDetailId));
            var detailSpiffs = GlobalPM.Instance.PersistenceManager.GetEntities<TransactionDetailSpiff>(QueryStrategy.CacheOnly)?.Where(w => detailIds.Contains(w.TransactionDetailId));
            if (commissions.Count() > 0)
            {
                revocation.AddRange(commissions);
            }

            if (detailSpiffs.Count() > 0)
            {
                revocation.AddRange(detailSpiffs);
            }

            // Then add the transaction detail, but it should remove any children if there are added first
            revocation.AddRange(itemsAdded);
            return revocation;
        }
        #region FUNCTIONS
        /// <summary>
        /// Saves the transaction as held so the receipt printer can read it from the database by
        /// id. Printing is skipped if the save fails or no id was assigned, and elapsed print time
        /// is logged. Errors are logged only.
        /// </summary>
        private void btnPrintCurrent_Click(object sender, EventArgs e)
        {
            // We need to save this first to get a transaction on the database to print...
            try
            {
                if (SaveTransaction("Held"))
                    if (_transaction.Id > 0)
                    {
                        var stopwatch = Stopwatch.StartNew();
                        ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                        LoggingService.Instance.LogInfo(LogLineUtil.Timing("Print Current Sales Order Receipt", stopwatch.Elapsed), GlobalPM.Instance.LoggingLevel);
                    }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Requires a selected customer with an email address and a non-empty cart. Each failed
        /// check shows its own message and returns before anything is saved.
        /// </summary>
        private void btnEmailReceipt_Click(object sender, EventArgs e)
        {
            try
            {
                if (_vm.SelectedCustomer == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("No Customer has been selected!", "Missing Customer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (string.IsNullOrWhiteSpace(_vm.SelectedCustomer.Email))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Customer does not have an email specified!", "Missing Email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (_vm.CartItems.Count() == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("There are no items in the cart", "Cart i8s Empty", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // As with printing, the email is built only after a successful held save that
                // yields a database id.
                if (SaveTransaction("Held"))
                    if (_transaction.Id > 0)
                    {
                        TransactionViewModel item = null;
                        var transTenders = EntityTools.GetTransactionReceiptTenders(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.GetQueryStrategy(),
                            LoggingService.Instance, GlobalPM.Instance.ExCoreInfo)?.ToList();
                        var transCharges = transTenders?.Where(i => i.ReceiptCharges != null).SelectMany(i => i.ReceiptCharges.ToList()).ToList();

                        using (var ws = new viewTransactionFullDetailService())
                        {
                            var cashierName = _transaction.CashierEmployee.UserName;
                            var printerLayout = GlobalPM.Instance.GetPrinterLayoutByTransactionType(_transaction.TransactionTypeId);
                            // Builds a summary receipt model from the full-detail view rows for
                            // this one transaction id, using the first row as the header and all
                            // rows as the lines.
                            var results = ws.GetByTransactionIdList(GlobalPM.Instance.PersistenceManager, new List<long>() { _transaction.Id }, true, LoggingService.Instance, 
                                GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                            var viewTran = results.FirstOrDefault();
                            // The processed-by name comes from the employee list matched on the
                            // transaction's cashier id, and is empty when no employee matches.
                            var processedByName = GlobalPM.Instance.Employees.FirstOrDefault(f => f.EmployeeId.Equals(_transaction.Cashier))?.UserName ?? string.Empty;
                            item = new TransactionViewModel(viewTran, results.ToList(), processedByName,  printerLayout, isSummary: true, showDetail: false);
                            LoggingService.Instance.LogTrace("Tender Form", item.LogString, GlobalPM.Instance.LoggingLevel);
                        }
                        SendEmail(item);
                    }
            }
            catch (Exception ex)
            {
                // Unlike the print paths, email failures are shown to the user as well as logged.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        private void SendEmail(TransactionViewModel item)
        {
            ReceiptPrinterTools.EmailReceipt(item, EmailTypeEnum.Receipt, 
                EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        #endregion

        /// <summary>
        /// Background-worker form of the print-current action. It saves as held and prints by id,
        /// and when it finishes the completed handler restores the screen.
        /// </summary>
        private void bgwPrintCurrent_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                if (SaveTransaction("Held"))
                    if (_transaction.Id > 0)
                    {
                        var stopwatch = Stopwatch.StartNew();
                        ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                        LoggingService.Instance.LogInfo(LogLineUtil.Timing("Print Current Sales Order Receipt", stopwatch.Elapsed), GlobalPM.Instance.LoggingLevel);
                    }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// The work method catches its own exceptions, so this handler is where the progress
        /// indicator is hidden and the UI is re-enabled after a print, whether or not the print
        /// succeeded.
        /// </summary>
        private void bgwPrintCurrent_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            EnableUI(true);
        }
    }
}
