using System.Collections.Generic;
using EntityServices.ViewModels;
using RT2_5.Models;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// Holds the speed menu built from its page item rows and the items picked from it. The list
    /// raises no change events: the form refreshes its grid after each change.
    /// </summary>
    public class SpeedMenuFormViewModel : BaseViewModel
    {
        public SpeedMenuFormViewModel(List<viewSpeedMenuPageItemsFullDetail> items)
        {
            RebuildSpeedMenu(items);
        }

        public SpeedMenuViewModel SpeedMenu { get; private set; }

        public List<CartItemViewModel> SelectedProducts { get; } = new List<CartItemViewModel>();

        /// <summary>Builds the menu's pages again from the rows of another menu; the picked items stay.</summary>
        public void RebuildSpeedMenu(List<viewSpeedMenuPageItemsFullDetail> items)
        {
            SpeedMenu = new SpeedMenuViewModel(items);
        }
    }
}
