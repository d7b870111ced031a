/*
 * Fills a column of buttons, each mapped to a message kind; clicking one stores that kind in
 * Result and closes the dialog with OK. The constructor loads the transaction set, and
 * SetWorkOrder swaps the work order set in its place.
 */
using DevExpress.XtraEditors;
using EntityServices.Enums;
using System.Windows.Forms;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Asks which text message to send the customer, or to show the message history. It offers the
    /// transaction messages unless SetWorkOrder was called, then the work order ones; Result holds
    /// the choice when the dialog returns OK.
    /// </summary>
    public class SendSmsToCustomerPrompt : XtraForm
    {
        private readonly FlowLayoutPanel pnlChoices = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };

        /// <summary>
        /// Keeps the enum's default value unless a choice button was clicked.
        /// </summary>
        public SmsPromptResultEnum Result { get; private set; }

        public SendSmsToCustomerPrompt()
        {
            Text = "Text Customer";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // Size is the outer window size, including the border and title.
            Size = new System.Drawing.Size(340, 380);

            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Bottom, Height = 44, DialogResult = DialogResult.Cancel };
            CancelButton = btnCancel;
            Controls.Add(pnlChoices);
            Controls.Add(btnCancel);

            SetChoices(
                ("Send Text Message", SmsPromptResultEnum.SmsTransactionCreated),
                ("Ready For Pickup", SmsPromptResultEnum.SmsReadyForPickup),
                ("Need To Contact", SmsPromptResultEnum.SmsNeedContact),
                ("Ready To Ship", SmsPromptResultEnum.SmsReadyToShip),
                ("Review History", SmsPromptResultEnum.SmsReviewHistory));
        }

        public void SetWorkOrder()
        {
            SetChoices(
                ("Send Text Message", SmsPromptResultEnum.SMSTOCUSTOMER),
                ("Ready For Pickup", SmsPromptResultEnum.SMS_READYFORPICKUP),
                ("Need To Contact", SmsPromptResultEnum.SMS_NEEDCONTACT),
                ("Completed", SmsPromptResultEnum.SMS_COMPLETED),
                ("Show History", SmsPromptResultEnum.SHOWHISTORY));
        }

        private void SetChoices(params (string Caption, SmsPromptResultEnum Result)[] choices)
        {
            // Clearing first makes each call replace the buttons instead of adding to them.
            pnlChoices.Controls.Clear();
            foreach (var choice in choices)
            {
                SimpleButton btn = new SimpleButton { Text = choice.Caption, Width = 290, Height = 44 };
                // Each foreach iteration has its own choice variable, so every handler keeps the
                // result of its own button rather than the last one.
                btn.Click += (s, e) =>
                {
                    Result = choice.Result;
                    DialogResult = DialogResult.OK;
                };
                pnlChoices.Controls.Add(btn);
            }
        }
    }
}
