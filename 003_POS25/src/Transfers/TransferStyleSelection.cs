/*
 * A dialog that finds the items of one style for a transfer between two inventory groups and
 * returns the quantity entered for each product. Search builds a fresh view model from the trimmed
 * SKU and both group ids, then binds its StyleItems to the grid. OK reads back that same view
 * model, so the edits made in the grid are what end up in SelectedStyleItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using POS2_5.ViewModels;

namespace POS2_5.Transfers
{
    /// <summary>
    /// Finds the variants of a style by sku with their stock at both stores; the quantities entered
    /// come back in SelectedStyleItems, keyed by product id.
    /// </summary>
    public class TransferStyleSelection : XtraForm
    {
        private TextEdit txtSku;
        private SimpleButton btnSearch;
        private GridControl gcStyleItems;
        private GridView gvStyleItems;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private readonly long _fromInvGroupId;
        private readonly long _toInvGroupId;
        /// <summary>
        /// Null until the first search, and each search replaces it.
        /// </summary>
        private GetTransferStyleItemsViewModel _vm;

        public TransferStyleSelection(long fromInvGroupId, long toInvGroupId)
        {
            InitializeComponent();
            _fromInvGroupId = fromInvGroupId;
            _toInvGroupId = toInvGroupId;
        }

        /// <summary>
        /// Null until OK is pressed, and Cancel leaves it null.
        /// </summary>
        public Dictionary<long, int> SelectedStyleItems { get; private set; }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            _vm = new GetTransferStyleItemsViewModel(txtSku.Text.Trim(), _fromInvGroupId, _toInvGroupId);
            _vm.PopulateStyleItems();
            gcStyleItems.DataSource = _vm.StyleItems;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits a SelectedQty value that is still being typed, which the dictionary below
            // would otherwise miss.
            gvStyleItems.CloseEditor();
            // Rows with zero or negative quantity are dropped. If OK is pressed before any search,
            // the result is an empty dictionary rather than null. ToDictionary throws if two rows
            // share a ProductId.
            SelectedStyleItems = _vm?.StyleItems.Where(i => i.SelectedQty > 0).ToDictionary(i => i.ProductId, i => i.SelectedQty) ?? new Dictionary<long, int>();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.txtSku = new TextEdit();
            this.btnSearch = new SimpleButton();
            this.gcStyleItems = new GridControl();
            this.gvStyleItems = new GridView();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.txtSku.Dock = DockStyle.Top;
            this.btnSearch.Dock = DockStyle.Top;
            this.btnSearch.Height = 36;
            this.btnSearch.Text = "Find Style";
            this.btnSearch.Click += this.btnSearch_Click;
            foreach (var field in new[] { "SkuExtended", "Description", "Size1", "Size2", "Color", "FromStoreQty", "ToStoreQty", "SelectedQty" })
            {
                var column = new GridColumn { FieldName = field, Caption = field, Visible = true };
                column.OptionsColumn.AllowEdit = field == "SelectedQty";
                this.gvStyleItems.Columns.Add(column);
            }
            this.gvStyleItems.GridControl = this.gcStyleItems;
            this.gcStyleItems.MainView = this.gvStyleItems;
            this.gcStyleItems.Dock = DockStyle.Fill;
            this.btnOk.Dock = DockStyle.Bottom;
            this.btnOk.Height = 40;
            this.btnOk.Text = "Add Selected";
            this.btnOk.Click += this.btnOk_Click;
            this.btnCancel.Dock = DockStyle.Bottom;
            this.btnCancel.Height = 40;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.gcStyleItems);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSku);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnSearch;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Style Items";
            this.ResumeLayout(false);
        }
    }
}
