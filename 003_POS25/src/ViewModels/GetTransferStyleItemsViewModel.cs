/*
 * Holds a SKU and a source and destination inventory group id, and loads the stock rows for that
 * SKU into a bindable list of quantity-selection view models. Every property setter raises a
 * change notification. Set Sku and both group ids before calling PopulateStyleItems, because the
 * query reads them at call time.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;


namespace POS2_5.ViewModels
{
    public class GetTransferStyleItemsViewModel : BaseViewModel
    {
        private string _sku;
        private ObservableCollection<TransferStyleQtySelectionViewModel> _styleItems;
        private long _fromInvGroupId;
        private long _toInvGroupId;

        public GetTransferStyleItemsViewModel(string sku, long fromInvGroupId, long toInvGroupId)
        {
            Sku = sku;
            // The collection is created once here so PopulateStyleItems can clear and refill it in
            // place, and views bound to it see the changes without the property being reassigned.
            StyleItems = new ObservableCollection<TransferStyleQtySelectionViewModel>();
            FromInvGroupId = fromInvGroupId;
            ToInvGroupId = toInvGroupId;
        }

        public string Sku
        {
            get { return _sku; }
            set
            {
                _sku = value;
                NotifyPropertyChanged("Sku");
            }
        }

        public ObservableCollection<TransferStyleQtySelectionViewModel> StyleItems
        {
            get { return _styleItems; }
            set
            {
                _styleItems = value;
                NotifyPropertyChanged("StyleItems");
            }
        }

        public long FromInvGroupId
        {
            get { return _fromInvGroupId; }
            set
            {
                _fromInvGroupId = value;
                NotifyPropertyChanged("FromInvGroupId");
            }
        }

        public long ToInvGroupId
        {
            get { return _toInvGroupId; }
            set
            {
                _toInvGroupId = value;
                NotifyPropertyChanged("ToInvGroupId");
            }
        }

        public void PopulateStyleItems()
        {
            // Clearing first means a null result or a failed query leaves the list empty rather
            // than showing stale rows.
            StyleItems.Clear();

            try
            {
                using (var service = new procGetTransferStyleItemService())

                {
                    // The search uses the company code plus the current Sku and group id values,
                    // so changing any of them takes effect on the next call.
                    var searchQuery = service.SearchBy(GlobalPM.Instance.PersistenceManager,
                       new procGetTransferStyleItemsSearchDTO(GlobalPM.Instance.CompanyCode, Sku,FromInvGroupId,ToInvGroupId),
                       LoggingService.Instance, queryStrategySql: GlobalPM.Instance.GetQueryStrategy(),
                     logLevel: GlobalPM.Instance.LoggingLevel);

                    if (searchQuery != null)
                    {
                        foreach (var item in searchQuery.ToList())
                        {
                            // A null destination quantity becomes 0, so a row with no stock
                            // recorded at the destination shows 0 there.
                            StyleItems.Add(new TransferStyleQtySelectionViewModel(item.ProductId, item.Description, item.Sku, item.SkuExtended,item.Size1,item.Size2,item.Color,item.FromStoreQty,item.ToStoreQty??0));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is logged but not rethrown, so the caller gets no signal, and any
                // rows added before the failure remain in StyleItems.
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }
        

    }
}
