/*
 * Lists the sales this workstation completed today and reprints the one the user selects. The
 * query runs once, on Load. It filters by the current workstation, by status "Complete" and by an
 * EndDate on or after today's midnight, and sorts newest first. Reprint acts on the focused row
 * and can be pressed any number of times. Close or Esc ends the dialog with Cancel. A load failure
 * is logged and leaves the grid empty.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using EntityServices.Utilities;

namespace POS2_5.Kiosk
{
    /// <summary>
    /// Lists the sales this workstation completed today; Reprint prints the selected receipt.
    /// </summary>
    public class ReprintReceiptFromToday : XtraForm
    {
        private readonly GridControl gcTransactions;
        private readonly GridView gvTransactions;

        public ReprintReceiptFromToday()
        {
            Text = "Reprint a Receipt From Today";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 480);
            Font = new Font("Segoe UI", 12F);
            gcTransactions = new GridControl { Dock = DockStyle.Fill };
            gvTransactions = new GridView(gcTransactions);
            gcTransactions.MainView = gvTransactions;
            gvTransactions.OptionsBehavior.Editable = false;
            gvTransactions.Columns.AddVisible("TransactionNumber", "Transaction");
            gvTransactions.Columns.AddVisible("EndDate", "Completed");
            gvTransactions.Columns.AddVisible("Total", "Total");
            SimpleButton btnReprint = new SimpleButton { Text = "Reprint", Dock = DockStyle.Bottom, Height = 50 };
            btnReprint.Click += btnReprint_Click;
            SimpleButton btnClose = new SimpleButton { Text = "Close", Dock = DockStyle.Bottom, Height = 50, DialogResult = DialogResult.Cancel };
            // The grid is added first, so it is docked last and fills the space above the buttons.
            // Close, added last, sits at the very bottom, with Reprint above it.
            Controls.Add(gcTransactions);
            Controls.Add(btnReprint);
            Controls.Add(btnClose);
            CancelButton = btnClose;
            Load += (s, e) => LoadTransactions();
        }

        private void LoadTransactions()
        {
            try
            {
                using (TransactionService service = new TransactionService())
                {
                    var query = new RdbQuery(typeof(Transaction));
                    query.AddClause(TransactionDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.Workstation.WorkstationId);
                    query.AddClause(TransactionDataRow.TransactionStatusEntityColumn, EntityQueryOp.EQ, "Complete");
                    // DateTime.Today is local midnight, so a sale that ended at 23:59 yesterday is
                    // left out.
                    query.AddClause(TransactionDataRow.EndDateEntityColumn, EntityQueryOp.GE, DateTime.Today);
                    var list = service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    // A null list sets a null data source, which shows an empty grid.
                    gcTransactions.DataSource = list?.OrderByDescending(t => t.EndDate).ToList();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnReprint_Click(object sender, EventArgs e)
        {
            // The pattern match skips the print when no row is focused, for example on an empty
            // grid.
            if (gvTransactions.GetFocusedRow() is Transaction transaction)
            {
                // Prints by Id and leaves the form open for further reprints.
                ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, transaction.Id, GlobalPM.Instance.CompanyLabel);
            }
        }
    }
}
