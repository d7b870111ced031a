using System;
using System.Collections.ObjectModel;

namespace RT_CoreUi.ViewModels
{
    /// <summary>
    /// The row shape of the web order grid: the order columns it shows and its shipping and billing
    /// address levels. The grid's binding source names this type until the orders are loaded.
    /// </summary>
    public class OctopusOrderViewModel
    {
        public DateTime? CancelledAt { get; set; }

        public string CancelReason { get; set; }

        public DateTime? ClosedAt { get; set; }

        public bool Confirmed { get; set; }

        public string ContactEmail { get; set; }

        public DateTime? CreatedAt { get; set; }

        public int OrderNumber { get; set; }

        public string Phone { get; set; }

        public DateTime? ProcessedAt { get; set; }

        public string ProcessingMethod { get; set; }

        public string Email { get; set; }

        public string FinancialStatus { get; set; }

        public string FulfillmentStatus { get; set; }

        public decimal TotalWeight { get; set; }

        public DateTime? UpdatedAt { get; set; }

        public ObservableCollection<OctopusAddressViewModel> ShippingAddress { get; set; }

        public ObservableCollection<OctopusAddressViewModel> BillingAddress { get; set; }
    }
}
