/*
 * Asks for a comment in a modal dialog. Add closes with OK only when the memo holds some
 * non-whitespace text. Afterwards the caller reads the text through GetComment, which trims it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.InformationForms
{
    /// <summary>
    /// Asks for the text of a new comment; an empty comment is not accepted.
    /// </summary>
    public class CommentsAddForm : XtraForm
    {
        private MemoEdit memoComment;
        private SimpleButton btnAdd;
        private SimpleButton btnCancel;

        public CommentsAddForm()
        {
            InitializeComponent();
        }

        public string GetComment()
        {
            return memoComment.Text.Trim();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Whitespace-only text leaves the dialog open without a message. Only Cancel or Esc
            // can close it then.
            if (string.IsNullOrWhiteSpace(memoComment.Text))
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.memoComment = new MemoEdit();
            this.btnAdd = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.memoComment.Dock = DockStyle.Fill;
            this.btnAdd.Dock = DockStyle.Bottom;
            this.btnAdd.Height = 40;
            this.btnAdd.Text = "Add Comment";
            this.btnAdd.Click += this.btnAdd_Click;
            this.btnCancel.Dock = DockStyle.Bottom;
            this.btnCancel.Height = 40;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.memoComment);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Comment";
            this.ResumeLayout(false);
        }
    }
}
