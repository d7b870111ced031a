/*
 * A dialog lists every OrderStatus, sorted by name, in a read-only grid. It can add a new status
 * or flip the Inactive flag of the selected one. Every change is saved on its own through Save,
 * which rolls back and reports the error on failure and then always reloads the grid from the
 * manager, so the grid shows what was actually kept.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT_CoreUi.Models;

namespace RT_CoreUi.Forms.WorkOrders
{
    /// <summary>
    /// The statuses a work order can be given: add one, or retire or restore the one selected.
    /// </summary>
    public class ManageWorkOrderStatuses : XtraForm
    {
        private readonly PersistenceManager _pm;
        private readonly RtCoreFormParams _params;
        private readonly DataGridView _grid;

        public ManageWorkOrderStatuses(PersistenceManager pm, RtCoreFormParams formParams, Icon icon)
        {
            _pm = pm;
            _params = formParams;
            Ui.Dialog(this, "Work Order Statuses", 440, 400);
            Icon = icon ?? Icon;
            var bar = Ui.ButtonBar(this);
            _grid = Ui.Grid(this, "StatusName|Status", "Inactive|Inactive");
            // The grid is added after the button bar, so it is brought to the front; docking then
            // lays it out last and it fills only the space above the bar.
            _grid.BringToFront();
            Ui.Button(bar, "Add", 16, 8, 90, (s, e) => AddStatus());
            Ui.Button(bar, "Retire / Restore", 114, 8, 140, (s, e) => ToggleInactive());
            // As the CancelButton with DialogResult.OK, this button lets Escape close the dialog
            // with OK as well.
            CancelButton = Ui.Button(bar, "Close", 324, 8, 100, null, DialogResult.OK);
            LoadStatuses();
        }

        private void LoadStatuses()
        {
            _grid.DataSource = _pm.GetEntities<OrderStatus>(_params.QueryStrategy).OrderBy(s => s.StatusName).ToList();
        }

        private void AddStatus()
        {
            // Names are stored trimmed and in upper case, so " pending " becomes "PENDING"; a
            // cancelled prompt gives null and an empty name stops here.
            var name = Ui.Ask("Add Status", "Name of the new status:")?.Trim().ToUpperInvariant();
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            // The comparison ignores case, so a stored name in mixed case still counts as a
            // duplicate of the upper-cased input.
            if (_pm.GetEntities<OrderStatus>(_params.QueryStrategy).Any(s => string.Equals(s.StatusName, name, StringComparison.OrdinalIgnoreCase)))
            {
                Ui.Warn($"The status {name} already exists.");
                return;
            }

            var status = _pm.CreateEntity<OrderStatus>();
            // Falls back to company 0 when ExCoreInfo or its Company is missing.
            status.CompanyCode = _params.ExCoreInfo?.Company?.CompanyCode ?? 0;
            status.StatusName = name;
            _pm.AddEntity(status);
            Save(status);
        }

        private void ToggleInactive()
        {
            // Does nothing when no row is current; statuses are retired or restored, never
            // deleted.
            if (_grid.CurrentRow?.DataBoundItem is OrderStatus status)
            {
                status.Inactive = !status.Inactive;
                Save(status);
            }
        }

        private void Save(OrderStatus status)
        {
            try
            {
                _pm.SaveChanges(new[] { status });
            }
            catch (Exception ex)
            {
                _pm.RejectChanges();
                _params.LoggingService?.LogException(ex, _params.ExCoreInfo);
                Ui.Warn("The status could not be saved: " + ex.Message);
            }
            // Runs after both success and failure, so a rolled-back flag shows its kept value
            // again.
            LoadStatuses();
        }
    }
}
