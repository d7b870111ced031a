/*
 * Lists the work orders attached to one transaction in a master-detail grid and lets the user open
 * or complete the focused one. Loading runs on a background worker: ReloadData clears the list,
 * shows the progress panel and starts the worker. DoWork replaces WorkOrders with a new
 * collection, and RunWorkerCompleted rebinds the grid to it on the UI thread. The button and
 * row-click handlers turn the focused row's data-source index back into an item of WorkOrders, so
 * the grid must stay bound to that same collection. After a work order is opened, the dialog's
 * results are copied into public properties for the caller to read.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using IdeaBlade.Persistence;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;

namespace POS2_5.WorkOrders
{
    public partial class ViewWorkOrdersOnTransaction : XtraForm
    {
        private long _transactionId;
        private GlobalPM _instance;
        private ExCoreInfo _exCoreInfo;
        /// <summary>
        /// Saves the transaction id and keeps the global instance and its ExCoreInfo for later
        /// calls. The Complete button stays hidden until a row whose status is "OPEN" is clicked.
        /// </summary>
        public ViewWorkOrdersOnTransaction(long transactionId)
        {
            InitializeComponent();
            WorkOrders = new System.Collections.ObjectModel.ObservableCollection<WorkOrderViewModel>();
            _transactionId = transactionId;
            _instance = GlobalPM.Instance;
            _exCoreInfo = _instance.ExCoreInfo;
            btnComplete.Visible = false;
        }

        public System.Collections.ObjectModel.ObservableCollection<WorkOrderViewModel> WorkOrders { get; set; }

        public WorkOrder ResultingWorkOrder { get; private set; }
        public bool ForceTransactionReload { get; set; }
        public Transaction ResultingTransaction { get; private set; }
        public bool Voided { get; internal set; }

        private void bgwLoadWO_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var workOrders = WorkOrderUtils.GetViewWorkOrdersByTransactionId(
                    GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.GetQueryStrategy(),
                    GlobalPM.Instance.CurrentLocationTaxRate,
                    _transactionId,
                    LoggingService.Instance,
                    _instance.ExCoreInfo);

                // On null or empty results WorkOrders is left as it is. After ReloadData that
                // collection has already been cleared, so the grid shows no rows.
                if (workOrders == null || workOrders.Count() == 0)
                    return;
                
                // A new collection is assigned here instead of filling the one the grid is bound
                // to. RunWorkerCompleted then binds the grid to this new instance.
                WorkOrders = new(workOrders);
                
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so RunWorkerCompleted still runs and
                // binds whatever WorkOrders holds.
                LoggingService.Instance.LogException(ex, _exCoreInfo, true);
            }
            
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // If the form was opened with ShowDialog, setting DialogResult closes it and returns
            // Cancel to the caller.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void ViewWorkOrdersOnTransaction_Load(object sender, EventArgs e)
        {
            ReloadData();
        }

        private void bgwLoadWO_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanel1.Hide();
            // The grid must be bound again because DoWork may have replaced the WorkOrders
            // instance.
            bsWorkOrders.DataSource = WorkOrders;
            gvWorkOrders.RefreshData();
        }

        private void btnViewWO_Click(object sender, EventArgs e)
        {
            try
            {
                // The data-source index, not the row handle, is used, so a sorted grid still maps
                // to the right item in WorkOrders. A negative value means no data row has focus.
                int index = gvWorkOrders.GetFocusedDataSourceRowIndex();

                if (index < 0)
                    return;

                WorkOrderViewModel viewModel = WorkOrders[index];

                if (viewModel is null) return;


                var foundWorkOrder = WorkOrderUtils.GetWorkOrderById(_instance.PersistenceManager, _instance.GetQueryStrategy(), viewModel.Id, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                using (AddOrUpdateWorkOrder workOrder = new(foundWorkOrder))
                {
                    // The results are copied only when the dialog returns OK. The reload,
                    // ForceTransactionReload and Voided are set whatever the dialog returns.
                    if (workOrder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        ResultingTransaction = workOrder.ResultingTransaction;
                        ResultingWorkOrder = workOrder.ResultingWorkOrder;
                    }
                    ReloadData();
                    ForceTransactionReload = true;
                    Voided = workOrder.Voided;
                }
                    

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, _exCoreInfo);
            }
        }

        private void ReloadData()
        {
            // Clearing the list first means a failed or empty load leaves the grid empty.
            // BackgroundWorker.RunWorkerAsync throws if the worker is still busy.
            WorkOrders.Clear();
            progressPanel1.Show();
            bgwLoadWO.RunWorkerAsync();
        }

        private void btnComplete_Click(object sender, EventArgs e)
        {
            try
            {
                int index = gvWorkOrders.GetFocusedDataSourceRowIndex();

                if (index < 0)
                    return;

                WorkOrderViewModel viewModel = WorkOrders[index];

                var result = WorkOrderUtils.CompleteWorkOrder(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), viewModel.Id, LoggingService.Instance, _instance.ExCoreInfo);

                // A null result counts as failure and is shown in an error box. On success the
                // list is reloaded without being cleared first.
                if (result is null)
                {
                    XtraMessageBox.Show("Issue Completing Work Order", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                    
                else
                {
                    progressPanel1.Show();
                    bgwLoadWO.RunWorkerAsync();
                }
                
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void gvWorkOrders_RowClick(object sender, RowClickEventArgs e)
        {
            try
            {
                int index = gvWorkOrders.GetFocusedDataSourceRowIndex();

                if (index < 0)
                    return;

                WorkOrderViewModel viewModel = WorkOrders[index];

                // The Complete button shows only when the status is exactly "OPEN", compared
                // case-sensitively. Any other status hides it.
                btnComplete.Visible = viewModel.WorkOrderStatus == "OPEN";
                
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
    }
}
