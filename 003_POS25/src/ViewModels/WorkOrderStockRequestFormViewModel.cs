/*
 * Holds work-order stock request view models in an observable collection and raises a change
 * notification whenever the whole collection is replaced.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using POS2_5.ViewModels;

namespace POS2_5.ViewModels
{
    public class WorkOrderStockRequestFormViewModel : EntityServices.ViewModels.BaseViewModel
    {
        private ObservableCollection<WO_StockRequestViewModel> _woStockRequests;

        public WorkOrderStockRequestFormViewModel(List<WO_StockRequestViewModel> wo_StockRequests)
        {
            // Copies the given list's items into a new collection, so later changes to the list
            // are not seen here.
            WoStockRequests = new ObservableCollection<WO_StockRequestViewModel>(wo_StockRequests);
        }

        public ObservableCollection<WO_StockRequestViewModel> WoStockRequests
        {
            get { return _woStockRequests; }
            // Item adds and removes are reported by the collection itself.
            set { _woStockRequests = value; NotifyPropertyChanged("WoStockRequests"); }
        }
    }
}
