/*
 * Runs a product search as an asynchronous pass-through call to a stored procedure and hands the
 * mapped rows to a caller who waits for them. StartAsync sends the query tagged with a new
 * prefixed key and returns that key. The completion handler on the shared persistence manager
 * turns the rows into view models and files them under the key. RetrieveData polls for that entry,
 * giving up after ten seconds or as soon as a newer search starts. The constructor subscribes the
 * handler and Dispose unsubscribes it, so an instance must be disposed to stop receiving
 * completions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.Models;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.ViewModels;

namespace POS2_5.Utilities
{
    public class ProductSearchUtil : IDisposable
    {
        /// <summary>
        /// The handler sees every GetEntitiesAsync completion on the shared manager; this prefix
        /// marks the ones this class started.
        /// </summary>
        private String _guidPrefix = "ProductSearch:";
        /// <summary>
        /// Ten seconds: after this long RetrieveData stops waiting and returns an empty list.
        /// </summary>
        private TimeSpan _maxWait = new TimeSpan(0, 0, 10);
        /// <summary>
        /// Key of the most recent search. Only that search's rows are kept, and starting a new
        /// search makes older waits return at once.
        /// </summary>
        private String _currentUserState = String.Empty;

        /// <summary>
        /// Entity type for the pass-through query, built once per instance.
        /// </summary>
        private Type _inputType = EntityTools.CreateType(typeof(int), "ProductSearchResultsPassThru", LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
        /// <summary>
        /// Finished results by key. RetrieveData removes an entry when it reads it.
        /// </summary>
        private Dictionary<String, List<ProductSearchResultsViewModel>> _resultDictionary = new Dictionary<string, List<ProductSearchResultsViewModel>>();

        public ProductSearchUtil()
        {
            GlobalPM.Instance.PersistenceManager.GetEntitiesCompleted += PersistenceManager_GetEntitiesCompleted;
        }
        public void Dispose()
        {
            GlobalPM.Instance.PersistenceManager.GetEntitiesCompleted -= PersistenceManager_GetEntitiesCompleted;
        }

        /// <summary>
        /// Builds the procedure call, starts it asynchronously and returns the key that identifies
        /// its results.
        /// </summary>
        public string StartAsync(string filter)
        {
            // Single quotes are removed so the filter cannot end the N'...' literal it is placed
            // in.
            filter = filter.Replace("'", "");
            Guid g = Guid.NewGuid();
            string key = String.Format("{0}{1}", _guidPrefix, g);
            // Asks the procedure for rows starting at offset 0 and fetching 50.
            String passThruSql = "DECLARE" + "\t" + "@return_value int" + " "
             + "EXEC" + "\t" + "@return_value = [dbo].[procSearchProducts]" + " "
             + "@pSearchValue = N'" + filter + "'" + ", "
             + "@pOffsetRows = 0, "
             + "@pFetchRows = 50 ";

            IEntityQuery iq = new PassthruRdbQuery(_inputType, passThruSql);
            // Set before the query starts, so a fast completion already matches the current key.
            _currentUserState = key;
            GlobalPM.Instance.PersistenceManager.GetEntitiesAsync<DynamicEntity>(iq, GlobalPM.Instance.GetQueryStrategy(), key);

            return key;
        }

        /// <summary>
        /// Polls continuously, with no pause, until results for this key arrive, a newer search
        /// replaces it, or the time limit passes. The last two cases, and any exception, which is
        /// only logged, return an empty list.
        /// </summary>
        public List<ProductSearchResultsViewModel> RetrieveData(string userState)
        {
            List<ProductSearchResultsViewModel> results = new List<ProductSearchResultsViewModel>();
            try
            {
                var sw = System.Diagnostics.Stopwatch.StartNew();
                bool waitLonger = true;
                do
                {
                    // A newer StartAsync has changed the current key, so this search is obsolete
                    // and the wait ends.
                    if (!_currentUserState.Equals(userState))
                    {
                        waitLonger = false;
                        break;
                    }
                    List<ProductSearchResultsViewModel> found;
                    // Taking the entry removes it, so each result set is handed out once.
                    if (_resultDictionary.TryGetValue(userState, out found))
                    {
                        results = found;
                        _resultDictionary.Remove(userState);
                        waitLonger = false;
                    }
                    // Checked after the lookup, so results found on the last pass are still
                    // returned.
                    if (sw.Elapsed > _maxWait)
                    {
                        waitLonger = false;
                    }
                } while (waitLonger);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
            return results;
        }

        /// <summary>
        /// Runs for every completion on the shared manager and ignores anything that is not a
        /// string key with this class's prefix.
        /// </summary>
        void PersistenceManager_GetEntitiesCompleted(object sender, GetEntitiesCompletedEventArgs e)
        {
            if (e.UserState is string)
            {
                String sentKey = (String)e.UserState;
                if (sentKey.StartsWith(_guidPrefix))
                {
                    // A second completion for the same key is ignored, which also stops Add from
                    // throwing on a duplicate.
                    if (!_resultDictionary.ContainsKey(sentKey))
                    {
                        List<ProductSearchResultsViewModel> results = new List<ProductSearchResultsViewModel>();
                        // Only the current search is mapped. A superseded key is stored with an
                        // empty list.
                        if (_currentUserState.Equals(sentKey))
                        {
                            var items = e.Entities;
                            if (items != null)
                            {
                                if (items.Count > 0)
                                {
                                    foreach (DynamicEntity de in items)
                                    {
                                        // Rows with no items, or with a null first column, are
                                        // skipped.
                                        if
                                        (
                                            null != de.ItemArray
                                            && de.ItemArray.Any()
                                            && de.ItemArray.FirstOrDefault() != null
                                        )
                                        {
                                            ItemArrayUtilities iau = new ItemArrayUtilities(de.ItemArray);
                                            #region // // procSearchProducts
                                            // The column positions follow the procedure's result
                                            // order: 0 is the id, 10 is the price, and 12 to 19
                                            // are the eight user-defined fields.
                                            long Id = iau.GetLong(0);
                                            string Sku = iau.GetString(1);
                                            string SkuExtended = iau.GetString(2);
                                            string Description = iau.GetString(3);
                                            string Description2 = iau.GetString(4);
                                            string Description3 = iau.GetString(5);
                                            string Description4 = iau.GetString(6);
                                            string Size1 = iau.GetString(7);
                                            string Size2 = iau.GetString(8);
                                            string Color = iau.GetString(9);
                                            decimal Price = iau.GetDecimal(10);
                                            string PrimaryVendor = iau.GetString(11);
                                            string UDF1 = iau.GetString(12);
                                            string UDF2 = iau.GetString(13);
                                            string UDF3 = iau.GetString(14);
                                            string UDF4 = iau.GetString(15);
                                            string UDF5 = iau.GetString(16);
                                            string UDF6 = iau.GetString(17);
                                            string UDF7 = iau.GetString(18);
                                            string UDF8 = iau.GetString(19);

                                            ProductSearchResultsViewModel psrvm = new ProductSearchResultsViewModel
                                            {
                                                Id = Id,
                                                Color = Color,
                                                Description = Description,
                                                Description2 = Description2,
                                                Description3 = Description3,
                                                Description4 = Description4,
                                                Price = Price,
                                                PrimaryVendor = PrimaryVendor,
                                                Size1 = Size1,
                                                Size2 = Size2,
                                                Sku = Sku,
                                                SkuExtended = SkuExtended,
                                                UDF1 = UDF1,
                                                UDF2 = UDF2,
                                                UDF3 = UDF3,
                                                UDF4 = UDF4,
                                                UDF5 = UDF5,
                                                UDF6 = UDF6,
                                                Udf7 = UDF7,
                                                UDF8 = UDF8,
                                            };
                                            results.Add(psrvm);
                                            #endregion
                                        }
                                    }
                                }
                            }
                        }
                        // Stored even when empty, so RetrieveData stops waiting at once instead of
                        // running out the ten seconds.
                        _resultDictionary.Add(sentKey, results);
                    }
                }
            }
        }
    }
}
