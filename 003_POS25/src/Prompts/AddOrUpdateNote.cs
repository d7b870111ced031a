/*
 * Shows a note in a memo box for editing. Save copies the text to ResultingNote and closes with
 * OK. Cancel closes without setting it, so ResultingNote stays null.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Edits a note up to the length given (0 for no limit) and returns it in ResultingNote.
    /// </summary>
    public class AddOrUpdateNote : XtraForm
    {
        private MemoEdit memoNote;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;

        public AddOrUpdateNote(string note, int maxLength)
        {
            InitializeComponent();
            // A MaxLength of 0 puts no limit on what can be typed.
            memoNote.Properties.MaxLength = maxLength;
            // A null note is shown as an empty box. After Save, ResultingNote is therefore never
            // null.
            memoNote.Text = note ?? string.Empty;
        }

        public string ResultingNote { get; private set; }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ResultingNote = memoNote.Text;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.memoNote = new MemoEdit();
            this.btnSave = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.memoNote.Dock = DockStyle.Fill;
            this.btnSave.Dock = DockStyle.Bottom;
            this.btnSave.Height = 40;
            this.btnSave.Text = "Save";
            this.btnSave.Click += this.btnSave_Click;
            this.btnCancel.Dock = DockStyle.Bottom;
            this.btnCancel.Height = 40;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.memoNote);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Notes";
            this.ResumeLayout(false);
        }
    }
}
