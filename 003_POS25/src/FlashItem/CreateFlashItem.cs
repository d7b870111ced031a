/*
 * Collects the details of a sale item that has no catalog record and returns them as a
 * FlashItemViewModel. The constructor lays the editors out in a two-column table. It reads the
 * company's default flash product once, only to preset Taxable. The OK handler reads that product
 * again, checks the input, and joins the typed fields with the product's Id, department, category,
 * status and vendor. Callers should read FlashItem only after the dialog returns OK, because it
 * stays null after Cancel. Quantity starts at 1, so the view model still gets 1 when the quantity
 * row is not shown.
 */
using DevExpress.XtraEditors;
using POS2_5.ViewModels;
using RT2_5.Models;
using System;
using System.Windows.Forms;

namespace POS2_5.FlashItem
{
    /// <summary>
    /// Enters an item that has no catalog record. It is sold under the company's default flash
    /// product, whose department, category, status and vendor it takes; FlashItem is set when the
    /// dialog returns OK. The quantity is asked only when the constructor is given true.
    /// </summary>
    public class CreateFlashItem : XtraForm
    {
        private readonly TextEdit txtDescription = new TextEdit();
        private readonly TextEdit txtBarcode = new TextEdit();
        private readonly SpinEdit spnPrice = new SpinEdit();
        private readonly SpinEdit spnCost = new SpinEdit();
        private readonly SpinEdit spnQuantity = new SpinEdit();
        private readonly TextEdit txtSize1 = new TextEdit();
        private readonly TextEdit txtSize2 = new TextEdit();
        private readonly TextEdit txtColor = new TextEdit();
        private readonly MemoEdit txtNotes = new MemoEdit();
        private readonly CheckEdit chkTaxable = new CheckEdit { Text = "Taxable" };
        /// <summary>
        /// Returnable and Commissionable start checked. Taxable is set in the constructor from the
        /// flash product.
        /// </summary>
        private readonly CheckEdit chkReturnable = new CheckEdit { Text = "Returnable", Checked = true };
        private readonly CheckEdit chkCommissionable = new CheckEdit { Text = "Commissionable", Checked = true };

        public FlashItemViewModel FlashItem { get; private set; }

        public CreateFlashItem() : this(false)
        {
        }

        public CreateFlashItem(bool askQuantity)
        {
            Text = "Flash Item";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Size = new System.Drawing.Size(460, 560);

            Product flashProduct = GlobalPM.Instance.DefaultFlashItem;
            // Taxable stays unchecked when no flash product is configured. The OK handler then
            // refuses to build the item anyway.
            chkTaxable.Checked = flashProduct != null && !flashProduct.IsNullEntity && flashProduct.IsTaxable;
            // The value is set whether or not the row is added, so a hidden quantity field still
            // passes the at-least-1 check with 1.
            spnQuantity.Value = 1;

            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10) };
            AddRow(layout, "Description", txtDescription);
            AddRow(layout, "Barcode", txtBarcode);
            AddRow(layout, "Price", spnPrice);
            AddRow(layout, "Cost", spnCost);
            if (askQuantity)
            {
                AddRow(layout, "Quantity", spnQuantity);
            }
            AddRow(layout, "Size 1", txtSize1);
            AddRow(layout, "Size 2", txtSize2);
            AddRow(layout, "Color", txtColor);
            AddRow(layout, "Notes", txtNotes);
            txtNotes.Height = 80;
            // An empty caption leaves the left cell blank, so each check box lines up under the
            // editors in the right column.
            AddRow(layout, string.Empty, chkTaxable);
            AddRow(layout, string.Empty, chkReturnable);
            AddRow(layout, string.Empty, chkCommissionable);

            // OK has no DialogResult of its own, so the dialog closes only when btnOk_Click passes
            // every check and sets OK.
            SimpleButton btnOk = new SimpleButton { Text = "OK", Dock = DockStyle.Right, Width = 120 };
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Right, Width = 120, DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            PanelControl pnlButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 48 };
            pnlButtons.Controls.AddRange(new Control[] { btnOk, btnCancel });
            CancelButton = btnCancel;

            // pnlButtons is added last, so it is docked first to the bottom. The Fill layout then
            // takes only the space above the buttons.
            Controls.Add(layout);
            Controls.Add(pnlButtons);
        }

        /// <summary>
        /// Puts the caption in column 0 and the editor in column 1 of the row numbered by the
        /// current RowCount, then increments it, so rows appear in call order. For example, the
        /// first call fills row 0 and leaves RowCount at 1.
        /// </summary>
        private static void AddRow(TableLayoutPanel layout, string caption, Control editor)
        {
            editor.Dock = DockStyle.Fill;
            layout.Controls.Add(new LabelControl { Text = caption, AutoSize = true }, 0, layout.RowCount);
            layout.Controls.Add(editor, 1, layout.RowCount);
            layout.RowCount++;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The product is looked up again at the moment of saving, so the item gets whatever
            // default is current then.
            Product flashProduct = GlobalPM.Instance.DefaultFlashItem;
            if (flashProduct == null || flashProduct.IsNullEntity)
            {
                XtraMessageBox.Show("No default flash item is set up for this company.", "Flash Item");
                return;
            }
            if (string.IsNullOrWhiteSpace(txtDescription.Text))
            {
                XtraMessageBox.Show("Please enter a description.", "Flash Item");
                return;
            }
            // This can fail only when the quantity row was shown, because the hidden field keeps
            // its preset 1.
            if (spnQuantity.Value < 1)
            {
                XtraMessageBox.Show("The quantity must be at least 1.", "Flash Item");
                return;
            }

            // Only the description is trimmed; barcode, sizes, color and notes pass as typed. The
            // product supplies Id, department, category, status and primary vendor, and the last
            // argument is passed as null.
            FlashItem = new FlashItemViewModel(flashProduct.Id, txtDescription.Text.Trim(), flashProduct.Department, flashProduct.CategoryCode,
                flashProduct.ProductStatus, txtSize1.Text, txtSize2.Text, txtColor.Text, flashProduct.PrimaryVendorId, txtBarcode.Text,
                spnPrice.Value, spnCost.Value, txtNotes.Text, chkTaxable.Checked, chkReturnable.Checked, chkCommissionable.Checked, null)
            {
                Quantity = spnQuantity.Value
            };
            DialogResult = DialogResult.OK;
        }
    }
}
