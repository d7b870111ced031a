/*
 * Shows the comments of one transfer or transaction, newest first, and lets the user type new
 * ones. Loading queries Comment rows by id through GlobalPM's shared manager, or takes a given
 * list. Adding creates a Comment in that manager and tags it with whichever id was loaded. Nothing
 * is saved here: the caller collects the added or modified comments from
 * GetAddedOrUpdatedEntities.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

namespace POS2_5
{
    /// <summary>
    /// The comments of a transfer or a transaction, with a box to add one. The new comments are
    /// created in the shared manager and handed back by GetAddedOrUpdatedEntities; the caller saves
    /// them.
    /// </summary>
    public class CommentsForm : XtraForm
    {
        /// <summary>
        /// This holds every comment shown, both loaded and added. The grid is bound to sorted
        /// copies of it.
        /// </summary>
        private readonly EntityList<Comment> _comments = new EntityList<Comment>();
        private readonly GridControl gcComments;
        private readonly GridView gvComments;
        private readonly MemoEdit memoNewComment;
        /// <summary>
        /// A value of 0 means the id was not set. btnAdd_Click sets a link on the new comment only
        /// when the id is nonzero.
        /// </summary>
        private long _transferId;
        private long _transactionId;

        public CommentsForm()
        {
            Text = "Comments";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 480);
            Font = new Font("Segoe UI", 9.75F);
            gcComments = new GridControl { Dock = DockStyle.Fill };
            gvComments = new GridView(gcComments);
            gcComments.MainView = gvComments;
            gvComments.OptionsBehavior.Editable = false;
            gvComments.Columns.AddVisible("CreateDate", "Date");
            gvComments.Columns.AddVisible("Comment", "Comment");
            memoNewComment = new MemoEdit { Dock = DockStyle.Bottom, Height = 80 };
            SimpleButton btnAdd = new SimpleButton { Text = "Add Comment", Dock = DockStyle.Bottom, Height = 36 };
            btnAdd.Click += btnAdd_Click;
            SimpleButton btnOk = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom, Height = 36, DialogResult = DialogResult.OK };
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Bottom, Height = 36, DialogResult = DialogResult.Cancel };
            // Docking runs from the last control added. So from the bottom up the form shows
            // Cancel, OK, Add Comment and the memo, and the grid fills the rest.
            Controls.Add(gcComments);
            Controls.Add(memoNewComment);
            Controls.Add(btnAdd);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            // Escape closes the form with DialogResult.Cancel.
            CancelButton = btnCancel;
        }

        public void LoadByTransfer(long transferId)
        {
            _transferId = transferId;
            var query = new RdbQuery(typeof(Comment));
            query.AddClause(CommentDataRow.TransferIdEntityColumn, EntityQueryOp.EQ, transferId);
            ShowComments(GlobalPM.Instance.PersistenceManager.GetEntities<Comment>(query, GlobalPM.Instance.GetQueryStrategy()));
        }

        /// <summary>
        /// This overload leaves _transferId unchanged. Comments added afterwards get a TransferId
        /// only if an earlier call set one.
        /// </summary>
        public void LoadByTransfer(EntityList<Comment> comments)
        {
            ShowComments(comments);
        }

        public void LoadByTransaction(long transactionId)
        {
            _transactionId = transactionId;
            var query = new RdbQuery(typeof(Comment));
            query.AddClause(CommentDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);
            ShowComments(GlobalPM.Instance.PersistenceManager.GetEntities<Comment>(query, GlobalPM.Instance.GetQueryStrategy()));
        }

        private void ShowComments(EntityList<Comment> comments)
        {
            _comments.Clear();
            // A null list shows an empty grid.
            foreach (Comment comment in comments ?? new EntityList<Comment>())
                _comments.Add(comment);
            // The grid gets a new List copy, so later changes to _comments show only after it is
            // rebound, as btnAdd_Click does.
            gcComments.DataSource = _comments.OrderByDescending(c => c.CreateDate).ToList();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only text adds nothing.
            if (string.IsNullOrWhiteSpace(memoNewComment.Text))
                return;
            var gpm = GlobalPM.Instance;
            // The company, inventory group, workstation and employee all come from the current
            // GlobalPM session.
            Comment comment = Comment.Create(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroupId, gpm.Workstation.WorkstationId, gpm.Employee.EmployeeId, LoggingService.Instance, gpm.LoggingLevel);
            comment.Comment = memoNewComment.Text.Trim();
            // If both a transfer and a transaction were loaded, the comment gets both ids.
            if (_transferId != 0)
                comment.TransferId = _transferId;
            if (_transactionId != 0)
                comment.TransactionId = _transactionId;
            _comments.Add(comment);
            memoNewComment.Text = string.Empty;
            gcComments.DataSource = _comments.OrderByDescending(c => c.CreateDate).ToList();
        }

        /// <summary>
        /// The comments added or changed while the form was open.
        /// </summary>
        public EntityList<Entity> GetAddedOrUpdatedEntities()
        {
            EntityList<Entity> changed = new EntityList<Entity>();
            // Only rows in the Added or Modified state are returned, so loaded comments left
            // unchanged are skipped.
            foreach (Comment comment in _comments.Where(c => c.RowState == System.Data.DataRowState.Added || c.RowState == System.Data.DataRowState.Modified))
                changed.Add(comment);
            return changed;
        }
    }
}
