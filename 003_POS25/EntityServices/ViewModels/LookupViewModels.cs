/*
 * Lookup-list, layout and shelf-label view models built on BaseViewModel. Each is filled either
 * from the entity or row passed to its constructor, with a few fields then set by hand, or from
 * values given directly. The ToString overrides return Display or LayoutName, so a list that calls
 * ToString shows that text. Of these classes, only GeneralLookupViewModel.Selected raises a change
 * notification.
 */
using System.Collections.Generic;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>One choice of a lookup list: an id, the text shown and whether it is checked.</summary>
    public partial class GeneralLookupViewModel : BaseViewModel
    {
        private bool _selected;

        public GeneralLookupViewModel()
        {
        }

        public GeneralLookupViewModel(long id, string display, bool selected = false)
        {
            Id = id;
            Display = display;
            _selected = selected;
        }

        public long Id { get; set; }

        public string Display { get; set; }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                // Assigning the value it already has returns early, so rewriting an unchanged
                // checkbox fires no PropertyChanged. Only a real flip, false to true or back,
                // notifies. The constructor writes _selected directly, so building an item never
                // notifies.
                if (_selected == value)
                    return;
                _selected = value;
                NotifyPropertyChanged();
            }
        }

        public override string ToString()
        {
            return Display;
        }
    }

    /// <summary>A saved grid or report layout: the Layout row, its name and the control it belongs to.</summary>
    public partial class LayoutViewModel : BaseViewModel
    {
        public LayoutViewModel()
        {
        }

        public LayoutViewModel(Layout layout)
        {
            LayoutEntity = layout;
            // The row is both kept in LayoutEntity and handed to CopyFrom, so the Layout object
            // itself stays reachable from the view model.
            CopyFrom(layout);
        }

        public Layout LayoutEntity { get; set; }

        public long Id { get; set; }

        public string LayoutName { get; set; }

        public string ControlName { get; set; }

        public override string ToString()
        {
            return LayoutName;
        }
    }



    /// <summary>A shelf label to print for a product.</summary>
    public partial class ProductLabelViewModel : BaseViewModel
    {
        public ProductLabelViewModel()
        {
        }

        public ProductLabelViewModel(object product, CompanyInfo companyInfo)
        {
            CopyFrom(product);
            // A null companyInfo leaves StoreName, and so Store, null instead of throwing.
            StoreName = companyInfo?.CompanyName;
            // Set after CopyFrom, so a new label always starts at a count of one, even if the
            // product row brought a LabelCount of its own.
            LabelCount = 1;
        }

        public long ProductId { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Barcode { get; set; }

        public string Description { get; set; }

        public decimal Price { get; set; }

        public decimal LabelCount { get; set; }

        public string StoreName { get; set; }

        public string ReceiptDispName { get; set; }

        public string StoreAbvName { get; set; }

        public string Store
        {
            get { return StoreName; }
        }
    }





    public partial class DepartmentViewModel
    {
        public long DepartmentCode { get; set; }
    }
}
