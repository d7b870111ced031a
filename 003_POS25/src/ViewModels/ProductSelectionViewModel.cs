using EntityServices.DTO;
using EntityServices.Services;
using RT2_5.Models;
using System.Collections.Generic;
using System.Linq;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// The store's products as rows to pick from, each with the quantity the user selects.
    /// </summary>
    public class ProductSelectionViewModel
    {
        public List<SelectCartItemViewModel> ProductsToSelect { get; private set; } = new List<SelectCartItemViewModel>();

        /// <summary>
        /// Loads every product of the current store, in the order the search returns them.
        /// </summary>
        public void SetProductsToSelect()
        {
            using (viewStoreProductListItemsService service = new viewStoreProductListItemsService())
            {
                IEnumerable<viewStoreProductListItems> items = service.SearchBy(GlobalPM.Instance.PersistenceManager, new viewStoreProductListItemsSearchDTO(GlobalPM.Instance.InvGroupId),
                                                                                LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                ProductsToSelect = items.Select((item, order) => new SelectCartItemViewModel(order, item, item.AverageCost, LoggingService.Instance)).ToList();
            }
        }
    }
}
