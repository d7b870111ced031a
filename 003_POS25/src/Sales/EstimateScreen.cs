/*
 * Handles user actions on the estimate screen's cart grid and its side buttons. The shared
 * _vm.CartItems list is indexed by the grid's focused data-source row index. Discount edits are
 * vetoed in the Changing handlers for non-discount or return items. The Changed handlers apply
 * accepted edits through ApplyDiscountResult, then refresh the grid, recalculate totals and post
 * the editor. Leaving by logout or main menu saves the splitter position and grid layouts before
 * handing control away; the main-menu path first asks whether to hold or abandon a non-empty cart.
 * Many handlers catch exceptions and log them through LoggingService instead of letting them reach
 * the UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common;
using POS2_5.Enums;
using POS2_5.InformationForms;
using POS2_5.Prompts;
using POS2_5.Properties;
using POS2_5.UserControls;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi;
using RT_CoreUi.Forms;
using RT_CoreUi.RtSchedulingClasses;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT_CoreUi.ViewModels;
using DevExpress.XtraBars;

namespace POS2_5.Sales
{
    public partial class EstimateScreen : XtraUserControl
    {
        /// <summary>
        /// Runs before a discount-percent edit commits. Setting e.Cancel rejects the typed value,
        /// so non-discount and return items keep their current discount. The focused data-source
        /// index is used directly as an index into _vm.CartItems, so grid rows and cart entries
        /// must stay in the same order.
        /// </summary>
        private void repositoryItemDiscountPercent_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                // GetFocusedDataSourceRowIndex gives the index in the bound list, not a visible
                // row handle, so it still points at the right cart item when the grid is sorted.
                // With no focused row it is negative, the indexer throws, and the catch logs it
                // without cancelling the edit.
                var focusedIndex = gvItems.GetFocusedDataSourceRowIndex();

                var item = _vm.CartItems[focusedIndex];

                if (item.IsNonDiscount || item.IsReturnItem)
                    e.Cancel = true;
            }
            catch(Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Same veto as the percent column, applied to the discount-amount column.
        /// </summary>
        private void repositoryItemDiscountAmount_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                var focusedIndex = gvItems.GetFocusedDataSourceRowIndex();

                var item = _vm.CartItems[focusedIndex];

                if (item.IsNonDiscount || item.IsReturnItem)
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Applies a committed discount amount to the focused cart item. The outer try/finally
        /// makes the grid refresh, totals recalculation and editor post run even when the item is
        /// skipped or an exception is logged by the inner catch.
        /// </summary>
        private void repositoryItemDiscountAmount_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    var focusedIndex = gvItems.GetFocusedDataSourceRowIndex();

                    var item = _vm.CartItems[focusedIndex];

                    // Repeats the Changing guard, so ApplyDiscountResult is never reached for
                    // non-discount or return items.
                    if (!item.IsNonDiscount && !item.IsReturnItem)
                    {
                        // A direct cast throws for any sender that is not a SpinEdit, and the
                        // inner catch logs that. The null check below only covers a null sender.
                        var txtEdit = (DevExpress.XtraEditors.SpinEdit)sender;

                        if (txtEdit != null)
                        {
                            decimal discount;
                            // A null EditValue becomes a null string through ?., so TryParse
                            // returns false and the item is left untouched. Parsing uses the
                            // current culture.
                            if (decimal.TryParse(txtEdit.EditValue?.ToString(), out discount))
                            {
                                // The raw amount is stored on the item first and then passed again
                                // as SelectedDiscount. The request is flagged as a non-percent
                                // discount with ApplyRow true and ApplyToAll false.
                                item.DiscountAmount = discount;
                                //compute for discount if needed

                                ApplyDiscountResult(item,
                                    new DiscountPromptResult
                                    {
                                        ApplyRow = true,
                                        ApplyToAll = false,
                                        IsPercent = false,
                                        Selected = false,
                                        SelectedDiscount = item.DiscountAmount
                                    });
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                }
            }
            finally
            {
                // RefreshData makes the grid reread the cart values changed above before
                // RecalculateTotals runs. PostEditor then pushes the active editor's value into
                // the row.
                gvItems.RefreshData();
                RecalculateTotals();
                gvItems.PostEditor();
            }
        }

        /// <summary>
        /// Percent counterpart of the amount handler. The parsed value is stored in DiscountPercent
        /// and sent with IsPercent true; otherwise the flow and the finally block are the same.
        /// </summary>
        private void repositoryItemDiscountPercent_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    var focusedIndex = gvItems.GetFocusedDataSourceRowIndex();

                    var item = _vm.CartItems[focusedIndex];

                    if (!item.IsNonDiscount && !item.IsReturnItem)
                    {
                        var txtEdit = (DevExpress.XtraEditors.SpinEdit)sender;

                        if (txtEdit != null)
                        {
                            decimal discount;
                            // As with the amount editor, a null or unparsable value skips the
                            // update but still triggers the refresh and recalculation in the
                            // finally block.
                            if (decimal.TryParse(txtEdit.EditValue?.ToString(), out discount))
                            {
                                item.DiscountPercent = discount;
                                //compute for discount if needed

                                ApplyDiscountResult(item,
                                    new DiscountPromptResult
                                    {
                                        ApplyRow = true,
                                        ApplyToAll = false,
                                        IsPercent = true,
                                        Selected = false,
                                        SelectedDiscount = item.DiscountPercent
                                    });
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                }
            }
            finally
            {
                gvItems.RefreshData();
                RecalculateTotals();
                gvItems.PostEditor();
            }
        }

        /// <summary>
        /// Opens the notes prompt for the focused line. The maximum length passed in is read from
        /// the Notes column definition, so the prompt knows how much text the column can hold.
        /// </summary>
        private void repositoryItemMemoEdit1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                var focusedIndex = gvItems.GetFocusedDataSourceRowIndex();

                // A negative index means no row is focused, so nothing opens.
                if (focusedIndex > -1)
                {
                    var item = _vm.CartItems[focusedIndex];

                    using (var prompt = new LineItemNotesPrompt(item.Notes,
                        EntityServices.Utilities.PmUtilities.GetStringFieldLength(TransactionDetailDataRow.NotesEntityColumn)))
                    {
                        if (prompt.ShowDialog() == DialogResult.OK)
                        {
                            prompt.SetFontFamily(lblTransactionNum.Font.Name);
                            // Notes change only on OK; cancelling keeps the existing text.
                            item.Notes = prompt.EnteredNote;

                            // An audit entry is written only once the transaction has a positive
                            // Id. A transaction that is not yet saved keeps the note on the item
                            // alone.
                            if (_transaction.Id > 0)
                            {
                                CreateTransactionAudit("Note Added to " + item.FullProductDescription + ": " + item.Notes, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Loads the audits of the saved transaction, wraps each one in a TransactionAuditViewModel
        /// and shows them in ManageTransactionAudits. Nothing happens while _transaction is null or
        /// its Id is not positive.
        /// </summary>
        private void ShowTransactionAudits()
        {
            try
            {
                // When _transaction is null, the lifted comparison of a null Id with 0 is false,
                // so this also covers the null case.
                if (_transaction?.Id > 0)
                {
                    var audits = EntityServices.Utilities.EntityTools.GetTransactionAudits(
                    GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.GetQueryStrategy(),
                    _transaction.Id, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);


                    var auditList = new List<EntityServices.ViewModels.TransactionAuditViewModel>();

                    // With no audits the user sees a message and the method returns before
                    // building the list or opening the dialog.
                    if (audits.Count == 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("No Audits are available");
                        return;
                    }

                    foreach (var audit in audits?.ToList())
                    {
                        auditList.Add(new EntityServices.ViewModels.TransactionAuditViewModel(audit));
                    }

                    using (var prompt = new ManageTransactionAudits(auditList, GlobalPM.Instance.PersistenceManager))
                    {
                        if (prompt.ShowDialog() == DialogResult.OK)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

        }

        private void navbarItemViewTransactionAudits_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowTransactionAudits();
        }

        /// <summary>
        /// Colors discount cells red when their value is above zero. Otherwise the cell reuses the
        /// description column's cell color so it matches the rest of the row. A null cell value
        /// converts to 0 and gets the normal color; for example 2.50 turns red and 0 does not.
        /// </summary>
        private void gvItems_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (view != null)
            {
                // Columns are matched by FieldName, so the rule follows these columns wherever
                // they are placed in the layout.
                if (e.Column.FieldName == colDiscountAmount.FieldName || e.Column.FieldName == colDiscountPercent.FieldName)
                {
                    decimal discount = Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, e.Column));
                    if (discount>0)
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        e.Appearance.ForeColor = colFullProductDescription.AppearanceCell.ForeColor;
                    }
                
                }
            }
        }


        /// <summary>
        /// Opens the column customization window for gvItems. Layout changes made there are saved
        /// on logout only when _canEditLayout is true, and on the main-menu path without that
        /// check.
        /// </summary>
        private void navbarItemEditGridLayout_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            gvItems.ShowCustomization();
        }

        private void btnEditEmployee_Click(object sender, EventArgs e)
        {

        }


        private void btnAddEmployee_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Logout runs in a fixed order: show progress, disconnect the pole display if the second
        /// screen is enabled, save the splitter position and, if allowed, the grid layout, then
        /// call Logout. There is no try/catch here, so an exception in any step skips Logout and
        /// leaves the progress panel shown.
        /// </summary>
        private void btnLogout_Click(object sender, EventArgs e)
        {
            progressStatus.Description = "Logging Out...";

            progressStatus.Show();

            if (_enableSecondScreenDisplay == true)
            {
                UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.Disconnect, null);
            }

            SaveSplitterPosition();

            if (_canEditLayout == true)
            {
                LayoutsManager.SaveSalesScreenLayout(GlobalPM.Instance.PersistenceManager, gvItems, gvItems.Name,
                    GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }

            Logout();

            progressStatus.Hide();
        }

        /// <summary>
        /// Returns to the main menu. With items in the cart, the user chooses Hold or Abandon, and
        /// cancelling the prompt hides progress and keeps the screen open. An empty cart is
        /// abandoned without asking.
        /// </summary>
        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            progressStatus.Description = "Checking transaction status...";

            progressStatus.Show();
            try
            {
                if (_vm.CartItems.Count() > 0)
                {
                    // The prompt is told whether the transaction is unsaved, which is marked by a
                    // negative Id.
                    using (var prompt = new LeaveModernSalesPrompt(_transaction.Id < 0))
                    {
                        if (prompt.ShowDialog() == DialogResult.OK)
                        {
                            // If the prompt returns OK with a result other than Hold or Abandon,
                            // neither branch runs and the method still continues to the main menu.
                            if (prompt.SelectedResult == LeaveModernSalesResultEnum.Hold)
                            {
                                _exitToMainMenu = true;
                                Hold(true);
                            }
                            else if (prompt.SelectedResult == LeaveModernSalesResultEnum.Abandon)
                            {
                                AbandonTransaction();
                            }
                        }
                        else
                        {
                            progressStatus.Hide();
                            return;
                        }
                    }
                }
                else
                {
                    AbandonTransaction();
                }

                if (_enableSecondScreenDisplay == true)
                {
                    UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.Disconnect, null);
                }

                SaveSplitterPosition();

                // Each child control is saved only when its field is non-null; controls that were
                // never created are skipped.
                _transactionList?.SaveEmployeeLayout();
                _ucProductCatalog?.SaveEmployeeLayout();
                _ucStoreInventory?.SaveEmployeeLayout();

                // Unlike logout, the sales grid layout is saved here without checking
                // _canEditLayout.
                LayoutsManager.SaveSalesScreenLayout(GlobalPM.Instance.PersistenceManager, gvItems, gvItems.Name,
                    GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                // The screen change is raised last, after all state is saved. An exception in any
                // earlier step is logged and skips this call, so the user stays on the sales
                // screen.
                SendMessage?.Invoke(POS_ScreenChangeEnums.MainMenu, null);
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            progressStatus.Hide();
        }

        /// <summary>
        /// Saves the workstation alone, only when its row is marked Modified. An unchanged
        /// workstation costs no database write.
        /// </summary>
        private void SaveSplitterPosition()
        {
            if (GlobalPM.Instance.Workstation.RowState == System.Data.DataRowState.Modified)
                GlobalPM.Instance.SaveEntities_NoRejectChanges(new EntityList<Entity> { GlobalPM.Instance.Workstation }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
        }

        private void lblSecurityGroup_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds one timer interval per tick to the clocked-in time and shows the total. The timer
        /// is stopped first and restarted only while the cashier is clocked in, so the count
        /// freezes after clock-out. For example, with a 1000 ms interval, 3905 seconds of ticks
        /// show as "1 hours 5 minutes 5 seconds".
        /// </summary>
        private void timerClockedIn_Tick(object sender, EventArgs e)
        {
            try
            {
                timerClockedIn.Stop();

                // The five-argument TimeSpan constructor takes days, hours, minutes, seconds and
                // milliseconds, so the timer Interval is read as milliseconds.
                var val = new System.TimeSpan(0, 0, 0, 0, timerClockedIn.Interval);

                _clockedInTimeSpan = _clockedInTimeSpan.Add(val);

                // The %h, %m and %s specifiers print the hours, minutes and seconds components of
                // the TimeSpan, not total values.
                var timeval = string.Format("{0:%h} hours {0:%m} minutes {0:%s} seconds", _clockedInTimeSpan);

                lblTodaysHours.Text = timeval;

                if (GlobalPM.Instance.CurrentCashier.IsClockedIn)
                {
                    timerClockedIn.Start();
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// On-hand quantities are enforced for every InvManagementOption value except 2.
        /// </summary>
        private bool EnforceOnHand
        {
            get { return !(GlobalPM.Instance.CompanyInfo.InvManagementOption == 2); }
        }

        /// <summary>
        /// Shows stock per store for the focused cart item. Non-inventory items get a message
        /// instead of the dialog.
        /// </summary>
        private void btnShowAllStores_Click(object sender, EventArgs e)
        {
            try
            {
                var selectedRowId = gvItems.GetFocusedDataSourceRowIndex();

                // If CartItems is null, Count is null and the comparison is false, so a null cart
                // and an out-of-range index are both rejected here.
                if (selectedRowId >= 0 && selectedRowId < _vm.CartItems?.Count)
                {
                    var vm = _vm.CartItems[selectedRowId];
                    if (vm.IsNonInventory)
                    {
                        MessageBox.Show("Item is marked as Non Inventory.");
                    }
                    else
                    {
                        // The cart item's Id is passed as the product id; a value of 0 or below
                        // opens nothing.
                        var prodId = vm?.Id ?? 0;

                        if (prodId > 0)
                        {
                            using (var prompt = new POS2_5.Prompts.StoreQuantitiesForProduct(prodId))
                            {
                                prompt.ShowDialog();
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

        }

        /// <summary>
        /// An AR payment needs a selected customer whose AREnabled flag is set. Each missing
        /// condition gets its own message, checked in that order, before AddArPayment runs.
        /// </summary>
        private void btnAddARPayment_Click(object sender, EventArgs e)
        {
            if (_vm.SelectedCustomer == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("A Customer Is Required to add an AR Payment");
            }
            else if (!_vm.SelectedCustomer.AREnabled)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Selected Customer is not set up to allow AR Financing");
            }
            else
                AddArPayment();
        }

        private void btnGiftCardOptions_Click(object sender, EventArgs e)
        {
            ProcessPrePaidOptions();
        }

        /// <summary>
        /// Public hook for confirming removal of a cart item. It returns true only when the user
        /// does not answer No.
        /// </summary>
        public bool AllowRemoval(SimpleCartItemViewModel item)
        {
            return RemoveItemPrompt(item);
        }

        private static bool RemoveItemPrompt(SimpleCartItemViewModel item)
        {
            bool ret;
            {
                // The box offers only Yes and No, so any result other than No counts as confirming
                // the removal.
                if (XtraMessageBox.Show("Remove Product from cart: " + item.FullProductDescription + "?", "Confirm deletion",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Opens the comments form for the saved transaction. Only the entities the form reports as
        /// added or updated after OK are saved. Cancelling leaves the list empty, so nothing is
        /// written.
        /// </summary>
        private void ShowComments()
        {
            try
            {
                if (_transaction?.Id > 0)
                {
                    var changedEntities = new EntityList<Entity>();

                    using (var prompt = new CommentsForm())
                    {
                        prompt.LoadByTransaction(_transaction.Id);

                        if (prompt.ShowDialog() == DialogResult.OK)
                        {
                            changedEntities = prompt.GetAddedOrUpdatedEntities();
                        }
                    }

                    if (changedEntities?.Count > 0)
                    {
                        var saveRes = GlobalPM.Instance.SaveEntitesSafely(changedEntities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// async void event handler. If the transaction has not been created yet, it is saved first
        /// with its current status, or "Held" when that status is null, so the comments form has a
        /// saved transaction to load. Because the save is awaited, ShowComments runs only after it
        /// finishes.
        /// </summary>
        private async void hyperlinkComments_Click(object sender, EventArgs e)
        {
            if (_vm.TransactionCreated == false)
            {
                await SaveTransactionAsync(_transaction.TransactionStatus ?? "Held");
            }
            ShowComments();
        }

        /// <summary>
        /// Opens the scheduling calendar in full-week view for the focused employee. The row handle
        /// is first checked for -1, then turned into a data-source index and bounds-checked against
        /// _employees.
        /// </summary>
        private void btnViewScheduleEmployee_Click(object sender, EventArgs e)
        {
            try
            {
                var focusRowHandle = gvEmployees.FocusedRowHandle;

                if (focusRowHandle > -1)
                {
                    var focusRow = gvEmployees.GetDataSourceRowIndex(focusRowHandle);

                    if (focusRow > -1 && focusRow < _employees.Count)
                    {
                        var empVm = _employees[focusRow];

                        var gpm = GlobalPM.Instance;
                        using (var prompt = new RtScheduleCalendarForm(gpm.PersistenceManager, gpm.CompanyCode, LoggingService.Instance, gpm.ExCoreInfo))
                        {
                            prompt.SetLogo(Resources.Logo_Tray);
                            // When the company settings leave the working hours null, the calendar
                            // falls back to 9 to 21.
                            var startHour = GlobalPM.Instance.CompanyInfo.SchedulerWorkingHoursStart ?? 9;
                            var endHour = GlobalPM.Instance.CompanyInfo.SchedulerWorkingHoursEnd ?? 21;

                            prompt.SetWorkingHours(startHour, endHour, true);
                            prompt.SetEmployeeId(empVm.EmployeeId);
                            prompt.SetViewType(DevExpress.XtraScheduler.SchedulerViewType.FullWeek);

                            var woList = new List<GeneralLookupViewModel>();
                            // Reads every work order of the current company and passes them to the
                            // calendar as id/number lookup pairs through SetWorkOrderInfo.
                            using (var svc = new viewWorkOrderLiteService())
                            {
                                var query = new RdbQuery(typeof(viewWorkOrderLite));

                                query.AddClause(viewWorkOrderLiteDataRow.CompanyCodeEntityColumn,
                                    EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);

                                var results = svc.ToEntityList(gpm.PersistenceManager, LoggingService.Instance, query,
                                    gpm.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                                foreach (var wo in results)
                                {
                                    woList.Add(new GeneralLookupViewModel(wo.WorkOrderId, wo.WorkOrderNum));
                                }
                            }

                            prompt.SetWorkOrderInfo(woList);
                            if (prompt.ShowDialog() == DialogResult.OK)
                            {

                            }

                        }
                    }
                }
            }
            catch(Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

        }

        /// <summary>
        /// Copies the focused row's LineItemCustomerCode to every cart item marked Selected and to
        /// each of its transaction details. Changes are saved only once the transaction exists. The
        /// focused row itself changes only if it is also selected.
        /// </summary>
        private void cmsCustomerSetSelected_Click(object sender, EventArgs e)
        {
            var sw = Stopwatch.StartNew();

            try
            {
                var selectedRowId = gvItems.GetFocusedDataSourceRowIndex();

                if (selectedRowId > -1 && selectedRowId < _vm.CartItems.Count)
                {
                    var fromItem = _vm.CartItems[selectedRowId];

                    var selectedItems = _vm?.CartItems.Where(w => w.Selected).ToList();

                    foreach (var itemVm in selectedItems)
                    {
                        itemVm.LineItemCustomerCode = fromItem.LineItemCustomerCode;

                        foreach (var detail in itemVm.TransactionDetails)
                        {
                            detail.LineItemCustomerCode = fromItem.LineItemCustomerCode;
                        }
                    }

                    // Before the transaction is created, the new codes stay in memory on the view
                    // models and details.
                    if (_vm.TransactionCreated)
                    {
                        var res = GlobalPM.Instance.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            // Runs after the catch, so the grid shows any changes already made even when an
            // exception was logged. The timing trace is written in every case.
            gvItems.RefreshData();

            EntityServices.Services.LoggingService.Instance.LogTrace(_logPrepend, LogLineUtil.Timing("Set Selected To Customer", ref sw), GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Splits the focused line into two. SplitQuantity details are taken from the end of its
        /// TransactionDetails and moved to a copy of the item that is appended to the cart. Both
        /// quantities are then reset to their detail counts. For example, a line with five details
        /// split by 2 leaves 3 on the original line and 2 on the new one.
        /// </summary>
        private void splitQuantityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var focusedRowHandle = gvItems.GetFocusedDataSourceRowIndex();
                if (focusedRowHandle > -1)
                {
                    var product = _vm.CartItems[focusedRowHandle];

                    if (product != null)
                    {
                        var orgQty = product.Quantity;

                        using (var prompt = new SalesQtySplitPrompt(orgQty))
                        {
                            if (prompt.ShowDialog() == DialogResult.OK)
                            {
                                var newQty = prompt.SplitQuantity;

                                // The split must fall strictly between 0 and the original
                                // quantity, so neither line is left empty.
                                if (newQty > 0 && newQty < orgQty)
                                {
                                    var detailsToRemove = new List<RT2_5.Models.TransactionDetail>();
                                    for (int i = 0; i < newQty; i++)
                                    {
                                        // LastOrDefault takes details from the end of the list,
                                        // one at a time, so the newest-positioned details move to
                                        // the new line.
                                        var detail = product.TransactionDetails.LastOrDefault();

                                        detailsToRemove.Add(detail);
                                        product.TransactionDetails.Remove(detail);
                                    }

                                    var idsRemoved = detailsToRemove.Select(s => s.Id).ToList();

                                    var newCartItem = product.CopyVMDataAsNew();
                                    newCartItem.TransactionDetails.AddRange(detailsToRemove);

                                    _vm.CartItems.Add(newCartItem);

                                    newCartItem.Quantity = newCartItem.TransactionDetails.Count();
                                    product.Quantity = product.TransactionDetails.Count();

                                    gvItems.RefreshData();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Shows the split-quantity item only when the focused line's quantity is above 1 and the
        /// item is not a UOM item. A null IsUOM counts as not UOM; with no focused row the item is
        /// hidden.
        /// </summary>
        private void gvItems_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            decimal minQty = 1;

            try
            {
                var focusedRowHandle = gvItems.GetFocusedDataSourceRowIndex();

                if (focusedRowHandle > -1)
                {
                    var product = _vm.CartItems[focusedRowHandle];

                    splitQuantityToolStripMenuItem.Visible = product?.Quantity > minQty && product?.IsUOM != true;
                }
                else
                {
                    splitQuantityToolStripMenuItem.Visible = false;
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// On a row menu, adds the reorder-transaction item. BeginGroup draws a separator only when
        /// the menu already has items, and Count is read through CollectionBase.
        /// </summary>
        private void gvSalesHistory_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row)
            {
                this._popupReorderTransaction.BeginGroup = ((System.Collections.CollectionBase)((DXSubMenuItem)e.Menu).Items).Count > 0;
                ((DXSubMenuItem)e.Menu).Items.Add(this._popupReorderTransaction);
            }
        }

        /// <summary>
        /// Creates the two sales-history popup items and wires their click handlers.
        /// _popupReorderTransaction is assigned only here, and gvSalesHistory_PopupMenuShowing adds
        /// that field to the row menu.
        /// </summary>
        private void BuildPopupMenuItems()
        {
            _popupReorderTransaction = new DXMenuItem("Reorder Transaction", new EventHandler(this.popupReorderTransaction_Click));
            _popupReorderItem = new DXMenuItem("Reorder Item", new EventHandler(this.popupReorderItem_Click));
        }
    }
}
