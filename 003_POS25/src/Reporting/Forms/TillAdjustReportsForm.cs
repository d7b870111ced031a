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
    /// When each workstation's cash drawer was opened, and by whom, in the date range.
    /// </summary>
    public class TillAdjustReportsForm : ReportGridForm
    {
        public TillAdjustReportsForm(string reportName)
            : base(reportName, "Till Adjust Report", true, "TimeStamp", "WorkstationId", "EmployeeId", "DrawerOpened")
        {
        }

        protected override IList FetchData()
        {
            var query = new RdbQuery(typeof(CashDrawerAudit));
            query.AddClause(CashDrawerAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            query.AddClause(CashDrawerAuditDataRow.TimeStampEntityColumn, EntityQueryOp.Between, StartDate, EndDate);
            return Query<CashDrawerAudit>(query).OrderBy(c => c.TimeStamp).ToList();
        }
    }
}
