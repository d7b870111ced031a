/*
 * Holds the data for a printed service work order: store header details, work order number,
 * technician, notes, product lines, images and a total of the product amounts. The constructor
 * copies the given lists into observable collections and computes the total once. Each settable
 * property raises a change notification under its own name so bound views refresh.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using EntityServices.ViewModels;

namespace POS2_5.ViewModels
{
    public class ServicePrintJobViewModel : BaseViewModel
    {
        private string _workOrderNumber;
        private ObservableCollection<WorkOrderProductViewModel> _products;
        private ObservableCollection<WorkOrderImageViewModel> _images;
        private string _serviceDepartment;
        private string _notes;
        private decimal _groupTotal;
        private string _technician;

        public ServicePrintJobViewModel(string companyName, string storeName, string storePhoneNumber, string workOrderNumber, string attn, string notes, List<WorkOrderProductViewModel> products, List<WorkOrderImageViewModel> images)
        {
            CompanyName = companyName;
            StoreName = storeName;
            PhoneNumber = storePhoneNumber;
            WorkOrderNumber = workOrderNumber;
            // A null list becomes an empty collection, so Products and Images are not null right
            // after construction.
            Products = new ObservableCollection<WorkOrderProductViewModel>(products ?? new List<WorkOrderProductViewModel>());
            Images = new ObservableCollection<WorkOrderImageViewModel>(images ?? new List<WorkOrderImageViewModel>());
            Notes = notes;
            // Sums UEPExt over the original list; for example, lines of 10.50 and 4.25 give 15.75,
            // and a null or empty list gives 0.
            GroupTotal = products != null ? products.Sum(o => o.UEPExt) : 0;
            // The attn argument is what fills Technician.
            Technician = attn;
        }

        /// <summary>
        /// These three header values can only be assigned inside the class and raise no change
        /// notification, so they keep their constructor values.
        /// </summary>
        public string CompanyName { get; private set; }
        public string StoreName { get; private set; }
        public string PhoneNumber { get; private set; }

        public string WorkOrderNumber
        {
            get { return _workOrderNumber; }
            set
            {
                _workOrderNumber = value;
                NotifyPropertyChanged("WorkOrderNumber");
            }
        }

        public ObservableCollection<WorkOrderProductViewModel> Products
        {
            get { return _products; }
            set
            {
                _products = value;
                // Replacing the collection does not recompute GroupTotal, so the total still
                // reflects the products passed to the constructor.
                NotifyPropertyChanged("Products");
            }
        }

        public ObservableCollection<WorkOrderImageViewModel> Images
        {
            get { return _images; }
            set
            {
                _images = value;
                NotifyPropertyChanged("Images");
            }
        }

        /// <summary>
        /// The constructor never assigns this, so it stays null until a caller sets it.
        /// </summary>
        public string ServiceDepartment
        {
            get { return _serviceDepartment; }
            set
            {
                _serviceDepartment = value;
                NotifyPropertyChanged("ServiceDepartment");
            }
        }

        public string Notes
        {
            get { return _notes; }
            set
            {
                _notes = value;
                NotifyPropertyChanged("Notes");
            }
        }

        public decimal GroupTotal
        {
            get { return _groupTotal; }
            set
            {
                _groupTotal = value;
                NotifyPropertyChanged("GroupTotal");
            }
        }

        public string Technician
        {
            get { return _technician; }
            set
            {
                _technician = value;
                NotifyPropertyChanged("Technician");
            }
        }
    }
}
