/*
 * Lists a store's product quantities from the detail view, sorted by Sku, either for every item or
 * for the one Sku given. styleMatrix only changes the title.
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
    /// The store's quantities on hand; opened for one style (sku) it lists that style's items.
    /// </summary>
    public class InventoryReportsForm : ReportGridForm
    {
        private readonly long _invGroupId;
        private readonly string _sku;

        public InventoryReportsForm(string reportName, bool showAll, string sku, bool styleMatrix)
            : base(reportName, styleMatrix ? "Style Matrix" : "Inventory Report", false, "Sku", "SkuExtended", "Description", "Color", "Size1", "Size2", "StoreQuantity", "CatalogPrice", "AverageCost")
        {
            _invGroupId = GlobalPM.Instance.InvGroupId;
            // With showAll the sku is discarded, and an empty sku means FetchData adds no Sku
            // filter.
            _sku = showAll ? string.Empty : sku;
            // FetchData runs on Load, after either constructor has finished, so it sees the final
            // _invGroupId.
            Load += (s, e) => gcReport.DataSource = FetchData();
        }

        public InventoryReportsForm(PersistenceManager pm, string reportName, ReportConfigProperties configProperties, long invGroupId)
            : this(reportName, true, string.Empty, false)
        {
            // The chained constructor first set the GlobalPM store; this line replaces it with the
            // caller's, listing all items under the Inventory Report title.
            _invGroupId = invGroupId;
        }

        protected override IList FetchData()
        {
            var query = new RdbQuery(typeof(viewInvStoreQtyProductDetail));
            query.AddClause(viewInvStoreQtyProductDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, _invGroupId);
            if (!string.IsNullOrEmpty(_sku))
                query.AddClause(viewInvStoreQtyProductDetailDataRow.SkuEntityColumn, EntityQueryOp.EQ, _sku);
            return Query<viewInvStoreQtyProductDetail>(query).OrderBy(p => p.Sku).ToList();
        }
    }
}
