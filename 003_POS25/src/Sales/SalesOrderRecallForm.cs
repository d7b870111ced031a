/*
 * Shows a filterable grid of sales order summaries and hands the chosen order back to whoever
 * opened this dialog. The status widget and date range feed the view model's summary load, which
 * runs when the form loads and again on Apply Filters, and the grid is then bound to that view
 * model's list. Recall, double-click and Preview all map the focused grid row back to the same
 * list. The dialog ends with OK and a loaded transaction for a recall, OK and a null transaction
 * for a new order, or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using POS2_5.UserControls.Widgets;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi.Utilities;
using RT_CoreUi.Widgets;

namespace POS2_5.Sales
{
    /// <summary>
    /// Lists this store's sales orders by status and start date. OK with a ResultingTransaction
    /// recalls that order; OK without one asks the caller for a new sales order.
    /// </summary>
    public class SalesOrderRecallForm : XtraForm
    {
        /// <summary>
        /// Holds the loaded summaries and the current selection; grid rows index straight into its
        /// HeldTransactions list.
        /// </summary>
        private readonly HeldTransactionsViewModel _vm;
        private readonly GeneralListSelectWidget statusWidget;
        private readonly DateRangeWidget dateRangeWidget;
        private readonly GridControl gcSalesOrders;
        private readonly GridView gvSalesOrders;

        public Transaction ResultingTransaction { get; set; }

        public SalesOrderRecallForm()
        {
            Text = "Recall Sales Order";
            StartPosition = FormStartPosition.CenterScreen;
            Size = PopupFormUtilities.GetPopupFormScreenSize(.9m, .9m);
            _vm = new HeldTransactionsViewModel();

            FlowLayoutPanel pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 130, Padding = new Padding(6) };
            statusWidget = new GeneralListSelectWidget { Size = new System.Drawing.Size(160, 110) };
            // Orders still being worked start selected; completed and voided ones are listed on
            // request.
            statusWidget.SelectDataList = new ObservableCollection<GeneralLookupViewModel>
            {
                new GeneralLookupViewModel(2, "Held", false) { Selected = true },
                new GeneralLookupViewModel(3, "Open", false) { Selected = true },
                new GeneralLookupViewModel(4, "Recalled", false) { Selected = true },
                new GeneralLookupViewModel(1, "Complete", false),
                new GeneralLookupViewModel(5, "Voided", false)
            };
            // The widget is refreshed only after its list is assigned, so it shows all five
            // statuses with their preset selections.
            statusWidget.RefreshData();
            dateRangeWidget = new DateRangeWidget();
            // The start date goes thirty days back; the end date is left at the widget's own
            // default.
            dateRangeWidget.SetStartDate(DateTime.Today.AddDays(-30));
            pnlTop.Controls.Add(statusWidget);
            pnlTop.Controls.Add(dateRangeWidget);
            // Filter changes take effect only when Apply Filters is pressed, not when the widgets
            // change.
            AddButton(pnlTop, "Apply Filters", (s, e) => LoadData());
            AddButton(pnlTop, "Recall Selected", (s, e) => RecallSelected());
            AddButton(pnlTop, "Preview", (s, e) => PreviewSelected());
            // OK with a null ResultingTransaction is how the caller learns to start a new sales
            // order rather than recall one.
            AddButton(pnlTop, "New Sales Order", (s, e) => { ResultingTransaction = null; DialogResult = DialogResult.OK; });
            AddButton(pnlTop, "Close", (s, e) => DialogResult = DialogResult.Cancel);

            gcSalesOrders = new GridControl { Dock = DockStyle.Fill };
            gvSalesOrders = new GridView(gcSalesOrders);
            gvSalesOrders.OptionsBehavior.Editable = false;
            gcSalesOrders.MainView = gvSalesOrders;
            // Double-click recalls the same way as the button; the read-only view keeps clicks
            // from opening a cell editor.
            gvSalesOrders.DoubleClick += (s, e) => RecallSelected();

            Controls.Add(gcSalesOrders);
            // The grid is added before the top panel, so the top-docked panel takes its height
            // first and the grid fills the rest.
            Controls.Add(pnlTop);
            // The first query runs when the form loads, not in the constructor.
            Load += (s, e) => LoadData();
        }

        private static void AddButton(FlowLayoutPanel panel, string text, EventHandler click)
        {
            SimpleButton button = new SimpleButton { Text = text, Size = new System.Drawing.Size(140, 50), Margin = new Padding(6) };
            button.Click += click;
            panel.Controls.Add(button);
        }

        private void LoadData()
        {
            Cursor = Cursors.WaitCursor;
            // Filters by display text such as "Held" or "Open", not the numeric ids; with nothing
            // ticked an empty list is passed to the load.
            List<string> statusList = statusWidget.SelectDataList.Where(x => x.Selected).Select(x => x.Display).ToList();
            _vm.LoadSalesOrders_Summary(statusList, dateRangeWidget.GetStartDate(), dateRangeWidget.GetEndDate());
            gcSalesOrders.DataSource = _vm.HeldTransactions;
            gcSalesOrders.RefreshDataSource();
            Cursor = Cursors.Default;
        }

        private HeldTransactionViewModel GetSelected()
        {
            // A data-source index rather than a visible row handle, so a sorted or grouped grid
            // still maps to the right list entry; -1 or an out-of-range index yields null.
            int index = gvSalesOrders.GetFocusedDataSourceRowIndex();
            _vm.SelectedTransaction = index > -1 && index < _vm.HeldTransactions.Count ? _vm.HeldTransactions[index] : null;
            return _vm.SelectedTransaction;
        }

        /// <summary>
        /// A voided order is never reopened. The form closes with OK only when the full
        /// transaction loads.
        /// </summary>
        private void RecallSelected()
        {
            try
            {
                HeldTransactionViewModel selected = GetSelected();
                if (selected == null)
                {
                    return;
                }
                // Compared by display text, the same names the status filter sends.
                if (selected.TransactionStatus == "Voided")
                {
                    XtraMessageBox.Show("You cannot recall a Sales Order with status of " + selected.TransactionStatus);
                    return;
                }

                Transaction resultingTransaction;
                using (var svc = new TransactionService())
                {
                    // Loads the full transaction by the summary's Id; the service is disposed
                    // before the result is examined.
                    resultingTransaction = svc.GetById(GlobalPM.Instance.PersistenceManager, selected.Id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }

                // A null or null-entity result keeps the form open and shows a message instead.
                if (resultingTransaction != null && !resultingTransaction.IsNullEntity)
                {
                    ResultingTransaction = resultingTransaction;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    XtraMessageBox.Show("Resulting Sales Order was empty");
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void PreviewSelected()
        {
            try
            {
                HeldTransactionViewModel selected = GetSelected();
                if (selected != null)
                {
                    // Preview works from the summary's Id alone; nothing is loaded into this form.
                    ReceiptPrintUtil.Instance.PreviewReceipt(GlobalPM.Instance.PersistenceManager, selected.Id, GlobalPM.Instance.CompanyLabel);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
