/*
 * Shows the audit history of one serial number. Enter in the text box or the Search button runs
 * Search, which queries the current company's SerialNumberAudit rows for the trimmed serial and
 * binds them to a read-only grid, newest first.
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

namespace POS2_5.Reporting.Forms
{
    /// <summary>
    /// Looks a serial number up and lists everything done with it, newest first.
    /// </summary>
    public class SerialNumberHistoryDetails : XtraForm
    {
        private readonly TextEdit txtSerialNumber;
        private readonly GridControl gcHistory;
        private readonly GridView gvHistory;

        public SerialNumberHistoryDetails()
        {
            Text = "Serial Number History";
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("Segoe UI", 9.75F);
            txtSerialNumber = new TextEdit { Dock = DockStyle.Fill };
            // Enter runs the same search as the button, so the serial can be scanned straight in.
            txtSerialNumber.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Search(); };
            SimpleButton btnSearch = new SimpleButton { Text = "Search", Dock = DockStyle.Right, Width = 120 };
            btnSearch.Click += (s, e) => Search();
            Panel top = new Panel { Dock = DockStyle.Top, Height = 32 };
            top.Controls.Add(txtSerialNumber);
            top.Controls.Add(btnSearch);
            gcHistory = new GridControl { Dock = DockStyle.Fill };
            gvHistory = new GridView(gcHistory);
            gcHistory.MainView = gvHistory;
            gvHistory.OptionsBehavior.Editable = false;
            // The column names must match SerialNumberAudit properties for the grid to bind them.
            foreach (string column in new[] { "ActionTimeStamp", "SerialNumber", "ActionType", "ProductId", "InvGroupId", "EmployeeId", "Memo" })
                gvHistory.Columns.AddVisible(column);
            Controls.Add(gcHistory);
            // The top panel is added last so it docks first and takes the top strip, and the grid
            // fills what is left. Inside the panel, the button docks right and the text box fills
            // the rest.
            Controls.Add(top);
        }

        private void Search()
        {
            // Surrounding spaces from a scan are trimmed. A blank entry leaves the grid as it is.
            string serial = txtSerialNumber.Text?.Trim();
            if (string.IsNullOrEmpty(serial))
                return;
            try
            {
                var query = new RdbQuery(typeof(SerialNumberAudit));
                query.AddClause(SerialNumberAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                query.AddClause(SerialNumberAuditDataRow.SerialNumberEntityColumn, EntityQueryOp.EQ, serial);
                // Sorting happens in memory after the query, with the latest ActionTimeStamp
                // first.
                gcHistory.DataSource = GlobalPM.Instance.PersistenceManager.GetEntities<SerialNumberAudit>(query, GlobalPM.Instance.GetQueryStrategy())
                    .OrderByDescending(a => a.ActionTimeStamp).ToList();
            }
            catch (Exception ex)
            {
                // A failed query is only logged, and the grid keeps whatever it showed before.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
    }
}
