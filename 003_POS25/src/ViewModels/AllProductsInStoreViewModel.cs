/*
 * Loads the store's product list for the current inventory group into bindable item view models,
 * adds last-sold dates to them, and logs how long each step took. GetProductInfo must run before
 * GetLastSold, because GetLastSold only updates items already in InvStoreQtyProducts. Both methods
 * read the shared GlobalPM instance for the persistence manager, the group id, the query strategy
 * and the logging level. GetProductInfo queries the service in full on its first call and, on
 * later calls, asks only for rows newer than the newest cached one before reading the whole list
 * from the cache. Errors are logged rather than thrown, and the timing trace is written either
 * way.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.IO.IsolatedStorage;
using System.Device.Location;

namespace POS2_5.ViewModels
{
    public class AllProductsInStoreViewModel : BaseViewModel
    {
        #region Fields
        ObservableCollection<InvStoreQtyProductViewModel> _invStoreQtyProducts;
        private IdeaBlade.Persistence.EntityList<viewInvStoreQty> _invGroupQtyList;
        private ObservableCollection<GeneralLookupViewModel> _filterConfigurations;
        RT2_5.Models.Interfaces.ILoggingService _logger;
        string _loggingLevel;
        InvStoreQtyProductViewModel _selectedProduct;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for the view model of all products in the store
        /// </summary>
        /// <param name="logger">The logging service</param>
        /// <param name="loggingLevel">Logging only level 1 or 2. Zero is default no logging occurs</param>
        public AllProductsInStoreViewModel(RT2_5.Models.Interfaces.ILoggingService logger, string loggingLevel)
        {
            _logger = logger;
            _loggingLevel = loggingLevel;
            // The collections start empty rather than null so that GetProductInfo and GetLastSold
            // can add to and search InvStoreQtyProducts straight away.
            InvGroupQtyList = new IdeaBlade.Persistence.EntityList<viewInvStoreQty>();
            InvStoreQtyProducts = new ObservableCollection<InvStoreQtyProductViewModel>();
            FilterConfigurations = new ObservableCollection<GeneralLookupViewModel>();
        }
        #endregion
        #region Properties
        /// <summary>
        /// The list of products in the store
        /// </summary>
        public ObservableCollection<InvStoreQtyProductViewModel> InvStoreQtyProducts
        {
            get { return _invStoreQtyProducts; }
            set
            {
                _invStoreQtyProducts = value;
                NotifyPropertyChanged("InvStoreQtyProducts");
            }
        }

        public IdeaBlade.Persistence.EntityList<viewInvStoreQty> InvGroupQtyList
        {
            get { return _invGroupQtyList; }
            set
            {
                _invGroupQtyList = value;
                NotifyPropertyChanged("InvGroupQtyList");
            }
        }
        /// <summary>
        /// The object collection of filter configurations
        /// </summary>
        public ObservableCollection<GeneralLookupViewModel> FilterConfigurations
        {
            get { return _filterConfigurations; }
            set
            {
                _filterConfigurations = value;
                NotifyPropertyChanged("FilterConfigurations");
            }
        }

        public InvStoreQtyProductViewModel SelectedProduct
        {
            get { return _selectedProduct; }
            set
            {
                _selectedProduct = value;
                NotifyPropertyChanged("SelectedProduct");
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Get the list of products in the store
        /// </summary>
        public void GetProductInfo()
        {
            // messageText collects one line per phase; timeTaken is reset after each phase so
            // every line shows only that phase's time, while timeStart measures the whole method.
            string messageText = "GetInvSToreQtyForThisLocation Timing";
            DateTime timeStart = DateTime.Now;
            DateTime timeTaken = DateTime.Now;

            try
            {
                var invGroupQtyList = new IdeaBlade.Persistence.EntityList<viewStoreProductListItems>();
                using (viewStoreProductListItemsService tryServ = new viewStoreProductListItemsService())
                {
                    // The global flag picks the path: the first call queries with the normal query
                    // strategy, and later calls do a delta refresh followed by a cache-only read.
                    if (!GlobalPM.Instance.HasOpenedStoreProductList)
                    {
                        // The flag is set before the search runs, so a search that throws still
                        // marks the list as opened, and the next call takes the cached branch.
                        GlobalPM.Instance.HasOpenedStoreProductList = true;

                        var transmissionObject = new viewStoreProductListItemsSearchDTO(GlobalPM.Instance.InvGroupId);

                        invGroupQtyList = tryServ.SearchBy(GlobalPM.Instance.PersistenceManager, transmissionObject,
                            EntityServices.Services.LoggingService.Instance,
                            GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    }
                    else
                    {
                        // Orders the cached rows newest first, so FirstOrDefault gives the latest
                        // ModifyDate, or null when the cache holds no rows.
                        var viewStoreProductListItem = GlobalPM.Instance.PersistenceManager.GetEntities<viewStoreProductListItems>(IdeaBlade.Persistence.QueryStrategy.CacheOnly).OrderByDescending(i => i.ModifyDate);
                        DateTime? lastUpdated = viewStoreProductListItem.FirstOrDefault()?.ModifyDate;
                        var transmissionObject = new viewStoreProductListItemsSearchDTO(GlobalPM.Instance.InvGroupId) { ModifyDate = lastUpdated };
                        // The result of this search is not kept; only its effect through the
                        // persistence manager is used before the cache-only read below.
                        tryServ.SearchBy(GlobalPM.Instance.PersistenceManager, transmissionObject, EntityServices.Services.LoggingService.Instance,
                            GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        var invGroupQtyTransmissionObject = new viewStoreProductListItemsSearchDTO(GlobalPM.Instance.InvGroupId);
                        // Reads the full list for the group from the cache alone, so it includes
                        // rows loaded by the first call and by the refresh above.
                        invGroupQtyList = tryServ.SearchBy(GlobalPM.Instance.PersistenceManager, invGroupQtyTransmissionObject,

                            EntityServices.Services.LoggingService.Instance,
                            IdeaBlade.Persistence.QueryStrategy.CacheOnly, GlobalPM.Instance.LoggingLevel);
                    }
                }


                messageText += $"{Environment.NewLine}Retrieve Count: {invGroupQtyList?.Count()}, Total Milliseconds: {DateTime.Now.Subtract(timeTaken).TotalMilliseconds}";
                timeTaken = DateTime.Now;

                // Items are appended and the collection is not cleared first, so each call adds
                // view models after any already present.
                foreach (viewStoreProductListItems product in (invGroupQtyList != null ? invGroupQtyList.ToList() : null))
                {
                    var prodViewModel = new InvStoreQtyProductViewModel(product);

                    InvStoreQtyProducts.Add(prodViewModel);
                }

                messageText += $"{Environment.NewLine}Build VMs Count: {InvStoreQtyProducts?.Count()}, Total Milliseconds: {DateTime.Now.Subtract(timeTaken).TotalMilliseconds}";
                timeTaken = DateTime.Now;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the caller gets whatever view models
                // were added before the failure.
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            // Runs outside the try block, so the total time and any phase lines already recorded
            // are traced even after an exception.
            messageText += $"{Environment.NewLine}Method Total Milliseconds: {DateTime.Now.Subtract(timeStart).TotalMilliseconds}";
            EntityServices.Services.LoggingService.Instance.LogTrace("Message", messageText, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Depends on GetProductInfo having filled InvStoreQtyProducts; if it is empty, every
        /// last-sold row is skipped.
        /// </summary>
        public void GetLastSold()
        {
            string messageText = $"GetLastSold Info";

            Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();
            try
            {
                using (viewProductLastSoldService serv = new viewProductLastSoldService())
                {
                    var dtoSearchItem = new viewProductLastSoldSearchDTO { InvGroupId = GlobalPM.Instance.InvGroupId };
                    var itemList = serv.SearchBy(GlobalPM.Instance.PersistenceManager, dtoSearchItem, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    foreach (var item in itemList)
                    {
                        // Searches the list linearly for each returned row; rows whose ProductId
                        // has no view model are ignored, and only the first match is updated.
                        var invProdVModel = this.InvStoreQtyProducts.FirstOrDefault(f => f.ProductId.Equals(item.ProductId));
                        if (invProdVModel != null)
                        {
                            invProdVModel.LastSold = item.LastSold;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            messageText += (EntityServices.LogLineUtil.Timing("Full Process", ref stopwatch, false));
            EntityServices.Services.LoggingService.Instance.LogTrace("AllProductsInStore", messageText, GlobalPM.Instance.LoggingLevel);
        } //  end GetLastSold

        /// <summary>
        /// Returns primary-vendor rows whose product vendor is not inactive, read only from the
        /// cache, so it returns only rows that were already loaded.
        /// </summary>
        private IdeaBlade.Persistence.EntityList<viewProductVendorProductId> GetProductVendorsAndProductIds()
        {
            RdbQuery query;
            IdeaBlade.Persistence.EntityList<viewProductVendorProductId> productVendorProductIdsList;

            try
            {
                query = new RdbQuery(typeof(viewProductVendorProductId));
                // Both clauses are added to one query, so a row must be the primary vendor and
                // also active to be returned.
                query.AddClause(viewProductVendorProductIdDataRow.IsPrimaryVendorEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, true);
                query.AddClause(viewProductVendorProductIdDataRow.ProductVendorInactiveEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, false);

                // The result of GetEntities is cast to EntityList; if the query throws, the catch
                // block below handles it.
                productVendorProductIdsList = (IdeaBlade.Persistence.EntityList<viewProductVendorProductId>)GlobalPM.Instance.PersistenceManager.GetEntities<viewProductVendorProductId>(query, IdeaBlade.Persistence.QueryStrategy.CacheOnly);
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                // On failure an empty list is returned instead of null, so callers can enumerate
                // the result without a null check.
                productVendorProductIdsList = new IdeaBlade.Persistence.EntityList<viewProductVendorProductId>();
            }

            return productVendorProductIdsList;
        }  //  end GetProductVendorsAndProductIds
        #endregion
    }
}
