/*
 * Holds the state of receiving one purchase order at the point of sale. It wraps the order in a
 * PurchaseOrderViewModel and keeps one ReceivingDetailViewModel per detail row, the moment
 * receiving began, and editable freight, discount and total cost amounts. The short constructor
 * wraps the entity directly and leaves the detail list empty. The long constructor builds the
 * order view model from detail view rows and inventory group and workstation lookups resolved
 * beforehand, then computes the received cost. Every setter raises a change notification under the
 * property's name, even when the value is unchanged.
 */
using EntityServices.ViewModels;
using EntityServices.Services;
using IdeaBlade.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RT2_5.Models.Interfaces;
using RT2_5.Models;

namespace POS2_5.ViewModels
{
    public class POSReceivePOViewModel : BaseViewModel
    {
        private DateTime _receivingStartTime;
        private PurchaseOrderViewModel _purchaseOrder;
        private PrinterLayout _printerLayout;
        private PurchaseOrder _purchaseOrderEntity;
        private ILoggingService _logger;
        private ObservableCollection<ReceivingDetailViewModel> _receivingDetails;
        private string _loggingLevel;
        /// <summary>
        /// Builds the order view model straight from the entity and passes loadChildren through;
        /// ReceivingDetails starts empty, and TotalOrderCost keeps its default of 0.
        /// </summary>
        public POSReceivePOViewModel(PurchaseOrder purchaseOrder, ILoggingService logger, string loggingLevel, Boolean loadChildren = false)
        {
            _purchaseOrderEntity = purchaseOrder;
            _logger = logger;
            _loggingLevel = loggingLevel;

            PurchaseOrder = new PurchaseOrderViewModel(purchaseOrder, loadChildren);
            // Local clock time at construction, so the value marks when this view model was
            // created, not when the order was opened.
            ReceivingStartTime = DateTime.Now;
            ReceivingDetails = new ObservableCollection<ReceivingDetailViewModel>();
        }

        /// <summary>
        /// The order view model is built from poView and list rather than from the entity, so its
        /// header and lines reflect the view rows; the entity is kept only for the cost total.
        /// </summary>
        public POSReceivePOViewModel(PurchaseOrder purchaseOrder, Boolean userCanSeeCost, viewPurchaseOrdersFullDetail poView, List<viewPurchaseOrdersFullDetail> list, ILoggingService logger, string loggingLevel, viewInvGroupDetails destinationInvGroup, viewInvGroupDetails billingInvGroup, viewInvGroupDetails creatingInvGroup, Workstation creatingWorkstation, PrinterLayout printerLayout, Employee lockingEmployee = null, Workstation lockingWorkstation = null)
        {
            _printerLayout = printerLayout;
            _purchaseOrderEntity = purchaseOrder;
            _logger = logger;
            _loggingLevel = loggingLevel;

            PurchaseOrder = new PurchaseOrderViewModel(poView, list, destinationInvGroup, billingInvGroup, creatingInvGroup, creatingWorkstation, null, null);
            ReceivingStartTime = DateTime.Now;
            // Sums UnitCost times QuantityReceived over the entity's details, casting the quantity
            // to decimal first. For example, rows of 2.50 × 4 and 10.00 × 1 give 20.00. Null
            // details give 0.
            TotalOrderCost = purchaseOrder.PurchaseOrderDetails?.Sum(i => i.UnitCost * (decimal)i.QuantityReceived) ?? 0;
            ReceivingDetails = new ObservableCollection<ReceivingDetailViewModel>();
            

            // One detail view model per row of list, in list order; userCanSeeCost, the global
            // cost format string and the printer layout are handed to each one.
            foreach (viewPurchaseOrdersFullDetail pod in list)
            {
                ReceivingDetailViewModel vm = new ReceivingDetailViewModel(pod, userCanSeeCost, GlobalPM.Instance.CostFormatString, _printerLayout);
                ReceivingDetails.Add(vm);
            }
            
        }

        private decimal _freightCost;
        private PurchaseOrderDetailViewModel _selectedPOD;
        private decimal _discountAmount;
        private decimal _totalOrderCost;

        public decimal DiscountAmount
        {
            get { return _discountAmount; }
            set
            {
                _discountAmount = value;
                NotifyPropertyChanged("DiscountAmount");
            }
        }

        public decimal TotalOrderCost
        {
            get { return _totalOrderCost; }
            set
            {
                _totalOrderCost = value;
                NotifyPropertyChanged("TotalOrderCost");
            }
        }

        public PurchaseOrderViewModel PurchaseOrder
        {
            get
            {
                return _purchaseOrder;
            }

            set
            {
                _purchaseOrder = value;
                NotifyPropertyChanged("PurchaseOrder");
            }
        }

        public ObservableCollection<ReceivingDetailViewModel> ReceivingDetails
        {
            get { return _receivingDetails; }
            set
            {
                _receivingDetails = value;
                NotifyPropertyChanged("ReceivingDetails");
            }
        }

        public decimal FreightCost
        {
            get { return _freightCost; }
            set
            {
                _freightCost = value;
                NotifyPropertyChanged("FreightCost");
            }
        }

        public DateTime ReceivingStartTime
        {
            get
            {
                return _receivingStartTime;
            }

            set
            {
                _receivingStartTime = value;
                NotifyPropertyChanged("ReceivingStartTime");
            }
        }

        public PurchaseOrderDetailViewModel SelectedPOD
        {
            get { return _selectedPOD; }
            set
            {
                _selectedPOD = value;
                NotifyPropertyChanged("SelectedPOD");
            }
        }
    }
}
