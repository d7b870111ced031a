/*
 * Offers two choice buttons and a Cancel for issuing loyalty points. A choice sets PromptResult
 * and closes with OK, and Cancel or Escape closes with Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.EpsClasses
{
    /// <summary>
    /// Asks whether the loyalty points go on a scanned card or on the customer's phone number;
    /// the choice is in PromptResult, Cancel when the prompt is closed.
    /// </summary>
    public class EpsLoyaltyIssuePrompt : XtraForm
    {
        /// <summary>
        /// Holds the enum's default value when the prompt is cancelled, so check DialogResult
        /// before reading it.
        /// </summary>
        public EpsLoyaltyIssueEnum PromptResult { get; private set; }

        public EpsLoyaltyIssuePrompt()
        {
            Text = "Loyalty";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 190);
            Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            AddChoice(panel, "Scan Loyalty Card", EpsLoyaltyIssueEnum.ScanCard);
            AddChoice(panel, "Use Phone Number", EpsLoyaltyIssueEnum.Phone);
            // Its DialogResult closes the form, and setting it as CancelButton makes Escape do the
            // same.
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Size = new Size(270, 45), DialogResult = DialogResult.Cancel };
            panel.Controls.Add(btnCancel);
            CancelButton = btnCancel;
            Controls.Add(panel);
        }

        /// <summary>
        /// Each button's handler captures its own choice value, so one helper serves both buttons.
        /// </summary>
        private void AddChoice(FlowLayoutPanel panel, string text, EpsLoyaltyIssueEnum choice)
        {
            SimpleButton button = new SimpleButton { Text = text, Size = new Size(270, 45) };
            button.Click += (s, e) =>
            {
                PromptResult = choice;
                DialogResult = DialogResult.OK;
            };
            panel.Controls.Add(button);
        }
    }
}
