/*
 * Lists one store's transactions with status "Complete" whose end date falls in the chosen range,
 * ordered by end date.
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
    /// The store's completed sales in the date range, one row a transaction.
    /// </summary>
    public class DailySalesReportsForm : ReportGridForm
    {
        private readonly long _invGroupId;

        /// <summary>
        /// Uses the GlobalPM persistence manager and store, with no config properties.
        /// </summary>
        public DailySalesReportsForm(string reportName) : this(GlobalPM.Instance.PersistenceManager, reportName, null, GlobalPM.Instance.InvGroupId)
        {
        }

        /// <summary>
        /// invGroupId chooses the store, so passing another group's id reports that store instead
        /// of the GlobalPM one.
        /// </summary>
        public DailySalesReportsForm(PersistenceManager pm, string reportName, ReportConfigProperties configProperties, long invGroupId)
            : base(reportName, "Daily Sales Report", true, "TransactionNumber", "EndDate", "TransactionStatus", "Subtotal", "TotalDiscounts", "Taxes", "Total", "TotalPayments")
        {
            _invGroupId = invGroupId;
        }

        protected override IList FetchData()
        {
            var query = new RdbQuery(typeof(Transaction));
            query.AddClause(TransactionDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, _invGroupId);
            // The status is matched as the exact string "Complete", so every other status is left
            // out.
            query.AddClause(TransactionDataRow.TransactionStatusEntityColumn, EntityQueryOp.EQ, "Complete");
            // The range is applied to EndDate, so a sale is placed by when it ended.
            query.AddClause(TransactionDataRow.EndDateEntityColumn, EntityQueryOp.Between, StartDate, EndDate);
            return Query<Transaction>(query).OrderBy(t => t.EndDate).ToList();
        }
    }
}
