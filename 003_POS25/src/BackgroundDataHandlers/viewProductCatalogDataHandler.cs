using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace POS2_5.BackgroundDataHandlers
{
    public static class viewProductCatalogDataHandler
    {
        public static async Task<bool> GetData(DateTime? dateTime)
        {
            // Update control flag
            QueryInProgress = true;

            #region Verify Collection Instantiation

            // The field has an initializer but is public and can be set to null from outside. This
            // check keeps the Clear below from throwing.
            if (DataList == null)
            {
                DataList = new List<ProductViewModel>();
            }


            // Clear Collection
            DataList.Clear();

            #endregion

            long productCount = 0;

            #region Get # of Current Products for first query

            // The count is only taken on a full load. A null dateTime means no date filter, so the
            // total is known ahead of paging.
            if (dateTime == null)
            {
                try
                {
                    // Build query for Product Count
                    var queryString = "SELECT COUNT(p.Id) FROM Products p ";
                    var productCountType = EntityServices.Utilities.EntityTools.CreateType(
                        typeof(int), "ProductCountType", LoggingService.Instance, DebugSettings.Default.LoggingLevel);
                    IEntityQuery query = new PassthruRdbQuery(productCountType, queryString);
                    IList<DynamicEntity> qryResults = GlobalPM.Instance.PersistenceManager.GetEntities<DynamicEntity>(query);
                    // If no Errors, found results, and results are > 0, check found items
                    if (qryResults != null)
                    {
                        if (qryResults.Count > 0)
                        {
                            // multiple items returned, iterate across and update local list
                            foreach (var entity in qryResults)
                            {
                                // Each passthrough result is cast to DataRow. Its first column is
                                // read as the count, and a later row would overwrite an earlier
                                // one.
                                var objects = ((DataRow)entity).ItemArray;
                                // Verify valid contents are returned (NOTE: Expected to be only 1 parameter, product count)
                                var value = objects != null && objects.Any() ? ((DataRow)entity).ItemArray.FirstOrDefault() : null;
                                if (value != null)
                                {
                                    // Get Length of Current String
                                    if (long.TryParse(value.ToString(), out long currentCount))
                                        productCount = currentCount;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed count is logged and ignored. productCount stays 0, which also turns
                    // off page progress reporting.
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                }
            }
            #endregion

            #region Get Product Information from DB

            var tempList1 = new List<ProductViewModel>();
            var tempList2 = new EntityList<viewProductCatalog>();
            try
            {
                using (var ps = new viewProductCatalogService())
                {
                    // Build Query
                    var query = new RdbQuery(typeof(viewProductCatalog));
                    var pageSize = GlobalPM.Instance.PageSizePOSProductCatalog;
                    // Example: 2,450 products with a page size of 500 gives 4 + 1 = 5 estimated
                    // pages; an exact multiple such as 2,500 still adds one page. When
                    // productCount is 0 the estimate is 1 and is never shown.
                    long estPageCount = (productCount / pageSize) + 1;
                    var page = 1;


                    // Filter Date if requested
                    if (dateTime != null)
                        query.AddClause(viewProductCatalogDataRow.ModifyDateEntityColumn, EntityQueryOp.GE, dateTime);

                    // Remove Inactive Products
                    query.AddClause(viewProductCatalogDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);

                    // Build Paged Query
                    var paged = new PagedRdbQuery(query)
                    {
                        PageSize = pageSize,
                        PagesShouldOverlap = false
                    };


                    // Begin Capturing Entities
                    var list = ps.ToEntityListPaged(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, paged, GlobalPM.Instance.GetQueryStrategy(), DebugSettings.Default.LoggingLevel);
                    // The first page is fetched before the loop. Each pass advances, then fetches,
                    // so the loop stops once the last page has been read.
                    while (paged.IsLastPage != true)
                    {
                        paged.NextPage();
                        page++;

                        // A date-filtered load skips the count query, so productCount stays 0 and
                        // PageCurrent and PageMax keep their previous values for the whole loop.
                        if (productCount != 0)
                        {
                            // Update UI, if we can calc #'s, otherwise don't update per loop.
                            PageCurrent = paged.CurrentPage;
                            PageMax = estPageCount;
                        }

                        // Capture Next Page
                        var tempEntList = ps.ToEntityListPaged(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, paged, GlobalPM.Instance.GetQueryStrategy(), DebugSettings.Default.LoggingLevel);
                        // A null page is skipped, so ItemCount counts only the entities returned
                        // so far.
                        if (tempEntList != null) list.AddRange(tempEntList);
                        ItemCount = list.Count;
                    }

                    // A full load builds the final list from the paged results. A load by date
                    // reads the local cache, which keeps the products of earlier loads, less
                    // the inactive ones.
                    if (dateTime == null)
                    {
                        if (list != null) tempList2.AddRange(list);
                    }
                    else
                        tempList2.AddRange(GlobalPM.Instance.PersistenceManager
                          .GetEntities<viewProductCatalog>(QueryStrategy.CacheOnly).Where(p => !p.Inactive));
                }

                tempList1.Clear();
                foreach (var prod in tempList2?.ToList())
                {
                    var newProd = new ProductViewModel(prod);
                    tempList1.Add(newProd);
                }


                // Track Info
                var msg = string.Format("Retrieved viewProductCatalog Entities: {0}", tempList2.Count);
                msg += string.Format("{0}Current ProductViewModel Count: {1}", Environment.NewLine, tempList1.Count);
                LoggingService.Instance.LogTrace("ViewProductCatalog", msg, DebugSettings.Default.LoggingLevel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

            #endregion

            // EntityList receives tempList2 even when the load threw, so it may hold only the
            // entities fetched before the failure, or stay empty.
            EntityList.ReplaceRange(tempList2);
            // The list is replaced rather than refilled, so forms holding the old reference do not
            // see the new items.
            DataList = tempList1;

            // Update control flag
            QueryInProgress = false;
            // The flag was just cleared, so this always returns false, whether or not the load
            // succeeded.
            return QueryInProgress;
        }
        #region ===  Global Data Containers, Query Flags, Etc.  ===

        public static List<ProductViewModel> DataList = new List<ProductViewModel>();

        // Main Listing to use for filtering between Connected Forms
        public static EntityList<viewProductCatalog> EntityList = new EntityList<viewProductCatalog>();


        // VARS TO USE FOR PAGING FEEDBACK... values set in background task
        // Total Items Returned
        public static int ItemCount = 0;

        // Current Page Number Processing (one based - builds pages starting at page 1)
        public static int PageCurrent = 0;

        // Est. Total Pages (one based - builds pages starting at page 1)
        public static long PageMax = 0;


        // Use Flag to determine when data list is built - For use binding to Grid or other control on calling form
        public static bool QueryInProgress = false;

        #endregion
    }
}
