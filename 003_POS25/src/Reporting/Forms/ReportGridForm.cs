/*
 * Base for the list reports. The constructor builds a read-only grid with the given columns and a
 * right-hand panel holding an optional date range plus Refresh Data and Print Grid buttons.
 * Refresh runs the subclass's FetchData on a BackgroundWorker and stores the result in _tempData.
 * When the worker completes, back on the UI thread, that result is bound to the grid. StartDate
 * and EndDate read the date widget, if one was made, for subclasses to filter by and for the
 * printed header.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.UserControls.Widgets;

namespace POS2_5.Reporting.Forms
{
    /// <summary>
    /// What the list reports share: a grid of the rows FetchData reads for the date range, with
    /// Refresh Data and Print Grid. Each report names its columns and reads its own rows.
    /// </summary>
    public class ReportGridForm : XtraForm
    {
        /// <summary>
        /// Subclasses key their own lookups, such as grouping and ranking, on this name.
        /// </summary>
        protected readonly string _reportName;
        protected readonly GridControl gcReport;
        protected readonly GridView gvReport;
        protected readonly DateRangeWidget dateRangeWidget1;
        private readonly BackgroundWorker bgwFetchData;
        /// <summary>
        /// Hands the worker's result to the completed handler, which binds it.
        /// </summary>
        private IList _tempData;

        public long LastLayoutId { get; set; }

        protected ReportGridForm(string reportName, string title, bool useDateRange, params string[] columns)
        {
            _reportName = reportName;
            Text = title;
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            ShowInTaskbar = false;
            Font = new Font("Segoe UI", 9.75F);

            gcReport = new GridControl { Dock = DockStyle.Fill };
            gvReport = new GridView(gcReport);
            gcReport.MainView = gvReport;
            gvReport.OptionsBehavior.Editable = false;
            // Columns are bound by field name, so each name must match a property of the rows
            // FetchData returns.
            foreach (string column in columns)
                gvReport.Columns.AddVisible(column);

            // The panel sits on the right. dateRangeWidget1 is null when useDateRange is false.
            StackPanelButtons(useDateRange, out dateRangeWidget1);
            Controls.Add(gcReport);
            // Bringing the grid to the front makes it dock last, so it fills only the space the
            // right-hand panel leaves.
            gcReport.BringToFront();

            // One worker per form. Its completed event is raised back on the UI thread, where the
            // grid is bound.
            bgwFetchData = new BackgroundWorker();
            bgwFetchData.DoWork += bgwFetchData_DoWork;
            bgwFetchData.RunWorkerCompleted += bgwFetchData_RunWorkerCompleted;
        }

        private void StackPanelButtons(bool useDateRange, out DateRangeWidget dateRange)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 250, FlowDirection = FlowDirection.TopDown };
            dateRange = null;
            if (useDateRange)
            {
                dateRange = new DateRangeWidget();
                panel.Controls.Add(dateRange);
            }
            SimpleButton btnRefreshData = new SimpleButton { Text = "Refresh Data", Size = new Size(232, 33) };
            btnRefreshData.Click += btnRefreshData_Click;
            SimpleButton btnPrintGrid = new SimpleButton { Text = "Print Grid", Size = new Size(232, 33) };
            btnPrintGrid.Click += btnPrintGrid_Click;
            panel.Controls.Add(btnRefreshData);
            panel.Controls.Add(btnPrintGrid);
            Controls.Add(panel);
        }

        /// <summary>
        /// With no date widget the range is open: MinValue here and MaxValue for EndDate.
        /// </summary>
        protected DateTime StartDate => dateRangeWidget1?.GetStartDate() ?? DateTime.MinValue;

        protected DateTime EndDate => dateRangeWidget1?.GetEndDate() ?? DateTime.MaxValue;

        /// <summary>
        /// Reads the report's rows; runs on the background worker.
        /// </summary>
        protected virtual IList FetchData()
        {
            // The base reads nothing, so a form that does not override FetchData binds null and
            // shows an empty grid.
            return null;
        }

        /// <summary>
        /// The query of one entity type against the store, for the current strategy.
        /// </summary>
        protected EntityList<T> Query<T>(RdbQuery query) where T : Entity
        {
            return GlobalPM.Instance.PersistenceManager.GetEntities<T>(query, GlobalPM.Instance.GetQueryStrategy());
        }

        private void btnRefreshData_Click(object sender, EventArgs e)
        {
            // A click while a fetch is still running is ignored rather than queued.
            if (!bgwFetchData.IsBusy)
            {
                bgwFetchData.RunWorkerAsync();
            }
        }

        private void btnPrintGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // The printout carries the form title and the current date range. A failure is
                // logged and shown, and the form stays open.
                POS2_5.Utilities.PrintGridUtility.PrintGrid(gcReport, Text, StartDate, EndDate, IconOptions.Icon, LookAndFeel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void bgwFetchData_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // If FetchData throws, the exception is only logged. _tempData then keeps the
                // previous result, and the grid is rebound to it.
                _tempData = FetchData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwFetchData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The form can close while the worker runs, so binding is skipped once the grid is
            // gone.
            if (gcReport.IsDisposed)
                return;
            // RefreshData redraws the view even when the same list object is bound again.
            gcReport.DataSource = _tempData;
            gvReport.RefreshData();
        }
    }
}
