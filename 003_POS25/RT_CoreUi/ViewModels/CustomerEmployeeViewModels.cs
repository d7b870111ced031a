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

        public CustomerViewModel(Customer customer, bool loadChildren = false)
            : base(customer, loadChildren)
        {
        }

        public CustomerViewModel(viewCustomerByStore item)
            : base(item)
        {
        }

        public CustomerViewModel(viewCustomerPrimaryDetail item)
            : base(item)
        {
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
    }
}
