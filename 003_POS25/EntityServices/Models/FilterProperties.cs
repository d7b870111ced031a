using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EntityServices.Models
{
    /// <summary>The base of the filter settings a list screen edits and applies.</summary>
    public abstract class BaseFilterProperties : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Rows read at a time by the list; 0 keeps the list's own page size.</summary>
        public int PageSize { get; set; }

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>The filters of the customer list: a null or empty field does not filter.</summary>
    public class CustomerFilterProperties : BaseFilterProperties
    {
        public bool? Inactive { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }
    }

    /// <summary>The filters of the product list.</summary>
    public class ProductsFilterProperties : BaseFilterProperties
    {
        public string Sku { get; set; }
    }
}
