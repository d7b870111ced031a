/*
 * Wraps the given stock requests in a view model and points the bsItems binding source at its
 * WoStockRequests collection.
 */
using DevExpress.XtraEditors;
using POS2_5.ViewModels;
using System.Collections.Generic;

namespace POS2_5.WorkOrders
{
    public partial class WorkOrderStockRequestForm : DevExpress.XtraEditors.XtraForm
    {
        public WorkOrderStockRequestForm(List<POS2_5.ViewModels.WO_StockRequestViewModel> wo_StockRequests)
        {
            InitializeComponent();
            _vm = new WorkOrderStockRequestFormViewModel(wo_StockRequests);
            bsItems.DataSource = _vm.WoStockRequests;
            // Has the grid view re-read its data after the source is assigned.
            gvReview.RefreshData();
        }
    }
}
