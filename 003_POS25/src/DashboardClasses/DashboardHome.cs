/*
 * Shows today's sales totals, sales compared with last year and today's sales by department,
 * loaded on a background worker. The three data calls run in DoWork and fill static results on
 * DashboardDataService and DashboardDataByDeptHandler. The completed handler runs back on the UI
 * thread and copies those results into the label and the two grids. A load starts whenever the
 * control becomes visible, gains a parent or Refresh is clicked, and RefreshData drops a request
 * while a load is still running.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using POS2_5.BackgroundDataHandlers;
using POS2_5.DashboardClasses.Data;
using POS2_5.Enums;

namespace POS2_5.DashboardClasses
{
    /// <summary>
    /// The store's dashboard: today's totals, sales against last year, and today's sales by
    /// department, read in the background each time it is shown.
    /// </summary>
    public class DashboardHome : XtraUserControl
    {
        /// <summary>
        /// Starts with an empty handler, so raising it never needs a null check.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        private readonly LabelControl lblToday;
        private readonly GridControl gcSalesComp;
        private readonly GridControl gcByDept;
        private readonly BackgroundWorker bgwLoadData;

        public DashboardHome()
        {
            Font = new Font("Segoe UI", 9.75F);
            lblToday = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.None, Height = 60, Font = new Font("Segoe UI", 14F, FontStyle.Bold) };
            // Columns bind by field name, so these names must match properties of the items in
            // DataSalesComp.
            gcSalesComp = NewGrid("Period", "Total", "TotalLastYear");
            gcSalesComp.Dock = DockStyle.Top;
            gcSalesComp.Height = 200;
            gcByDept = NewGrid("Key", "TotalSales", "PercOfWhole");
            gcByDept.Dock = DockStyle.Fill;
            SimpleButton btnRefresh = new SimpleButton { Text = "Refresh", Dock = DockStyle.Bottom, Height = 40 };
            btnRefresh.Click += (s, e) => RefreshData();
            // Docked controls lay out from the last added, so the Refresh button and the label
            // take their edges first and the department grid fills what remains.
            Controls.Add(gcByDept);
            Controls.Add(gcSalesComp);
            Controls.Add(lblToday);
            Controls.Add(btnRefresh);

            bgwLoadData = new BackgroundWorker();
            bgwLoadData.DoWork += (s, e) =>
            {
                DashboardDataService.GetDailyData();
                DashboardDataService.GetSalesCompData();
                DashboardDataByDeptHandler.GetData();
            };
            bgwLoadData.RunWorkerCompleted += (s, e) =>
            {
                // The control can be disposed while the worker runs, and this skips writing to its
                // disposed controls.
                if (IsDisposed)
                    return;
                lblToday.Text = string.Format("Today: {0:C} in {1} sales, average {2:C}, {3} items sold",
                    DashboardDataService.DailyTotalSales, DashboardDataService.DailySaleCount, DashboardDataService.DailyAvgSale, DashboardDataService.DailyQtySold);
                // ToList gives each grid its own list, so a later load that replaces the static
                // data does not change the rows on screen until it completes.
                gcSalesComp.DataSource = DashboardDataService.DataSalesComp.ToList();
                gcByDept.DataSource = DashboardDataByDeptHandler.DataList.ToList();
            };
            VisibleChanged += (s, e) => { if (Visible) RefreshData(); };
            // Docking it into the main window changes its parent, not its visibility.
            ParentChanged += (s, e) => { if (Parent != null) RefreshData(); };
        }

        private static GridControl NewGrid(params string[] columns)
        {
            GridControl grid = new GridControl();
            GridView view = new GridView(grid);
            grid.MainView = view;
            view.OptionsBehavior.Editable = false;
            foreach (string column in columns)
                view.Columns.AddVisible(column);
            return grid;
        }

        private void RefreshData()
        {
            // A request made while a load is running is dropped, not queued, because
            // RunWorkerAsync on a busy worker throws.
            if (!bgwLoadData.IsBusy)
                bgwLoadData.RunWorkerAsync();
        }
    }
}
