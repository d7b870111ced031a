/*
 * Modal dialog that asks which tender a refund goes to. Each tender button, when clicked, stores
 * its own text in SelectedTender and closes the dialog with OK. Cancel or Escape closes it with
 * SelectedTender still empty. The AR charge and credit/debit buttons start hidden, and the caller
 * reveals them with SetShowARCharge and SetShowCreditCard before showing the dialog.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace POS2_5.Returns
{
    /// <summary>
    /// Asks how a payment is refunded. AR charge and card are offered only when set to show;
    /// SelectedTender holds the chosen tender type name when the dialog returns OK.
    /// </summary>
    public class RefundDepositForm : XtraForm
    {
        private readonly SimpleButton btnArCharge;
        private readonly SimpleButton btnCreditCard;

        /// <summary>
        /// The caption of the clicked button, such as "CASH". It stays empty when the dialog is
        /// cancelled.
        /// </summary>
        public string SelectedTender { get; private set; } = string.Empty;

        public RefundDepositForm()
        {
            Text = "Refund To";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Size = new System.Drawing.Size(320, 420);

            FlowLayoutPanel pnlTenders = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            // The four tenders that are always offered, in this order from the top.
            foreach (string tender in new[] { "CASH", "CHECK", "STORE CREDIT", "GIFT CARD" })
            {
                pnlTenders.Controls.Add(NewTenderButton(tender));
            }
            btnArCharge = NewTenderButton("AR CHARGE");
            // Hidden buttons take no room in the top-down flow, so the visible ones stay packed
            // together.
            btnArCharge.Visible = false;
            btnCreditCard = NewTenderButton("CREDIT/DEBIT");
            btnCreditCard.Visible = false;
            pnlTenders.Controls.Add(btnArCharge);
            pnlTenders.Controls.Add(btnCreditCard);

            // As the CancelButton, it also answers the Escape key.
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Bottom, Height = 44, DialogResult = DialogResult.Cancel };
            CancelButton = btnCancel;
            Controls.Add(pnlTenders);
            // Added after the panel, so it docks first and takes the bottom strip.
            Controls.Add(btnCancel);
        }

        public void SetShowARCharge(bool show)
        {
            btnArCharge.Visible = show;
        }

        public void SetShowCreditCard(bool show)
        {
            btnCreditCard.Visible = show;
        }

        private SimpleButton NewTenderButton(string tender)
        {
            SimpleButton btn = new SimpleButton { Text = tender, Width = 270, Height = 44 };
            // Each handler captures its own tender string. Setting DialogResult closes the modal
            // dialog with OK.
            btn.Click += (s, e) =>
            {
                SelectedTender = tender;
                DialogResult = DialogResult.OK;
            };
            return btn;
        }
    }
}
