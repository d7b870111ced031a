/*
 * Receiving dialogs that check typed numbers and return them through properties.
 * AddProductVendorItemPrompt accepts either view model and reduces it to a description, a cost, a
 * pallet flag and a pallet size. In pallet mode it shows and returns the cost of a whole pallet,
 * in CaseCost instead of UnitCost. EditCostPrompt returns one cost of zero or more.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.ViewModels;

namespace RT_CoreUi.Forms.Orders
{
    /// <summary>
    /// Takes the quantity and cost received for a vendor's product. For a product sold by the
    /// pallet only, the quantity counts pallets and the cost is the pallet's (CaseCost).
    /// </summary>
    public class AddProductVendorItemPrompt : XtraForm
    {
        private readonly TextEdit _txtQuantity;
        private readonly TextEdit _txtCost;
        private readonly bool _byPallet;

        /// <summary>
        /// Convert gives zero for a null cost or pallet size and false for a null pallet flag.
        /// </summary>
        public AddProductVendorItemPrompt(ReceivingDetailViewModel item)
            : this(item.Description, Convert.ToDecimal(item.Cost), Convert.ToBoolean(item.ByPalletOnly), Convert.ToDecimal(item.QtyOnPallet))
        {
        }

        public AddProductVendorItemPrompt(VendorProductOrderViewModel item)
            : this(item.Description, Convert.ToDecimal(item.Cost), Convert.ToBoolean(item.ByPalletOnly), Convert.ToDecimal(item.QtyOnPallet))
        {
        }

        private AddProductVendorItemPrompt(string description, decimal cost, bool byPallet, decimal qtyOnPallet)
        {
            _byPallet = byPallet;
            Ui.Dialog(this, "Receive Item", 420, 190);
            Ui.Label(this, description, 16, 14);
            Ui.Label(this, byPallet ? "Pallets" : "Quantity", 16, 52);
            _txtQuantity = Ui.Text(this, 140, 48, 120);
            _txtQuantity.Text = "1";
            Ui.Label(this, byPallet ? "Pallet Cost" : "Unit Cost", 16, 90);
            _txtCost = Ui.Text(this, 140, 86, 120);
            // In pallet mode the suggested cost is the unit cost times the pallet size: 2.50 a
            // unit with 40 on a pallet shows 100.00. "0.00##" keeps two to four decimals.
            _txtCost.Text = (byPallet ? cost * qtyOnPallet : cost).ToString("0.00##");
            AcceptButton = Ui.Button(this, "OK", 194, 140, 100, (s, e) => Accept());
            CancelButton = Ui.Button(this, "Cancel", 304, 140, 100, null, DialogResult.Cancel);
        }

        public decimal Quantity { get; private set; }

        public decimal UnitCost { get; private set; }

        public decimal CaseCost { get; private set; }

        private void Accept()
        {
            // Quantity must be above zero and cost zero or more; otherwise the dialog stays open
            // with no result set.
            if (!decimal.TryParse(_txtQuantity.Text, out decimal quantity) || quantity <= 0
                || !decimal.TryParse(_txtCost.Text, out decimal cost) || cost < 0)
            {
                Ui.Warn("Enter a quantity above zero and a cost of zero or more.");
                return;
            }

            Quantity = quantity;
            // Only one of the two cost properties is set and the other stays zero. Callers must
            // read CaseCost for pallet items and UnitCost otherwise, and for pallet items Quantity
            // counts pallets.
            if (_byPallet)
            {
                CaseCost = cost;
            }
            else
            {
                UnitCost = cost;
            }
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Changes the cost of a received item; CostOutput is the new cost.</summary>
    public class EditCostPrompt : XtraForm
    {
        public EditCostPrompt(decimal cost)
        {
            Ui.Dialog(this, "Edit Cost", 320, 130);
            Ui.Label(this, "Cost", 16, 20);
            var txtCost = Ui.Text(this, 90, 16, 120);
            txtCost.Text = cost.ToString("0.00##");
            AcceptButton = Ui.Button(this, "OK", 94, 80, 100, (s, e) =>
            {
                if (decimal.TryParse(txtCost.Text, out decimal value) && value >= 0)
                {
                    CostOutput = value;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    Ui.Warn("Enter a cost of zero or more.");
                }
            });
            CancelButton = Ui.Button(this, "Cancel", 204, 80, 100, null, DialogResult.Cancel);
            // CostOutput starts as the passed cost, so after Cancel it still reads the original.
            CostOutput = cost;
        }

        public decimal CostOutput { get; private set; }
    }
}
