/*
 * Shows the work-order load for the technicians and statuses chosen in two selection widgets, and
 * opens the focused row's work order. BuildUI loads the lists and must run before the filters mean
 * anything. LoadWorkLoad reads the Selected flags of the view model's items, queries, and rebinds
 * the grid. The buttons and the grid's double-click call into LoadWorkLoad and OpenSelected, or
 * raise SendMessage to ask the host to change screens. OpenSelected finds the row's view model by
 * its data-source index.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using EntityServices.ViewModels;
using POS2_5.Enums;
using POS2_5.Sales;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT_CoreUi.Widgets;

namespace POS2_5.WorkOrders
{
    /// <summary>
    /// The work-order dashboard: the work load of the chosen technicians in the chosen work-order
    /// statuses. A row opens its work order the way the work-order list does: in the sales-order
    /// screen when the workstation uses it for work orders, else in the work-order editor.
    /// </summary>
    public class WorkOrderDashboard : XtraUserControl
    {
        /// <summary>
        /// The no-op default means the event can be raised even when no host has subscribed.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        private readonly Icon _icon;
        private readonly WorkOrderDashboardViewModel _vm;
        private readonly GeneralListSelectWidget technicianWidget;
        private readonly GeneralListSelectWidget statusWidget;
        private readonly GridControl gcWorkLoad;
        private readonly GridView gvWorkLoad;

        public WorkOrderDashboard(Icon icon, UserLookAndFeel lookAndFeel)
        {
            _icon = icon;
            LookAndFeel.SetSkinStyle(lookAndFeel?.SkinName);
            _vm = new WorkOrderDashboardViewModel();

            FlowLayoutPanel pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 130, Padding = new Padding(6) };
            technicianWidget = new GeneralListSelectWidget { Size = new Size(220, 110) };
            statusWidget = new GeneralListSelectWidget { Size = new Size(160, 110) };
            pnlTop.Controls.Add(technicianWidget);
            pnlTop.Controls.Add(statusWidget);
            AddButton(pnlTop, "Apply Filters", (s, e) => LoadWorkLoad());
            AddButton(pnlTop, "Open Work Order", (s, e) => OpenSelected());
            AddButton(pnlTop, "Work Order List", (s, e) => SendMessage(POS_ScreenChangeEnums.WorkOrders, null));
            AddButton(pnlTop, "Main Menu", (s, e) => SendMessage(POS_ScreenChangeEnums.MainMenu, null));

            // The Fill grid is added before the Top panel so the panel docks first and takes its
            // strip, and the grid fills the rest instead of lying under it.
            gcWorkLoad = new GridControl { Dock = DockStyle.Fill };
            gvWorkLoad = new GridView(gcWorkLoad);
            gvWorkLoad.OptionsBehavior.Editable = false;
            gcWorkLoad.MainView = gvWorkLoad;
            gvWorkLoad.DoubleClick += (s, e) => OpenSelected();

            Controls.Add(gcWorkLoad);
            Controls.Add(pnlTop);
        }

        private static void AddButton(FlowLayoutPanel panel, string text, EventHandler click)
        {
            SimpleButton button = new SimpleButton { Text = text, Size = new Size(150, 50), Margin = new Padding(6) };
            button.Click += click;
            panel.Controls.Add(button);
        }

        /// <summary>
        /// Runs on every visit: reloads the technicians, keeps the status choices made before and
        /// reloads the work load.
        /// </summary>
        public void BuildUI()
        {
            _vm.LoadTechnicians();
            // The new collection holds the same technician objects as the view model, so a
            // Selected flag set on an item is seen when LoadWorkLoad filters _vm.Technicians.
            technicianWidget.SelectDataList = new ObservableCollection<GeneralLookupViewModel>(_vm.Technicians);
            technicianWidget.RefreshData();
            // The status collection itself is handed over without being reloaded, which is why
            // earlier status picks survive a new visit.
            statusWidget.SelectDataList = _vm.WorkOrderStatuses;
            statusWidget.RefreshData();
            LoadWorkLoad();
        }

        private void LoadWorkLoad()
        {
            Cursor = Cursors.WaitCursor;
            // Only the items whose Selected flag is set are passed. The grid is then rebound to
            // the view model's result list, and RefreshDataSource redraws it.
            _vm.LoadTechnicianWorkOrders(_vm.Technicians.Where(t => t.Selected).ToList(), _vm.WorkOrderStatuses.Where(s => s.Selected).ToList());
            gcWorkLoad.DataSource = _vm.TechnicianWorkOrders;
            gcWorkLoad.RefreshDataSource();
            Cursor = Cursors.Default;
        }

        private void OpenSelected()
        {
            // The data-source index, unlike the visible row handle, still matches
            // _vm.TechnicianWorkOrders when the grid is sorted or grouped. A negative index, or
            // one out of range, means no data row is focused.
            int index = gvWorkLoad.GetFocusedDataSourceRowIndex();
            if (index < 0 || index >= _vm.TechnicianWorkOrders.Count)
            {
                return;
            }

            // Rows without a work order id, and ids that load nothing, open nothing.
            long? workOrderId = _vm.TechnicianWorkOrders[index].WorkOrderId;
            if (workOrderId == null)
            {
                return;
            }

            var workOrder = WorkOrderUtils.GetWorkOrderById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), workOrderId.Value, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            if (workOrder == null || workOrder.IsNullEntity)
            {
                return;
            }

            if (GlobalPM.Instance.Workstation.ActiveSalesOrderScreen == 1)
            {
                // The sales-order screen is asked to open the work order's transaction together
                // with the work order id.
                SendMessage(POS_ScreenChangeEnums.SalesOrderCreate, new SalesOrderCreateParams { TransactionId = workOrder.TransactionId, WorkOrderId = workOrder.Id });
                return;
            }

            using (AddOrUpdateWorkOrder editForm = new AddOrUpdateWorkOrder(workOrder))
            {
                editForm.IconOptions.Icon = _icon;
                // Sending to the sales order returns at once. Any other close, whether OK or
                // cancel, falls through so the grid reloads and shows edits made in the editor.
                if (editForm.ShowDialog(this) == DialogResult.OK && editForm.SendToSO)
                {
                    SendMessage(POS_ScreenChangeEnums.SendWOToSO, editForm.ResultingWorkOrder);
                    return;
                }
            }
            LoadWorkLoad();
        }
    }
}
