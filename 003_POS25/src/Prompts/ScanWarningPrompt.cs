/*
 * Displays the message in large, bold, dark red text that fills a fixed dialog, with a single OK
 * button that closes it.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Shows a warning about a scanned item until the clerk acknowledges it.
    /// </summary>
    public class ScanWarningPrompt : XtraForm
    {
        public ScanWarningPrompt(string message)
        {
            Text = "Warning";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 180);
            Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            // AutoSizeMode None keeps the label at its docked size instead of letting it grow to
            // fit the text.
            LabelControl lblMessage = new LabelControl { Text = message, AutoSizeMode = LabelAutoSizeMode.None, Dock = DockStyle.Fill };
            lblMessage.Appearance.ForeColor = Color.DarkRed;
            SimpleButton btnOk = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom, Height = 45, DialogResult = DialogResult.OK };
            Controls.Add(lblMessage);
            Controls.Add(btnOk);
            // Making OK the accept button lets the Enter key dismiss the warning, just as clicking
            // does through the button's DialogResult.
            AcceptButton = btnOk;
        }
    }
}
