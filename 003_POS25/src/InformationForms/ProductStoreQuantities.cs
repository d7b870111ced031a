/*
 * Shows a caller-supplied set of per-store quantities in a read-only grid. The form runs no query
 * of its own. It binds the given collection directly, so the grid shows that collection's
 * StoreName, Sku, SkuExtended, Description and StoreQuantity values, one row per element.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.ViewModels;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace POS2_5.InformationForms
{
    /// <summary>
    /// Lists a product's quantity at each store, one row a store.
    /// </summary>
    public class ProductStoreQuantities : XtraForm
    {
        public ProductStoreQuantities(ObservableCollection<InvStoreQtyProductViewModel> storeQuantities)
        {
            GridControl gcStoreQuantities = new GridControl { Dock = DockStyle.Fill };
            GridView gvStoreQuantities = new GridView();
            gcStoreQuantities.MainView = gvStoreQuantities;
            // Columns bind by property name. A name that matches no property of the row type shows
            // as a blank column rather than failing.
            gvStoreQuantities.Columns.AddVisible("StoreName", "Store");
            gvStoreQuantities.Columns.AddVisible("Sku", "SKU");
            gvStoreQuantities.Columns.AddVisible("SkuExtended", "SKU Extended");
            gvStoreQuantities.Columns.AddVisible("Description", "Description");
            gvStoreQuantities.Columns.AddVisible("StoreQuantity", "Quantity");
            // Editing is turned off so the grid cannot write back into the caller's view models.
            gvStoreQuantities.OptionsBehavior.Editable = false;
            gcStoreQuantities.DataSource = storeQuantities;

            Text = "Quantities by Location";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(700, 400);
            Controls.Add(gcStoreQuantities);
        }
    }
}
