/*
 * A user control that lists the transfers touching the current store and opens dialogs for them.
 * LoadTransfers queries the company's transfers within the date range, keeps those whose source or
 * destination is this store, newest first, and rebuilds _transfers, which the grid is bound to.
 * OpenSelected indexes back into that list by the focused row. The list reloads when the control
 * loads, on Apply Filters, and after any edit or create dialog closes, so saves made in those
 * dialogs show up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Enums;
using POS2_5.UserControls.Widgets;
using POS2_5.ViewModels;
using RT2_5.Models;

namespace POS2_5.Transfers
{
    /// <summary>
    /// Lists the transfers this store sends or receives in a date range, opens the chosen one in
    /// the transfer editor and starts new outgoing or requested transfers. The forms it opens
    /// carry the icon of the main window.
    /// </summary>
    public class TransfersListWrapperUC : XtraUserControl
    {
        private readonly Icon _icon;
        private readonly DateRangeWidget dateRangeWidget;
        private readonly GridControl gcTransfers;
        private readonly GridView gvTransfers;
        /// <summary>
        /// This is the grid's data source, and the view's row indexes map into it. It must
        /// therefore be replaced and rebound together.
        /// </summary>
        private List<TransferViewModel> _transfers = new List<TransferViewModel>();

        public TransfersListWrapperUC(Icon icon)
        {
            _icon = icon;

            FlowLayoutPanel pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 70, Padding = new Padding(6) };
            dateRangeWidget = new DateRangeWidget();
            // The default range starts thirty days back. The end is whatever the widget defaults
            // to.
            dateRangeWidget.SetStartDate(DateTime.Today.AddDays(-30));
            pnlTop.Controls.Add(dateRangeWidget);
            AddButton(pnlTop, "Apply Filters", (s, e) => LoadTransfers());
            AddButton(pnlTop, "Open Selected", (s, e) => OpenSelected());
            AddButton(pnlTop, "Ship Transfer", (s, e) => CreateNew(TransferTypeEnum.Outgoing));
            AddButton(pnlTop, "Request Transfer", (s, e) => CreateNew(TransferTypeEnum.Incoming));

            gcTransfers = new GridControl { Dock = DockStyle.Fill };
            gvTransfers = new GridView(gcTransfers);
            gvTransfers.OptionsBehavior.Editable = false;
            gcTransfers.MainView = gvTransfers;
            gvTransfers.DoubleClick += (s, e) => OpenSelected();

            Controls.Add(gcTransfers);
            Controls.Add(pnlTop);
            Load += (s, e) => LoadTransfers();
        }

        private static void AddButton(FlowLayoutPanel panel, string text, EventHandler click)
        {
            SimpleButton button = new SimpleButton { Text = text, Size = new Size(150, 50), Margin = new Padding(6) };
            button.Click += click;
            panel.Controls.Add(button);
        }

        /// <summary>
        /// A failure is logged and leaves the list empty.
        /// </summary>
        private void LoadTransfers()
        {
            Cursor = Cursors.WaitCursor;
            // Cleared first, so a failed query leaves an empty list rather than the previous
            // results.
            _transfers = new List<TransferViewModel>();
            try
            {
                long storeId = GlobalPM.Instance.InvGroupId;
                RdbQuery query = new RdbQuery(typeof(Transfer));
                query.AddClause(TransferDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                query.AddClause(TransferDataRow.TransferDateTimeEntityColumn, EntityQueryOp.Between, dateRangeWidget.GetStartDate(), dateRangeWidget.GetEndDate());
                // One printer layout is fetched and shared by every view model built below.
                var printerLayout = EntityTools.GetPrinterLayout_PurchaseOrderPrinter(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                // Store filtering runs in memory after the company and date query. Every company
                // transfer in the range is loaded, and then those neither sent from nor sent to
                // this store are dropped.
                _transfers = GlobalPM.Instance.PersistenceManager.GetEntities<Transfer>(query, GlobalPM.Instance.GetQueryStrategy())
                    .Where(t => t.SourceInvGroupId == storeId || t.DestinationInvGroupId == storeId)
                    .OrderByDescending(t => t.TransferDateTime)
                    .Select(t => new TransferViewModel(t, printerLayout))
                    .ToList();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }

            // The grid is rebound even after an exception, so it then shows the empty list.
            gcTransfers.DataSource = _transfers;
            Cursor = Cursors.Default;
        }

        private void OpenSelected()
        {
            // This index is the position in the bound list, so sorting in the view still picks the
            // right transfer. It is negative when no row is focused.
            int index = gvTransfers.GetFocusedDataSourceRowIndex();
            if (index < 0 || index >= _transfers.Count)
            {
                return;
            }

            Transfer transfer;
            // The transfer is fetched again by id through the service rather than taken from the
            // list. The service is disposed before the editor opens.
            using (TransferService service = new TransferService())
            {
                transfer = service.GetById(GlobalPM.Instance.PersistenceManager, _transfers[index].Id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
            }
            // A missing or null-entity result returns with no message.
            if (transfer == null || transfer.IsNullEntity)
            {
                return;
            }

            using (TransferEdit editForm = new TransferEdit(transfer))
            {
                editForm.IconOptions.Icon = _icon;
                editForm.ShowDialog(this);
            }
            // Reloads after the editor closes, whatever its dialog result.
            LoadTransfers();
        }

        private void CreateNew(TransferTypeEnum transferType)
        {
            using (CreateTransfer createForm = new CreateTransfer(transferType))
            {
                createForm.IconOptions.Icon = _icon;
                createForm.ShowDialog(this);
            }
            // Reloads even when the create dialog was cancelled.
            LoadTransfers();
        }
    }
}
