/*
 * A dialog that collects order quantities for one style. The constructor loads the style's items
 * for the sku at an inventory group through EntityTools.GetStyleBySku and wraps each in a
 * StyleQuantitySelectionViewModel. It binds that list to a grid in which only the quantity column
 * can be edited. Add Selected copies the rows with a positive quantity into StyleItems and closes
 * with OK. Cancel closes without setting StyleItems.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.Products
{
    /// <summary>
    /// Lists the items of one style at a location and takes a quantity to order for each;
    /// StyleItems holds the items given a quantity above 0 when the dialog returns OK.
    /// </summary>
    public class GetStyleItemOrderQuantities : XtraForm
    {
        private readonly GridView gvStyleItems;
        private readonly List<StyleQuantitySelectionViewModel> _items;

        public List<StyleQuantitySelectionViewModel> StyleItems { get; private set; }

        public GetStyleItemOrderQuantities(Vendor vendor, string sku, InvGroup location)
        {
            Text = "Order From Style " + sku + (vendor == null || vendor.IsNullEntity ? string.Empty : " - " + vendor.Name);
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(800, 500);
            Font = new Font("Segoe UI", 9.75F);

            // When no real location is given, the group from GlobalPM is used.
            long invGroupId = location == null || location.IsNullEntity ? GlobalPM.Instance.InvGroupId : location.InvGroupId;
            // Every row starts with the quantity arguments passed as 0m, so nothing is ordered
            // until the user types a value.
            _items = EntityTools.GetStyleBySku(GlobalPM.Instance.PersistenceManager, sku, invGroupId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo)
                .Select(r => new StyleQuantitySelectionViewModel(r.ProductId, r.Description, sku, r.SkuExtended, r.Size1, r.Size2, r.Color, r.StoreQty, 0m, 0m, 0m, 0m, 0m, 0m))
                .ToList();

            GridControl gcStyleItems = new GridControl { Dock = DockStyle.Fill };
            gvStyleItems = new GridView(gcStyleItems);
            gcStyleItems.MainView = gvStyleItems;
            // These six columns are read-only, which leaves Order Qty as the only editable column.
            foreach (string column in new[] { "SkuExtended", "Description", "Color", "Size1", "Size2", "StoreQty" })
                gvStyleItems.Columns.AddVisible(column).OptionsColumn.AllowEdit = false;
            gvStyleItems.Columns.AddVisible("SelectedQty", "Order Qty");
            // The grid edits the same objects held in _items, so btnOk_Click reads the typed
            // quantities from _items directly.
            gcStyleItems.DataSource = _items;
            SimpleButton btnOk = new SimpleButton { Text = "Add Selected", Dock = DockStyle.Bottom, Height = 40 };
            btnOk.Click += btnOk_Click;
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Bottom, Height = 40, DialogResult = DialogResult.Cancel };
            // Bottom-docked controls added later are laid out first, so Cancel sits lowest, Add
            // Selected sits above it, and the grid fills the rest.
            Controls.Add(gcStyleItems);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits a value still open in a cell; without this, the last quantity typed could be
            // missed by the filter.
            gvStyleItems.CloseEditor();
            // Quantities of 0 and below are dropped. For example, 3, 0 and -1 leave only the row
            // with 3.
            StyleItems = _items.Where(i => i.SelectedQty > 0).ToList();
            DialogResult = DialogResult.OK;
        }
    }
}
