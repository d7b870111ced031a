/*
 * Adds no state or logic of its own: both constructors pass their arguments straight to the shared
 * base detail view model. One builds a new detail from a full purchase-order row and its creating
 * workstation; the other wraps an existing PurchaseOrderDetail. Both take the cost format string.
 */
using RT2_5.Models;

namespace POS2_5.ViewModels 
{
    public class PurchaseOrderDetailViewModel : EntityServices.ViewModels.PurchaseOrderDetailBaseViewModel
    {
        #region "Constructor - Creating New PurchaseOrderDetail"

        public PurchaseOrderDetailViewModel(
            viewPurchaseOrdersFullDetail poFullDetail,
            Workstation creatingWorkstation,
            string costStringFormatter)
            : base(poFullDetail, creatingWorkstation, costStringFormatter)
        {
        }

        #endregion

        #region "Constructor - Loading Existing PurchaseOrderDetail"

        public PurchaseOrderDetailViewModel(
            PurchaseOrderDetail purchaseOrderDetail,
            string costStringFormatter)
            : base(purchaseOrderDetail, costStringFormatter)
        {
        }

        #endregion
    }
}
