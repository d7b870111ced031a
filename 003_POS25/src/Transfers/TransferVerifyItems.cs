/*
 * A dialog for counting transfer lines. It binds the caller's detail list to a grid with read-only
 * SKU, description and reference quantity columns and one editable QtyScanned column. Edits go
 * straight into the same list objects, so GetTransferDetails returns the caller's own list with
 * the counts filled in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.ViewModels;

namespace POS2_5.Transfers
{
    /// <summary>
    /// Lists the transfer lines beside their Requested or Shipped quantity so the counted
    /// quantity of each can be entered in QtyScanned.
    /// </summary>
    public class TransferVerifyItems : XtraForm
    {
        private GridControl gcItems;
        private GridView gvItems;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private readonly List<TransferDetailBaseViewModel> _details;

        /// <param name="quantityName">"Requested" or "Shipped": the quantity the count is checked against.</param>
        public TransferVerifyItems(List<TransferDetailBaseViewModel> details, string quantityName)
        {
            InitializeComponent();
            _details = details;
            AddColumn("SkuExtended", "Sku", false);
            AddColumn("Description", "Description", false);
            // The field name is built by joining, so "Shipped" binds QuantityShipped and is shown
            // under the caption Shipped.
            AddColumn("Quantity" + quantityName, quantityName, false);
            AddColumn("QtyScanned", "Counted", true);
            gcItems.DataSource = _details;
        }

        public List<TransferDetailBaseViewModel> GetTransferDetails()
        {
            // Returns the same list that was passed in, not a copy. After Cancel, it still holds
            // any counts the grid had already committed.
            return _details;
        }

        private void AddColumn(string fieldName, string caption, bool editable)
        {
            var column = new GridColumn { FieldName = fieldName, Caption = caption, Visible = true };
            column.OptionsColumn.AllowEdit = editable;
            gvItems.Columns.Add(column);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so the last typed count reaches QtyScanned before the
            // dialog closes.
            gvItems.CloseEditor();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.gcItems = new GridControl();
            this.gvItems = new GridView();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.gvItems.GridControl = this.gcItems;
            this.gcItems.MainView = this.gvItems;
            this.gcItems.Dock = DockStyle.Fill;
            this.btnOk.Dock = DockStyle.Bottom;
            this.btnOk.Height = 40;
            this.btnOk.Text = "Verified";
            this.btnOk.Click += this.btnOk_Click;
            this.btnCancel.Dock = DockStyle.Bottom;
            this.btnCancel.Height = 40;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.gcItems);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Verify Transfer Items";
            this.ResumeLayout(false);
        }
    }
}
