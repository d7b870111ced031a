/*
 * Shows the products of one inventory group in a grid, lets the user type a quantity per product,
 * and returns the positive quantities. The constructor queries the view filtered by the source
 * group id, turns each result into a ProductRow sorted by SkuExtended, and binds that list to the
 * grid. Only the Quantity column is editable. Add Selected builds selectedItems from the list, and
 * Cancel leaves it null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

namespace POS2_5.Transfers
{
    /// <summary>
    /// Lists the products stocked at the sending store; the quantities entered come back in
    /// selectedItems, keyed by product id.
    /// </summary>
    public class SelectProductsToTransfer : XtraForm
    {
        /// <summary>One product of the sending store and the quantity to send.</summary>
        private class ProductRow
        {
            public long ProductId { get; set; }
            public string SkuExtended { get; set; }
            public string Description { get; set; }
            public string Size1 { get; set; }
            public string Size2 { get; set; }
            public string Color { get; set; }
            public decimal StoreQuantity { get; set; }
            public decimal Quantity { get; set; }
        }

        private GridControl gcProducts;
        private GridView gvProducts;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        /// <summary>
        /// Stays null when the constructor's query throws, so Add Selected then sets selectedItems
        /// to null.
        /// </summary>
        private List<ProductRow> _rows;

        /// <summary>
        /// Null until Add Selected is clicked. ToDictionary throws if two rows share a ProductId.
        /// </summary>
        public Dictionary<long, decimal> selectedItems;

        public SelectProductsToTransfer(long sourceInvGroupId, long destinationInvGroupId)
        {
            InitializeComponent();
            try
            {
                var query = new RdbQuery(typeof(viewInvStoreQtyProductDetail));
                query.AddClause(viewInvStoreQtyProductDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, sourceInvGroupId);
                _rows = GlobalPM.Instance.PersistenceManager.GetEntities<viewInvStoreQtyProductDetail>(query, GlobalPM.Instance.GetQueryStrategy())
                    .Select(p => new ProductRow { ProductId = p.Id, SkuExtended = p.SkuExtended, Description = p.Description, Size1 = p.Size1, Size2 = p.Size2, Color = p.Color, StoreQuantity = p.StoreQuantity })
                    .OrderBy(p => p.SkuExtended).ToList();
                gcProducts.DataSource = _rows;
            }
            catch (Exception ex)
            {
                // After the error is logged and shown, the form still opens with an empty grid.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so the last typed quantity reaches its ProductRow
            // before the rows are read.
            gvProducts.CloseEditor();
            // Rows with quantities 0, 3 and 0 give a dictionary with one entry, mapping that row's
            // ProductId to 3.
            selectedItems = _rows?.Where(r => r.Quantity > 0).ToDictionary(r => r.ProductId, r => r.Quantity);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.gcProducts = new GridControl();
            this.gvProducts = new GridView();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            foreach (var field in new[] { "SkuExtended", "Description", "Size1", "Size2", "Color", "StoreQuantity", "Quantity" })
            {
                var column = new GridColumn { FieldName = field, Caption = field == "StoreQuantity" ? "On Hand" : field == "SkuExtended" ? "Sku" : field, Visible = true };
                column.OptionsColumn.AllowEdit = field == "Quantity";
                this.gvProducts.Columns.Add(column);
            }
            this.gvProducts.GridControl = this.gcProducts;
            this.gcProducts.MainView = this.gvProducts;
            this.gcProducts.Dock = DockStyle.Fill;
            this.btnOk.Dock = DockStyle.Bottom;
            this.btnOk.Height = 40;
            this.btnOk.Text = "Add Selected";
            this.btnOk.Click += this.btnOk_Click;
            this.btnCancel.Dock = DockStyle.Bottom;
            this.btnCancel.Height = 40;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.gcProducts);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Products To Transfer";
            this.ResumeLayout(false);
        }
    }
}
