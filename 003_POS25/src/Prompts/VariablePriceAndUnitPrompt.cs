/*
 * Builds a two-column dialog in code that shows the price field only for variable-price items and
 * the quantity field only for unit-of-measure items, then checks whichever fields are shown when
 * OK is pressed. The constructor fixes the price range and labels, SetUOMQty can prefill the
 * quantity before the form is shown, and btnOk_Click fills VariablePrice and UnitCount before
 * closing with OK. Cancel closes without touching either property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Asks for the price of a variable-price item, kept within its minimum and maximum when
    /// those are set, and for the quantity of a unit-of-measure item. OK returns VariablePrice
    /// and UnitCount.
    /// </summary>
    public class VariablePriceAndUnitPrompt : XtraForm
    {
        private readonly bool _isVariablePrice;
        private readonly bool _isUOM;
        private readonly decimal _minPrice;
        private readonly decimal _maxPrice;
        private readonly string _priceLabel;
        private readonly TextEdit txtPrice;
        private readonly TextEdit txtUnits;

        public decimal VariablePrice { get; set; }

        public decimal UnitCount { get; set; }

        public VariablePriceAndUnitPrompt(bool isVariablePrice, bool isUOM, string weightUnit, decimal? minPrice, decimal? maxPrice, string sku, string description, string priceLabel)
        {
            _isVariablePrice = isVariablePrice;
            _isUOM = isUOM;
            // A missing minimum or maximum becomes 0, and a maximum of 0 turns off both the range
            // label and the range check, so a minimum given without a maximum has no effect.
            _minPrice = minPrice ?? 0;
            _maxPrice = maxPrice ?? 0;
            _priceLabel = priceLabel;
            Text = priceLabel;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 260);
            Font = new Font("Segoe UI", 12F);

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            LabelControl lblItem = new LabelControl { Text = $"{sku} {description}", AutoSizeMode = LabelAutoSizeMode.None, Dock = DockStyle.Fill, Height = 40 };
            table.Controls.Add(lblItem);
            table.SetColumnSpan(lblItem, 2);
            // Example: a minimum of 5 and a maximum of 20 add " ($5.00 - $20.00)" in a US currency
            // format; with a maximum of 0 the label is priceLabel alone.
            string range = _maxPrice > 0 ? $" ({_minPrice:C} - {_maxPrice:C})" : string.Empty;
            table.Controls.Add(new LabelControl { Text = priceLabel + range, Visible = isVariablePrice });
            txtPrice = new TextEdit { Dock = DockStyle.Fill, Visible = isVariablePrice };
            table.Controls.Add(txtPrice);
            table.Controls.Add(new LabelControl { Text = string.IsNullOrWhiteSpace(weightUnit) ? "Quantity" : weightUnit, Visible = isUOM });
            txtUnits = new TextEdit { Dock = DockStyle.Fill, Visible = isUOM };
            table.Controls.Add(txtUnits);
            SimpleButton btnOk = new SimpleButton { Text = "OK", Dock = DockStyle.Fill, Height = 40 };
            btnOk.Click += btnOk_Click;
            // Cancel closes through its DialogResult alone, while OK has none, so the form stays
            // open until btnOk_Click sets DialogResult itself.
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Fill, Height = 40, DialogResult = DialogResult.Cancel };
            table.Controls.Add(btnOk);
            table.Controls.Add(btnCancel);
            Controls.Add(table);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// A null or zero quantity leaves the box as it is, so the user starts from an empty field.
        /// </summary>
        public void SetUOMQty(decimal? quantity)
        {
            if (quantity.HasValue && quantity.Value != 0)
                txtUnits.Text = quantity.Value.ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_isVariablePrice)
            {
                // A "$" typed with the price is removed before parsing, which uses the current
                // culture; unparseable text or a negative value keeps the form open.
                if (!decimal.TryParse(txtPrice.Text?.Replace("$", string.Empty), out decimal price) || price < 0)
                {
                    XtraMessageBox.Show($"Enter a valid {_priceLabel.ToLower()}.");
                    return;
                }
                // Both bounds are inclusive: with a range of 5 to 20, 5 and 20 pass and 20.01 is
                // refused.
                if (_maxPrice > 0 && (price < _minPrice || price > _maxPrice))
                {
                    XtraMessageBox.Show($"The {_priceLabel.ToLower()} must be between {_minPrice:C} and {_maxPrice:C}.");
                    return;
                }
                // The price is stored before the quantity is checked, so if the quantity check
                // fails, VariablePrice is already set while the form stays open.
                VariablePrice = price;
            }
            if (_isUOM)
            {
                // Zero is refused here, although a price of zero passes the check above.
                if (!decimal.TryParse(txtUnits.Text, out decimal units) || units <= 0)
                {
                    XtraMessageBox.Show("Enter a valid quantity.");
                    return;
                }
                UnitCount = units;
            }
            // Reached only after every shown field has passed its check.
            DialogResult = DialogResult.OK;
        }
    }
}
