/*
 * Copies each row of the stored procedure result into a plain StyleItem and binds those items to a
 * grid in which only the quantity column is editable. On OK it keeps the items given a positive
 * quantity. A null row list gives an empty grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using IdeaBlade.Persistence;
using RT2_5.Models;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Lists the items of a style (its colors and sizes) with their store quantity; the quantity
    /// typed against each item is what OK hands back in StyleItems.
    /// </summary>
    public class StyleSelection : XtraForm
    {
        /// <summary>
        /// One item of the style and the quantity chosen for it.
        /// </summary>
        public class StyleItem
        {
            public long ProductId { get; set; }
            public long UomBaseProductId { get; set; }
            public string Sku { get; set; }
            public string Description { get; set; }
            public string Color { get; set; }
            public string Size1 { get; set; }
            public string Size2 { get; set; }
            /// <summary>
            /// On-hand quantity copied from the style row; it is shown but not editable.
            /// </summary>
            public decimal StoreQty { get; set; }
            /// <summary>
            /// Quantity typed in the grid; it starts at zero, and only items above zero are
            /// returned.
            /// </summary>
            public decimal Qty { get; set; }
        }

        private readonly List<StyleItem> _items;
        private readonly GridView gvStyleItems;

        public List<StyleItem> StyleItems { get; private set; }

        public StyleSelection(EntityList<procGetStyleBySkuAndInvGroup> styleRows)
        {
            Text = "Select From Style";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(800, 500);
            Font = new Font("Segoe UI", 9.75F);
            // Convert turns the UomBaseProductId and StoreQty columns into long and decimal,
            // giving 0 for a null value.
            _items = (styleRows ?? new EntityList<procGetStyleBySkuAndInvGroup>()).Select(r => new StyleItem
            {
                ProductId = r.ProductId,
                UomBaseProductId = Convert.ToInt64(r.UomBaseProductId),
                Sku = r.Sku,
                Description = r.Description,
                Color = r.Color,
                Size1 = r.Size1,
                Size2 = r.Size2,
                StoreQty = Convert.ToDecimal(r.StoreQty)
            }).ToList();

            GridControl gcStyleItems = new GridControl { Dock = DockStyle.Fill };
            gvStyleItems = new GridView(gcStyleItems);
            gcStyleItems.MainView = gvStyleItems;
            // These columns are shown read-only so that only the quantity can change.
            foreach (string column in new[] { "Sku", "Description", "Color", "Size1", "Size2", "StoreQty" })
                gvStyleItems.Columns.AddVisible(column).OptionsColumn.AllowEdit = false;
            // Qty is the one editable column, captioned Quantity.
            gvStyleItems.Columns.AddVisible("Qty", "Quantity");
            gcStyleItems.DataSource = _items;
            SimpleButton btnOk = new SimpleButton { Text = "Add Selected", Dock = DockStyle.Bottom, Height = 40 };
            btnOk.Click += btnOk_Click;
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Bottom, Height = 40, DialogResult = DialogResult.Cancel };
            // The grid is added first so it fills the space the bottom-docked buttons leave, with
            // Cancel below Add Selected.
            Controls.Add(gcStyleItems);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits the quantity still being typed so it reaches its item before the filter
            // runs.
            gvStyleItems.CloseEditor();
            // Zero or negative quantities are dropped. If none is positive, StyleItems is an empty
            // list, whereas Cancel leaves it null.
            StyleItems = _items.Where(i => i.Qty > 0).ToList();
            DialogResult = DialogResult.OK;
        }
    }
}
