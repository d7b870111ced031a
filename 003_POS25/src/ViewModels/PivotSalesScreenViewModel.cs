using RT2_5.Models.Interfaces;
using EntityServices.ViewModels;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// View model of the classic (pivot) sales screen: the point-of-sale cart plus the bill-to and
    /// ship-to addresses a sales order carries.
    /// </summary>
    public class PivotSalesScreenViewModel : POS_SalesScreenViewModel
    {
        public PivotSalesScreenViewModel(ILoggingService logger, string loggingLevel) : base(logger, loggingLevel) { }

        public AddressViewModel SelectedBillToAddress { get; set; }

        public AddressViewModel SelectedShipToAddress { get; set; }

        /// <summary>
        /// With recalculateItems true, every line is repriced and retaxed before the totals are rebuilt.
        /// </summary>
        public void RecalculateTotals(bool recalculateItems)
        {
            if (recalculateItems)
            {
                RecalculateCartItems();
            }
            RecalculateTotals();
        }
    }
}
