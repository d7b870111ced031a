/*
 * Lets the user filter purchase orders by status and date range, then open one for receiving. On
 * Load the view model fills the status list, every status is checked and the first fetch runs.
 * Apply Filters repeats that fetch with the widget's current checks and dates. Receive Selected or
 * a double-click maps the focused grid row into the view model's list, opens the receiving form
 * modally for that order's id, and fetches again once the form closes. Back raises SendMessage so
 * the host switches to the receiving options screen.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using EntityServices.ViewModels;
using POS2_5.Enums;
using POS2_5.Receiving;
using POS2_5.UserControls.Widgets;
using POS2_5.ViewModels;
using RT_CoreUi.Widgets;

namespace POS2_5.UserControls
{
    /// <summary>
    /// Lists the open and planned purchase orders bound for this store and opens the chosen one
    /// in the receiving form; the list reloads when that form closes.
    /// </summary>
    public class ReviewPurchaseOrders : XtraUserControl
    {
        /// <summary>
        /// Starts with an empty handler, so raising it does nothing harmful when no host has
        /// subscribed.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        private readonly POS_ReviewPurchaseOrdersViewModel _vm;
        private readonly GeneralListSelectWidget statusWidget;
        private readonly DateRangeWidget dateRangeWidget;
        private readonly GridControl gcPurchaseOrders;
        private readonly GridView gvPurchaseOrders;
        private readonly BindingSource bsPurchaseOrders;

        public ReviewPurchaseOrders()
        {
            _vm = new POS_ReviewPurchaseOrdersViewModel(LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

            FlowLayoutPanel pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 120, Padding = new Padding(6) };
            statusWidget = new GeneralListSelectWidget { Size = new System.Drawing.Size(200, 100) };
            dateRangeWidget = new DateRangeWidget();
            // The date filter starts three months before today.
            dateRangeWidget.SetStartDate(DateTime.Today.AddMonths(-3));
            pnlTop.Controls.Add(statusWidget);
            pnlTop.Controls.Add(dateRangeWidget);
            AddButton(pnlTop, "Apply Filters", (s, e) => LoadPurchaseOrders());
            AddButton(pnlTop, "Receive Selected", (s, e) => ReceiveSelected());
            AddButton(pnlTop, "Back", (s, e) => SendMessage(POS_ScreenChangeEnums.ReceivingOptions, null));

            bsPurchaseOrders = new BindingSource();
            gcPurchaseOrders = new GridControl { Dock = DockStyle.Fill };
            gvPurchaseOrders = new GridView(gcPurchaseOrders);
            gvPurchaseOrders.OptionsBehavior.Editable = false;
            gcPurchaseOrders.MainView = gvPurchaseOrders;
            gcPurchaseOrders.DataSource = bsPurchaseOrders;
            gvPurchaseOrders.DoubleClick += (s, e) => ReceiveSelected();

            // The fill-docked grid is added before the top panel. Docking lays out the last-added
            // control first, so the panel takes its strip at the top and the grid fills the rest.
            Controls.Add(gcPurchaseOrders);
            Controls.Add(pnlTop);
            Load += ReviewPurchaseOrders_Load;
        }

        private static void AddButton(FlowLayoutPanel panel, string text, EventHandler click)
        {
            SimpleButton button = new SimpleButton { Text = text, Size = new System.Drawing.Size(150, 50), Margin = new Padding(6) };
            button.Click += click;
            panel.Controls.Add(button);
        }

        private void ReviewPurchaseOrders_Load(object sender, EventArgs e)
        {
            // The statuses must exist before they can be checked and handed to the widget, so they
            // are loaded first.
            _vm.SetOrderStatuses();
            // Every status offered (OPEN and PLANNED) starts selected.
            foreach (GeneralLookupViewModel status in _vm.OrderStatuses)
            {
                status.Selected = true;
            }
            // The new collection holds the same view model objects, so the Selected flags set
            // above show in the widget as checked.
            statusWidget.SelectDataList = new ObservableCollection<GeneralLookupViewModel>(_vm.OrderStatuses);
            statusWidget.RefreshData();
            LoadPurchaseOrders();
        }

        /// <summary>
        /// With no status checked the list covers every status the filter offers.
        /// </summary>
        private void LoadPurchaseOrders()
        {
            Cursor = Cursors.WaitCursor;
            var selected = statusWidget.SelectDataList.Where(x => x.Selected).ToList();
            // For example, with OPEN checked and PLANNED not, only OPEN's id is passed to the
            // fetch along with the widget's start and end dates.
            var ids = (selected.Count > 0 ? selected : statusWidget.SelectDataList.ToList()).Select(x => x.Id).ToList();
            _vm.FetchPurchaseOrdersByView(ids, dateRangeWidget.GetStartDate(), dateRangeWidget.GetEndDate());
            // The binding source is pointed at the view model's list after every fetch.
            // RefreshDataSource makes the grid redraw even when the same list instance comes back.
            bsPurchaseOrders.DataSource = _vm.PurchaseOrders;
            gcPurchaseOrders.RefreshDataSource();
            Cursor = Cursors.Default;
        }

        private void ReceiveSelected()
        {
            // The data-source index is used rather than the visible row, because sorting or
            // filtering in the grid would otherwise pick the wrong order. It indexes straight into
            // PurchaseOrders.
            int index = gvPurchaseOrders.GetFocusedDataSourceRowIndex();
            // A negative index means no row is focused. The upper check covers a list that is
            // shorter than the grid expects.
            if (index < 0 || index >= _vm.PurchaseOrders.Count)
            {
                return;
            }

            _vm.SelectedPO = _vm.PurchaseOrders[index];
            // ShowDialog blocks until the receiving form closes, and the using block disposes the
            // form afterwards.
            using (POSReceiving receivingForm = new POSReceiving(_vm.SelectedPO.Id))
            {
                receivingForm.ShowDialog(this);
            }
            // Reloading after the dialog shows whatever the receiving form changed.
            LoadPurchaseOrders();
        }
    }
}
