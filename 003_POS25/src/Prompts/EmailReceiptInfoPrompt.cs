/*
 * Prefills the receipt e-mail address and subject given by the caller and lets the user change
 * them. Send builds EmailInfo from the two boxes and closes with OK. The body is left for the
 * caller to fill. Cancel leaves EmailInfo null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RT2_5.Models.Unmapped;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Asks where to e-mail a receipt: the address (the customer's, when known) and the subject.
    /// OK gives EmailInfo with both; the body is filled in by the caller.
    /// </summary>
    public class EmailReceiptInfoPrompt : XtraForm
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the boxes already exist when the
        /// constructor fills and places them.
        /// </summary>
        private readonly TextEdit txtAddress = new TextEdit { Location = new Point(90, 12), Width = 310 };
        private readonly TextEdit txtSubject = new TextEdit { Location = new Point(90, 44), Width = 310 };

        public EmailReceiptInfoPrompt(string address, string subject)
        {
            Text = "Email Receipt";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 130);
            txtAddress.Text = address ?? string.Empty;
            txtSubject.Text = subject ?? string.Empty;
            Controls.Add(new LabelControl { Text = "Email:", Location = new Point(12, 15) });
            Controls.Add(new LabelControl { Text = "Subject:", Location = new Point(12, 47) });
            Controls.Add(txtAddress);
            Controls.Add(txtSubject);
            var btnOk = new SimpleButton { Text = "Send", Location = new Point(192, 84), Size = new Size(100, 36) };
            btnOk.Click += btnOk_Click;
            Controls.Add(btnOk);
            Controls.Add(new SimpleButton { Text = "Cancel", Location = new Point(300, 84), Size = new Size(100, 36), DialogResult = DialogResult.Cancel });
            AcceptButton = btnOk;
        }

        public EmailSubjectBodyInfo EmailInfo { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The address is trimmed but the subject is kept as typed. Empty text is accepted;
            // nothing here checks either field.
            EmailInfo = new EmailSubjectBodyInfo { Address = txtAddress.Text?.Trim(), Subject = txtSubject.Text };
            DialogResult = DialogResult.OK;
        }
    }
}
