/*
 * A modal dialog that lists the company's locations other than the current one, sorted by display
 * name. OK reads the focused row and sets DialogResult, which closes the dialog, only when that
 * row is an InvGroup. A caller that gets OK from ShowDialog therefore finds ResultingInvGroup set.
 * Cancel and Escape close the dialog with Cancel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

namespace POS2_5.UserControls
{
    /// <summary>
    /// Picks the location the defective items are sent to: one of the company's other stores or
    /// warehouses. OK hands it back in ResultingInvGroup.
    /// </summary>
    public class WarehouseSelection : XtraForm
    {
        private readonly GridView gvInvGroups;

        /// <summary>
        /// Set only by OK. If OK is pressed with no row focused, it becomes null and the dialog
        /// stays open.
        /// </summary>
        public InvGroup ResultingInvGroup { get; private set; }

        public WarehouseSelection()
        {
            Text = "Send To";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(520, 400);
            Font = new Font("Segoe UI", 9.75F);
            GridControl gcInvGroups = new GridControl { Dock = DockStyle.Fill };
            gvInvGroups = new GridView(gcInvGroups);
            gcInvGroups.MainView = gvInvGroups;
            gvInvGroups.OptionsBehavior.Editable = false;
            foreach (string column in new[] { "DisplayName", "City", "State" })
                gvInvGroups.Columns.AddVisible(column);
            var query = new RdbQuery(typeof(InvGroup));
            query.AddClause(InvGroupDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            // The query covers the whole company, and the current location is removed in memory
            // afterwards.
            gcInvGroups.DataSource = GlobalPM.Instance.PersistenceManager.GetEntities<InvGroup>(query, GlobalPM.Instance.GetQueryStrategy())
                .Where(g => g.InvGroupId != GlobalPM.Instance.InvGroupId).OrderBy(g => g.DisplayName).ToList();
            SimpleButton btnOk = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom, Height = 40 };
            btnOk.Click += (s, e) =>
            {
                ResultingInvGroup = gvInvGroups.GetFocusedRow() as InvGroup;
                // With no focused row, DialogResult stays unset and the dialog does not close.
                if (ResultingInvGroup != null)
                    DialogResult = DialogResult.OK;
            };
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Bottom, Height = 40, DialogResult = DialogResult.Cancel };
            Controls.Add(gcInvGroups);
            Controls.Add(btnOk);
            // Both buttons dock to the bottom. Cancel, added last, is laid out first and sits at
            // the very bottom, with OK above it.
            Controls.Add(btnCancel);
            // CancelButton lets Escape press Cancel, and Cancel's DialogResult closes the form.
            CancelButton = btnCancel;
        }
    }
}
