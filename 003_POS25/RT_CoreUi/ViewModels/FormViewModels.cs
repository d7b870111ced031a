using System.Collections.Generic;
using RT2_5.Models;

namespace RT_CoreUi.ViewModels
{
    /// <summary>A product offered in a list, with the quantity of it to add.</summary>
    public class SelectableProductViewModel
    {
        public long ProductId { get; set; }

        public string Sku { get; set; }

        public string Description { get; set; }

        public decimal Price { get; set; }

        public decimal QuantityToAdd { get; set; }
    }

    /// <summary>A printer layout offered for printing.</summary>
    public class PrinterLayoutViewModel
    {
        public PrinterLayoutViewModel(PrinterLayout layout)
        {
            Id = layout.Id;
            Name = layout.Name;
        }

        public long Id { get; }

        public string Name { get; }
    }

    /// <summary>What a customer search looks for; a blank field matches everything.</summary>
    public class CustomerSearchFilterViewModel
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Phone { get; set; }

        public string Mobile { get; set; }

        public string Email { get; set; }
    }

    /// <summary>The units whose serial numbers a serial number dialog asks for, and why.</summary>
    public class SerialNumberEntryViewModel
    {
        public SerialNumberEntryViewModel(long companyCode, long employeeId, long invGroupId, string actionType)
        {
            CompanyCode = companyCode;
            EmployeeId = employeeId;
            InvGroupId = invGroupId;
            ActionType = actionType;
        }

        public long CompanyCode { get; }

        public long EmployeeId { get; }

        public long InvGroupId { get; }

        /// <summary>What happens to the units: Sold, Received, Allocated For Sales Order ...</summary>
        public string ActionType { get; }

        /// <summary>The store the units go to when a transfer is received; 0 when it is shipped.</summary>
        public long TransferInvGroupId { get; set; }

        public List<SerialNumberEntryDetailViewModel> Details { get; } = new List<SerialNumberEntryDetailViewModel>();
    }

    /// <summary>One unit: its product, the serial entered and the line it belongs to.</summary>
    public class SerialNumberEntryDetailViewModel
    {
        public SerialNumberEntryDetailViewModel(int rowNumber)
        {
            RowNumber = rowNumber;
        }

        public int RowNumber { get; }

        public long ProductId { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }

        public string SerialNumber { get; set; }

        public long? TransactionDetailId { get; set; }

        public long ReceivingDetailId { get; set; }

        public long TransferDetailId { get; set; }

        /// <summary>The serial record the row starts with, when one is known (a transfer received).</summary>
        public SerialNumber SerialNumberEntity { get; set; }

        public long? SerialNumberId { get; set; }
    }
}
