/*
 * Builds the dashboard's sales figures and keeps them in public static lists and fields that other
 * code reads. There are three sets: today's totals per hour, per-day totals for the last week with
 * today's summary numbers, and period-to-date sales set against last year. Each Get method clears
 * its list, queries an entity service for the location group in GlobalPM.Instance.InvGroupId, and
 * then fills or merges rows. Errors are logged, not rethrown. Each method sets its matching
 * InProgress flag to false when it ends; nothing here ever sets a flag to true.
 */
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.Utils;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace POS2_5.DashboardClasses.Data
{
    public static class DashboardDataService
    {
        #region Dashboard By Hours
        /// <summary>
        /// Holds one row per working hour, plus a row for any hour outside that range that appears
        /// in the query results.
        /// </summary>
        public static List<viewDashboardByHourViewModel> DataByHour = new List<viewDashboardByHourViewModel>();
        public static Boolean QueryByHourInProgress = false;
        /// <summary>
        /// Both ends of the hour range are included, so start 9 and end 17 give nine placeholders,
        /// for hours 9 through 17. If start is greater than end, no placeholders are made and every
        /// returned row is added as it comes.
        /// </summary>
        public static void GetByHourData(int workingHoursStart, int workingHoursEnd)
        {
            try
            {
                //Clear list for repopulation
                DataByHour.Clear();

                //Create empty hour placeholders.
                for (int i = workingHoursStart; i < workingHoursEnd + 1; i++)
                {
                    // Placeholders make sure that hours with no sales still show on the dashboard.
                    DataByHour.Add(new viewDashboardByHourViewModel(GlobalPM.Instance.InvGroupId, i));
                }

                //Pull record for "today" for the location group.
                using (viewDashboardByHourService entityService = new viewDashboardByHourService())
                {
                    //Create a search criteria object to pass to the service
                    var searchCriteria = new EntityServices.DTO.viewDashboardByHourSearchDTO()
                    {
                        SaleDate = DateTime.Today,
                        InvGroupId = GlobalPM.Instance.InvGroupId
                    };                    

                    //Populate the entity list with the search results
                    var entityData = entityService.SearchBy(GlobalPM.Instance.PersistenceManager, searchCriteria, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    // Several result rows can share a SaleDateHour, so each row is merged into the
                    // entry for its hour.
                    foreach (var item in entityData)
                    {
                        //Check if there is an existing SaleDateHour entry in the dashboard data object...
                        var tempData = DataByHour.FirstOrDefault(f => f.SaleDateHour.Equals(item.SaleDateHour));

                        // If a row for that hour already exists, the row's values are added to it,
                        // and a null field counts as zero. For example, two rows for hour 10 with
                        // Cost 5 and 7 add 12 to that hour's Cost.
                        if (tempData != null)
                        {
                            tempData.Cost += item.Cost.GetValueOrDefault();
                            tempData.OrigPrice += item.OrigPrice.GetValueOrDefault();
                            tempData.UnitPrice += item.UnitPrice.GetValueOrDefault();
                            tempData.Quantity += item.Quantity.GetValueOrDefault();
                            tempData.UomQty += item.UOMQty.GetValueOrDefault();
                            tempData.TotalLineItemPrice += item.TotalLineItemPrice.GetValueOrDefault();
                            tempData.DiscountAmount += item.DiscountAmount.GetValueOrDefault();
                            tempData.Tax += item.Tax.GetValueOrDefault();
                        }
                        else
                        {
                            //If there is no record in the data object then add a new record.
                            DataByHour.Add(new viewDashboardByHourViewModel(item));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After a failure the list can be left partly filled. The flag below is still
                // cleared.
                EntityServices.Services.LoggingService.Instance.LogException(ex, POS2_5.GlobalPM.Instance.ExCoreInfo, false);
            }

            QueryByHourInProgress = false;
        }
        #endregion

        #region Dashboard Daily
        /// <summary>
        /// After a run that succeeds, this holds eight rows, for today and the seven days before
        /// it, with today first.
        /// </summary>
        public static List<viewProductSalesByDateViewModel> DataDaily = new List<viewProductSalesByDateViewModel>();
        public static bool QueryDailyInProgress { get; set; } = false;
        /// <summary>
        /// These summary values cover today's rows only, not the whole week.
        /// </summary>
        public static decimal DailyTotalSales = 0;
        public static int DailySaleCount = 0;
        public static decimal DailyAvgSale = 0;
        public static int DailyQtySold = 0;
        public static decimal DailyUomQty = 0;
        public static void GetDailyData()
        {
            try
            {
                //Clear list for repopulation
                DataDaily.Clear();

                //Pull records for the last week for the location group.
                using (viewDashboardDailyStatsService entityService = new viewDashboardDailyStatsService())
                {
                    //Create a search criteria object to pass to the service
                    var searchCriteria = new EntityServices.DTO.viewDashboardDailyStatsSearchDTO(GlobalPM.Instance.CompanyCode)
                    {
                        InvGroupId = GlobalPM.Instance.InvGroupId,
                        EndDate_begin = DateTime.Today.AddDays(-7),
                        EndDate = DateTime.Today.AddDays(1),
                    };

                    //Populate the entity list with the search results
                    var entityData = entityService.SearchBy(GlobalPM.Instance.PersistenceManager, searchCriteria, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    // Groups are keyed by EndDate. The descending order does not change the
                    // result, because each group is matched to its placeholder by key.
                    var groupedResults = entityData.OrderByDescending(o => o.EndDate).GroupBy(g => g.EndDate);
                    // EndDate is compared with a "yyyy-MM-dd" string, so rows match today only
                    // when their EndDate text is in exactly that format.
                    var tempTodaySaleData = entityData.Where(w => w.EndDate.Equals(DateTime.Today.ToString("yyyy-MM-dd"))).ToList();


                    //Set sales information
                    DailyTotalSales = tempTodaySaleData != null ? tempTodaySaleData.Sum(s => s.SumTotalLineItemPrice.GetValueOrDefault()) : 0;
                    DailySaleCount = tempTodaySaleData != null ? tempTodaySaleData.Sum(s => s.TransactionCount.GetValueOrDefault()) : 0;
                    // The check guards against dividing by zero. For example, sales of 250.00
                    // across 4 transactions give an average of 62.50.
                    DailyAvgSale = DailySaleCount > 0 ? DailyTotalSales / DailySaleCount : 0;
                    DailyQtySold = tempTodaySaleData != null ? tempTodaySaleData.Sum(s => s.QuantitySold.GetValueOrDefault()) : 0;
                    DailyUomQty = tempTodaySaleData != null ? tempTodaySaleData.Sum(s => s.UOMQty.GetValueOrDefault()) : 0;

                    //Create empty data placeholders.
                    for (int i = 0; i > -8; i--)
                    {
                        var sDate = DateTime.Today.AddDays(i);
                        var sDateString = sDate.ToString("yyyy-MM-dd");
                        // The date string uses the same "yyyy-MM-dd" format, so the placeholders
                        // can be matched against the query's EndDate values.
                        var newModel = new viewProductSalesByDateViewModel(GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId, sDateString, GlobalPM.Instance.WorkstationName);
                        DataDaily.Add(newModel);
                    }

                    foreach (var item in groupedResults)
                    {
                        // All items in a group share the same EndDate, and a group is never empty,
                        // so the first item is enough to find the key.
                        var firstItemFromGroup = item.FirstOrDefault();

                        //Check if there is an existing EndDate entry in the dashboard data object...
                        var tempData = DataDaily.FirstOrDefault(f => f.EndDate.Equals(firstItemFromGroup.EndDate));

                        // Groups whose date has no placeholder are dropped. Values are assigned
                        // here, not added, because each group is already summed, and UOMQty is not
                        // filled in per day.
                        if (tempData != null)
                        {
                            tempData.SumTotalLineItemPrice = item.Sum(s => s.SumTotalLineItemPrice.GetValueOrDefault());
                            tempData.TransactionCount = item.Sum(s => s.TransactionCount.GetValueOrDefault());
                            tempData.QuantitySold = item.Sum(s => s.QuantitySold.GetValueOrDefault());
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // As with the hourly data, a failure can leave DataDaily partly built and the
                // summary fields holding whatever values were set before the error.
                EntityServices.Services.LoggingService.Instance.LogException(ex, POS2_5.GlobalPM.Instance.ExCoreInfo, false);
            }

            QueryDailyInProgress = false;
        }
        #endregion

        #region Dashboard Sales Comparison
        /// <summary>
        /// After a run that succeeds, this holds five rows in a fixed order: Today, Yesterday, MTD,
        /// QTD and YTD. Each row pairs the current total with last year's total.
        /// </summary>
        public static List<procDashboardSalesCompData> DataSalesComp = new List<procDashboardSalesCompData>();
        public static Boolean QuerySalesCompInProgress = false;
        /// <summary>
        /// The seven queries run one after another and share a single criteria object. All rows are
        /// added only after every query returns, so a failed query leaves the list empty.
        /// </summary>
        public static void GetSalesCompData()
        {
            try
            {
                DataSalesComp.Clear();

                //Pull the comparison records for the location group.
                using (procDashboardSalesCompService entityService = new procDashboardSalesCompService())
                {
                    //Create a search criteria object to pass to the service
                    var searchCriteria = new EntityServices.DTO.procDashboardSalesCompSearchDTO(GlobalPM.Instance.InvGroupId);

                    //Populate the entity list with the search results
                    var entityTodayData = entityService.SearchBy_Today(GlobalPM.Instance.PersistenceManager, searchCriteria, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    // Month, quarter and year each use two calls, one for the current period and
                    // one for the same period last year.
                    var entityMtdData = entityService.SearchBy_Mtd(GlobalPM.Instance.PersistenceManager, searchCriteria, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    var entityMtdDataLy = entityService.SearchBy_MtdLY(GlobalPM.Instance.PersistenceManager, searchCriteria, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    var entityQtdData = entityService.SearchBy_Qtd(GlobalPM.Instance.PersistenceManager, searchCriteria, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    var entityQtdDataLy = entityService.SearchBy_QtdLY(GlobalPM.Instance.PersistenceManager, searchCriteria, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    var entityYtdData = entityService.SearchBy_Ytd(GlobalPM.Instance.PersistenceManager, searchCriteria, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    var entityYtdDataLy = entityService.SearchBy_YtdLY(GlobalPM.Instance.PersistenceManager, searchCriteria, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    //Populate local data object
                    DataSalesComp.Add(new procDashboardSalesCompData("Today", entityTodayData.Sum(s => s.TotalToday.GetValueOrDefault()), entityTodayData.Sum(s => s.TotalTodayLy.GetValueOrDefault())));
                    // Yesterday's figures come from the Today result set, read from its TotalYest
                    // and TotalYestLy columns.
                    DataSalesComp.Add(new procDashboardSalesCompData("Yesterday", entityTodayData.Sum(s => s.TotalYest.GetValueOrDefault()), entityTodayData.Sum(s => s.TotalYestLy.GetValueOrDefault())));
                    DataSalesComp.Add(new procDashboardSalesCompData("MTD", entityMtdData.Sum(s => s.TotalMtd.GetValueOrDefault()), entityMtdDataLy.Sum(s => s.TotalMtdLy.GetValueOrDefault())));
                    DataSalesComp.Add(new procDashboardSalesCompData("QTD", entityQtdData.Sum(s => s.TotalQtd.GetValueOrDefault()), entityQtdDataLy.Sum(s => s.TotalQtdLy.GetValueOrDefault())));
                    DataSalesComp.Add(new procDashboardSalesCompData("YTD", entityYtdData.Sum(s => s.TotalYtd.GetValueOrDefault()), entityYtdDataLy.Sum(s => s.TotalYtdLy.GetValueOrDefault())));
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, POS2_5.GlobalPM.Instance.ExCoreInfo, false);
            }
            finally
            {
                // Because this is in finally, the flag is cleared even if logging the exception
                // throws.
                QuerySalesCompInProgress = false;
            }

        }
        #endregion
    }
}
