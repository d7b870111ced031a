/*
 * Builds today's sales breakdown for the dashboard. GetData queries rows for DateTime.Today and
 * the current inventory group, groups them by department, and groups each department by category.
 * Both levels are ordered by descending summed line-item price, and each department gets its share
 * of the grand total. The result is built in a local list and published to the static DataList
 * only at the end. QueryInProgress is cleared last, after success or a logged failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EntityServices.DTO;
using EntityServices.Services;

using RT2_5.Models;

using POS2_5.DashboardClasses;

namespace POS2_5.BackgroundDataHandlers
{
    public static class DashboardDataByDeptHandler
    {
        public static List<DashboardByDeptData> DataList = new List<DashboardByDeptData>();

        public static bool QueryInProgress = false;

        public static void GetData()
        {
            if (DataList == null)
            {
                DataList = new List<DashboardByDeptData>();
            }

            // This empties the list object that any reader already holds; DataList is later
            // replaced rather than refilled, so that cleared object stays empty.
            DataList.Clear();

            List<DashboardByDeptData> tempList = new List<DashboardByDeptData>();

            try
            {
                using (viewDashboardByDeptService svc = new viewDashboardByDeptService())
                {
                    viewDashboardByDeptSearchDTO passThruProps = new viewDashboardByDeptSearchDTO()
                    {
                        SaleDate = DateTime.Today,
                        InvGroupId = GlobalPM.Instance.InvGroupId
                    };

                    var entityData = svc.SearchBy(GlobalPM.Instance.PersistenceManager,
                                                       passThruProps,
                                                       LoggingService.Instance,
                                                       GlobalPM.Instance.GetQueryStrategy(),
                                                       GlobalPM.Instance.LoggingLevel);

                    // Null line totals count as zero through GetValueOrDefault. Example: Paint
                    // rows of 10 and 5 sum to 15 and sort above Tools with a single row of 12.
                    var depts = from g in entityData
                                group g by g.DepartmentName into o
                                orderby o.Sum(s => s.TotalLineItemPrice.GetValueOrDefault()) descending
                                select o;

                    int i = 0;
                    int n = depts.Count();

                    foreach (var d in depts)
                    {
                        DashboardByDeptData newDbDeptValue = new DashboardByDeptData(key: d.Key,
                                                                                     totalSales: d.Sum(s => s.TotalLineItemPrice.GetValueOrDefault()));

                        var cats = from g in d.ToList()
                                   group g by g.CategoryName into o
                                   orderby o.Sum(s => s.TotalLineItemPrice.GetValueOrDefault()) descending
                                   select o;

                        foreach (var c in cats)
                        {
                            DashboardByCatgData newCatgValue = new DashboardByCatgData(key: c.Key,
                                                                                       totalSales: c.Sum(s => s.TotalLineItemPrice.GetValueOrDefault()));

                            newDbDeptValue.CategoryData.Add(newCatgValue);
                        }

                        tempList.Add(newDbDeptValue);

                        i++;

                        if (i >= n)
                        {
                            break;
                        }
                    }

                    // Example: departments totalling 15 and 5 give a whole of 20, so PercOfWhole
                    // becomes 0.75 and 0.25, fractions rather than percents. When the whole is
                    // zero, the shares are left untouched, which avoids a divide by zero.
                    decimal wholeValue = tempList.Sum(s => s.TotalSales);

                    if (wholeValue != decimal.Zero)
                    {
                        foreach(var t in tempList)
                        {
                            t.PercOfWhole = t.TotalSales / wholeValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            // After an exception, tempList holds only the departments added before the failure,
            // and that partial or empty list is what gets published.
            DataList = tempList;
            QueryInProgress = false;
        }
    }
}
