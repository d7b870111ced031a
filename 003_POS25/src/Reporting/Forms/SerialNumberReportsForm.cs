/*
 * Lists serial number audit rows for the current company in the report's date range, oldest first.
 * Searching can be limited to one store by calling SetFilter_InvGroupIdSingle before refreshing.
 * FetchData runs on the base form's worker.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Models;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

namespace POS2_5.Reporting.Forms
{
    /// <summary>
    /// What was done with serial numbers in the date range, for one store once
    /// SetFilter_InvGroupIdSingle is called.
    /// </summary>
    public class SerialNumberReportsForm : ReportGridForm
    {
        /// <summary>
        /// Null means every store of the company. It is set only by SetFilter_InvGroupIdSingle.
        /// </summary>
        private long? _invGroupId;

        public SerialNumberReportsForm(string reportName, int reportType)
            : base(reportName, "Serial Number Audit", true, "ActionTimeStamp", "SerialNumber", "ActionType", "ProductId", "EmployeeId", "Memo")
        {
        }

        public void SetFilter_InvGroupIdSingle(long invGroupId)
        {
            _invGroupId = invGroupId;
        }

        protected override IList FetchData()
        {
            var query = new RdbQuery(typeof(SerialNumberAudit));
            query.AddClause(SerialNumberAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            // The store clause is added only after SetFilter_InvGroupIdSingle has been called.
            if (_invGroupId.HasValue)
                query.AddClause(SerialNumberAuditDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, _invGroupId.Value);
            // The range is inclusive at both ends and comes from the base form's date widget.
            query.AddClause(SerialNumberAuditDataRow.ActionTimeStampEntityColumn, EntityQueryOp.Between, StartDate, EndDate);
            // Ordered ascending by ActionTimeStamp, so the earliest action comes first.
            return Query<SerialNumberAudit>(query).OrderBy(a => a.ActionTimeStamp).ToList();
        }
    }
}
