/*
 * Holds one name and value pair for a printed work order. The constructor writes the fields
 * directly, so no change notification is raised at construction; later changes through the setters
 * notify under the property's name.
 */
using EntityServices.Services;
using EntityServices.ViewModels;

namespace POS2_5.ViewModels
{
    public class PrintableWorkOrderPropertyViewModel : BaseViewModel
    {
        private string _propertyName;
        private string _propertyValue;

        public PrintableWorkOrderPropertyViewModel(string name, string value)
        {
            _propertyName = name;
            _propertyValue = value;
        }

        public string PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; NotifyPropertyChanged("PropertyName"); }
        }

        public string PropertyValue
        {
            get { return _propertyValue; }
            set { _propertyValue = value; NotifyPropertyChanged("PropertyValue"); }
        }
    }
}
