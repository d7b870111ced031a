/*
 * Employee view model that hands either an entity or an assigned-store row straight to its base
 * class.
 */
using EntityServices.Utilities;
using EntityServices.ViewModels;
using RT2_5.Models;

namespace POS2_5.ViewModels
{
    public class EmployeeViewModel : EmployeeBaseViewModel
    {
        public EmployeeViewModel()
        {
            // A view model created from scratch starts out requiring a password change.
            MustChangePassword = true;
        }
        public EmployeeViewModel(Employee employee)
            : base(employee)
        {
            
        }
 
        public EmployeeViewModel(viewEmployeeAssignedStore item)
            : base(item)
        {

        }
    }
}
