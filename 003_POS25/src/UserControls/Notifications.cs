/*
 * Shows the notifications that apply to the logged-in employee, store and workstation in a
 * read-only grid, newest first. The body of the focused row appears in the memo below the grid.
 * The list loads when the form first loads: all rows not marked for deletion are fetched, then
 * filtered in memory against the three targeting flags. Mark Read saves the change and raises
 * SendMessage, so the main window can lower its unread count by exactly one.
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
using POS2_5.Enums;
using RT2_5.Models;

namespace POS2_5.UserControls
{
    /// <summary>
    /// The notifications meant for this user, store and workstation, newest first; Mark Read
    /// marks the selected one as read and takes it off the main window's unread count.
    /// </summary>
    public class Notifications : XtraForm
    {
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        private readonly GridControl gcNotifications;
        private readonly GridView gvNotifications;
        private readonly MemoEdit memoBody;

        public Notifications(Icon icon)
        {
            Text = "Notifications";
            IconOptions.Icon = icon;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(800, 560);
            Font = new Font("Segoe UI", 9.75F);
            gcNotifications = new GridControl { Dock = DockStyle.Fill };
            gvNotifications = new GridView(gcNotifications);
            gcNotifications.MainView = gvNotifications;
            gvNotifications.OptionsBehavior.Editable = false;
            foreach (string column in new[] { "CreateDate", "Priority", "NotificationTitle", "HasBeenRead" })
                gvNotifications.Columns.AddVisible(column);
            // The handler reads memoBody when it runs, which is after the field is assigned on the
            // next line; a focused row that is not a Notification sets the memo text to null.
            gvNotifications.FocusedRowChanged += (s, e) => memoBody.Text = (gvNotifications.GetFocusedRow() as Notification)?.NotificationBody;
            memoBody = new MemoEdit { Dock = DockStyle.Bottom, Height = 150 };
            memoBody.Properties.ReadOnly = true;
            SimpleButton btnMarkRead = new SimpleButton { Text = "Mark Read", Dock = DockStyle.Bottom, Height = 40 };
            btnMarkRead.Click += btnMarkRead_Click;
            // Setting DialogResult lets this button close the form when it is shown as a dialog,
            // without a click handler.
            SimpleButton btnClose = new SimpleButton { Text = "Close", Dock = DockStyle.Bottom, Height = 40, DialogResult = DialogResult.OK };
            // WinForms docks in reverse order of addition, so Close takes the very bottom, then
            // Mark Read, then the memo, and the Fill grid takes the space that is left.
            Controls.Add(gcNotifications);
            Controls.Add(memoBody);
            Controls.Add(btnMarkRead);
            Controls.Add(btnClose);
            Load += (s, e) => LoadNotifications();
        }

        private void LoadNotifications()
        {
            try
            {
                var gpm = GlobalPM.Instance;
                var query = new RdbQuery(typeof(Notification));
                query.AddClause(NotificationDataRow.MarkedForDeletionEntityColumn, EntityQueryOp.EQ, false);
                // Each flag narrows the list only when it is set. For example, a notification with
                // ForSpecificStore true and ReceivingInvGroupId 4 shows only while gpm.InvGroupId
                // is 4, but for any user and any workstation in that store.
                gcNotifications.DataSource = gpm.PersistenceManager.GetEntities<Notification>(query, gpm.GetQueryStrategy())
                    .Where(n => (!n.ForSpecificUser || n.ReceivingUserId == gpm.Employee.EmployeeId)
                             && (!n.ForSpecificStore || n.ReceivingInvGroupId == gpm.InvGroupId)
                             && (!n.ForSpecificWorkstation || n.ReceivingWorkstationId == gpm.Workstation.WorkstationId))
                    .OrderByDescending(n => n.CreateDate).ToList();
            }
            catch (Exception ex)
            {
                // On a failure the error is only logged, and the grid keeps whatever DataSource it
                // had before.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnMarkRead_Click(object sender, EventArgs e)
        {
            // Rows that are already read are skipped, so pressing Mark Read twice on one row never
            // lowers the main window's count twice.
            if (gvNotifications.GetFocusedRow() is Notification notification && !notification.HasBeenRead)
            {
                notification.HasBeenRead = true;
                // The change is saved before the grid refreshes and the count message goes out, so
                // the unread count follows only a row that has been marked.
                GlobalPM.Instance.SaveChanges();
                gvNotifications.RefreshData();
                SendMessage(POS_ScreenChangeEnums.DecrementNotificationCountByOne, null);
            }
        }
    }
}
