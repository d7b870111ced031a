/*
 * Wraps a customer record as a report-ready view model that adds five address fields to what the
 * base view model holds, with each field raising a change notification when set.
 */
using RT2_5.Models;
using EntityServices.ViewModels;

namespace POS2_5.ViewModels
{
    public class CustomerReportViewModel : CustomerBaseViewModel
    {
        private string _address1;
        private string _address2;
        private string _city;
        private string _state;
        private string _zip;

        public CustomerReportViewModel(Customer customer, bool loadChildren = false) : base(customer, loadChildren) { }
        public CustomerReportViewModel(viewCustomerLite customer) : base(customer) { }
        /// <summary>
        /// Only this constructor fills the address fields; the other three constructors leave them
        /// null until set. The values are assigned after the base constructor runs, so each one
        /// raises a notification.
        /// </summary>
        public CustomerReportViewModel(viewCustomerPrimaryDetail customer) : base(customer) 
        {
            Address1 = customer.Address1;
            Address2 = customer.Address2;
            City = customer.City;
            State = customer.State;
            Zip = customer.Zip;
        }
        public CustomerReportViewModel(viewCustomerByStore customer) : base(customer) { }

        /// <summary>
        /// Every set stores the value and notifies under the property's own name, even when the new
        /// value equals the old one.
        /// </summary>
        public string Address1 { get { return _address1; } set { _address1 = value; NotifyPropertyChanged(nameof(Address1)); } }
        public string Address2 { get { return _address2; } set { _address2 = value; NotifyPropertyChanged(nameof(Address2)); } }
        public string City { get { return _city; } set { _city = value; NotifyPropertyChanged(nameof(City)); } }
        public string State { get { return _state; } set { _state = value; NotifyPropertyChanged(nameof(State)); } }
        public string Zip { get { return _zip; } set { _zip = value; NotifyPropertyChanged(nameof(Zip)); } }
    }
}
