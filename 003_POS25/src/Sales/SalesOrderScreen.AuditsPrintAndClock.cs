/*
 * Code-behind for the sales order screen's audit viewer, receipt printing, screen exit,
 * clock-in/out tracking and some grid handlers. Receipt printing runs on a BackgroundWorker: the
 * button disables the UI, DoWork holds the order and prints it, and RunWorkerCompleted restores
 * the UI. LeaveSalesScreen decides whether the current order is held or abandoned before it saves
 * layouts and raises SendMessage. ClockIn, ClockOut, GetTimeWorkedToday and timerClockedIn share
 * _clockedInTimeSpan and _currentTimecard: the first three recompute today's total from stored
 * timecards, and the timer adds its interval to that total on each tick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RT2_5.Models;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using System.Diagnostics;
using POS2_5.Common;

namespace POS2_5.Sales
{
    using LogLineUtil = EntityServices.LogLineUtil;
    using Services = EntityServices.Services;
    using Utilities = EntityServices.Utilities;

    public partial class SalesOrderScreen : DevExpress.XtraEditors.XtraUserControl
    {
        #region Private Methods
        /// <summary>
        /// Shows the audit records of the current transaction in a modal dialog, or a message if
        /// there are none; exceptions are logged and not shown.
        /// </summary>
        private void ShowTransactionAudits()
        {
            try
            {
                // Only transactions with a positive Id are looked up; if _transaction is null the
                // lifted comparison is false and nothing happens.
                if (_transaction?.Id > 0)
                {
                    var auditList =  Utilities.EntityTools.GetTransactionAudits(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), _transaction.Id, Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    List<EntityServices.ViewModels.TransactionAuditViewModel> audits = new List<EntityServices.ViewModels.TransactionAuditViewModel>();
                    if (auditList.Count == 0)
                    {
                        XtraMessageBox.Show("No Audits are available");
                        return;
                    }
                    // Each audit entity is wrapped in a TransactionAuditViewModel, in query order,
                    // before the list goes to the dialog.
                    foreach (var a in auditList?.ToList())
                    {
                        audits.Add(new EntityServices.ViewModels.TransactionAuditViewModel(a));
                    }

                    using (var f = new RT_CoreUi.Forms.ManageTransactionAudits(audits, GlobalPM.Instance.PersistenceManager))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {

                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void navbaritemViewAudits_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowTransactionAudits();
        }

        /// <summary>
        /// Colours the discount amount and discount percent cells red when their value is above
        /// zero. Any other value gets the cell foreground colour of the description column, so rows
        /// with no discount look like the rest of the row.
        /// </summary>
        private void gvItems_SO_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var gv = sender as GridView;
            if (gv != null)
            {
                if (e.Column.FieldName == colDiscountAmount.FieldName || e.Column.FieldName == colDiscountPercent.FieldName)
                {
                    // A null cell value converts to 0 and so takes the normal colour; for example
                    // 2.50 is red and 0 is not.
                    decimal discountAmount = Convert.ToDecimal(gv.GetRowCellValue(e.RowHandle, e.Column));
                    if (discountAmount > 0m)
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.Appearance.ForeColor = colFullProductDescription.AppearanceCell.ForeColor;
                    }
                }
            }
        }

        private void navbarItemEditLayout_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            gvItems_SO.ShowCustomization();
        }

        private void repositoryItemIsSpecialOrder_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {

        }

        /// <summary>
        /// Sets _gridEditInProgress when the changing cell is in the work order column or the
        /// focused column is quantity; edits to other cells leave the flag unchanged.
        /// </summary>
        private void gvItems_SO_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colWorkOrderId || gvItems_SO.FocusedColumn == colQuantity)
            {
                _gridEditInProgress = true;
            }
        }

        /// <summary>
        /// Starts the background print only if no print is already running, because RunWorkerAsync
        /// throws on a busy worker. The UI stays disabled until RunWorkerCompleted re-enables it.
        /// </summary>
        private void btnPrintCurrent_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bgwPrintCurrent.IsBusy)
                {
                    EnableUI(false);
                    progressStatus.Description = "Printing Receipt..";
                    progressStatus.Show();

                    bgwPrintCurrent.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Runs on the worker thread. Hold runs first, and the Id check after it sees _transaction
        /// as Hold leaves it. Only a transaction with a positive Id is printed as the customer
        /// copy, and the print time is logged.
        /// </summary>
        private void bgwPrintCurrent_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                Hold();

                if (_transaction.Id > 0)
                {
                    var sw = Stopwatch.StartNew();
                    Utilities.ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                    Services.LoggingService.Instance.LogInfo(LogLineUtil.Timing("Print Current Sales Order Receipt", sw.Elapsed),
                        GlobalPM.Instance.LoggingLevel);

                }
            }
            catch (Exception ex)
            {
                // Exceptions are caught here, so RunWorkerCompleted still runs and the UI is
                // re-enabled even when printing fails.
                Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void bgwPrintCurrent_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            EnableUI(true);
        }



        /// <summary>
        /// Employees whose security group has SalesAfterLogin leave the sales screen by logging
        /// out; all others return to the main menu.
        /// </summary>
        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            progressStatus.Description = "Checking transaction status...";
            progressStatus.Show();

            if (GlobalPM.Instance.Employee.SecurityGroup.SalesAfterLogin)
            {
                LeaveSalesScreen(Enums.POS_ScreenChangeEnums.Logout);
            }
            else
            {
                LeaveSalesScreen(Enums.POS_ScreenChangeEnums.MainMenu);
            }

            progressStatus.Hide();
        }

        /// <summary>
        /// Settles the current order before the screen closes, then saves layouts and raises
        /// SendMessage with the requested screen change. Each early return skips the layout saves
        /// and SendMessage, so the user stays on this screen. The finally block hides the progress
        /// panel on every path.
        /// </summary>
        private void LeaveSalesScreen(Enums.POS_ScreenChangeEnums screenChangeEnum)
        {
            Services.LoggingService.Instance.LogTrace(_logPrepend, "Starting Leave Modern SO Screen", GlobalPM.Instance.LoggingLevel);
            // Prompt for this Sales Order
            progressStatus.Description = "Leaving Sales Orders...";
            progressStatus.Show();
            // The three exit flags are cleared at the start, so only a branch below that sets them
            // can leave them true.
            _resetForNext = false;
            _exitToMainMenu = false;
            _loggingOut = false;
            try
            {
                // 2. Check for dirty sales order.
                if (_vm.CartItems.Count() > 0)
                {
                    Services.LoggingService.Instance.LogTrace(_logPrepend, "There are cart items", GlobalPM.Instance.LoggingLevel);
                    // This sales order must have a customer.
                    using (Prompts.LeaveModernSalesPrompt prompt = new Prompts.LeaveModernSalesPrompt(_transaction.Id < 0))
                    {
                        Services.LoggingService.Instance.LogTrace(_logPrepend, "Prompting for User Input", GlobalPM.Instance.LoggingLevel);
                        if (prompt.ShowDialog() == DialogResult.OK)
                        {
                            if (prompt.SelectedResult == Enums.LeaveModernSalesResultEnum.Hold)
                            {
                                // Holding an order with cart items needs a customer code. Without
                                // one the exit stops, and _exitToMainMenu stays false.
                                if (_vm.SelectedCustomer?.CustomerCode == null && _vm.CartItems?.Count > 0)
                                {
                                    XtraMessageBox.Show("A Sales Order must have a Customer.");
                                    return;
                                }
                                _exitToMainMenu = true;
                                Services.LoggingService.Instance.LogTrace(_logPrepend, "Holding Transaction", GlobalPM.Instance.LoggingLevel);
                                Hold();
                            }
                            else if (prompt.SelectedResult == Enums.LeaveModernSalesResultEnum.Abandon)
                            {
                                Services.LoggingService.Instance.LogTrace(_logPrepend, "Abandoning Transaction", GlobalPM.Instance.LoggingLevel);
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
                    // With an empty cart, a saved transaction (positive Id) is abandoned only when
                    // it has no OPEN work orders and its total payments are exactly zero. Any
                    // other saved transaction blocks the exit with an error message.
                    if (_transaction.Id > 0)
                    {
                        // check for work orders - cannot abandon it if there are open WO
                        if (_transaction.WorkOrders?.Count(o => o.WorkOrderStatus == "OPEN") > 0)
                        {
                            XtraMessageBox.Show("There are open work orders on this transaction still", "Cannot Abandon", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            _exitToMainMenu = false;
                            return;
                        }

                        if (_transaction.TotalPayments == 0m)
                        {
                            Services.LoggingService.Instance.LogTrace(_logPrepend, "Abandoning Transaction", GlobalPM.Instance.LoggingLevel);
                            AbandonTransaction();
                        }
                        else
                        {
                            XtraMessageBox.Show("There are payments on this Sales Order, cannot remove it.", "Payments on Transaction", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            _exitToMainMenu = false;
                            return;
                        }

                    }
                    else
                    {
                        // An empty cart on a transaction with no positive Id is abandoned without
                        // further checks.
                        Services.LoggingService.Instance.LogTrace(_logPrepend, "Abandoning Transaction", GlobalPM.Instance.LoggingLevel);
                        AbandonTransaction();
                    }
                }

                // The second screen is closed only when that display is enabled for this screen.
                if (_enableSecondScreenDisplay)
                {
                    UpdatePoleDisplay?.Invoke(EntityServices.Enums.PoleDisplayActionEnums.Close, null);
                }
                SaveSplitterPosition();
                // Employee layouts for the transaction list, catalog, inventory and item grid are
                // saved only when _canEditLayouts is set. The null-conditional calls skip any
                // child control that was never created.
                if (_canEditLayouts)
                {
                    _transactionList?.SaveEmployeeLayout();
                    _ucProductCatalog?.SaveEmployeeLayout();
                    _ucStoreInventory?.SaveEmployeeLayout();
                    Utilities.LayoutsManager.SaveSalesScreenLayout(GlobalPM.Instance.PersistenceManager, this.gvItems_SO, this.gvItems_SO.Name, GlobalPM.Instance.GetQueryStrategy(), Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                }

                SendMessage?.Invoke(screenChangeEnum, null);

            }
            catch (Exception ex)
            {
                Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                progressStatus.Hide();
            }
        }

        /// <summary>
        /// Logs out directly. Unlike LeaveSalesScreen, it does not check the cart or
        /// _canEditLayouts before it closes the second screen, saves the splitter and item grid
        /// layout, and calls Logout.
        /// </summary>
        private void btnLogout_Click(object sender, EventArgs e)
        {
            progressStatus.Description = "Logging Out...";
            progressStatus.Show();

            if (_enableSecondScreenDisplay)
            {
                UpdatePoleDisplay?.Invoke(EntityServices.Enums.PoleDisplayActionEnums.Close, null);
            }
            SaveSplitterPosition();
            Utilities.LayoutsManager.SaveSalesScreenLayout(GlobalPM.Instance.PersistenceManager, this.gvItems_SO, this.gvItems_SO.Name, GlobalPM.Instance.GetQueryStrategy(), Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

            Logout();

            progressStatus.Hide();
        }

        /// <summary>
        /// Marks the cashier as clocked in, creates a timecard for the current inventory group, and
        /// saves the cashier and timecard together in one call. After a successful save it shows
        /// the total time worked today. The timer starts afterwards whenever the in-memory
        /// clocked-in flag is still true.
        /// </summary>
        private void ClockIn()
        {
            Stopwatch s = new Stopwatch();
            s.Start();
            try
            {
                GlobalPM.Instance.CurrentCashier.IsClockedIn = true;

                _currentTimecard = Timecard.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CurrentCashier, GlobalPM.Instance.InvGroupId, DateTime.Now, Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                // A null or null-entity timecard means creation failed, so nothing is saved and
                // the user is asked to try again.
                if (_currentTimecard != null && !_currentTimecard.IsNullEntity)
                {
                    var res = GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity>() { GlobalPM.Instance.CurrentCashier, _currentTimecard },
                        Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    if (res.SaveResult?.Ok == true)
                    {
                        var tClocks = Utilities.EntityTools.GetEmployeeTimecardsForCurrentStoreToday(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CurrentCashier.EmployeeId,
                            GlobalPM.Instance.GetQueryStrategy(), Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        if (tClocks?.Count > 0)
                        {
                            double totalSeconds = 0;
                            // Each of today's timecards adds its own span, and a card with no
                            // clock-out time counts up to now. For example, 09:00–12:00 plus
                            // 13:00–open at 14:30 gives 10800 + 5400 = 16200 seconds, which shows
                            // as 4 hours 30 minutes 0 seconds.
                            foreach (var q in tClocks?.ToList())
                            {
                                DateTime endDate = q.ClockOutDateTime ?? DateTime.Now;
                                totalSeconds += (endDate - q.ClockInDateTime).TotalSeconds;
                            }
                            _clockedInTimeSpan = TimeSpan.FromSeconds(totalSeconds);
                            // The %h, %m and %s specifiers give the hour, minute and second parts
                            // of the span, so hours show 0–23 and whole days are not displayed.
                            string dispString = string.Format("{0:%h} hours {0:%m} minutes {0:%s} seconds", _clockedInTimeSpan);
                            lblTodaysHours.Text = dispString ?? "";
                        }
                    }
                    else
                    {
                        if (res?.SaveResult?.Exception != null)
                        {
                            XtraMessageBox.Show(res.SaveResult.Exception.Message);
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("There was a problem clocking in. Please try again.");
                }
            }
            catch (Exception ex)
            {
                Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                s.Stop();
                // The elapsed time is logged in the finally block, so it is recorded for both
                // failed and successful clock-ins.
                Services.LoggingService.Instance.LogInfo(_logPrepend, $"{nameof(ClockIn)}()", (double)s.ElapsedMilliseconds, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
            }

            if (GlobalPM.Instance.CurrentCashier.IsClockedIn)
            {
                timerClockedIn.Start();
            }
        }

        /// <summary>
        /// Closes _currentTimecard at the current time, stores its length in seconds, and saves it
        /// together with the cashier. It needs a timecard set by ClockIn. The timer is stopped
        /// after the try block on every path, including a failed save.
        /// </summary>
        private void ClockOut()
        {
            Stopwatch s = new Stopwatch();
            s.Start();
            try
            {
                GlobalPM.Instance.CurrentCashier.IsClockedIn = false;
                _currentTimecard.ClockOutDateTime = DateTime.Now;
                _currentTimecard.ModifiedBy = GlobalPM.Instance.CurrentCashier.EmployeeId;
                _currentTimecard.ModifyDate = DateTime.Now;
                // The length runs from the clock-in time to the new ModifyDate. For example, 09:00
                // to 12:30 gives 12600 seconds.
                double totalSeconds = ((_currentTimecard.ModifyDate ?? DateTime.Now) - _currentTimecard.ClockInDateTime).TotalSeconds;
                _currentTimecard.TotalSeconds = totalSeconds;


                var res = GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity>() { GlobalPM.Instance.CurrentCashier, _currentTimecard },
                    Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                if (res.SaveResult?.Ok == true)
                {
                    // The button text and today's total are refreshed only after a successful
                    // save; after a failed save, the save exception message, if any, is shown.
                    btnClockInOut.Text = "Clock" + (GlobalPM.Instance.CurrentCashier.IsClockedIn ? " Out" : " In");
                    GetTimeWorkedToday();
                }
                else
                {
                    if (res?.SaveResult?.Exception != null)
                    {
                        XtraMessageBox.Show(res.SaveResult.Exception.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                s.Stop();
                Services.LoggingService.Instance.LogInfo(_logPrepend, $"{nameof(ClockOut)}()", (double)s.ElapsedMilliseconds, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
            }
            timerClockedIn.Stop();
        }

        /// <summary>
        /// Recomputes today's total from the stored timecards, adding open cards up to now, and
        /// resets the shared span and label to zero when there are none. Because the tick handler
        /// adds to _clockedInTimeSpan, this call also resets the live counter.
        /// </summary>
        private void GetTimeWorkedToday()
        {
            Stopwatch s = new Stopwatch();
            s.Start();
            try
            {
                var tClocks = Utilities.EntityTools.GetEmployeeTimecardsForCurrentStoreToday(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CurrentCashier.EmployeeId,
                        GlobalPM.Instance.GetQueryStrategy(), Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                if (tClocks?.Count > 0)
                {
                    double totalSeconds = 0;
                    foreach (var q in tClocks?.ToList())
                    {
                        DateTime endDate = q.ClockOutDateTime ?? DateTime.Now;
                        totalSeconds += (endDate - q.ClockInDateTime).TotalSeconds;
                    }
                    _clockedInTimeSpan = TimeSpan.FromSeconds(totalSeconds);
                    string dispString = string.Format("{0:%h} hours {0:%m} minutes {0:%s} seconds", _clockedInTimeSpan);
                    lblTodaysHours.Text = dispString;
                }
                else
                {
                    _clockedInTimeSpan = new TimeSpan();
                    lblTodaysHours.Text = "0 hours 0 minutes 0 seconds";
                }

            }
            catch (Exception ex)
            {
                Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                s.Stop();
                Services.LoggingService.Instance.LogInfo(_logPrepend, $"{nameof(GetTimeWorkedToday)}()", (double)s.ElapsedMilliseconds, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
                // Focus returns to the barcode box after every recompute, whether or not it
                // succeeded.
                txtBarcode.Focus();
            }
        }

        /// <summary>
        /// Toggles clock state from the cashier's current flag, then sets the status label and
        /// button text from the flag as ClockIn or ClockOut left it. It then recomputes today's
        /// hours, so the display matches the stored timecards even after a failed save.
        /// </summary>
        private void btnClockInOut_Click(object sender, EventArgs e)
        {
            Stopwatch s = new Stopwatch();
            s.Start();
            try
            {
                if (GlobalPM.Instance.CurrentCashier.IsClockedIn)
                {
                    ClockOut();
                }
                else
                {
                    ClockIn();
                }
                lblYouAre.Text = "You are Clocked-" + (GlobalPM.Instance.CurrentCashier.IsClockedIn ? " In" : " Out");
                btnClockInOut.Text = "Clock" + (GlobalPM.Instance.CurrentCashier.IsClockedIn ? " Out" : " In");
                GetTimeWorkedToday();

                txtBarcode.Focus();
            }
            catch (Exception ex)
            {
                Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                s.Stop();
                Services.LoggingService.Instance.LogInfo(_logPrepend, nameof(btnClockInOut_Click), (double)s.ElapsedMilliseconds, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
                FocusBarcode();
            }
        }

        /// <summary>
        /// Adds one timer interval to the running total and redraws it, so the display counts ticks
        /// rather than reading the clock. With an Interval of 1000 ms, each tick adds one second.
        /// </summary>
        private void timerClockedIn_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped during the update and restarted only while the cashier is
                // clocked in, so ticks stop after clock-out.
                timerClockedIn.Stop();
                TimeSpan increment = new TimeSpan(0, 0, 0, 0, timerClockedIn.Interval);
                _clockedInTimeSpan = _clockedInTimeSpan.Add(increment);
                string dispString = string.Format("{0:%h} hours {0:%m} minutes {0:%s} seconds", _clockedInTimeSpan);
                lblTodaysHours.Text = dispString;

                if (GlobalPM.Instance.CurrentCashier.IsClockedIn)
                {
                    timerClockedIn.Start();
                }
            }
            catch (Exception ex)
            {
                Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }


        #endregion Private Methods

        private void repositoryItemImageNotes_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void gvImages_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (gvImages.FocusedColumn == colNotes1)
            {
            }
        }

        /// <summary>
        /// Opens the image notes editor on double-click, but only when the focused image row and
        /// the focused work order row are both valid. The work order must also have the status
        /// OPEN.
        /// </summary>
        private void gvImages_DoubleClick(object sender, EventArgs e)
        {

            int imgIndex = gvImages.GetFocusedDataSourceRowIndex();

            // The image index is checked against _vm.Images before the work order is looked up, so
            // a click outside any row does nothing.
            if (imgIndex > -1 && imgIndex < _vm.Images.Count)
            {
                int woIndex = gvWorkOrders.GetFocusedDataSourceRowIndex();
                if (woIndex > -1)
                {
                    long woId = _vm.WorkOrders[woIndex].Id;
                    // The status is read again by Id. If no work order matches, the status becomes
                    // "VOIDED", which does not open the editor.
                    string sStatus = _vm.WorkOrders?.FirstOrDefault(f => f.Id.Equals(woId))?.WorkOrderStatus ?? "VOIDED";
                    if (sStatus.Equals("OPEN"))
                    {
                        OpenWorkOrderImageNotes();
                    }
                }
            }
        }

        /// <summary>
        /// Shows stock quantities across stores for the focused cart item. Nothing happens when no
        /// valid row is focused, and non-inventory items only get a message.
        /// </summary>
        private void btnShowAllStores_Click(object sender, EventArgs e)
        {
            try
            {
                int index = gvItems_SO.GetFocusedDataSourceRowIndex();
                // The focused index must lie inside the cart list; a null cart counts as empty, so
                // -1 or an index past the end returns.
                if (index < 0 || index >= (_vm.CartItems?.Count ?? 0)) return;

                var item = _vm.CartItems[index];
                if (item.IsNonInventory)
                {
                    MessageBox.Show("Item is marked as Non Inventory.");
                    return;
                }

                long prodId = item?.Id ?? 0;

                // Only a positive item Id opens the store quantities dialog; an Id of 0 skips it.
                if (prodId > 0)
                {
                    using (var f = new Prompts.StoreQuantitiesForProduct(prodId))
                    {
                        f.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
    }
}
