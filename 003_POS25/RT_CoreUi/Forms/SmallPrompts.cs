using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RT_CoreUi.Forms
{
    /// <summary>
    /// Asks to confirm a risky action by typing a word (VOID, CONFIRM). The result is Yes only when
    /// the word typed matches.
    /// </summary>
    public class ForceConfirmPrompt : XtraForm
    {
        public ForceConfirmPrompt(string message, string confirmWord)
        {
            Ui.Dialog(this, "Confirm", 440, 230);
            Ui.Label(this, message, 16, 14);
            Ui.Label(this, $"Type {confirmWord} to continue:", 16, 110);
            var txtConfirm = Ui.Text(this, 16, 134, 408);
            var btnOk = Ui.Button(this, "OK", 214, 180, 100, null, DialogResult.Yes);
            btnOk.Enabled = false;
            txtConfirm.TextChanged += (s, e) => btnOk.Enabled = string.Equals(txtConfirm.Text.Trim(), confirmWord, StringComparison.OrdinalIgnoreCase);
            CancelButton = Ui.Button(this, "Cancel", 324, 180, 100, null, DialogResult.No);
        }
    }

    /// <summary>
    /// Warns that an idle screen is about to close: the message counts the seconds down, Continue
    /// gives OK, and when the time runs out the result is Cancel.
    /// </summary>
    public class WarningCountdownPrompt : XtraForm
    {
        private readonly Timer _timer = new Timer { Interval = 1000 };
        private readonly LabelControl _lblMessage;
        private readonly string _messageFormat;
        private int _secondsLeft;

        /// <param name="messageFormat">The warning; {0} is replaced by the seconds left.</param>
        /// <param name="countdownMilliseconds">How long the warning waits.</param>
        /// <param name="topMost">Keeps the warning above every other window.</param>
        public WarningCountdownPrompt(string messageFormat, int countdownMilliseconds, bool topMost)
        {
            _messageFormat = messageFormat;
            _secondsLeft = Math.Max(1, countdownMilliseconds / 1000);
            Ui.Dialog(this, "Are you still there?", 460, 190);
            TopMost = topMost;
            _lblMessage = Ui.Label(this, string.Empty, 16, 16, 380);
            _lblMessage.Height = 100;
            AcceptButton = Ui.Button(this, "Continue", 324, 140, 120, null, DialogResult.OK);
            _timer.Tick += Timer_Tick;
            ShowSecondsLeft();
            Shown += (s, e) => _timer.Start();
            FormClosed += (s, e) => _timer.Dispose();
        }

        public void SetLogo(Icon logo)
        {
            Ui.SetLogo(this, logo);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            _secondsLeft--;
            if (_secondsLeft <= 0)
            {
                _timer.Stop();
                DialogResult = DialogResult.Cancel;
                return;
            }
            ShowSecondsLeft();
        }

        private void ShowSecondsLeft()
        {
            _lblMessage.Text = string.Format(_messageFormat, _secondsLeft);
        }
    }

    /// <summary>Takes the Shift4 auth token that the processor issued for this merchant.</summary>
    public class Shift4AuthTokenPrompt : XtraForm
    {
        public Shift4AuthTokenPrompt()
        {
            Ui.Dialog(this, "Shift4 Auth Token", 420, 140);
            Ui.Label(this, "Auth Token", 16, 20);
            var txtToken = Ui.Text(this, 110, 16, 294);
            AcceptButton = Ui.Button(this, "OK", 194, 90, 100, (s, e) => AuthToken = txtToken.Text.Trim(), DialogResult.OK);
            CancelButton = Ui.Button(this, "Cancel", 304, 90, 100, null, DialogResult.Cancel);
        }

        public string AuthToken { get; private set; }
    }

    /// <summary>Shows notes that may not be changed.</summary>
    public class ViewOnlyNotes : XtraForm
    {
        public ViewOnlyNotes(string notes)
        {
            Ui.Dialog(this, "Notes", 480, 320);
            var memo = Ui.Memo(this, 16, 16, 448, 240);
            memo.Text = notes;
            memo.Properties.ReadOnly = true;
            CancelButton = Ui.Button(this, "Close", 364, 270, 100, null, DialogResult.Cancel);
        }
    }

    /// <summary>An entity shown in a list box by a caption.</summary>
    internal class ListItem<T>
    {
        internal ListItem(T value, string caption)
        {
            Value = value;
            Caption = caption;
        }

        internal T Value { get; }

        internal string Caption { get; }

        public override string ToString()
        {
            return Caption;
        }
    }
}
