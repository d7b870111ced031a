/*
 * Lists this store's transactions whose start date falls in the widget's range, newest first, and
 * reprints the focused one's receipt. The grid's columns are added by field name, so they bind to
 * Transaction properties of those names once the data source is set. Loading runs on Load and on
 * Search. SelectedTransaction reads the focused row back as a Transaction for Reprint.
 * SaveEmployeeLayout stores the grid layout under the view's fixed Name.
 */
using System;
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
using POS2_5.UserControls.Widgets;
using RT2_5.Models;

namespace POS2_5.UserControls
{
    /// <summary>
    /// The store's transactions in a date range; Reprint prints the selected one's receipt.
    /// </summary>
    public class TransactionList : XtraUserControl
    {
        private readonly DateRangeWidget dateRangeWidget1;
        private readonly GridControl gcTransactions;
        private readonly GridView gvTransactions;

        public TransactionList()
        {
            Font = new Font("Segoe UI", 9.75F);
            gcTransactions = new GridControl { Dock = DockStyle.Fill };
            // SaveEmployeeLayout passes this Name along with the view, so it must stay stable.
            gvTransactions = new GridView(gcTransactions) { Name = "gvTransactionList" };
            gcTransactions.MainView = gvTransactions;
            gvTransactions.OptionsBehavior.Editable = false;
            foreach (string column in new[] { "TransactionNumber", "StartDate", "EndDate", "TransactionStatus", "Subtotal", "Taxes", "Total", "TotalPayments" })
                gvTransactions.Columns.AddVisible(column);

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 250, FlowDirection = FlowDirection.TopDown };
            dateRangeWidget1 = new DateRangeWidget();
            SimpleButton btnSearch = new SimpleButton { Text = "Search", Size = new Size(232, 33) };
            btnSearch.Click += (s, e) => LoadTransactions();
            SimpleButton btnReprint = new SimpleButton { Text = "Reprint Receipt", Size = new Size(232, 33) };
            btnReprint.Click += btnReprint_Click;
            panel.Controls.Add(dateRangeWidget1);
            panel.Controls.Add(btnSearch);
            panel.Controls.Add(btnReprint);
            Controls.Add(gcTransactions);
            Controls.Add(panel);
            Load += (s, e) => LoadTransactions();
        }

        /// <summary>
        /// Null when no row is focused or when the focused row is not a Transaction.
        /// </summary>
        public Transaction SelectedTransaction => gvTransactions.GetFocusedRow() as Transaction;

        private void LoadTransactions()
        {
            try
            {
                var query = new RdbQuery(typeof(Transaction));
                query.AddClause(TransactionDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                // The upper bound is one day past the widget's end date. If the end date is a
                // midnight value, a transaction started during the end day still falls in range.
                query.AddClause(TransactionDataRow.StartDateEntityColumn, EntityQueryOp.Between, dateRangeWidget1.GetStartDate(), dateRangeWidget1.GetEndDate().AddDays(1));
                // Sorting happens in memory after the fetch, and ToList gives the grid a concrete
                // list.
                gcTransactions.DataSource = GlobalPM.Instance.PersistenceManager.GetEntities<Transaction>(query, GlobalPM.Instance.GetQueryStrategy())
                    .OrderByDescending(t => t.StartDate).ToList();
            }
            catch (Exception ex)
            {
                // A failed query is logged and the grid keeps its previous rows.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnReprint_Click(object sender, EventArgs e)
        {
            Transaction transaction = SelectedTransaction;
            // With nothing focused, Reprint does nothing.
            if (transaction != null)
            {
                ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, transaction.Id, GlobalPM.Instance.CompanyLabel);
            }
        }

        public void SaveEmployeeLayout()
        {
            LayoutsManager.SaveCustomLayout(GlobalPM.Instance.PersistenceManager, gvTransactions, gvTransactions.Name, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }
    }
}
