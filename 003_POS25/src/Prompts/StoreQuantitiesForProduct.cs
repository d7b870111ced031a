/*
 * Queries the product's per-store quantity rows for the current company and lists them ordered by
 * store id. Each store is named from a lookup of all inventory groups.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Lists the product's quantity in each of the company's stores.
    /// </summary>
    public class StoreQuantitiesForProduct : XtraForm
    {
        public StoreQuantitiesForProduct(long productId)
        {
            Text = "Store Quantities";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 360);
            var gpm = GlobalPM.Instance;
            var query = new RdbQuery(typeof(InvStoreQty));
            query.AddClause(InvStoreQtyDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, gpm.CompanyCode);
            query.AddClause(InvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);
            // Store names are loaded once into a dictionary keyed by group id, so no row needs a
            // further query.
            var storeNames = gpm.PersistenceManager.GetEntities<InvGroup>(new RdbQuery(typeof(InvGroup)), gpm.GetQueryStrategy())
                .ToDictionary(g => g.InvGroupId, g => g.DisplayName);
            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            list.Columns.Add("Store", 260);
            list.Columns.Add("Quantity", 120);
            foreach (var qty in gpm.PersistenceManager.GetEntities<InvStoreQty>(query, gpm.GetQueryStrategy()).OrderBy(q => q.InvGroupId))
            {
                // A row whose store is not in the lookup leaves name null and falls back to the
                // numeric id.
                storeNames.TryGetValue(qty.InvGroupId, out var name);
                // The 0.## format drops trailing zeros: 12.500 shows as 12.5 and 3 as 3.
                list.Items.Add(new ListViewItem(new[] { name ?? qty.InvGroupId.ToString(), qty.StoreQuantity.ToString("0.##") }));
            }
            // Close returns OK; nothing is read back from this dialog.
            var btnClose = new SimpleButton { Text = "Close", Dock = DockStyle.Bottom, Height = 40, DialogResult = DialogResult.OK };
            Controls.Add(list);
            Controls.Add(btnClose);
        }
    }
}
