using System.Collections.ObjectModel;
using System.Linq;
using EntityServices.ViewModels;
using RT2_5.Models;

namespace RT_CoreUi.ViewModels
{
    /// <summary>A customer as the shared customer widgets and prompts show and pick it.</summary>
    public class CustomerViewModel : CustomerBaseViewModel
    {
        public CustomerViewModel()
        {
        }

        /// <param name="loadChildren">Also loads the customer's addresses.</param>
        public CustomerViewModel(Customer customer, bool loadChildren = false)
        {
            Reset_Update(customer, loadChildren);
        }

        public CustomerViewModel(viewCustomerByStore item)
            : base(item)
        {
        }

        public CustomerViewModel(viewCustomerPrimaryDetail item)
            : base(item)
        {
            PrimaryAddress1 = item.Address1;
            PrimaryAddress2 = item.Address2;
            PrimaryCity = item.City;
            PrimaryState = item.State;
            PrimaryZip = item.Zip;
            // The row's address is the customer's primary address; a customer without one has none.
            Addresses = new ObservableCollection<CustomerAddressViewModel>();
            if (item.Address1 != null)
                Addresses.Add(new CustomerAddressViewModel(item, item.FullName) { IsPrimary = true });
        }

        /// <summary>The name a customer list shows: the full name, or the company when there is none.</summary>
        public string DisplayName
        {
            get { return string.IsNullOrWhiteSpace(FullName) ? CustomerCompany : FullName; }
        }

        /// <summary>Takes the values of the customer again, after it was changed or for another customer.</summary>
        /// <param name="loadChildren">Also loads the customer's addresses; else the address list is emptied.</param>
        public void Reset_Update(Customer customer, bool loadChildren = false)
        {
            CopyFrom(customer);
            Addresses = new ObservableCollection<CustomerAddressViewModel>();
            if (loadChildren)
            {
                foreach (var address in customer.CustomerAddresses.ToList())
                {
                    Addresses.Add(new CustomerAddressViewModel(address, customer.FullName));
                }
            }
        }
    }

    /// <summary>An employee as the shared lists (sales people, technicians) show it.</summary>
    public class EmployeeViewModel : EmployeeBaseViewModel
    {
        public EmployeeViewModel()
        {
        }

        public EmployeeViewModel(Employee employee)
            : base(employee)
        {
        }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string MobilePhone { get; set; }

        public string HomePhone { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string Country { get; set; }

        public long InvGroupId { get; set; }

        public long? CurrentWorkstationId { get; set; }

        public string ScanCardData { get; set; }

        public bool IsClockedIn { get; set; }

        public bool IsSysAdmin { get; set; }

        public bool IsFlatCommission { get; set; }

        public bool UsesCommissionLevels { get; set; }

        public bool IsLocked { get; set; }

        public bool Inactive { get; set; }
    }
}
