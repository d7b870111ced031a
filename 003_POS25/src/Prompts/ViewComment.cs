/*
 * Shows a comment view model's text in a read-only memo with one Close button that ends the dialog
 * with OK; a null model or comment shows empty text.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.ViewModels;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Shows a comment read-only.
    /// </summary>
    public class ViewComment : XtraForm
    {
        private MemoEdit memoComment;
        private SimpleButton btnClose;

        public ViewComment(CommentViewModel comment)
        {
            InitializeComponent();
            memoComment.Text = comment?.Comment ?? string.Empty;
        }

        private void InitializeComponent()
        {
            this.memoComment = new MemoEdit();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.memoComment.Dock = DockStyle.Fill;
            this.memoComment.Properties.ReadOnly = true;
            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.Height = 40;
            this.btnClose.Text = "Close";
            this.btnClose.DialogResult = DialogResult.OK;
            this.Controls.Add(this.memoComment);
            this.Controls.Add(this.btnClose);
            this.AcceptButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Comment";
            this.ResumeLayout(false);
        }
    }
}
