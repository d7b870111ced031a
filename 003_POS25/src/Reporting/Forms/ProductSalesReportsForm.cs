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
    /// The store's sold lines in the date range; SetOpenSalesOrder shows the open sales orders'
    /// lines instead, whatever their date.
    /// </summary>
    public class ProductSalesReportsForm : ReportGridForm
    {
        private readonly long _invGroupId;
        private bool _openSalesOrders;

        public ProductSalesReportsForm(string reportName) : this(GlobalPM.Instance.PersistenceManager, reportName, null, GlobalPM.Instance.InvGroupId)
        {
        }

        public ProductSalesReportsForm(PersistenceManager pm, string reportName, ReportConfigProperties configProperties, long invGroupId)
            : base(reportName, "Product Sales Report", true, "TransactionNumber", "EndDate", "TransactionStatus", "Department", "CashierUserName", "CustomerFirstName", "TotalLineItemPrice")
        {
            _invGroupId = invGroupId;
        }

        public void SetOpenSalesOrder()
        {
            _openSalesOrders = true;
            Text = "Open Sales Orders";
        }

        protected override IList FetchData()
        {
            var query = new RdbQuery(typeof(viewTransactionFullDetail));
            query.AddClause(viewTransactionFullDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, _invGroupId);
            query.AddClause(viewTransactionFullDetailDataRow.IsVoidedEntityColumn, EntityQueryOp.EQ, false);
            if (_openSalesOrders)
            {
                query.AddClause(viewTransactionFullDetailDataRow.TransactionTypeIdEntityColumn, EntityQueryOp.EQ, (long)POS2_5.Enums.POS_TransactionTypeEnums.SalesOrder);
                query.AddClause(viewTransactionFullDetailDataRow.TransactionStatusEntityColumn, EntityQueryOp.NE, "Complete");
            }
            else
            {
                query.AddClause(viewTransactionFullDetailDataRow.TransactionStatusEntityColumn, EntityQueryOp.EQ, "Complete");
                query.AddClause(viewTransactionFullDetailDataRow.EndDateEntityColumn, EntityQueryOp.Between, StartDate, EndDate);
            }
            return Query<viewTransactionFullDetail>(query).ToList();
        }
    }
}
