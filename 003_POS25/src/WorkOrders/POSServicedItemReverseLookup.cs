/*
 * Lets a user search serviced items by an id-number text, optionally scoped to a customer code,
 * and shows the history rows of whichever item has focus. Searches and history loads run on
 * BackgroundWorkers: DoWork fills a temporary list, and the RunWorkerCompleted handler copies it
 * into the list bound to the grid. The search completion handler and every focus change in the
 * item grid call LoadAudits, and a pending flag queues one more load when the history worker is
 * busy. Both print buttons act on the work order of the focused history row: the work order prints
 * inside the click handler, and the sales order receipt is found and printed on a worker.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using POS2_5.Common.Utils;
using POS2_5.Utilities;
using RT2_5.Models;

#endregion

namespace POS2_5.WorkOrders
{
    public partial class POSServicedItemReverseLookup : XtraForm
    {
        /// <summary>
        /// Zero when the constructor receives null, and sent as CustomerCode in every search.
        /// </summary>
        private long _customerCode;
        /// <summary>
        /// Filled from _tempItems on the UI thread and bound to the item grid; LoadAudits indexes
        /// it by data-source row index.
        /// </summary>
        private List<ServicedItemViewModel> _servicedItemVms;
        /// <summary>
        /// Written on the worker thread by SearchData and only read once the worker has completed.
        /// </summary>
        private List<ServicedItemViewModel> _tempItems;
        /// <summary>
        /// Indexed by the print handlers with the focused data-source row index of the history
        /// grid.
        /// </summary>
        private List<ServicedItemAuditViewModel> _audits;
        private List<ServicedItemAuditViewModel> _tempAudits;
        /// <summary>
        /// Captured from the text box on the UI thread so the worker reads a field, not the
        /// control.
        /// </summary>
        private string _searchText;
        private long _itemId;
        /// <summary>
        /// Set when a focus change arrives while bgwAudits is busy; consumed in
        /// bgwAudits_RunWorkerCompleted.
        /// </summary>
        private bool _auditsReloadPending;
        /// <summary>
        /// Cleared on each work-order print click; bgwPrintWO_RunWorkerCompleted prints it only
        /// when it holds rows.
        /// </summary>
        private List<PrintableWorkOrderViewModel> _printWoData;
        private List<TransactionViewModel> _printSoData;

        public POSServicedItemReverseLookup(long? customerCode = null)
        {
            InitializeComponent();
            // GetValueOrDefault turns a null customer code into 0.
            _customerCode = customerCode.GetValueOrDefault();
        }


        private void ServicedItemReverseLookup_Load(object sender, EventArgs e)
        {
            txtIdNumberSearch.Focus();
        }

        public void SetLogo(Icon icon)
        {
            if (icon != null)
            {
                // A null icon leaves the form's current icon settings unchanged.
                IconOptions.Icon = icon;
                IconOptions.ShowIcon = true;
            }
        }

        private void SearchData()
        {
            try
            {
                // A new list per search, so an exception part-way leaves only the rows gathered so
                // far, and the completion handler binds those.
                _tempItems = new List<ServicedItemViewModel>();
                using (var service = new viewServicedItemService())
                {
                    ServicedItemSearchDTO searchData = new()
                    {
                        IdNumber = _searchText,
                        CustomerCode = _customerCode
                    };

                    var data = service.SearchBy(GlobalPM.Instance.PersistenceManager,
                        searchData, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(),
                        GlobalPM.Instance.LoggingLevel);

                    foreach (viewServicedItem model in data)
                    {
                        _tempItems.Add(new ServicedItemViewModel(model));
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so RunWorkerCompleted still runs and
                // hides the progress panel.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void bgwSearchData_DoWork(object sender, DoWorkEventArgs e)
        {
            SearchData();
        }

        private void bgwSearchData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // ToList copies the rows, so the bound list is separate from the one the next search
            // replaces; a null temp list binds as empty.
            _servicedItemVms = _tempItems?.ToList() ?? [];

            bsServicedItems.DataSource = _servicedItemVms;
            gvServicedItems.RefreshData();
            progressPanel1.Hide();

            // Loads history for whichever row has focus in the new results.
            LoadAudits();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                _searchText = txtIdNumberSearch.Text;
                // The box is cleared once the text is captured, so the next search starts from an
                // empty field.
                txtIdNumberSearch.Text = string.Empty;

                progressPanel1.Show();
                // BackgroundWorker throws InvalidOperationException when already busy; the catch
                // logs it, so a click during a running search starts nothing.
                bgwSearchData.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was shown modally.
            DialogResult = DialogResult.Cancel;
        }

        private void LoadAudits()
        {
            try
            {
                // The grid's binding changes only in bgwAudits_RunWorkerCompleted, not here.
                _audits = new List<ServicedItemAuditViewModel>();
                gvAudits.RefreshData();

                // A negative index, as with an empty result grid, starts no load.
                var rowHandle = gvServicedItems.GetFocusedDataSourceRowIndex();
                if (rowHandle > -1)
                {
                    // Uses the data-source index rather than the visible row handle, so grid
                    // sorting does not pick the wrong item.
                    var model = _servicedItemVms[rowHandle];
                    if (model != null)
                    {
                        // This is stored in a field because bgwAudits_DoWork reads it on the
                        // worker thread. It must be set before RunWorkerAsync starts.
                        // If the worker is still busy from an earlier focus change, the reload
                        // is deferred and runs again when that worker completes.
                        if (bgwAudits.IsBusy)
                        {
                            _auditsReloadPending = true;
                            return;
                        }
                        _itemId = model.Id;
                        progressPanel1.Show();
                        bgwAudits.RunWorkerAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void bgwAudits_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A fresh list per run; after an exception it holds only the rows added before the
                // failure.
                _tempAudits = [];

                using var service = new viewServicedItemAuditService();
                ServicedItemAuditSearchDTO searchDto = new()
                {
                    ServicedItemId = _itemId
                };

                var data = service.SearchBy(GlobalPM.Instance.PersistenceManager,
                    searchDto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(),
                    GlobalPM.Instance.LoggingLevel);

                foreach (viewServicedItemAudit item in data)
                {
                    _tempAudits.Add(new ServicedItemAuditViewModel(item));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void bgwAudits_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Copies the worker's rows so the bound list is separate from the next run's list;
            // null binds as empty.
            _audits = _tempAudits?.ToList() ?? [];

            bsAudits.DataSource = _audits;
            gvAudits.RefreshData();
            progressPanel1.Hide();

            // Example: focus moves A, then B, then C while A's load runs; the flag is set once,
            // and on completion LoadAudits reads the focused row C and starts one load for it.
            if (_auditsReloadPending)
            {
                _auditsReloadPending = false;
                LoadAudits();
            }
        }

        private void gvServicedItems_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            LoadAudits();
        }

        private void btnPrintWO_Click(object sender, EventArgs e)
        {
            try
            {
                _printWoData = [];
                progressPanel1.Show();

                // Same data-source indexing as LoadAudits, here into _audits.
                var rowHandle = gvAudits.GetFocusedDataSourceRowIndex();
                if (rowHandle > -1)
                {
                    var model = _audits[rowHandle];
                    if (model != null)
                    {
                        // A null WorkOrderId becomes 0, so nothing prints and the finally block
                        // hides the panel.
                        var workOrderId = model.WorkOrderId.GetValueOrDefault();
                        if (workOrderId > 0)
                        {
                            // Runs on the UI thread, inside this click, while the progress panel
                            // is shown.
                            WorkOrderUtils.PrintWorkOrder(workOrderId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
            finally
            {
                progressPanel1.Hide();
            }
        }

        private void btnPrintSO_Click(object sender, EventArgs e)
        {
            try
            {
                _printSoData = [];
                progressPanel1.Show();
                // The worker reads the focused history row itself in BuildPrintSoData.
                bgwPrintSO.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void BuildPrintSoData()
        {
            try
            {
                // Runs on the bgwPrintSO worker thread.
                var rowHandle = gvAudits.GetFocusedDataSourceRowIndex();
                if (rowHandle > -1)
                {
                    var model = _audits[rowHandle];
                    if (model != null)
                    {
                        var workOrderId = model.WorkOrderId.GetValueOrDefault();
                        if (workOrderId > 0)
                        {
                            WorkOrder workOrder = null;
                            using (var service = new WorkOrderService())
                            {
                                workOrder = service.GetById(GlobalPM.Instance.PersistenceManager,
                                    workOrderId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(),
                                    GlobalPM.Instance.LoggingLevel);
                            }

                            // A missing work order, or one whose IsNullEntity is set, prints
                            // nothing.
                            if (workOrder != null && !workOrder.IsNullEntity)
                            {
                                // A work order with no transaction id gives 0 and prints nothing.
                                long transactionId = workOrder.TransactionId.GetValueOrDefault();
                                if (transactionId > 0)
                                {
                                    ReceiptPrintUtil.Instance.PrintReceipt(
                                        GlobalPM.Instance.PersistenceManager,
                                        transactionId,
                                        GlobalPM.Instance.CompanyLabel,
                                        "Customer Copy"
                                    );
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the worker completes normally and its completion
                // handler hides the panel.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void bgwPrintWO_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bgwPrintWO_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // With a null list the null-conditional comparison is false, so nothing prints.
            if (_printWoData?.Count > 0)
            {
                ReceiptPrinterTools.PrintWorkOrder(_printWoData, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
            progressPanel1.Hide();
        }

        private void bgwPrintSO_DoWork(object sender, DoWorkEventArgs e)
        {
            BuildPrintSoData();
        }

        private void bgwPrintSO_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hides the panel whether or not a receipt was printed.
            progressPanel1.Hide();
        }
    }
}
