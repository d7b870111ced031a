/*
 * Turns sold transaction lines into grouped report rows. FetchData runs on the base form's
 * background worker and reads one ProductSalesReportRow per line, from SoldLines or, after
 * SetOpenSalesOrder, from OpenSalesOrderLines. It groups those lines by the properties that
 * Groupings maps the report name to, and sums each group into a new row. The constructor resolves
 * that property list once into _groupBy, and the same list names the grid's first columns, builds
 * the group key, fills each result row's group columns and orders the rows, unless Largest ranks
 * the report by a total instead. ProductSalesReportRow serves both as one line and as one group,
 * and Margin and AveragePerTransaction are derived from its sums.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EntityServices.DTO;
using EntityServices.Models;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

namespace POS2_5.Reporting.Forms
{
    /// <summary>
    /// The store's sold lines in the date range, grouped as the report name says (by item, department, hour, employee,
    /// customer ...), each group with its totals; SetOpenSalesOrder takes the open sales orders' lines instead, whatever
    /// their date.
    /// </summary>
    public class ProductSalesReportsForm : ReportGridForm
    {
        /// <summary>The columns of ProductSalesReportRow that each report groups its lines by, in the order shown.</summary>
        private static readonly Dictionary<string, string> Groupings = new Dictionary<string, string>
        {
            { "rpt_SalesByItemPOS", "Sku,SkuExtended,Description" },
            { "rpt_SalesByCategoryPOS", "Category" },
            { "rpt_SalesByDepartmentPOS", "Department" },
            { "rpt_TopSellersPOS", "Sku,SkuExtended,Description" },
            { "rpt_HourlyUnitsSoldPOS", "Hour" },
            { "rpt_CustomerSalesPOS", "Customer" },
            { "rpt_AvgPerTransactionPOS", "Date" },
            { "rpt_OpenSalesOrdersPOS", "TransactionNumber,Date,Customer,Sku,SkuExtended,Description" },
            { "rpt_SalesOrderJobCostPOS", "TransactionNumber,Customer" },
            { "rpt_EmployeeSalesPOS", "Employee" },
            { "rpt_ItemSalesByEmployeePOS", "Employee,Sku,SkuExtended,Description" },
            { "rpt_CustMarketingStores_POS", "Store,Customer,Phone,Email" },
            { "rpt_ItemSalesByCustomer_POS", "Customer,Sku,SkuExtended,Description" },
            { "rpt_CustMarketingBrand_POS", "Brand,Customer,Phone,Email" },
            { "rpt_CustMarketingCustomer_POS", "Customer,Phone,Email" },
            { "rpt_CustomerItemSales_POS", "Sku,SkuExtended,Description,Customer" },
            { "rpt_CustomerHistorySummary_POS", "Customer,TransactionNumber,Date" },
            { "rpt_CustomerHistoryDetail_POS", "Customer,TransactionNumber,Date,Sku,SkuExtended,Description" },
            { "rpt_CustomerMarketingData_POS", "Customer,Phone,Email" },
            { "rpt_CustomerMarketingByDepartment_POS", "Department,Customer,Phone,Email" },
            { "rpt_CustomerMarketingByCategory_POS", "Category,Customer,Phone,Email" },
            { "rpt_CustMarketingSubCat_POS", "SubCategory,Customer,Phone,Email" },
            { "rpt_CustMarketingVendor_POS", "PrimaryVendor,Customer,Phone,Email" },
            { "rpt_CustMarketingStoreCredit_POS", "Customer,Phone,Email,StoreCredit" },
            { "rpt_CustMarketingState_POS", "State,Customer,Phone,Email" },
            { "rpt_CustMarketingCity_POS", "City,Customer,Phone,Email" },
            { "rpt_CustMarketingZip_POS", "Zip,Customer,Phone,Email" },
        };

        /// <summary>Reports listed from the largest of this total down, instead of in the order of their groups.</summary>
        private static readonly Dictionary<string, Func<ProductSalesReportRow, decimal>> Largest = new Dictionary<string, Func<ProductSalesReportRow, decimal>>
        {
            { "rpt_TopSellersPOS", r => r.Quantity },
            { "rpt_CustomerMarketingData_POS", r => r.Total },
        };

        /// <summary>
        /// These total columns follow the grouping columns in every report. Each name is a
        /// ProductSalesReportRow property, so the grid binds them by field name.
        /// </summary>
        private const string Totals = "Transactions,Quantity,Total,Cost,Margin,AveragePerTransaction,LastSale";
        /// <summary>
        /// The store whose lines are read. It is fixed at construction, so every refresh reads the
        /// same store.
        /// </summary>
        private readonly long _invGroupId;
        /// <summary>
        /// The grouping properties, in the order Groupings lists them. They build the group key,
        /// are copied onto each result row and order the rows.
        /// </summary>
        private readonly PropertyInfo[] _groupBy;
        /// <summary>
        /// Set only by SetOpenSalesOrder. It makes FetchData read open sales order lines instead of
        /// the dated sold lines.
        /// </summary>
        private bool _openSalesOrders;

        /// <summary>
        /// Uses the global persistence manager and the current store, with no config properties.
        /// </summary>
        public ProductSalesReportsForm(string reportName) : this(GlobalPM.Instance.PersistenceManager, reportName, null, GlobalPM.Instance.InvGroupId)
        {
        }

        /// <summary>
        /// The grid columns are the grouping names followed by Totals. For "rpt_HourlyUnitsSoldPOS"
        /// they are Hour, Transactions, Quantity, Total, Cost, Margin, AveragePerTransaction and
        /// LastSale.
        /// </summary>
        public ProductSalesReportsForm(PersistenceManager pm, string reportName, ReportConfigProperties configProperties, long invGroupId)
            : base(reportName, "Product Sales Report", true, (Grouping(reportName) + "," + Totals).Split(','))
        {
            _invGroupId = invGroupId;
            // GetProperty resolves each name once here, so each refresh reuses the PropertyInfo
            // objects instead of looking names up per line.
            _groupBy = Grouping(reportName).Split(',').Select(c => typeof(ProductSalesReportRow).GetProperty(c)).ToArray();
            var date = gvReport.Columns.ColumnByFieldName("Date");
            // Only reports that group by Date have this column, so the lookup is null for all the
            // others.
            if (date != null)
            {
                date.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                // "d" is the short date pattern, which shows the day without the time.
                date.DisplayFormat.FormatString = "d";
            }
        }

        private static string Grouping(string reportName)
        {
            // A null or unknown report name falls back to the by-item grouping (Sku, SkuExtended,
            // Description) instead of failing.
            return Groupings.TryGetValue(reportName ?? string.Empty, out string grouping) ? grouping : Groupings["rpt_SalesByItemPOS"];
        }

        /// <summary>
        /// Call this before Refresh Data. The grouping still comes from the report name given to
        /// the constructor.
        /// </summary>
        public void SetOpenSalesOrder()
        {
            _openSalesOrders = true;
            Text = "Open Sales Orders";
        }

        protected override IList FetchData()
        {
            // Open sales orders carry no date filter, so in that mode the date range is ignored.
            var lines = _openSalesOrders ? OpenSalesOrderLines() : SoldLines();
            // The key joins the grouping values with tabs, so Sku "A1", SkuExtended "A1-2" and
            // Description "Hat" give "A1\tA1-2\tHat". A null value joins as an empty string, so
            // null and "" fall into one group.
            var rows = lines.GroupBy(l => string.Join("\t", _groupBy.Select(p => p.GetValue(l)))).Select(g =>
            {
                // Transactions counts distinct TransactionId values, so three lines from one
                // ticket count once. LastSale keeps the latest sale time in the group. Every other
                // non-grouping field stays at its default.
                var row = new ProductSalesReportRow
                {
                    Transactions = g.Select(l => l.TransactionId).Distinct().Count(),
                    Quantity = g.Sum(l => l.Quantity),
                    Total = g.Sum(l => l.Total),
                    Cost = g.Sum(l => l.Cost),
                    LastSale = g.Max(l => l.LastSale)
                };
                // Every line in a group shares these values, because the key is built from them.
                // Copying them from the first line is therefore enough to label the group row.
                foreach (var p in _groupBy)
                    p.SetValue(row, p.GetValue(g.First()));
                return row;
            });
            // Reports listed in Largest are ranked by that total, largest first, and their group
            // order is ignored.
            if (Largest.TryGetValue(_reportName ?? string.Empty, out var largest))
                return rows.OrderByDescending(largest).ToList();
            // Rows are compared column by column in grouping order, and the first unequal column
            // decides. For Employee then Sku, rows sort by Employee and, within one employee, by
            // Sku. FirstOrDefault yields 0 when every column is equal.
            return rows.OrderBy(r => _groupBy.Select(p => p.GetValue(r)).ToArray(),
                Comparer<object[]>.Create((a, b) => a.Zip(b, Comparer.Default.Compare).FirstOrDefault(c => c != 0))).ToList();
        }

        /// <summary>The store's completed, unvoided sold lines in the date range.</summary>
        private List<ProductSalesReportRow> SoldLines()
        {
            // The service is disposed when the list has been built. ToList inside the using block
            // makes sure the rows are read before that.
            using (var service = new viewProductSalesService())
            {
                // The date range comes from the base form's date widget, for the chosen store and
                // the current company.
                var dto = new viewProductSalesSearchDTO { CompanyCode = GlobalPM.Instance.CompanyCode, InvGroupId = _invGroupId, StartDate = StartDate, EndDate = EndDate };
                // Date keeps only the day of the sale and Hour its hour from 0 to 23. Cost is
                // extended by the sold quantity, so a unit cost of 4 on 3 units gives 12.
                return service.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel)
                    .Select(l => new ProductSalesReportRow
                    {
                        Store = l.StoreName, Employee = l.EmpUsername, Customer = l.CustFullName, Phone = l.CustPhone, Email = l.CustEmail,
                        StoreCredit = l.CustomerStoreCredit, State = l.CustState, City = l.CustCity, Zip = l.CustZip, Department = l.Department,
                        Category = l.Category, SubCategory = l.SubCategory, Brand = l.Brand, PrimaryVendor = l.PrimaryVendor, Sku = l.Sku,
                        SkuExtended = l.SkuExtended, Description = l.Description, TransactionId = l.TransactionId, TransactionNumber = l.TransactionNumber,
                        Date = l.EndDate.Date, Hour = l.EndDate.Hour, LastSale = l.EndDate, Quantity = l.SoldQty, Total = l.TotalLineItemPrice,
                        Cost = l.Cost * l.SoldQty
                    }).ToList();
            }
        }

        /// <summary>The lines of the store's sales orders that are not complete.</summary>
        private List<ProductSalesReportRow> OpenSalesOrderLines()
        {
            // The filters select lines of this store, not voided, of the sales order type, whose
            // status is anything but "Complete". No date clause is added.
            var query = new RdbQuery(typeof(viewTransactionFullDetail));
            query.AddClause(viewTransactionFullDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, _invGroupId);
            query.AddClause(viewTransactionFullDetailDataRow.IsVoidedEntityColumn, EntityQueryOp.EQ, false);
            query.AddClause(viewTransactionFullDetailDataRow.TransactionTypeIdEntityColumn, EntityQueryOp.EQ, (long)POS2_5.Enums.POS_TransactionTypeEnums.SalesOrder);
            query.AddClause(viewTransactionFullDetailDataRow.TransactionStatusEntityColumn, EntityQueryOp.NE, "Complete");
            // Only the fields set here are filled. Fields such as Store, Email, Category or Sku
            // stay null, so grouping on them puts all such lines into one group.
            return Query<viewTransactionFullDetail>(query).Select(l => new ProductSalesReportRow
            {
                Employee = l.CashierUserName, Customer = l.CustomerFirstName, Phone = l.CustomerPhone, Department = l.Department,
                TransactionId = l.TransactionId, TransactionNumber = l.TransactionNumber, Date = l.StartDate.Date, LastSale = l.StartDate,
                Quantity = l.Quantity, Total = l.TotalLineItemPrice, Cost = l.Cost * l.Quantity
            }).ToList();
        }
    }

    /// <summary>A group of sold lines: what they have in common, as far as the report groups them, and their totals.</summary>
    public class ProductSalesReportRow
    {
        public string Store { get; set; }
        public string Employee { get; set; }
        public string Customer { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public decimal StoreCredit { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string Department { get; set; }
        public string Category { get; set; }
        public string SubCategory { get; set; }
        public string Brand { get; set; }
        public string PrimaryVendor { get; set; }
        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public string Description { get; set; }
        public long TransactionId { get; set; }
        public string TransactionNumber { get; set; }
        /// <summary>
        /// Day only, so all lines of one day share one Date group.
        /// </summary>
        public DateTime Date { get; set; }
        public int Hour { get; set; }
        public int Transactions { get; set; }
        public decimal Quantity { get; set; }
        public decimal Total { get; set; }
        /// <summary>
        /// Line cost extended by quantity. For a group it is the sum of its lines.
        /// </summary>
        public decimal Cost { get; set; }
        /// <summary>
        /// Derived from the sums rather than summed itself: a group with Total 120 and Cost 75
        /// shows a margin of 45.
        /// </summary>
        public decimal Margin => Total - Cost;
        /// <summary>
        /// Zero transactions gives 0 instead of dividing. Otherwise the result is rounded to cents:
        /// a Total of 100 over 3 transactions gives 33.33. Single line rows never set Transactions,
        /// so their average stays 0.
        /// </summary>
        public decimal AveragePerTransaction => Transactions == 0 ? 0 : Math.Round(Total / Transactions, 2);
        public DateTime LastSale { get; set; }
    }
}
