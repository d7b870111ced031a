/*
 * Lists the company's customers whose AR balance is not zero, optionally only the active ones,
 * sorted by last name. The grid is filled as soon as the form loads.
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
    /// The customers with an AR balance; with showAll false only the active ones.
    /// </summary>
    public class CustomerArReportsForm : ReportGridForm
    {
        /// <summary>
        /// When true, inactive customers are left out; when false, every customer with a balance is
        /// listed.
        /// </summary>
        private readonly bool _activeOnly;

        public CustomerArReportsForm(string reportName, bool activeOnly)
            : base(reportName, "Customer AR Report", false, "CustomerId", "FirstName", "LastName", "CustomerCompany", "Phone", "ARLimit", "ARBalance", "LastARPayment")
        {
            _activeOnly = activeOnly;
            Load += (s, e) => gcReport.DataSource = FetchData();
        }

        protected override IList FetchData()
        {
            var query = new RdbQuery(typeof(Customer));
            query.AddClause(CustomerDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            // NE zero keeps negative balances as well as positive ones.
            query.AddClause(CustomerDataRow.ARBalanceEntityColumn, EntityQueryOp.NE, 0m);
            if (_activeOnly)
                query.AddClause(CustomerDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            return Query<Customer>(query).OrderBy(c => c.LastName).ToList();
        }
    }
}
