using System.Collections.Generic;

namespace POS2_5.DashboardClasses
{
    /// <summary>
    /// Today's sales of one department, with its categories and its share of the store's total.
    /// </summary>
    public class DashboardByDeptData
    {
        public DashboardByDeptData(string key, decimal totalSales)
        {
            Key = key;
            TotalSales = totalSales;
        }

        public string Key { get; set; }

        public decimal TotalSales { get; set; }

        public decimal PercOfWhole { get; set; }

        public List<DashboardByCatgData> CategoryData { get; } = new List<DashboardByCatgData>();
    }

    public class DashboardByCatgData
    {
        public DashboardByCatgData(string key, decimal totalSales)
        {
            Key = key;
            TotalSales = totalSales;
        }

        public string Key { get; set; }

        public decimal TotalSales { get; set; }
    }
}
