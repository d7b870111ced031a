/*
 * Loads the company's commission records created in the chosen date range, sorted by employee and
 * then by date. For the summary report it collapses them into one total per employee.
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
    /// The commissions earned in the date range, each one (Commission Detail) or totalled per
    /// employee (Commission Summary).
    /// </summary>
    public class CommissionReportsForm : ReportGridForm
    {
        public CommissionReportsForm(string reportName)
            : base(reportName, "Commission Report", true, "EmployeeId", "CreateDate", "UnitPrice", "CommissionRate", "SplitPercentage", "CommissionAmount")
        {
        }

        protected override IList FetchData()
        {
            var query = new RdbQuery(typeof(TransactionCommission));
            query.AddClause(TransactionCommissionDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            query.AddClause(TransactionCommissionDataRow.CreateDateEntityColumn, EntityQueryOp.Between, StartDate, EndDate);
            // Sorting by employee first keeps each employee's rows together in the detail grid and
            // fixes the order of the summary groups.
            var commissions = Query<TransactionCommission>(query).OrderBy(c => c.EmployeeId).ThenBy(c => c.CreateDate).ToList();
            // The summary totals each employee's commissions.
            if (_reportName == "rpt_CommissionSummaryPOS")
            {
                // GroupBy keeps keys in first-seen order, so the totals stay sorted by EmployeeId.
                // Each row carries only EmployeeId and CommissionAmount, e.g. rows of 5.00 and
                // 7.50 for one employee become one row of 12.50.
                return commissions.GroupBy(c => c.EmployeeId).Select(g => new { EmployeeId = g.Key, CommissionAmount = g.Sum(c => c.CommissionAmount) }).ToList();
            }
            return commissions;
        }
    }
}
