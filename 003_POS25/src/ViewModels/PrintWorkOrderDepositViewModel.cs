/*
 * Carries the values printed on a work order deposit receipt: the deposit itself, the store and
 * company heading, the work order's running totals, earlier deposits and optional card details.
 * Nothing here computes or loads data; a caller fills each property. The three totals are
 * independent, so Remaining is not derived from WorkOrderTotal and TotalDeposits. The bound
 * properties raise change notifications, while the card fields are plain auto-properties that
 * raise none.
 */
using System;
using System.Collections.ObjectModel;
using RT2_5.Models;
using EntityServices.ViewModels;

namespace POS2_5.ViewModels
{
    public class PrintWorkOrderDepositViewModel : BaseViewModel
    {
        private long _id;
        private long _workOrderId;
        private string _workOrderNum;
        private string _customerName;
        private string _amount;        
        private string _tenderType;
        private DateTime _depositDate;
        private string _companyName;
        private string _storeName;
        private string _storePhone;
        private string _storeAddress;
        private decimal _workOrderTotal;
        private decimal _remaining;
        private decimal _totalDeposits;
        private ObservableCollection<WorkOrderDepositViewModel> _previousWorkOrderDeposits;
        

        public long Id
        {
            get { return _id; }
            set { _id = value; NotifyPropertyChanged("Id"); }
        }

        public long WorkOrderId
        {
            get { return _workOrderId; }
            set { _workOrderId = value; NotifyPropertyChanged("WorkOrderId"); }
        }

        public string WorkOrderNum
        {
            get { return _workOrderNum; }
            set { _workOrderNum = value; NotifyPropertyChanged("WorkOrderNum"); }
        }

        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; NotifyPropertyChanged("CustomerName"); }
        }

        /// <summary>
        /// Amount is held as text, so whoever sets it does any formatting. The decimal totals below
        /// are instead formatted by their Print properties.
        /// </summary>
        public string Amount
        {
            get { return _amount; }
            set { _amount = value; NotifyPropertyChanged("Amount"); }
        }
                
        public string TenderType
        {
            get { return _tenderType; }
            set { _tenderType = value; NotifyPropertyChanged("TenderType"); }
        }

        /// <summary>
        /// DepositDate is DateTime.MinValue until it is set.
        /// </summary>
        public DateTime DepositDate
        {
            get { return _depositDate; }
            set { _depositDate = value; NotifyPropertyChanged("DepositDate"); }
        }

        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; NotifyPropertyChanged("CompanyName"); }
        }

        public string StoreName
        {
            get { return _storeName; }
            set { _storeName = value; NotifyPropertyChanged("StoreName"); }
        }

        public string StorePhone
        {
            get { return _storePhone; }
            set { _storePhone = value; NotifyPropertyChanged("StorePhone"); }
        }

        public string StoreAddress
        {
            get { return _storeAddress; }
            set { _storeAddress = value; NotifyPropertyChanged("StoreAddress"); }
        }
        
        
        public decimal WorkOrderTotal
        {
            get { return _workOrderTotal; }
            set { _workOrderTotal = value; NotifyPropertyChanged("WorkOrderTotal"); }
        }

        public decimal Remaining
        {
            get { return _remaining; }
            set { _remaining = value; NotifyPropertyChanged("Remaining"); }
        }

        public decimal TotalDeposits
        {
            get { return _totalDeposits; }
            set { _totalDeposits = value; NotifyPropertyChanged("TotalDeposits"); }
        }


        /// <summary>
        /// Uses the current culture's currency format on each read, so 150 gives "$150.00" in a US
        /// culture. A negative value gets the culture's negative pattern. Changing TotalDeposits
        /// raises no notification for this property.
        /// </summary>
        public string TotalDepositsPrint
        {
            get { return TotalDeposits.ToString("C"); }
        }

        public string RemainingPrint
        {
            get { return Remaining.ToString("C"); }
        }

        public string WorkOrderTotalPrint
        {
            get { return WorkOrderTotal.ToString("C"); }
        }

        /// <summary>
        /// Starts null, and nothing in the class creates the collection, so the caller must assign
        /// it before items are added.
        /// </summary>
        public ObservableCollection<WorkOrderDepositViewModel> PreviousWorkOrderDeposits
        {
            get { return _previousWorkOrderDeposits; }
            set { _previousWorkOrderDeposits = value; NotifyPropertyChanged("PreviousWorkOrderDeposits"); }
        }

        /// <summary>
        /// These auto-properties raise no change notification, so values set after the view has
        /// bound are not pushed to it.
        /// </summary>
        public bool IsEPS { get; set; }
        public string CardHolderName { get; set; }
        public string CardType { get; set; }
        public string MaskedCardNumber { get; set; }
        /// <summary>
        /// Set along with the other card details; null when none was given.
        /// </summary>
        public string ApprovalCode { get; set; }
    }
}
