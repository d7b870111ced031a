/*
 * Shows, line by line, what has been shipped to this store but not yet received. The data comes
 * from three queries: the open incoming transfers keyed by id, their detail lines, and the
 * products those lines refer to keyed by id. The lines are then joined in memory with their
 * transfer and product into anonymous rows whose property names match the grid's columns. Refresh
 * repeats the load, and Main Menu raises SendMessage so the host switches screens.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Enums;
using RT2_5.Models;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.UserControls
{
    /// <summary>
    /// The quantities on their way to this store: the lines of transfers that were shipped here
    /// and are neither received nor cancelled.
    /// </summary>
    public class ViewInTransitQuantities : XtraUserControl
    {
        /// <summary>
        /// The empty default handler keeps Main Menu from failing before a host subscribes.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        private readonly GridControl gcInTransit = new GridControl { Dock = DockStyle.Fill };

        public ViewInTransitQuantities()
        {
            GridView gvInTransit = new GridView();
            gcInTransit.MainView = gvInTransit;
            // Each column's field name must match a property of the anonymous rows built below, or
            // that column stays empty.
            gvInTransit.Columns.AddVisible("TransferNum", "Transfer #");
            gvInTransit.Columns.AddVisible("ShipTimeStamp", "Shipped");
            gvInTransit.Columns.AddVisible("Sku", "SKU");
            gvInTransit.Columns.AddVisible("Description", "Description");
            gvInTransit.Columns.AddVisible("QtyShipped", "Quantity");
            gvInTransit.OptionsBehavior.Editable = false;

            SimpleButton btnRefresh = new SimpleButton { Text = "REFRESH", Dock = DockStyle.Right, Width = 160 };
            SimpleButton btnMainMenu = new SimpleButton { Text = "MAIN MENU", Dock = DockStyle.Right, Width = 160 };
            btnRefresh.Click += (s, e) => LoadInTransit();
            btnMainMenu.Click += (s, e) => SendMessage(POS_ScreenChangeEnums.MainMenu, null);
            PanelControl pnlButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 48 };
            // Both buttons dock right. Main Menu, added last, is laid out first and takes the
            // right edge, and Refresh sits to its left.
            pnlButtons.Controls.AddRange(new Control[] { btnRefresh, btnMainMenu });

            Controls.Add(gcInTransit);
            Controls.Add(pnlButtons);
            Load += (s, e) => LoadInTransit();
        }

        private void LoadInTransit()
        {
            PersistenceManager pm = GlobalPM.Instance.PersistenceManager;
            QueryStrategy strategy = GlobalPM.Instance.GetQueryStrategy();

            RdbQuery transferQuery = new RdbQuery(typeof(Transfer));
            // Together these clauses count a transfer as in transit only when it belongs to this
            // company, is bound for this store, is shipped, and is neither received nor cancelled.
            transferQuery.AddClause(TransferDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            transferQuery.AddClause(TransferDataRow.DestinationInvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
            transferQuery.AddClause(TransferDataRow.IsShippedEntityColumn, EntityQueryOp.EQ, true);
            transferQuery.AddClause(TransferDataRow.IsReceivedEntityColumn, EntityQueryOp.EQ, false);
            transferQuery.AddClause(TransferDataRow.IsCanceledEntityColumn, EntityQueryOp.EQ, false);
            // Keyed by id so each detail line can reach its transfer directly.
            Dictionary<long, Transfer> transfers = pm.GetEntities<Transfer>(transferQuery, strategy).ToDictionary(t => t.Id);

            // With nothing in transit the grid is cleared, and the detail and product queries are
            // skipped along with their In clauses over an empty list.
            if (transfers.Count == 0)
            {
                gcInTransit.DataSource = null;
                return;
            }
            RdbQuery detailQuery = new RdbQuery(typeof(TransferDetail));
            detailQuery.AddClause(TransferDetailDataRow.TransferIdEntityColumn, EntityQueryOp.In, transfers.Keys.ToList());
            // Only lines of the matched transfers are fetched, so every TransferId used below is a
            // key in the dictionary.
            List<TransferDetail> details = pm.GetEntities<TransferDetail>(detailQuery, strategy).ToList();

            RdbQuery productQuery = new RdbQuery(typeof(Product));
            // Distinct sends each product id once in the In list, however many lines share it.
            productQuery.AddClause(ProductDataRow.IdEntityColumn, EntityQueryOp.In, details.Select(d => d.ProductId).Distinct().ToList());
            Dictionary<long, Product> products = pm.GetEntities<Product>(productQuery, strategy).ToDictionary(p => p.Id);

            // A product missing from the lookup gives an empty SKU. TryGetValue then leaves
            // product null, so Description is null as well.
            var rows = details.Select(d => new
            {
                transfers[d.TransferId].TransferNum,
                transfers[d.TransferId].ShipTimeStamp,
                Sku = products.TryGetValue(d.ProductId, out Product product) ? product.Sku : string.Empty,
                Description = product?.Description,
                d.QtyShipped
            }).ToList();
            gcInTransit.DataSource = rows;
        }
    }
}
