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

    /// <summary>A receipt or label layout a user can pick.</summary>
    public partial class PrinterLayoutViewModel : BaseViewModel
    {
        public PrinterLayoutViewModel()
        {
        }

        public PrinterLayoutViewModel(PrinterLayout layout)
        {
            PrinterLayout = layout;
            CopyFrom(layout);
        }

        public PrinterLayout PrinterLayout { get; set; }

        public long Id { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A product shown in a pick list, with the quantity the user adds.</summary>
    public partial class SelectableProductViewModel : BaseViewModel
    {
        public long ProductId { get; set; }

        public string Sku { get; set; }

        public string Description { get; set; }

        public decimal Price { get; set; }

        public decimal QuantityToAdd { get; set; }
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
            StoreName = companyInfo?.CompanyName;
            LabelCount = 1;
        }

        public long ProductId { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public decimal Price { get; set; }

        public int LabelCount { get; set; }

        public string StoreName { get; set; }

        public string Store
        {
            get { return StoreName; }
        }
    }

    /// <summary>The serial numbers a user enters for products being received, transferred or sold.</summary>
    public partial class SerialNumberEntryViewModel : BaseViewModel
    {
        public SerialNumberEntryViewModel()
        {
        }

        public SerialNumberEntryViewModel(long companyCode, long employeeId, long invGroupId, string actionType)
        {
            CompanyCode = companyCode;
            EmployeeId = employeeId;
            InvGroupId = invGroupId;
            ActionType = actionType;
        }

        public long CompanyCode { get; set; }

        public long EmployeeId { get; set; }

        public long InvGroupId { get; set; }

        /// <summary>The store a transfer goes to.</summary>
        public long TransferInvGroupId { get; set; }

        /// <summary>What is done with the serial numbers ("Received", "Transfer Received", ...), written to their audit.</summary>
        public string ActionType { get; set; }

        public List<SerialNumberEntryDetailViewModel> Details { get; set; } = new List<SerialNumberEntryDetailViewModel>();
    }

    /// <summary>One serial number to enter: the product and the document line it belongs to.</summary>
    public partial class SerialNumberEntryDetailViewModel : BaseViewModel
    {
        public SerialNumberEntryDetailViewModel()
        {
        }

        public SerialNumberEntryDetailViewModel(int rowCount)
        {
            RowNumber = rowCount;
        }

        public int RowNumber { get; set; }

        public long ProductId { get; set; }

        public string SerialNumber { get; set; }

        public long? TransactionDetailId { get; set; }

        public long? ReceivingDetailId { get; set; }

        public long? TransferDetailId { get; set; }

        public SerialNumber SerialNumberEntity { get; set; }
    }

    /// <summary>A serial number made while receiving, kept until the receiving is saved.</summary>
    public partial class SerialNumberReceiveViewModel : BaseViewModel
    {
        public string SerialNumber { get; set; }

        public SerialNumber SerialNumberEntity { get; set; }

        public long ProductId { get; set; }

        public long? ReceivingDetailId { get; set; }
    }

    /// <summary>What a customer search looks for; an empty field does not filter.</summary>
    public partial class CustomerSearchFilterViewModel : BaseViewModel
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Phone { get; set; }

        public string Mobile { get; set; }

        public string Email { get; set; }
    }

    public partial class DepartmentViewModel
    {
        public long DepartmentCode { get; set; }
    }
}
