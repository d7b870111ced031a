/*
 * Shows SMS audit records in a read-only grid, queried once when the form loads. The query always
 * limits rows to the current company. An optional key column and id can add one more equality
 * clause. The key is set through SetCustomerCode, or by a subclass through SetKey, and must be set
 * before the form is shown. A subclass can override ListsWithoutKey so that nothing is listed
 * until a key exists. Rows are sorted newest first in memory after the fetch.
 */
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
    /// Lists the text messages sent, newest first: the company's, or one customer's after
    /// SetCustomerCode. SmsHistoryForm narrows it to one work order or transaction.
    /// </summary>
    public class SmsAuditReportForm : XtraForm
    {
        private readonly GridControl gcSmsAudits = new GridControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Null means no key is set and only the company filter applies. It is assigned only
        /// through SetKey, together with _keyId.
        /// </summary>
        private EntityColumn _keyColumn;
        private long _keyId;

        public SmsAuditReportForm()
        {
            GridView gvSmsAudits = new GridView();
            gcSmsAudits.MainView = gvSmsAudits;
            gvSmsAudits.Columns.AddVisible("TimeStamp", "Sent");
            gvSmsAudits.Columns.AddVisible("ToPhone", "Phone");
            gvSmsAudits.Columns.AddVisible("TextBody", "Message");
            gvSmsAudits.OptionsBehavior.Editable = false;

            Text = "SMS History";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(900, 500);
            Controls.Add(gcSmsAudits);
            // The query runs on Load only. A key set after the form is shown has no effect until
            // the form is loaded again.
            Load += (s, e) => LoadAudits();
        }

        public void SetCustomerCode(long customerCode)
        {
            // A code of 0 is ignored, which leaves any earlier key, or the company-wide list, in
            // place.
            if (customerCode != 0)
            {
                SetKey(SmsTextAuditDataRow.CustomerCodeEntityColumn, customerCode);
            }
        }

        protected void SetKey(EntityColumn keyColumn, long keyId)
        {
            _keyColumn = keyColumn;
            _keyId = keyId;
        }

        /// <summary>Whether the list may show every message of the company when no key is set.</summary>
        protected virtual bool ListsWithoutKey
        {
            get { return true; }
        }

        private void LoadAudits()
        {
            // With no key and a subclass that forbids unkeyed listing, the grid stays unbound and
            // empty rather than showing every company message.
            if (_keyColumn == null && !ListsWithoutKey)
            {
                return;
            }
            RdbQuery query = new RdbQuery(typeof(SmsTextAudit));
            query.AddClause(SmsTextAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            if (_keyColumn != null)
            {
                query.AddClause(_keyColumn, EntityQueryOp.EQ, _keyId);
            }
            // Sorting happens on the fetched entities, and ToList hands the grid a concrete list.
            gcSmsAudits.DataSource = GlobalPM.Instance.PersistenceManager.GetEntities<SmsTextAudit>(query, GlobalPM.Instance.GetQueryStrategy())
                .OrderByDescending(a => a.TimeStamp).ToList();
        }
    }
}
