/*
 * A dialog lets the user check and edit the phone number and text of one message. Send copies the
 * edited values back into the shared SmsSendInfoViewModel, checks that neither is blank, passes
 * them to SmsUtility.Send, and closes with OK only when that call reports success. The view model
 * is changed even when sending fails, so the caller sees the last edits either way.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Utilities;
using RT_CoreUi.ViewModels;

namespace RT_CoreUi.Forms
{
    /// <summary>
    /// Shows a text before it goes to the customer: the phone and the message may be changed, Send
    /// posts it and closes with OK; CountSent tells how many went out.
    /// </summary>
    public class SmsSendMessagePrompt : XtraForm
    {
        private readonly SmsSendInfoViewModel _smsInfo;
        private readonly ILoggingService _logger;
        private readonly ExCoreInfo _exCoreInfo;
        private readonly TextEdit _txtPhone;
        private readonly MemoEdit _txtBody;

        /// <summary>
        /// The form is filled from smsInfo, and the same instance is kept so that Send writes the
        /// edits back into it.
        /// </summary>
        public SmsSendMessagePrompt(PersistenceManager pm, SmsSendInfoViewModel smsInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            _smsInfo = smsInfo;
            _logger = logger;
            _exCoreInfo = exCoreInfo;
            Ui.Dialog(this, "Send Text Message", 460, 330);
            Ui.Label(this, "To Phone", 16, 20);
            _txtPhone = Ui.Text(this, 110, 16, 220);
            _txtPhone.Text = smsInfo.ToPhone;
            Ui.Label(this, "Message", 16, 56);
            _txtBody = Ui.Memo(this, 16, 80, 428, 180);
            _txtBody.Text = smsInfo.TextBody;
            AcceptButton = Ui.Button(this, "Send", 234, 278, 100, (s, e) => Send());
            CancelButton = Ui.Button(this, "Cancel", 344, 278, 100, null, DialogResult.Cancel);
        }

        /// <summary>
        /// Starts at zero and goes up by one only after a successful send, so a cancelled or failed
        /// dialog leaves it at 0.
        /// </summary>
        public int CountSent { get; private set; }

        public void SetLogo(Icon logo)
        {
            Ui.SetLogo(this, logo);
        }

        private void Send()
        {
            // Only the phone is trimmed; the body is kept exactly as typed.
            _smsInfo.ToPhone = _txtPhone.Text.Trim();
            _smsInfo.TextBody = _txtBody.Text;
            // A phone of only spaces is already empty after the trim above, and a body of only
            // spaces or line breaks also counts as blank here.
            if (string.IsNullOrWhiteSpace(_smsInfo.ToPhone) || string.IsNullOrWhiteSpace(_smsInfo.TextBody))
            {
                Ui.Warn("A phone number and a message are needed.");
                return;
            }

            // A false result keeps the dialog open, so the user can fix the number or try again.
            if (!SmsUtility.Send(_smsInfo.ToPhone, _smsInfo.TextBody, _logger, _exCoreInfo))
            {
                Ui.Warn("The message could not be sent.");
                return;
            }

            CountSent++;
            // Setting DialogResult closes a modal form, so this must come after the count is
            // raised.
            DialogResult = DialogResult.OK;
        }
    }
}
