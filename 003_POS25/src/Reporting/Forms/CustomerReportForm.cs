/*
 * Lists the company's active customers by last name, or with the store-credit flag only those
 * whose store credit is not zero. The flag also picks the window title.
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
    /// The company's active customers; opened for store credit it lists only those holding some.
    /// </summary>
    public class CustomerReportForm : ReportGridForm
    {
        private readonly bool _storeCreditOnly;

        public CustomerReportForm(string reportName, bool storeCreditOnly)
            : base(reportName, storeCreditOnly ? "Current Store Credit List" : "Customer Report", false, "CustomerId", "FirstName", "LastName", "CustomerCompany", "Phone", "Email", "StoreCredit")
        {
            _storeCreditOnly = storeCreditOnly;
            // The grid is filled from FetchData when the form loads.
            Load += (s, e) => gcReport.DataSource = FetchData();
        }

        protected override IList FetchData()
        {
            var query = new RdbQuery(typeof(Customer));
            query.AddClause(CustomerDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            // Inactive customers are excluded in both modes.
            query.AddClause(CustomerDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            if (_storeCreditOnly)
                query.AddClause(CustomerDataRow.StoreCreditEntityColumn, EntityQueryOp.NE, 0m);
            return Query<Customer>(query).OrderBy(c => c.LastName).ToList();
        }
    }
}
