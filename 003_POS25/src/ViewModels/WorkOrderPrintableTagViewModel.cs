/*
 * Plain bindable data holder for a printable work-order tag: customer, company, store, work-order
 * number, start date, product lines and properties. Each public setter stores the value and raises
 * a change notification named after its property, except CustomerCode.
 */
using EntityServices.ViewModels;
using System;
using System.Collections.ObjectModel;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// This class represents a printable tag view model.
    /// </summary>
    public class WorkOrderPrintableTagViewModel : BaseViewModel
    {
        private Int64 _id;
        private string _customerName;
        private string _customerPhone;
        private string _companyName;
        private string _storeName;
        private string _workOrderNum;
        /// <summary>
        /// Held as text, so the date arrives already formatted and this class never parses it.
        /// </summary>
        private string _startDate;

        public string CustomerName
        {
            get { return _customerName; }
            set
            {
                _customerName = value;
                NotifyPropertyChanged("CustomerName");
            }
        }

        public string CustomerPhone
        {
            get { return _customerPhone; }
            set
            {
                _customerPhone = value;
                NotifyPropertyChanged("CustomerPhone");
            }
        }

        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                _companyName = value;
                NotifyPropertyChanged("CompanyName");
            }
        }

        public string StoreName
        {
            get { return _storeName; }
            set
            {
                _storeName = value;
                NotifyPropertyChanged("StoreName");
            }
        }

        public string WorkOrderNum
        {
            get { return _workOrderNum; }
            set
            {
                _workOrderNum = value;
                NotifyPropertyChanged("WorkOrderNum");
            }
        }



        /// <summary>
        /// Unlike the other properties, this one raises no change notification, and only code in
        /// the same assembly can set it.
        /// </summary>
        public Int64 CustomerCode { get; internal set; }

        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public string StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                NotifyPropertyChanged("StartDate");
            }
        }

        /// <summary>
        /// Starts null; no collection is created here, so the code that fills the tag must assign
        /// both Products and Properties.
        /// </summary>
        private ObservableCollection<WorkOrderProductViewModel> _products;
        public ObservableCollection<WorkOrderProductViewModel> Products
        {
            get { return _products; }
            set
            {
                _products = value;
                NotifyPropertyChanged("Products");
            }
        }

        public ObservableCollection<WorkOrderPropertyViewModel> Properties
        {
            get { return _properties; }
            set
            {
                _properties = value;
                NotifyPropertyChanged("Properties");
            }
        }

        /// <summary>
        /// Backing field for Properties, declared after it; like _products, it is null until
        /// assigned.
        /// </summary>
        private ObservableCollection<WorkOrderPropertyViewModel> _properties;
    }
}
