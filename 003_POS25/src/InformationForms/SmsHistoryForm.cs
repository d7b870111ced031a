using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.InformationForms
{
    /// <summary>
    /// Lists the text messages sent about one work order (SetWorkOrder) or one transaction
    /// (SetTransaction), newest first.
    /// </summary>
    public class SmsHistoryForm : XtraForm
    {
        private readonly GridControl gcSmsHistory = new GridControl { Dock = DockStyle.Fill };
        private EntityColumn _keyColumn;
        private long _keyId;

        public SmsHistoryForm()
        {
            GridView gvSmsHistory = new GridView();
            gcSmsHistory.MainView = gvSmsHistory;
            gvSmsHistory.Columns.AddVisible("TimeStamp", "Sent");
            gvSmsHistory.Columns.AddVisible("ToPhone", "Phone");
            gvSmsHistory.Columns.AddVisible("TextBody", "Message");
            gvSmsHistory.OptionsBehavior.Editable = false;

            Text = "SMS History";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(900, 500);
            Controls.Add(gcSmsHistory);
            Load += (s, e) => LoadHistory();
        }

        public void SetWorkOrder(long workOrderId, string workOrderNum)
        {
            _keyColumn = SmsTextAuditDataRow.WorkOrderIdEntityColumn;
            _keyId = workOrderId;
            Text = "SMS History - Work Order " + workOrderNum;
        }

        public void SetTransaction(long transactionId, string transactionNumber)
        {
            _keyColumn = SmsTextAuditDataRow.TransactionIdEntityColumn;
            _keyId = transactionId;
            Text = "SMS History - Transaction " + transactionNumber;
        }

        private void LoadHistory()
        {
            if (_keyColumn == null)
            {
                return;
            }
            RdbQuery query = new RdbQuery(typeof(SmsTextAudit));
            query.AddClause(SmsTextAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            query.AddClause(_keyColumn, EntityQueryOp.EQ, _keyId);
            gcSmsHistory.DataSource = GlobalPM.Instance.PersistenceManager.GetEntities<SmsTextAudit>(query, GlobalPM.Instance.GetQueryStrategy())
                .OrderByDescending(a => a.TimeStamp).ToList();
        }
    }
}
