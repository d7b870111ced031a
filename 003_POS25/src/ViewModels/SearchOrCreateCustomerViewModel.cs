/*
 * Fills a customer list for a search-or-create screen from one of two service queries, chosen by
 * GlobalPM.FilterCustomersByStore, and tracks the selected customer. SelectedCustomer starts as a
 * blank CustomerViewModel rather than null. LoadCustomers must be called to populate Customers; it
 * appends to the existing collection without clearing it, so calling it twice lists every customer
 * twice.
 */
using EntityServices.ViewModels;
using RT_CoreUi.ViewModels;
using System.Linq;
using RT2_5.Models;
using System.Collections.ObjectModel;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.DTO;

namespace POS2_5.ViewModels
{
    public class SearchOrCreateCustomerViewModel : BaseViewModel
    {

        private CustomerViewModel _selectedCustomer;
        private ObservableCollection<CustomerViewModel> _customers;
        public SearchOrCreateCustomerViewModel()
        {
            Customers = new ObservableCollection<CustomerViewModel>();
            SelectedCustomer = new CustomerViewModel();
        }
        public CustomerViewModel SelectedCustomer
        {
            get => _selectedCustomer;
            set
            {
                _selectedCustomer = value;
                NotifyPropertyChanged(nameof(SelectedCustomer));
            }
        }

        public ObservableCollection<CustomerViewModel> Customers
        {
            get => _customers;
            set
            {
                _customers = value;
                NotifyPropertyChanged(nameof(Customers));
            }
        }

        public void LoadCustomers()
        {
            if (GlobalPM.Instance.FilterCustomersByStore)
            {
                // Store-filtered path: the search DTO is narrowed by the global InvGroupId as well
                // as the company code, and the service is disposed when the using block ends.
                using (var svcCustomer = new viewCustomerByStoreService())
                {
                    var searchCustomerDto = new viewCustomerByStoreSearchDTO(GlobalPM.Instance.CompanyCode);
                    searchCustomerDto.InvGroupId = GlobalPM.Instance.InvGroupId;
                    var collViewCustomers = svcCustomer.SearchBy(
                        GlobalPM.Instance.PersistenceManager,
                        searchCustomerDto,
                        EntityServices.Services.LoggingService.Instance,
                        GlobalPM.Instance.GetQueryStrategy(),
                        GlobalPM.Instance.LoggingLevel);
                    // A null result from SearchBy is skipped and leaves Customers as it was;
                    // otherwise each row is wrapped in a new CustomerViewModel and added, raising
                    // one collection-change event per row.
                    var customers = collViewCustomers?.ToList();
                    if (customers != null)
                    foreach (var cust in customers)
                    {
                        Customers.Add(new CustomerViewModel(cust));
                    }
                }
            }
            else
            {
                // Unfiltered path: searches customer primary details by company code alone, with
                // the same null handling and disposal as the store path.
                using (var svcCustomer = new viewCustomerPrimaryDetailService())
                {
                    var searchCustDTO = new CustomerSearchDTO();
                    searchCustDTO.CompanyCode = GlobalPM.Instance.CompanyCode;
                    var collViewCustomersSvc = svcCustomer.SearchBy(
                        GlobalPM.Instance.PersistenceManager,
                        searchCustDTO,
                        EntityServices.Services.LoggingService.Instance,
                        GlobalPM.Instance.GetQueryStrategy(),
                        GlobalPM.Instance.LoggingLevel);
                    var customers = collViewCustomersSvc?.ToList();
                    if (customers != null)
                    foreach (var cust in customers)
                    {
                        Customers.Add(new CustomerViewModel(cust));
                    }
                }
            }

        }
    }
}
