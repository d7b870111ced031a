/*
 * Lists the GlobalPM store's inventory quantity audit rows in the chosen date range, ordered by
 * time. When any document types are given, only rows of those types are listed.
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
    /// The store's quantity changes of the given document types in the date range.
    /// </summary>
    public class InventoryQtyAuditReportsForm : ReportGridForm
    {
        private readonly List<string> _docTypes;

        /// <summary>
        /// A null or blank title falls back to "Inventory Quantity Audit".
        /// </summary>
        public InventoryQtyAuditReportsForm(string reportName, List<string> docTypes, string titleText)
            : base(reportName, string.IsNullOrWhiteSpace(titleText) ? "Inventory Quantity Audit" : titleText, true, "TimeStamp", "DocType", "ProductId", "InitialQty", "QtyChanged", "ResultingQty", "AverageCost", "CatalogPrice")
        {
            // A null list becomes empty, and an empty list adds no DocType filter, so every
            // document type is listed; a list holding one type restricts the report to that type.
            _docTypes = docTypes ?? new List<string>();
        }

        protected override IList FetchData()
        {
            var query = new RdbQuery(typeof(InvStoreQtyAudit));
            query.AddClause(InvStoreQtyAuditDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
            query.AddClause(InvStoreQtyAuditDataRow.TimeStampEntityColumn, EntityQueryOp.Between, StartDate, EndDate);
            if (_docTypes.Count > 0)
                query.AddClause(InvStoreQtyAuditDataRow.DocTypeEntityColumn, EntityQueryOp.In, _docTypes);
            return Query<InvStoreQtyAudit>(query).OrderBy(a => a.TimeStamp).ToList();
        }
    }
}
