/*
 * Shows the receivings recorded for this store between two dates and previews the printout of the
 * chosen one. Loading takes two queries: the Receiving entities give the ids in range, then the
 * full-detail view rows for those ids are grouped per receiving, and each group becomes a
 * ReceivingViewModel that the grid binds to directly. The grid and PrintSelected share
 * _receivings: PrintSelected indexes into it by the focused row's data-source index, so both must
 * come from the same load. Printing loads serial numbers into the chosen receiving before the
 * preview opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Enums;
using POS2_5.UserControls.Widgets;
using POS2_5.Utilities;
using RT2_5.Models;
using RT_CoreUi.ReportPrintouts;

namespace POS2_5.UserControls
{
    /// <summary>
    /// Lists the receiving documents this store received in a date range and previews the
    /// printout of the chosen one.
    /// </summary>
    public class ReviewReceiving : XtraUserControl
    {
        /// <summary>
        /// The empty default handler lets Back be clicked safely before any host subscribes.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        private readonly DateRangeWidget dateRangeWidget;
        private readonly GridControl gcReceivings;
        private readonly GridView gvReceivings;
        /// <summary>
        /// Replaced with a new list on each load rather than emptied, and rebound to the grid after
        /// every attempt.
        /// </summary>
        private List<ReceivingViewModel> _receivings = new List<ReceivingViewModel>();

        public ReviewReceiving()
        {
            FlowLayoutPanel pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 70, Padding = new Padding(6) };
            dateRangeWidget = new DateRangeWidget();
            // The filter starts thirty days before today.
            dateRangeWidget.SetStartDate(DateTime.Today.AddDays(-30));
            pnlTop.Controls.Add(dateRangeWidget);
            AddButton(pnlTop, "Apply Filters", (s, e) => LoadReceivings());
            AddButton(pnlTop, "Print Selected", (s, e) => PrintSelected());
            AddButton(pnlTop, "Back", (s, e) => SendMessage(POS_ScreenChangeEnums.ReceivingOptions, null));

            gcReceivings = new GridControl { Dock = DockStyle.Fill };
            gvReceivings = new GridView(gcReceivings);
            gvReceivings.OptionsBehavior.Editable = false;
            gcReceivings.MainView = gvReceivings;
            gvReceivings.DoubleClick += (s, e) => PrintSelected();

            Controls.Add(gcReceivings);
            Controls.Add(pnlTop);
            // The first load runs when the control loads, not in the constructor.
            Load += (s, e) => LoadReceivings();
        }

        private static void AddButton(FlowLayoutPanel panel, string text, EventHandler click)
        {
            SimpleButton button = new SimpleButton { Text = text, Size = new System.Drawing.Size(150, 50), Margin = new Padding(6) };
            button.Click += click;
            panel.Controls.Add(button);
        }

        /// <summary>
        /// Finds the store's receivings in the date range, then builds one view model per document
        /// from its full-detail rows, the way the receiving printout is built. A failure is logged
        /// and leaves the list empty.
        /// </summary>
        private void LoadReceivings()
        {
            Cursor = Cursors.WaitCursor;
            // Reset before querying, so a failure part-way through leaves an empty list rather
            // than the previous results.
            _receivings = new List<ReceivingViewModel>();
            try
            {
                RdbQuery receivingQuery = new RdbQuery(typeof(RT2_5.Models.Receiving));
                // The two clauses limit the receivings to this store's InvGroupId and to a
                // ReceivedDate within the widget's range.
                receivingQuery.AddClause(ReceivingDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                receivingQuery.AddClause(ReceivingDataRow.ReceivedDateEntityColumn, EntityQueryOp.Between, dateRangeWidget.GetStartDate(), dateRangeWidget.GetEndDate());
                List<long> receivingIds = GlobalPM.Instance.PersistenceManager.GetEntities<RT2_5.Models.Receiving>(receivingQuery, GlobalPM.Instance.GetQueryStrategy()).Select(r => r.Id).ToList();

                // With no receivings in range, the detail query is skipped and the grid shows the
                // empty list.
                if (receivingIds.Count > 0)
                {
                    EntityList<viewReceivingFullDetail> details;
                    using (viewReceivingFullDetailService svc = new viewReceivingFullDetailService())
                    {
                        RdbQuery query = new RdbQuery(typeof(viewReceivingFullDetail));
                        query.AddClause(viewReceivingFullDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                        // The In clause fetches the detail rows of every matching receiving in one
                        // query instead of one query per receiving.
                        query.AddClause(viewReceivingFullDetailDataRow.ReceivingIdEntityColumn, EntityQueryOp.In, receivingIds);
                        details = svc.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    }

                    // The printer layout is looked up once and passed to every view model. The ?.
                    // leaves it null when the lookup returns nothing.
                    var printerLayout = EntityTools.GetMyWorkstationPrinterLayout(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.Workstation, 102, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo)?.PrinterLayout;
                    // The cost permission is read once per load, and each view model receives the
                    // same flag.
                    bool canSeeCost = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");
                    // Grouping by ReceivingId gives one view model per document. The first row of
                    // a group supplies the header values and the whole group supplies the lines.
                    // For example, five detail rows spread over two receivings become two view
                    // models.
                    foreach (var receivingRows in details.GroupBy(x => x.ReceivingId))
                    {
                        _receivings.Add(new ReceivingViewModel(receivingRows.First(), receivingRows.ToList(), canSeeCost, GlobalPM.Instance.CostFormatString, printerLayout));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the queries or in building the view models is logged, and the
                // list keeps whatever was added before the failure.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }

            // Rebinding happens after the catch, so the grid always shows the list built by this
            // call, empty or not.
            gcReceivings.DataSource = _receivings;
            Cursor = Cursors.Default;
        }

        private void PrintSelected()
        {
            // The data-source index keeps the pick right when the grid is sorted. A negative value
            // means no row is focused.
            int index = gvReceivings.GetFocusedDataSourceRowIndex();
            if (index < 0 || index >= _receivings.Count)
            {
                return;
            }

            try
            {
                ReceivingViewModel receiving = _receivings[index];
                // Serial numbers are loaded only for the receiving being printed, not for the
                // whole list.
                SerialNumberUtility.LoadIntoReceivingViewModel(receiving);
                ReceivingPrintout printout = new ReceivingPrintout(GlobalPM.Instance.CostFormatString);
                // The printout takes a list as its data source, so the single receiving is wrapped
                // in one.
                printout.DataSource = new List<ReceivingViewModel> { receiving };
                PrinterTools.ShowPreviewDialog(printout, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
            catch (Exception ex)
            {
                // A failure while preparing or previewing is logged, and the list stays as it was.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }
    }
}
