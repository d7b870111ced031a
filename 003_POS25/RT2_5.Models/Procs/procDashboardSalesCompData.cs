namespace RT2_5.Models
{
    /// <summary>One period of the dashboard's sales comparison: this year's total against the same period last year.</summary>
    public class procDashboardSalesCompData
    {
        public procDashboardSalesCompData(string period, decimal total, decimal totalLastYear)
        {
            Period = period;
            Total = total;
            TotalLastYear = totalLastYear;
        }

        public string Period { get; set; }

        public decimal Total { get; set; }

        public decimal TotalLastYear { get; set; }
    }
}
