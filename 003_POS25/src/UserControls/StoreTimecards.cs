/*
 * Shows the current store's timecards in a grid filtered by a clock-in date range, and lets the
 * user add, update, remove or print the focused timecard. Every data change, and the Apply Filter
 * button, restarts the same background worker. Its DoWork runs LoadData to fill the view model off
 * the UI thread, and RunWorkerCompleted rebinds the grid to _vm.Timecards and hides the progress
 * panel. The date range is copied from the widget only in the Apply Filter handler, so reloads
 * after an edit reuse the last applied range. Each start is guarded by IsBusy, so a request made
 * while a load is running is skipped, not queued.
 */
using DevExpress.XtraEditors;
using POS2_5.Common.Utils;
using POS2_5.Enums;
using POS2_5.Properties;
using POS2_5.ViewModels;
using EntityServices.ViewModels;
using POS2_5.UserControls.Widgets;
using RT2_5.Models;
using RT_CoreUi.Forms;
using System;
using System.Windows.Forms;
using EntityServices.Services;
using System.ComponentModel;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;

namespace POS2_5.UserControls
{
    /// <summary>
    /// UserControl for viewing timecards.
    /// Loading runs on a background worker to prevent UI blocking.
    /// </summary>
    public partial class StoreTimecards : XtraUserControl
    {
        // -- Private Fields --
        private StoreTimecardViewModel _vm;

        /// <summary>
        /// Clock-in range used by LoadData on the worker thread. These are only set in
        /// btnApplyFilter_Click, so changing the widget without pressing Apply has no effect on
        /// later reloads.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;

        private int _controlCount = 0;

        // -- Public Events --
        internal event MainMessagePumpEvent SendMessage = delegate { };

        public StoreTimecards()
        {
            InitializeComponent();
            // The view model is tied to the current store group and holds both the list bound to
            // the grid and the matching entity list.
            _vm = new StoreTimecardViewModel(GlobalPM.Instance.InvGroup, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            // The first load, triggered from the Load handler, starts the range three days before
            // the moment the control was built.
            dateRangeWidget1.SetStartDate(DateTime.Now.AddDays(-3));
        }
        /// <summary>
        /// Opens the AddTimecard form when pressed, after
        /// refreshing the grid if the user clicked the OK button.
        /// </summary>
        private void btnAddTimecard_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is disposed as soon as it closes. A reload is requested only when it
                // returns OK.
                using (AddTimecard frmAddTimeCard = new AddTimecard(GlobalPM.Instance.PersistenceManager,
                                                                       GlobalPM.Instance.CompanyCode,
                                                                       LoggingService.Instance,
                                                                       GlobalPM.Instance.ExCoreInfo))
                {
                    frmAddTimeCard.SetLogo(Resources.Logo_Tray);
                    if (frmAddTimeCard.ShowDialog() == DialogResult.OK)
                    {
                        // BackgroundWorker throws if RunWorkerAsync is called while it is already
                        // running. If a load is in progress, this change is not shown until the
                        // next reload.
                        if (!bgwLoadTimecards.IsBusy)
                        {
                            progressPanel1.Show();
                            bgwLoadTimecards.RunWorkerAsync();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures while building or showing the dialog are logged and their message is
                // shown to the user.
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(exception.Message);

            }
        }
        /// <summary>
        /// Opens the UpdateTimecard form when pressed, after
        /// refreshing the grid if the user clicked the OK button.
        /// 
        /// </summary>
        private void btnUpdateTimecard_Click(object sender, EventArgs e)
        {
            try
            {
                // This is an index into the data source, not a visible row handle, so it still
                // points at the right item after the grid is sorted. It is negative when no row is
                // focused. Indexing TimecardEntities with it relies on that list having the same
                // order as Timecards, the list bound to the grid.
                var rowHandle = gvTimecards.GetFocusedDataSourceRowIndex();
                if (rowHandle > -1 && rowHandle < _vm.TimecardEntities.Count)
                {
                    var selectedTimecard = _vm.TimecardEntities[rowHandle];
                    using (UpdateTimecard frmUpdateTimeCard = new UpdateTimecard(GlobalPM.Instance.PersistenceManager,
                                                                                    selectedTimecard,
                                                                                    LoggingService.Instance,
                                                                                    GlobalPM.Instance.GetQueryStrategy(),
                                                                                    GlobalPM.Instance.ExCoreInfo)
                                                                                    )
                    {
                        frmUpdateTimeCard.SetLogo(Resources.Logo_Tray);
                        if (frmUpdateTimeCard.ShowDialog() == DialogResult.OK)
                        {
                            if (!bgwLoadTimecards.IsBusy)
                            {
                                progressPanel1.Show();
                                bgwLoadTimecards.RunWorkerAsync();
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(exception.Message);

            }
        }
        /// <summary>
        /// Asks a confirmation and then removes the selected timecard.
        /// </summary>
        private void btnRemoveTimecard_Click(object sender, EventArgs e)
        {
            // Answering No leaves everything unchanged.
            if (XtraMessageBox.Show(@"Are you sure you want to delete the selected Timecard?", "Confirm?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var rowHandle = gvTimecards.GetFocusedDataSourceRowIndex();
                if ((rowHandle > -1) && (rowHandle < _vm.Timecards.Count))
                {
                    // RemoveSelectedTimecard acts on SelectedTimecard, so the selection must be
                    // set first.
                    _vm.SelectedTimecard = _vm.Timecards[rowHandle];
                    _vm.RemoveSelectedTimecard();
                    if (!bgwLoadTimecards.IsBusy)
                    {
                        progressPanel1.Show();
                        bgwLoadTimecards.RunWorkerAsync();
                    }
                }
            }
        }
        /// <summary>
        /// Loads timecards using the button, not an automatic call, to maintain the current timecards on the screen.
        /// </summary>
        private void btnApplyFilter_Click(object sender, EventArgs e)
        {
            if (!bgwLoadTimecards.IsBusy)
            {
                progressPanel1.Show();
                // The dates are read here on the UI thread before the worker starts, because
                // DoWork must not touch controls.
                _startDate = dateRangeWidget1.GetStartDate();
                _endDate = dateRangeWidget1.GetEndDate();
                bgwLoadTimecards.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs the timecard query for the selected date range.
        /// </summary>
        private void LoadData()
        {
            try
            {
                using (TimecardService ds = new TimecardService())
                {
                    // The query restricts timecards to the current store group and to a clock-in
                    // between the applied dates. The clause for an empty clock-out is joined with
                    // an Or operator.
                    var tmc_query = new RdbQuery(typeof(Timecard));
                    tmc_query.AddClause(TimecardDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                    tmc_query.AddClause(TimecardDataRow.ClockInDateTimeEntityColumn, EntityQueryOp.Between, _startDate, _endDate);
                    tmc_query.AddClause(TimecardDataRow.ClockOutDateTimeEntityColumn, EntityQueryOp.EQ, null);
                    tmc_query.AddOperator(EntityBooleanOp.Or);
                    // When connected, DataSourceThenCache queries the database before the local
                    // cache. Otherwise the Normal strategy is used.
                    _vm.RunTimecardQuery(ds.ToEntityList(GlobalPM.Instance.PersistenceManager,
                                                            LoggingService.Instance,
                                                            tmc_query,
                                                            GlobalPM.Instance.ConnectedToPM()
                                                                ? QueryStrategy.DataSourceThenCache
                                                                : QueryStrategy.Normal,
                                                            GlobalPM.Instance.LoggingLevel)
                    );
                }
            }
            catch (Exception exception)
            {
                // Errors are only logged, so the worker still completes normally and the grid
                // rebinds to whatever _vm.Timecards currently holds.
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Applys the filter on the initial load of the form.
        /// </summary>
        private void StoreTimecards_Load(object sender, EventArgs e)
        {
            // Clicking Apply Filter here reads the widget dates and starts the first load through
            // the same path as a user click.
            btnApplyFilter?.PerformClick();
        }

        /// <summary>
        /// Background operation of the timecard fetching from the database.
        /// </summary>
        private void bgwLoadTimecards_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread. LoadData catches its own exceptions, so the completed
            // event sees no error.
            LoadData();
        }
        /// <summary>
        /// Method that handled the ui blocking progress bar indicator on completion, as well as the evaluation 
        /// of the database tie grid data binding source therein.
        /// </summary>
        private void bgwLoadTimecards_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread. The DataSource is reassigned on every load so the grid
            // picks up the list the view model now holds.
            progressPanel1.Hide();
            bsTimecards.DataSource = _vm.Timecards;
            gvTimecards.RefreshData();
        }
        
        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            // SendMessage starts with an empty delegate, so it is never null. The host receives
            // the main-menu screen value with no payload.
            SendMessage?.Invoke(POS_ScreenChangeEnums.MainMenu, null);
        }

        private void btnPrintSelected_Click(object sender, EventArgs e)
        {
            try
            {
                var rowHandle = gvTimecards.GetFocusedDataSourceRowIndex();
                if (rowHandle > -1 && rowHandle < _vm.TimecardEntities.Count)
                {
                    var selectedTimecard = _vm.TimecardEntities[rowHandle];
                    // Printing uses only the timecard's Id. When no row is focused, nothing is
                    // printed and nothing is shown.
                    ReceiptPrinterTools.PrintTimecardChit(selectedTimecard.Id);
                    return;
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo,false);
            }
        }
    }
}
