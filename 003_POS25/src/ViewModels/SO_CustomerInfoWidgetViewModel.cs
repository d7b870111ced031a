/*
 * Backs a customer-info widget. The constructor starts with an empty address collection and loads
 * the SO customer-info configuration once through EntityTools, using the company code, persistence
 * manager and query strategy held by GlobalPM. The caller then hands over the chosen customer with
 * SetSelectedCustomer.
 */
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using RT_CoreUi.ViewModels;
using RT2_5.Models;
using System.Collections.ObjectModel;

namespace POS2_5.ViewModels
{
    public class SO_CustomerInfoWidgetViewModel : BaseViewModel
    {
        private ObservableCollection<AddressViewModel> _addresess;
        private SO_CustomerInfoConfig _so_CustomerConfiguration;
        public SO_CustomerInfoWidgetViewModel()
        {
            Addresess = new ObservableCollection<AddressViewModel>();
            SO_CustomerConfiguration = EntityTools.GetSOCustomerInfoConfig(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.CompanyCode, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        /// <summary>
        /// SelectedCustomer is a plain auto-property with a private setter, so this assignment
        /// raises no property-changed notification; bindings to it see the new customer only when
        /// something else refreshes them.
        /// </summary>
        public void SetSelectedCustomer(CustomerViewModel customer)
        {
            SelectedCustomer = customer;
        }

        public SO_CustomerInfoConfig SO_CustomerConfiguration
        {
            get => _so_CustomerConfiguration;
            set
            {
                _so_CustomerConfiguration = value;
                NotifyPropertyChanged(nameof(SO_CustomerConfiguration));
            }
        }

        public CustomerViewModel SelectedCustomer { get; private set; }

        public ObservableCollection<AddressViewModel> Addresess
        {
            get => _addresess;
            set
            {
                _addresess = value;
                NotifyPropertyChanged(nameof(Addresess));
            }
        }
    }
}
