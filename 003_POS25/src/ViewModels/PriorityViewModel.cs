/*
 * Wraps one integer priority as a bindable value; the constructor assigns it through the property,
 * so a change notification is raised at creation.
 */
using EntityServices.ViewModels;

namespace POS2_5.ViewModels
{
    public class PriorityViewModel : BaseViewModel
    {
        public PriorityViewModel(int priority)
        {
            Priority = priority;
        }

        private int _priority;
        public int Priority
        {
            get { return _priority;}
            set
            {
                _priority = value;
                NotifyPropertyChanged("Priority");
            }
        }
    }
}
