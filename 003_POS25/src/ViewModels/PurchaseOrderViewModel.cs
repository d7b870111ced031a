/*
 * Builds a purchase-order view model whose PurchaseOrderDetails collection wraps each order line
 * in a PurchaseOrderDetailViewModel and whose three totals are summed from those lines. One
 * constructor starts a new order from full-detail view rows and the creating workstation. The
 * other wraps a stored PurchaseOrder and builds lines and totals only when asked. Both
 * constructors read the cost format string from GlobalPM.Instance. The totals are set once at
 * construction and are not recomputed when lines are later added or removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using RT2_5.Models;
using IdeaBlade.Persistence;

namespace POS2_5.ViewModels
{
    public class PurchaseOrderViewModel : EntityServices.ViewModels.PurchaseOrderBaseViewModel
    {
        #region "Constructor - Creating New PurchaseOrder"

        public PurchaseOrderViewModel(
            viewPurchaseOrdersFullDetail item,
            List<viewPurchaseOrdersFullDetail> list,
            viewInvGroupDetails destinationInvGroup,
            viewInvGroupDetails billingInvGroup,
            viewInvGroupDetails creatingInvGroup, 
            Workstation creatingWorkstation, 
            Employee lockingEmployee = null, 
            Workstation lockingWorkstation = null)
            : base(item, list, destinationInvGroup, billingInvGroup, creatingInvGroup, creatingWorkstation, lockingEmployee, lockingWorkstation)
        {
            // The collection is created before the loop, so it is empty rather than null even when
            // no rows are passed.
            PurchaseOrderDetails = new ObservableCollection<PurchaseOrderDetailViewModel>();
            // A null list is replaced by an empty one, so the loop runs zero times and all three
            // totals come out as zero. ToList iterates over a copy of the list.
            foreach(var temp in list == null ? new List<viewPurchaseOrdersFullDetail>() : list.ToList<viewPurchaseOrdersFullDetail>())
            {
                var viewCoachDevelopment = new PurchaseOrderDetailViewModel(temp, creatingWorkstation, GlobalPM.Instance.CostFormatString);
                if (viewCoachDevelopment != null)
                    PurchaseOrderDetails.Add(viewCoachDevelopment);
            }
            // Totals are computed only after every line has been added, so each sum covers all
            // rows in the list.
            TotalOrderQuantity = PurchaseOrderDetails.Sum(x => x.OrderQuantityDisplay);
            TotalQuantityReceived = PurchaseOrderDetails.Sum(x => x.QuantityReceived);
            // Each line's remaining quantity is truncated toward zero before summing, so fractions
            // are dropped per line. For example, 2.7 and 1.6 give 2 + 1 = 3, not 4. A value, or a
            // running sum, outside the int range throws OverflowException.
            TotalQuantityRemaining = PurchaseOrderDetails.Sum(x => Convert.ToInt32(Math.Truncate(x.QuantityRemaining)));
        }

        #endregion

        #region "Constructor - Loading Existing PurchaseOrder"

        /// <summary>
        /// When loadChildren is false, no details are built, so the collection stays empty and all
        /// three totals stay at their default of zero.
        /// </summary>
        public PurchaseOrderViewModel(
            PurchaseOrder purchaseOrder,
            bool loadChildren = false)
            : base(purchaseOrder)
        {
            PurchaseOrderDetails = new ObservableCollection<PurchaseOrderDetailViewModel>();

            if (loadChildren)
            {
                
                // A null navigation collection is treated as empty, as in the other constructor.
                var list = purchaseOrder.PurchaseOrderDetails == null ? null : purchaseOrder.PurchaseOrderDetails.ToList<PurchaseOrderDetail>();
                foreach (var temp in list == null ? new List<PurchaseOrderDetail>() : list.ToList<PurchaseOrderDetail>())
                {
                    // Existing lines use the loading constructor, so no workstation is passed.
                    var viewCoachDevelopment = new PurchaseOrderDetailViewModel(temp, GlobalPM.Instance.CostFormatString);
                    if (viewCoachDevelopment != null)
                        PurchaseOrderDetails.Add(viewCoachDevelopment);
                }
                TotalOrderQuantity = PurchaseOrderDetails.Sum(x => x.OrderQuantityDisplay);
                TotalQuantityReceived = PurchaseOrderDetails.Sum(x => x.QuantityReceived);
                TotalQuantityRemaining = PurchaseOrderDetails.Sum(x => Convert.ToInt32(Math.Truncate(x.QuantityRemaining)));
            }
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// The setter notifies only when the whole collection is replaced; adding or removing items
        /// is reported by the ObservableCollection's own change events.
        /// </summary>
        private ObservableCollection<PurchaseOrderDetailViewModel> _purchaseOrderDetail;
        public ObservableCollection<PurchaseOrderDetailViewModel> PurchaseOrderDetails
        {
            get { return _purchaseOrderDetail; }
            set
            {
                _purchaseOrderDetail = value;
                NotifyPropertyChanged("PurchaseOrderDetails");
            }
        }

        private decimal _totalOrderQuantity;
        public decimal TotalOrderQuantity
        {
            get { return _totalOrderQuantity; }
            set
            {
                _totalOrderQuantity = value;
                NotifyPropertyChanged("TotalOrderQuantity");
            }
        }

        private int _totalQuantityReceived;
        public int TotalQuantityReceived
        {
            get { return _totalQuantityReceived; }
            set
            {
                _totalQuantityReceived = value;
                NotifyPropertyChanged("TotalQuantityReceived");
            }
        }

        private int _totalQuantityRemaining;
        public int TotalQuantityRemaining
        {
            get { return _totalQuantityRemaining; }
            set
            {
                _totalQuantityRemaining = value;
                NotifyPropertyChanged("TotalQuantityRemaining");
            }
        }

        /// <summary>
        /// Neither constructor sets this property, so it stays null until a caller assigns it.
        /// </summary>
        private string _linkedTransactionNumbers;
        public string LinkedTransactionNumbers 
        {
            get { return _linkedTransactionNumbers; }
            set 
            { 
                _linkedTransactionNumbers = value;
                NotifyPropertyChanged("LinkedTransactionNumbers");
            }
        }

        #endregion

    }
}
