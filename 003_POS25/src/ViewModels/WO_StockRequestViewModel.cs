using EntityServices.ViewModels;

namespace POS2_5.ViewModels
{
    /// <summary>A work order's stock request line, as the stock request form lists it.</summary>
    public class WO_StockRequestViewModel : BaseViewModel
    {
    }
}
