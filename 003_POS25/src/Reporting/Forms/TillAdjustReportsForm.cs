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
    /// The till adjustments in the date range: when money was paid into or out of each workstation's drawer, how much,
    /// and by whom.
    /// </summary>
    public class TillAdjustReportsForm : ReportGridForm
    {
        public TillAdjustReportsForm(string reportName)
            : base(reportName, "Till Adjust Report", true, "TimeStamp", "WorkstationId", "EmployeeId", "TillAdjustType", "Amount")
        {
        }

        protected override IList FetchData()
        {
            var query = new RdbQuery(typeof(CashDrawerAudit));
            query.AddClause(CashDrawerAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            query.AddClause(CashDrawerAuditDataRow.TimeStampEntityColumn, EntityQueryOp.Between, StartDate, EndDate);
            return Query<CashDrawerAudit>(query).Where(c => !string.IsNullOrEmpty(c.TillAdjustType)).OrderBy(c => c.TimeStamp).ToList();
        }
    }
}
