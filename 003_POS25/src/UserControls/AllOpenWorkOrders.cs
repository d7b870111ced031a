/*
 * Shows work orders in a grid whose three detail levels list each order's products, properties and
 * technicians, and lets the user add, edit, scan, print, schedule or recall them. Loading runs off
 * the UI thread: the constructor and Apply Filters take a snapshot of the selected statuses, start
 * the BackgroundWorker, and its completion handler binds the view model's list and re-enables the
 * buttons. Add, update and scan flows open edit dialogs and then reload by calling Apply Filters
 * through PerformClick. Moves to other screens go out through the SendMessage event as a screen
 * enum plus a payload. Every grid action maps the focused row handle to an index in
 * _vm.WorkOrders, the same list bound to bsWorkOrders, so the two must stay the same list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraScheduler;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using POS2_5.Enums;
using POS2_5.Prompts;
using POS2_5.ViewModels;
using POS2_5.WorkOrders;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using POS2_5.Sales;
using POS2_5.Utilities;
using RT_CoreUi.RtSchedulingClasses;
using POS2_5.Properties;

namespace POS2_5.UserControls
{
    public class AllOpenWorkOrders : XtraUserControl
    {
        /// <summary>
        /// Starts with a no-op handler, so raising the event works even when the host has not
        /// subscribed. The first argument names the target screen and the second carries that
        /// screen's payload, which may be null.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (screen, data) => { };

        /// <summary>
        /// Holds the status lookups, the loaded work orders and the LoadDetails flag. It is filled
        /// on the worker thread by LoadWorkOrderViews and read on the UI thread once the worker
        /// completes.
        /// </summary>
        private readonly ManageWorkOrdersViewModel _vm;
        /// <summary>
        /// True only when the workstation's ActiveSalesOrderScreen is 0. It controls whether
        /// completed orders can be recalled and non-open orders updated.
        /// </summary>
        private bool _allowRecallComplete = true;
        /// <summary>
        /// Snapshot of the selected statuses, taken on the UI thread before each background load so
        /// that DoWork never reads the live lookup list.
        /// </summary>
        private List<GeneralLookupViewModel> _statusFilter;
        /// <summary>
        /// Fixed lower bound of the load range; together with _endDate it is passed unchanged to
        /// every load.
        /// </summary>
        private readonly System.DateTime _startDate;
        private readonly System.DateTime _endDate;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcWorkOrders;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWOrkOrders;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton btnAddWorkOrder;
        private DevExpress.XtraEditors.SimpleButton btnUpdateWorkOrder;
        private System.Windows.Forms.BindingSource bsWorkOrders;
        private System.ComponentModel.BackgroundWorker bgwGetWorkOrders;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.Windows.Forms.BindingSource bsWorkOrderStatuses;
        private DevExpress.XtraEditors.SimpleButton btnApplyFilters;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSubTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxes;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderNum;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerEmail;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit txtWorkOrderBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colDueDate;
        private DevExpress.XtraEditors.CheckEdit chkLoadDetails;
        private DevExpress.XtraGrid.Columns.GridColumn colAge;
        private DevExpress.XtraEditors.SimpleButton btnViewSchedule;
        private DevExpress.XtraEditors.SimpleButton btnAddAppointmentForSelected;
        private DevExpress.XtraEditors.SimpleButton btnSendToSO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderTech;
        private DevExpress.XtraGrid.Columns.GridColumn colLineCustomerFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colTechnicianName;
        private DevExpress.XtraGrid.Columns.GridColumn colTechnicianUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colSeviceDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription3;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription4;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF1;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF2;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF3;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF4;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF5;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF6;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF7;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF8;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryVendor;
        private DevExpress.XtraGrid.Columns.GridColumn colReadyToComplete;
        private RT_CoreUi.Controls.SimpleButton_Danger btnClose;
        private DevExpress.XtraEditors.SimpleButton btnPrintWorkOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colServicedItemIdNumber;

        public AllOpenWorkOrders()
        {
            //Initialize our toolbar and gridview from the designer
            InitializeComponent();

            _startDate = new DateTime(2019, 1, 1);
            _endDate = DateTime.Today.AddYears(1); // Accounts for who knows what time zone

            //Set our ViewModel
            _vm = new ManageWorkOrdersViewModel();
            // Assigning Checked after InitializeComponent fires chkLoadDetails_CheckedChanged if
            // the value changes. That handler writes the same value back and saves the settings,
            // so the effect is harmless.
            _vm.LoadDetails = Settings.Default.LoadWorkOrderDetails;
            chkLoadDetails.Checked = _vm.LoadDetails;
            // A value of 1 routes add and update through the sales order screen instead of the
            // local edit dialog; see btnAddWorkOrder_Click and btnUpdateWorkOrder_Click.
            _allowRecallComplete = GlobalPM.Instance.Workstation.ActiveSalesOrderScreen == 0;

            //Bind our Workstation Statuses to the Load Status lookupedit
            bsWorkOrderStatuses.DataSource = _vm.WorkOrderStatuses;

            //Show progress panel
            progressPanel1.Show();
            // Must be set before RunWorkerAsync below, because DoWork reads this field on the
            // worker thread.
            _statusFilter = _vm.WorkOrderStatuses.Where(i => i.Selected).ToList();
            var enableScheduling = GlobalPM.Instance.CompanyInfo.EnableScheduling;
            // Both scheduling buttons are hidden in the designer and become visible only when the
            // company has scheduling enabled.
            btnViewSchedule.Visible = enableScheduling;
            btnAddAppointmentForSelected.Visible = enableScheduling;
            LoadEmployeeLayout();

            // The initial load starts while the progress panel is showing; RunWorkerCompleted
            // hides it again.
            bgwGetWorkOrders.RunWorkerAsync();
        }

        /// <summary>
        /// Passes the CAN_SEE_PRODUCT_COST permission along with the main grid view so the saved
        /// layout is applied with that permission in mind.
        /// </summary>
        private void LoadEmployeeLayout()
        {
            //Check to see if currently logged in user has permissions to see the Cost Table Column
            var canSeeCost = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");

            //Load this users saved views
            LayoutsManager.LoadCustomLayout(GlobalPM.Instance.PersistenceManager, gvWOrkOrders, canSeeCost, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

        }

        /// <summary>
        /// Public so the host can save the layout when it chooses. The view's Name is passed as an
        /// argument, so renaming gvWOrkOrders changes the value sent with the saved layout.
        /// </summary>
        public void SaveEmployeeLayout()
        {
            //Save custom layout for this user
            LayoutsManager.SaveCustomLayout(GlobalPM.Instance.PersistenceManager, gvWOrkOrders, gvWOrkOrders.Name, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        #region Background Worker Events

        /// <summary>
        /// Runs on a thread-pool thread, so it must not touch controls. It reads only _statusFilter
        /// and the two dates, and any exception it throws arrives in RunWorkerCompleted as e.Error.
        /// </summary>
        private void bgwGetWorkOrders_DoWork(object sender, DoWorkEventArgs e)
        {
            var timing = Stopwatch.StartNew();

            _vm.LoadWorkOrderViews(_statusFilter, _startDate, _endDate);
            timing.Stop();
            // Logs the elapsed load time at trace level, for example "LoadWorkOrderViews Total
            // Milliseconds: 812.4".
            LoggingService.Instance.LogTrace("Message", $"LoadWorkOrderViews Total Milliseconds: {timing.Elapsed.TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Runs back on the UI thread. SetWOList is called before binding so the grid receives the
        /// completed list; an exception from DoWork is logged and shown instead of binding.
        /// </summary>
        private void bgwGetWorkOrders_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                _vm.SetWOList();
            }
            //Enable Buttons
            btnApplyFilters.Enabled = true;
            // The buttons are re-enabled whether or not the load failed, so the user can retry.
            // The update button's enabled state is set again by the focused-row rule when focus
            // changes.
            btnAddWorkOrder.Enabled = true;
            btnSendToSO.Enabled = true;
            btnUpdateWorkOrder.Enabled = true;
            btnViewSchedule.Enabled = true;
            if (e.Error == null)
            {
                //Set grid datasource
                bsWorkOrders.DataSource = _vm.WorkOrders;
                // Forces the view to redraw with the newly assigned list.
                gvWOrkOrders.RefreshData();
            }
            else
            {
                // On failure the previously bound rows stay in the grid, and the error is both
                // logged and shown.
                LoggingService.Instance.LogException(e.Error, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(e.Error.Message);
            }

            //Hide progress panel
            progressPanel1.Hide();
        }

        #endregion Background Worker Events

        #region UI Events

        /// <summary>
        /// Also triggered in code with PerformClick after add and edit dialogs, so it serves as the
        /// screen's reload routine.
        /// </summary>
        private void btnApplyFilters_Click(object sender, EventArgs e)
        {
            // BackgroundWorker throws if RunWorkerAsync is called while it is already running, so
            // a second click during a load is ignored.
            if (bgwGetWorkOrders.IsBusy) return;
            //Show progress panel
            progressPanel1.Show();

            //Get our Statuses the user selected
            _statusFilter = _vm.WorkOrderStatuses.Where(i => i.Selected).ToList();

            //Disable Buttons
            btnApplyFilters.Enabled = false;
            // These buttons stay disabled until bgwGetWorkOrders_RunWorkerCompleted turns them
            // back on, which stops users from acting on a list that is being replaced.
            btnAddWorkOrder.Enabled = false;
            btnSendToSO.Enabled = false;
            btnUpdateWorkOrder.Enabled = false;
            btnViewSchedule.Enabled = false;
            bgwGetWorkOrders.RunWorkerAsync();
        }

        private void btnAddWorkOrder_Click(object sender, EventArgs e)
        {
            // Disposing the prompt when the using block ends releases it on every path, including
            // the early returns.
            using (var selectDialog = new SelectCustomerPrompt())
            {
                if (selectDialog.ShowDialog() != DialogResult.OK) return;

                var newCust = selectDialog.Customer;
                // Both a null result and the persistence layer's null entity count as "no customer
                // chosen".
                if (newCust == null || newCust.IsNullEntity) return;
                // With the sales order screen active, no dialog opens here: the host receives the
                // customer code and a request to create a new work order.
                if (GlobalPM.Instance.Workstation.ActiveSalesOrderScreen == 1)
                {
                    var info = new SalesOrderCreateParams()
                    {
                        CustomerCode = newCust.CustomerCode,
                        CreateNewWorkOrder = true
                    };
                    SendMessage?.Invoke(POS_ScreenChangeEnums.SalesOrderCreate, info);
                }
                else
                {
                    using (var editForm = new AddOrUpdateWorkOrder(newCust))
                    {
                        if (editForm.ShowDialog() != DialogResult.OK) return;
                        // Reloads before sending, so the new order is already in the list when the
                        // sales order screen opens.
                        btnApplyFilters?.PerformClick();
                        if (editForm.SendToSO)
                        {
                            SendMessage?.Invoke(POS_ScreenChangeEnums.SendWOToSO, editForm.ResultingWorkOrder);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Edits the focused order, either by handing its ids to the sales order screen or by
        /// opening the local edit dialog on a fresh copy loaded from storage.
        /// </summary>
        private void btnUpdateWorkOrder_Click(object sender, EventArgs e)
        {
            var timing = Stopwatch.StartNew();
            var focusedRow = gvWOrkOrders.FocusedRowHandle;
            // A negative handle means no data row is focused, so nothing happens.
            if (focusedRow > -1)
            {
                // GetDataSourceRowIndex turns the view's row handle, which depends on sorting and
                // the find panel, into the position in _vm.WorkOrders. For example, the third
                // visible row after sorting may be index 0 in the list.
                var selected = _vm.WorkOrders[gvWOrkOrders.GetDataSourceRowIndex(focusedRow)];
                if (selected == null) return;
                if (GlobalPM.Instance.Workstation.ActiveSalesOrderScreen == 1)
                {
                    var screenParams = new SalesOrderCreateParams()
                    {
                        TransactionId = selected.TransactionId,
                        WorkOrderId = selected.Id
                    };
                    SendMessage?.Invoke(POS_ScreenChangeEnums.SalesOrderCreate, screenParams);
                }
                else
                {
                    // The grid rows are view models, so the full work order is loaded by id before
                    // it is handed to the edit dialog.
                    var workOrderToEdit = WorkOrderUtils.GetWorkOrderById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), selected.Id, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                    LoggingService.Instance.LogTrace("Work Order Edit", LogLineUtil.Timing("Get Work Order For Edit", ref timing, false), GlobalPM.Instance.LoggingLevel);
                    using (var editForm = new AddOrUpdateWorkOrder(workOrderToEdit))
                    {
                        if (editForm.ShowDialog() == DialogResult.OK)
                        {
                            if (editForm.SendToSO)
                            {
                                SendMessage?.Invoke(POS_ScreenChangeEnums.SendWOToSO, editForm.ResultingWorkOrder);
                            }
                        }
                    }
                    // In this path the reload runs whatever the dialog returned, including Cancel.
                    btnApplyFilters?.PerformClick();
                }
            }
            timing.Stop();
        }

        private void gvWOrkOrders_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // Negative handles mean no data row, for instance while the list is empty or being
                // rebound.
                var dataSource = e.FocusedRowHandle;
                if (dataSource < 0) return;
                var focusedRow = gvWOrkOrders.GetDataSourceRowIndex(dataSource);

                var activeWorkOrder = _vm.WorkOrders[focusedRow];

                // Example: if ActiveSalesOrderScreen is 1, then _allowRecallComplete is false, the
                // recall button stays hidden, and Update is enabled only for rows whose status is
                // "OPEN".
                btnSendToSO.Visible = _allowRecallComplete && activeWorkOrder.WorkOrderStatus == "COMPLETE";
                btnUpdateWorkOrder.Enabled = _allowRecallComplete || activeWorkOrder.WorkOrderStatus == "OPEN";
            }
            catch (Exception ex)
            {
                // An index that falls outside the list while the data is being replaced is logged
                // instead of reaching the user.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Acts only on Enter, which a scanner usually sends after the code. The text is read
        /// before being cleared so that the next scan starts from an empty box.
        /// </summary>
        private void txtWorkOrderBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            string code = txtWorkOrderBarcode.Text;

            if (e.KeyCode == Keys.Return)
            {
                txtWorkOrderBarcode.Text = string.Empty;
                using (var service = new WorkOrderService())
                {
                    WorkOrderSearchDTO searchParams = new WorkOrderSearchDTO();
                    searchParams.CompanyCode = GlobalPM.Instance.CompanyCode;
                    long codeValue;
                    // All-digit input is searched as an Id and anything else as a WorkOrderNum.
                    // For example, "12345" becomes Id 12345, while "WO-12" is searched by number.
                    if (long.TryParse(code.ToString(), out codeValue))
                    {
                        searchParams.Id = codeValue;
                    }
                    else
                    {
                        searchParams.WorkOrderNum = code;
                    }

                    var result = service.SearchBy(GlobalPM.Instance.PersistenceManager, searchParams, LoggingService.Instance,
                        GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    //Handle Rev Scanned QR Codes which are UPCS
                    if(result != null && !result.Any() && searchParams.Id > 0)
                    {
                        // Integer division drops the last digit, so a scan of 123457 is retried as
                        // Id 12345. The retry runs only when the first numeric search found
                        // nothing and the Id is positive.
                        searchParams.Id = searchParams.Id / 10;
                        result = service.SearchBy(GlobalPM.Instance.PersistenceManager, searchParams, LoggingService.Instance,
                        GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    }

                    // Only the first match is opened. After OK, the order is either sent to the
                    // sales order screen or the list is reloaded; Cancel does neither.
                    if (result != null && result.Any())
                    {
                        //Edit Mode
                        var workOrderToEdit = result?.FirstOrDefault();
                        using (var editForm = new AddOrUpdateWorkOrder(workOrderToEdit))
                        {
                            if (editForm.ShowDialog() == DialogResult.OK)
                            {
                                if (editForm.SendToSO)
                                {
                                    SendMessage?.Invoke(POS_ScreenChangeEnums.SendWOToSO, editForm.ResultingWorkOrder);
                                }
                                else
                                {
                                    btnApplyFilters?.PerformClick();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the preference at once. It changes the view model's LoadDetails flag, which the
        /// next load uses, but does not reload the list by itself.
        /// </summary>
        private void chkLoadDetails_CheckedChanged(object sender, EventArgs e)
        {
            _vm.LoadDetails = chkLoadDetails.Checked;
            Settings.Default.LoadWorkOrderDetails = _vm.LoadDetails;
            Settings.Default.Save();
        }

        private void btnViewSchedule_Click(object sender, EventArgs e)
        {
            try
            {
                OpenSchedulerForm();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Opens the scheduler with the focused order preselected. The index is range-checked
        /// against _vm.WorkOrders because the view and the list can be briefly out of step during a
        /// reload.
        /// </summary>
        private void btnAddAppointmentForSelected_Click(object sender, EventArgs e)
        {
            try
            {
                var focusedRow = gvWOrkOrders.FocusedRowHandle;
                if (focusedRow > -1)
                {
                    var selected = gvWOrkOrders.GetDataSourceRowIndex(focusedRow);
                    if (selected > -1 && selected < _vm.WorkOrders.Count)
                    {
                        var wo = _vm.WorkOrders[selected];

                        if (wo != null)
                        {
                            OpenSchedulerForm(wo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Passes every currently loaded work order to the calendar as an id and number lookup, so
        /// it can only link to orders in the current list. The optional order is preselected; the
        /// dialog result is not used.
        /// </summary>
        private void OpenSchedulerForm(WorkOrderViewModel workOrder = null)
        {
            var globalData = GlobalPM.Instance;
            using (var scheduleForm = new RtScheduleCalendarForm(globalData.PersistenceManager, globalData.CompanyCode, LoggingService.Instance, globalData.ExCoreInfo))
            {
                scheduleForm.SetLogo(Resources.Logo_Tray);
                // When the company has no scheduler hours set, the working day defaults to 9
                // through 21.
                int workingHoursStart = GlobalPM.Instance.CompanyInfo.SchedulerWorkingHoursStart ?? 9;
                int workingHoursEnd = GlobalPM.Instance.CompanyInfo.SchedulerWorkingHoursEnd ?? 21;
                scheduleForm.SetWorkingHours(workingHoursStart, workingHoursEnd, true);
                scheduleForm.SetInvGroupId(globalData.InvGroupId);
                scheduleForm.SetEmployeeId(globalData.Employee.EmployeeId);
                scheduleForm.SetViewType(SchedulerViewType.FullWeek);
                var woInfo = new List<GeneralLookupViewModel>();
                foreach (var wo in this._vm.WorkOrders)
                {
                    woInfo.Add(new GeneralLookupViewModel(wo.Id, wo.WorkOrderNum, false));
                }
                scheduleForm.SetWorkOrderInfo(woInfo);
                if (workOrder != null)
                {
                    scheduleForm.SetWorkOrderId(workOrder.Id);
                }
                if (scheduleForm.ShowDialog() == DialogResult.OK)
                {
                }
            }
        }

        /// <summary>
        /// Reloads the focused order by id and hands it to the sales order screen. Orders with a
        /// positive TransactionId are sent directly; the rest are sent only if they actually
        /// loaded.
        /// </summary>
        private void btnSendToSO_Click(object sender, EventArgs e)
        {
            try
            {
                var focusedRow = gvWOrkOrders.FocusedRowHandle;
                //Get the WorkOrder the user Selected
                var selected = _vm.WorkOrders[gvWOrkOrders.GetDataSourceRowIndex(focusedRow)];
                var selectedWorkOrder = WorkOrderUtils.GetWorkOrderById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), selected.Id, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                // When GetWorkOrderById returns null, "?.TransactionId > 0" compares null with 0,
                // which is false, so the null case falls to the else branch and its message.
                if (selectedWorkOrder?.TransactionId > 0)
                {
                    SendMessage?.Invoke(POS_ScreenChangeEnums.SendWOToSO, selectedWorkOrder);
                }
                else
                {
                    if (selectedWorkOrder == null || selectedWorkOrder.IsNullEntity)
                    {
                        XtraMessageBox.Show("There was an issue recalling this Work order, if this persists, please contact your systems administrator.");
                        return;
                    }

                    SendMessage?.Invoke(POS_ScreenChangeEnums.SendWOToSO, selectedWorkOrder);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with an extra true flag, unlike the other handlers in this
                // control.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        #endregion UI Events

        private void gcWorkOrders_Click(object sender, EventArgs e)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Sends no payload; the host uses only the screen value to go back to sales.
            this.SendMessage?.Invoke(POS_ScreenChangeEnums.WOList_ReturnToSales, null);
        }

        /// <summary>
        /// The close button is hidden in the designer; a host that shows this control as its own
        /// screen calls this method to reveal it.
        /// </summary>
        public void ShowCloseButton()
        {
            this.btnClose.Visible = true;
        }

        private void btnPrintWorkOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns the focused row's index in the data source directly; a negative value
                // means no row is focused.
                var viewDataIndex = gvWOrkOrders.GetFocusedDataSourceRowIndex();
                if (viewDataIndex > -1)
                {
                    var woToPrint = _vm.WorkOrders[viewDataIndex];
                    if (woToPrint != null)
                    {
                        WorkOrderUtils.PrintWorkOrder(woToPrint.Id);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Builds "Address1 Address2, City State, Zip" for an inventory group. It returns an empty
        /// string when the group is missing, is a null entity, or the lookup throws.
        /// </summary>
        private string GetCurrentInvGroupAddress(long invGroupId)
        {
            try
            {
                using (var service = new InvGroupService())
                {
                    var currentGroup = service.GetById(GlobalPM.Instance.PersistenceManager, invGroupId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    if (currentGroup != null && !currentGroup.IsNullEntity)
                    {
                        return $"{currentGroup.Address1} {currentGroup.Address2}, {currentGroup.City} {currentGroup.State}, {currentGroup.Zip}";
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }

            return string.Empty;
        }

        /// <summary>
        /// The components container owns both binding sources and btnClose; the other controls are
        /// disposed through the Controls tree in base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Layout

        /// <summary>
        /// Returns a new font on each call, so each control gets its own instance rather than
        /// sharing one.
        /// </summary>
        private static System.Drawing.Font CreateBoldFont()
        {
            return new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// Applies the bold cell and header fonts and binds the column to fieldName. A null
        /// caption, a negative visibleIndex or a zero width keeps the column's default caption,
        /// visibility or width, so calls without an index leave that column unshown until a user or
        /// a saved layout shows it.
        /// </summary>
        private static void SetupColumn(DevExpress.XtraGrid.Columns.GridColumn column, string name, string fieldName, int visibleIndex = -1, string caption = null, bool allowEdit = false, int width = 0)
        {
            column.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            column.AppearanceCell.Options.UseFont = true;
            column.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            column.AppearanceHeader.Options.UseFont = true;
            if (caption != null)
            {
                column.Caption = caption;
            }
            column.FieldName = fieldName;
            column.Name = name;
            column.OptionsColumn.AllowEdit = allowEdit;
            if (visibleIndex >= 0)
            {
                column.Visible = true;
                column.VisibleIndex = visibleIndex;
            }
            if (width > 0)
            {
                column.Width = width;
            }
        }

        /// <summary>
        /// Every button is placed at x = 6 with a size of 229 by 33, and the callers space the top
        /// values 39 pixels apart, for example 75 then 114. Passing visible = false hides the
        /// button; true keeps the default.
        /// </summary>
        private static void SetupButton(DevExpress.XtraEditors.BaseStyleControl button, string name, string text, System.Drawing.Color backColor, System.Drawing.Font font, int top, int tabIndex, bool visible = true)
        {
            button.Appearance.BackColor = backColor;
            button.Appearance.Font = font;
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseFont = true;
            button.Location = new System.Drawing.Point(6, top);
            button.Name = name;
            button.Size = new System.Drawing.Size(229, 33);
            button.TabIndex = tabIndex;
            button.Text = text;
            if (!visible)
            {
                button.Visible = false;
            }
        }

        /// <summary>
        /// Builds the controls. The grid's level nodes use the relation names WorkOrderProducts,
        /// WorkOrderProperties and WorkOrderTechnicians to find the detail lists on each row. Two
        /// format rules color the WorkOrder# cell orange when ReadyToComplete equals true. The
        /// Click, KeyDown, CheckedChanged and worker handlers are wired here, so this method must
        /// run before the constructor sets any values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var productsLevel = new DevExpress.XtraGrid.GridLevelNode();
            var propertiesLevel = new DevExpress.XtraGrid.GridLevelNode();
            var techniciansLevel = new DevExpress.XtraGrid.GridLevelNode();
            var formatReady = new DevExpress.XtraGrid.GridFormatRule();
            var readyRule = new DevExpress.XtraEditors.FormatConditionRuleValue();
            var formatNotReady = new DevExpress.XtraGrid.GridFormatRule();
            var notReadyRule = new DevExpress.XtraEditors.FormatConditionRuleValue();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkOrderTech = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineCustomerFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryVendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcWorkOrders = new DevExpress.XtraGrid.GridControl();
            this.bsWorkOrders = new System.Windows.Forms.BindingSource(this.components);
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTechnicianName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTechnicianUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeviceDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvWOrkOrders = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkOrderStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkOrderNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReadyToComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colServicedItemIdNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtWorkOrderBarcode = new DevExpress.XtraEditors.TextEdit();
            this.btnAddWorkOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdateWorkOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintWorkOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewSchedule = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddAppointmentForSelected = new DevExpress.XtraEditors.SimpleButton();
            this.btnSendToSO = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
            this.chkLoadDetails = new DevExpress.XtraEditors.CheckEdit();
            this.btnApplyFilters = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bsWorkOrderStatuses = new System.Windows.Forms.BindingSource(this.components);
            this.bgwGetWorkOrders = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWOrkOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkOrderBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoadDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkOrderStatuses)).BeginInit();
            this.SuspendLayout();
            //
            // gridView2 (work order products)
            //
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colSkuExtended, this.colDescription, this.colDepartment, this.colPrice, this.colQuantity,
                this.colWorkOrderTech, this.colLineCustomerFullName, this.colStatus, this.colCategory,
                this.colDescription2, this.colDescription3, this.colDescription4, this.colSize1, this.colSize2,
                this.colSku, this.colUDF1, this.colUDF2, this.colUDF3, this.colUDF4, this.colUDF5, this.colUDF6,
                this.colUDF7, this.colUDF8, this.colColor, this.colNotes, this.colPrimaryVendor });
            this.gridView2.GridControl = this.gcWorkOrders;
            this.gridView2.Name = "gridView2";
            SetupColumn(this.colSkuExtended, "colSkuExtended", "SkuExtended", 0);
            SetupColumn(this.colDescription, "colDescription", "Description", 1);
            SetupColumn(this.colDepartment, "colDepartment", "Department", 2);
            SetupColumn(this.colPrice, "colPrice", "Price", 3);
            SetupColumn(this.colQuantity, "colQuantity", "Quantity", 4);
            SetupColumn(this.colWorkOrderTech, "colWorkOrderTech", "WorkOrderTech", 5, "Technician");
            SetupColumn(this.colLineCustomerFullName, "colLineCustomerFullName", "LineCustomerFullName", 6, "Customer");
            SetupColumn(this.colStatus, "colStatus", "Status", 7);
            SetupColumn(this.colCategory, "colCategory", "Category");
            SetupColumn(this.colDescription2, "colDescription2", "Description2");
            SetupColumn(this.colDescription3, "colDescription3", "Description3");
            SetupColumn(this.colDescription4, "colDescription4", "Description4");
            SetupColumn(this.colSize1, "colSize1", "Size1");
            SetupColumn(this.colSize2, "colSize2", "Size2");
            SetupColumn(this.colSku, "colSku", "Sku");
            SetupColumn(this.colUDF1, "colUDF1", "UDF1");
            SetupColumn(this.colUDF2, "colUDF2", "UDF2");
            SetupColumn(this.colUDF3, "colUDF3", "UDF3");
            SetupColumn(this.colUDF4, "colUDF4", "UDF4");
            SetupColumn(this.colUDF5, "colUDF5", "UDF5");
            SetupColumn(this.colUDF6, "colUDF6", "UDF6");
            SetupColumn(this.colUDF7, "colUDF7", "UDF7");
            SetupColumn(this.colUDF8, "colUDF8", "UDF8");
            SetupColumn(this.colColor, "colColor", "Color");
            SetupColumn(this.colNotes, "colNotes", "Notes", 8, allowEdit: true);
            SetupColumn(this.colPrimaryVendor, "colPrimaryVendor", "PrimaryVendor", 9, allowEdit: true);
            //
            // gcWorkOrders
            //
            this.gcWorkOrders.DataSource = this.bsWorkOrders;
            this.gcWorkOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            productsLevel.LevelTemplate = this.gridView2;
            productsLevel.RelationName = "WorkOrderProducts";
            propertiesLevel.LevelTemplate = this.gridView3;
            propertiesLevel.RelationName = "WorkOrderProperties";
            techniciansLevel.LevelTemplate = this.gridView4;
            techniciansLevel.RelationName = "WorkOrderTechnicians";
            this.gcWorkOrders.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
                productsLevel, propertiesLevel, techniciansLevel });
            this.gcWorkOrders.Location = new System.Drawing.Point(0, 0);
            this.gcWorkOrders.MainView = this.gvWOrkOrders;
            this.gcWorkOrders.Name = "gcWorkOrders";
            this.gcWorkOrders.Size = new System.Drawing.Size(1131, 749);
            this.gcWorkOrders.TabIndex = 0;
            this.gcWorkOrders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView3, this.gridView4, this.gvWOrkOrders, this.gridView2 });
            this.gcWorkOrders.Click += new System.EventHandler(this.gcWorkOrders_Click);
            //
            // bsWorkOrders
            //
            this.bsWorkOrders.DataSource = typeof(POS2_5.ViewModels.WorkOrderViewModel);
            //
            // gridView3 (work order properties)
            //
            this.gridView3.GridControl = this.gcWorkOrders;
            this.gridView3.Name = "gridView3";
            //
            // gridView4 (work order technicians)
            //
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colTechnicianName, this.colTechnicianUserName, this.colSeviceDepartment });
            this.gridView4.GridControl = this.gcWorkOrders;
            this.gridView4.Name = "gridView4";
            SetupColumn(this.colTechnicianName, "colTechnicianName", "TechnicianName", 0);
            SetupColumn(this.colTechnicianUserName, "colTechnicianUserName", "TechnicianUserName", caption: "Technician");
            SetupColumn(this.colSeviceDepartment, "colSeviceDepartment", "SeviceDepartment", 1);
            //
            // gvWOrkOrders
            //
            this.gvWOrkOrders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colStartDate, this.colDueDate, this.colSubTotal, this.colTaxes, this.colTotal,
                this.colWorkOrderStatus, this.colWorkOrderNum, this.colCustomerName, this.colCustomerPhone,
                this.colCustomerEmail, this.colAge, this.colTransactionNumber, this.colReadyToComplete,
                this.colCustomerCompany, this.colServicedItemIdNumber });
            formatReady.Column = this.colReadyToComplete;
            formatReady.ColumnApplyTo = this.colWorkOrderNum;
            formatReady.Name = "formatReady";
            readyRule.Appearance.BackColor = System.Drawing.Color.Orange;
            readyRule.Appearance.Options.HighPriority = true;
            readyRule.Appearance.Options.UseBackColor = true;
            readyRule.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            readyRule.Value1 = true;
            formatReady.Rule = readyRule;
            formatNotReady.Column = this.colReadyToComplete;
            formatNotReady.ColumnApplyTo = this.colWorkOrderNum;
            formatNotReady.Name = "formatNotReady";
            notReadyRule.Condition = DevExpress.XtraEditors.FormatCondition.NotEqual;
            notReadyRule.Value1 = true;
            formatNotReady.Rule = notReadyRule;
            this.gvWOrkOrders.FormatRules.Add(formatReady);
            this.gvWOrkOrders.FormatRules.Add(formatNotReady);
            this.gvWOrkOrders.GridControl = this.gcWorkOrders;
            this.gvWOrkOrders.Name = "gvWOrkOrders";
            this.gvWOrkOrders.OptionsCustomization.AllowGroup = false;
            this.gvWOrkOrders.OptionsFind.AlwaysVisible = true;
            this.gvWOrkOrders.OptionsView.ShowGroupPanel = false;
            this.gvWOrkOrders.Tag = "mangeWorkOrders_POS";
            this.gvWOrkOrders.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvWOrkOrders_FocusedRowChanged);
            SetupColumn(this.colStartDate, "colStartDate", "StartDate", 3, width: 126);
            this.colStartDate.DisplayFormat.FormatString = "G";
            this.colStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            SetupColumn(this.colDueDate, "colDueDate", "DueDate", 4, width: 61);
            this.colDueDate.DisplayFormat.FormatString = "d";
            this.colDueDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            SetupColumn(this.colSubTotal, "colSubTotal", "SubTotal", 7, width: 76);
            this.colSubTotal.DisplayFormat.FormatString = "C";
            this.colSubTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            SetupColumn(this.colTaxes, "colTaxes", "Taxes", 8, width: 83);
            this.colTaxes.DisplayFormat.FormatString = "C";
            this.colTaxes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            SetupColumn(this.colTotal, "colTotal", "Total", 9, width: 87);
            this.colTotal.DisplayFormat.FormatString = "C";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            SetupColumn(this.colWorkOrderStatus, "colWorkOrderStatus", "WorkOrderStatus", 2, "Status", width: 107);
            SetupColumn(this.colWorkOrderNum, "colWorkOrderNum", "WorkOrderNum", 0, "WorkOrder#", width: 117);
            SetupColumn(this.colCustomerName, "colCustomerName", "CustomerName", 5, width: 117);
            SetupColumn(this.colCustomerPhone, "colCustomerPhone", "CustomerPhone", 6, width: 103);
            SetupColumn(this.colCustomerEmail, "colCustomerEmail", "CustomerEmail", width: 133);
            SetupColumn(this.colAge, "colAge", "AgeDisplay", 10, "Age", width: 73);
            this.colAge.DisplayFormat.FormatString = "d days";
            this.colAge.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            SetupColumn(this.colTransactionNumber, "colTransactionNumber", "TransactionNumber", 1, width: 96);
            SetupColumn(this.colReadyToComplete, "colReadyToComplete", "ReadyToComplete", allowEdit: true, width: 59);
            SetupColumn(this.colCustomerCompany, "colCustomerCompany", "CustomerCompany", width: 87);
            SetupColumn(this.colServicedItemIdNumber, "colServicedItemIdNumber", "ServicedItemIdNumber");
            //
            // stackPanel1
            //
            this.stackPanel1.Controls.Add(this.groupControl1);
            this.stackPanel1.Controls.Add(this.btnAddWorkOrder);
            this.stackPanel1.Controls.Add(this.btnUpdateWorkOrder);
            this.stackPanel1.Controls.Add(this.btnPrintWorkOrder);
            this.stackPanel1.Controls.Add(this.btnViewSchedule);
            this.stackPanel1.Controls.Add(this.btnAddAppointmentForSelected);
            this.stackPanel1.Controls.Add(this.btnSendToSO);
            this.stackPanel1.Controls.Add(this.btnClose);
            this.stackPanel1.Controls.Add(this.chkLoadDetails);
            this.stackPanel1.Controls.Add(this.btnApplyFilters);
            this.stackPanel1.Controls.Add(this.progressPanel1);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(1131, 0);
            this.stackPanel1.MaximumSize = new System.Drawing.Size(241, 13077);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(241, 749);
            this.stackPanel1.TabIndex = 1;
            //
            // groupControl1
            //
            this.groupControl1.AppearanceCaption.Font = CreateBoldFont();
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.AutoSize = true;
            this.groupControl1.Controls.Add(this.txtWorkOrderBarcode);
            this.groupControl1.Location = new System.Drawing.Point(8, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(225, 66);
            this.groupControl1.TabIndex = 6;
            this.groupControl1.Text = "SCAN WORKORDER";
            //
            // txtWorkOrderBarcode
            //
            this.txtWorkOrderBarcode.Location = new System.Drawing.Point(2, 27);
            this.txtWorkOrderBarcode.Name = "txtWorkOrderBarcode";
            this.txtWorkOrderBarcode.Properties.Appearance.BackColor = System.Drawing.Color.Black;
            this.txtWorkOrderBarcode.Properties.Appearance.Font = CreateBoldFont();
            this.txtWorkOrderBarcode.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtWorkOrderBarcode.Properties.Appearance.Options.UseBackColor = true;
            this.txtWorkOrderBarcode.Properties.Appearance.Options.UseFont = true;
            this.txtWorkOrderBarcode.Properties.Appearance.Options.UseForeColor = true;
            this.txtWorkOrderBarcode.Properties.Appearance.Options.UseTextOptions = true;
            this.txtWorkOrderBarcode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtWorkOrderBarcode.Size = new System.Drawing.Size(220, 36);
            this.txtWorkOrderBarcode.TabIndex = 0;
            this.txtWorkOrderBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWorkOrderBarcode_KeyDown);
            //
            // buttons
            //
            SetupButton(this.btnAddWorkOrder, "btnAddWorkOrder", "Add Work Order", DevExpress.LookAndFeel.DXSkinColors.FillColors.Success, CreateBoldFont(), 75, 0);
            this.btnAddWorkOrder.Click += new System.EventHandler(this.btnAddWorkOrder_Click);
            SetupButton(this.btnUpdateWorkOrder, "btnUpdateWorkOrder", "Update Work Order", DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary, CreateBoldFont(), 114, 1);
            this.btnUpdateWorkOrder.Click += new System.EventHandler(this.btnUpdateWorkOrder_Click);
            SetupButton(this.btnPrintWorkOrder, "btnPrintWorkOrder", "Print Work Order", DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary, CreateBoldFont(), 153, 15);
            this.btnPrintWorkOrder.Click += new System.EventHandler(this.btnPrintWorkOrder_Click);
            SetupButton(this.btnViewSchedule, "btnViewSchedule", "View Schedule", DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary, CreateBoldFont(), 192, 9, false);
            this.btnViewSchedule.Click += new System.EventHandler(this.btnViewSchedule_Click);
            SetupButton(this.btnAddAppointmentForSelected, "btnAddAppointmentForSelected", "Add Appointment for Selected", DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary, CreateBoldFont(), 231, 10, false);
            this.btnAddAppointmentForSelected.Click += new System.EventHandler(this.btnAddAppointmentForSelected_Click);
            SetupButton(this.btnSendToSO, "btnSendToSO", "Recall Linked Sales Order", DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning, CreateBoldFont(), 270, 13, false);
            this.btnSendToSO.Click += new System.EventHandler(this.btnSendToSO_Click);
            SetupButton(this.btnClose, "btnClose", "Close", DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger, new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold), 309, 14, false);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // chkLoadDetails
            //
            this.chkLoadDetails.Location = new System.Drawing.Point(25, 348);
            this.chkLoadDetails.Name = "chkLoadDetails";
            this.chkLoadDetails.Properties.Appearance.Font = CreateBoldFont();
            this.chkLoadDetails.Properties.Appearance.Options.UseFont = true;
            this.chkLoadDetails.Properties.Caption = "Load Work Order Details";
            this.chkLoadDetails.Size = new System.Drawing.Size(191, 21);
            this.chkLoadDetails.TabIndex = 7;
            this.chkLoadDetails.CheckedChanged += new System.EventHandler(this.chkLoadDetails_CheckedChanged);
            //
            // btnApplyFilters
            //
            SetupButton(this.btnApplyFilters, "btnApplyFilters", "Apply Filters", DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary, CreateBoldFont(), 375, 4);
            this.btnApplyFilters.Click += new System.EventHandler(this.btnApplyFilters_Click);
            //
            // progressPanel1
            //
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Description = "Loading Work Orders";
            this.progressPanel1.Location = new System.Drawing.Point(8, 414);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(224, 44);
            this.progressPanel1.TabIndex = 2;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            //
            // bsWorkOrderStatuses
            //
            this.bsWorkOrderStatuses.DataSource = typeof(EntityServices.ViewModels.GeneralLookupViewModel);
            //
            // bgwGetWorkOrders
            //
            this.bgwGetWorkOrders.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGetWorkOrders_DoWork);
            this.bgwGetWorkOrders.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGetWorkOrders_RunWorkerCompleted);
            //
            // AllOpenWorkOrders
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcWorkOrders);
            this.Controls.Add(this.stackPanel1);
            this.Name = "AllOpenWorkOrders";
            this.Size = new System.Drawing.Size(1372, 749);
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWOrkOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.stackPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkOrderBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoadDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkOrderStatuses)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer Layout

    }
}
