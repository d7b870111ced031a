/*
 * Loads today's dashboard figures for the company and inventory group held by GlobalPM.Instance
 * into bindable collections and totals. The query methods run independently: each filters by
 * company and inventory group with a window from today's midnight to the next (the
 * stored-procedure ones also pass status "Complete"), runs a service query through the shared
 * persistence manager, logs the row count, and rewrites one collection or total. Top sets the row
 * cap for the three top-N queries. Failures are logged and swallowed, so a property can be left
 * empty, partly filled or holding earlier values.
 */
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace POS2_5.ViewModels
{
    public class DashboardViewModel : BaseViewModel
    {
        private ObservableCollection<DepartmentSalesViewModel> _departments;
        private ObservableCollection<SalesByEmployeeViewModel> _employeeSales;

        private decimal _totalSales;
        private decimal _top;
        private int _margin;
        private int _totalNumberOfReceipts;
        private decimal _averageMarginPercent;
        private decimal _totalSalesWithoutTax;
        private decimal _sumOfCosts;
        private decimal _averageSalesReceipt;
        private decimal _averagePriceOfItems;
        private int _averageItemsPerReceipt;
        private ObservableCollection<StoreSalesByHourViewModel> _salesByHour;
        private ObservableCollection<GeneralLookupViewModel> _chartTypes;
        private ObservableCollection<GeneralLookupViewModel> _chartAppearences;
        private ObservableCollection<StoreProductQuantitiesViewModel> _storeQuantites;
        private ObservableCollection<StoreTopProductSalesViewModel> _storeProductSales;
        private ObservableCollection<TimecardLaborViewModel> _timecardLabor;
        private decimal _todaysLaborCosts;

        /// <summary>
        /// Creates every collection except ChartTypes up front so the Get methods can Clear and Add
        /// without null checks; GetChartTypes creates ChartTypes itself. Top starts at 10, so top-N
        /// queries ask for ten rows until it is changed.
        /// </summary>
        public DashboardViewModel()
        {
            DepartmentSales = new ObservableCollection<DepartmentSalesViewModel>();
            EmployeeSales = new ObservableCollection<SalesByEmployeeViewModel>();
            SalesByHour = new ObservableCollection<StoreSalesByHourViewModel>();
            ChartAppearences = new ObservableCollection<GeneralLookupViewModel>();
            StoreQuantites = new ObservableCollection<StoreProductQuantitiesViewModel>();
            StoreProductSales = new ObservableCollection<StoreTopProductSalesViewModel>();
            TimeCardLabor = new ObservableCollection<TimecardLaborViewModel>();

            Top = 10;
            GetChartTypes();
        }

        /// <summary>
        /// Collection setters notify only when a whole collection is replaced; the Get methods fill
        /// the existing instances in place and rely on the collections' own change events instead.
        /// </summary>
        public ObservableCollection<DepartmentSalesViewModel> DepartmentSales
        {
            get { return _departments; }
            set
            {
                _departments = value;
                NotifyPropertyChanged("DepartmentSales");
            }
        }

        public ObservableCollection<SalesByEmployeeViewModel> EmployeeSales
        {
            get { return _employeeSales; }
            set
            {
                _employeeSales = value;
                NotifyPropertyChanged("EmployeeSales");
            }
        }

        public ObservableCollection<StoreSalesByHourViewModel> SalesByHour
        {
            get { return _salesByHour; }
            set
            {
                _salesByHour = value;
                NotifyPropertyChanged("SalesByHour");
            }
        }

        public ObservableCollection<GeneralLookupViewModel> ChartTypes
        {
            get { return _chartTypes; }
            set
            {
                _chartTypes = value;
                NotifyPropertyChanged("ChartTypes");
            }
        }

        public ObservableCollection<GeneralLookupViewModel> ChartAppearences
        {
            get { return _chartAppearences; }
            set
            {
                _chartAppearences = value;
                NotifyPropertyChanged("ChartAppearences");
            }
        }

        public ObservableCollection<StoreProductQuantitiesViewModel> StoreQuantites
        {
            get { return _storeQuantites; }
            set
            {
                _storeQuantites = value;
                NotifyPropertyChanged("StoreQuantites");
            }
        }

        public ObservableCollection<StoreTopProductSalesViewModel> StoreProductSales
        {
            get { return _storeProductSales; }
            set
            {
                _storeProductSales = value;
                NotifyPropertyChanged("StoreProductSales");
            }
        }

        public ObservableCollection<TimecardLaborViewModel> TimeCardLabor
        {
            get { return _timecardLabor; }
            set
            {
                _timecardLabor = value;
                NotifyPropertyChanged("TimeCardLabor");
            }
        }
        /// <summary>
        /// Each scalar setter raises its notification on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public decimal TotalSales { get { return _totalSales; } set { _totalSales = value; NotifyPropertyChanged("TotalSales"); } }
        public decimal TodaysLaborCosts { get { return _todaysLaborCosts; } set { _todaysLaborCosts = value; NotifyPropertyChanged("TodaysLaborCosts"); } }
        public int AverageItemsPerReceipt { get { return _averageItemsPerReceipt; } set { _averageItemsPerReceipt = value; NotifyPropertyChanged("AverageItemsPerReceipt"); } }
        public decimal AveragePriceOfItems { get { return _averagePriceOfItems; } set { _averagePriceOfItems = value; NotifyPropertyChanged("AveragePriceOfItems"); } }
        public decimal AverageSalesReceipt { get { return _averageSalesReceipt; } set { _averageSalesReceipt = value; NotifyPropertyChanged("AverageSalesReceipt"); } }
        public decimal SumOfCosts { get { return _sumOfCosts; } set { _sumOfCosts = value; NotifyPropertyChanged("SumOfCosts"); } }
        public decimal TotalSalesWithoutTax { get { return _totalSalesWithoutTax; } set { _totalSalesWithoutTax = value; NotifyPropertyChanged("TotalSalesWithoutTax"); } }
        public decimal AverageMarginPercent { get { return _averageMarginPercent; } set { _averageMarginPercent = value; NotifyPropertyChanged("AverageMarginPercent"); } }
        public int TotalNumberOfReceipts { get { return _totalNumberOfReceipts; } set { _totalNumberOfReceipts = value; NotifyPropertyChanged("TotalNumberOfReceipts"); } }
        public int Margin { get { return _margin; } set { _margin = value; NotifyPropertyChanged("Margin"); } }
        /// <summary>
        /// Top is a decimal, but every top-N query converts it to an int before passing it, so only
        /// a whole number reaches the procedure.
        /// </summary>
        public decimal Top { get { return _top; } set { _top = value; NotifyPropertyChanged("Top"); } }

        /// <summary>
        /// Rebuilds SalesByHour from today's hourly results, inserting extra rows built from the
        /// inventory group and the result's date, with no result entity, when a result's hour runs
        /// ahead of its position in the list.
        /// </summary>
        internal void GetSalesByHour()
        {
            try
            {
                // Cleared before the query, so a failure leaves the collection empty or partly
                // rebuilt rather than holding earlier rows.
                SalesByHour.Clear();
                // Read once so the filler rows and the result rows share one group id and display
                // name.
                InvGroup invGroup = GlobalPM.Instance.InvGroup;
                using (var srvc = new procStoreSalesByHourService())
                {
                    procStoreSalesByHourSearchDTO criteria = new procStoreSalesByHourSearchDTO(GlobalPM.Instance.CompanyCode, invGroup.InvGroupId, "Complete", DateTime.Today, DateTime.Today.AddDays(1));
                    var entityResults = srvc.SearchBy(GlobalPM.Instance.PersistenceManager, criteria, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel).ToList();

                    string log = $"procStoreSalesByHour Params:{Environment.NewLine}CompanyCode:{criteria.CompanyCode}" +
                        $"{Environment.NewLine}InvGroupId:{criteria.InvGroupId}{Environment.NewLine}Status:{criteria.TransactionStatus}{Environment.NewLine}StartDate{criteria.StartDate}" +
                        $"{Environment.NewLine}EndDate{criteria.EndDate}";
                    LoggingService.Instance.LogInfo(log, GlobalPM.Instance.LoggingLevel);

                    LoggingService.Instance.LogInfo(string.Format("procStoreSalesByHour results:{0}", entityResults?.Count()), GlobalPM.Instance.LoggingLevel);

                    // Supplies the hour argument for filler rows; it advances on every Add and
                    // once more when a gap is measured from an empty collection.
                    int salesHour = 0;
                    for (int i = 0; i < entityResults.Count; i++)
                    {
                        procStoreSalesByHour entity = entityResults[i];

                        // SaleHour is nullable, so a null hour fails this lifted comparison and
                        // takes the plain Add in the else branch; inside this branch it is
                        // non-null, which int.Parse needs.
                        if (entity.SaleHour > i)
                        {
                            // A last row whose Hour is 0 is treated the same as an empty
                            // collection, falling back to the counter.
                            var lastItemInCollectionHour = SalesByHour.LastOrDefault()?.Hour ?? 0;
                            var fillDifference = 0;
                            if (lastItemInCollectionHour != 0)
                            {
                                // Gap from the last row's hour: if the last row's Hour is 9 and
                                // this result's hour is 12, the gap is 3 and two filler rows
                                // follow.
                                fillDifference = int.Parse(entity.SaleHour?.ToString()) - lastItemInCollectionHour;
                            }
                            else
                            {
                                // Post-increment uses the counter before advancing it: a first
                                // result at hour 9 with the counter at 0 gives a gap of 9 and
                                // leaves the counter at 1.
                                fillDifference = int.Parse(entity.SaleHour?.ToString()) - salesHour++;
                            }

                            // Starting j at 1 adds one fewer row than the gap, since the result
                            // row itself closes it; for a gap of 9 from a counter of 1, filler
                            // rows get hours 1 through 8 and the counter ends at 9.
                            for (int j = 1; j < fillDifference; j++)
                            {
                                SalesByHour.Add(new StoreSalesByHourViewModel(invGroup.InvGroupId, invGroup.DisplayName, entity.SaleYear.GetValueOrDefault(), entity.SaleMonth.GetValueOrDefault(), entity.SaleDay.GetValueOrDefault(), salesHour++));
                            }

                            SalesByHour.Add(new StoreSalesByHourViewModel(invGroup.InvGroupId, entity));
                            // The counter advances for each result row as well, not only for
                            // filler rows.
                            salesHour++;
                        }
                        else
                        {
                            // Results at or behind their index, like hours 0, 1, 2 at indexes 0,
                            // 1, 2, are added directly with no filling.
                            SalesByHour.Add(new StoreSalesByHourViewModel(invGroup.InvGroupId, entityResults[i])); salesHour++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the dashboard keeps whatever rows were
                // added before the failure.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

        }

        /// <summary>
        /// Fills ChartTypes with the names of the chart library's view types, leaving out every
        /// name that contains "Polar".
        /// </summary>
        private void GetChartTypes()
        {
            try
            {
                // Enum.GetNames returns names in the order of their underlying values, and the
                // filter keeps that order.
                List<string> types = Enum.GetNames(typeof(DevExpress.XtraCharts.ViewType)).Where(w => !w.Contains("Polar")).ToList();

                ChartTypes = new ObservableCollection<GeneralLookupViewModel>();

                for (int i = 0; i < types.Count; i++)
                {
                    // The id is the position in the filtered list, not the enum's underlying
                    // value, so ids stay consecutive after names are removed.
                    ChartTypes.Add(new GeneralLookupViewModel(i, types[i]));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Appends the control's appearance names with ids from 0; the collection is not cleared
        /// first, so each call adds another full set after any existing rows.
        /// </summary>
        internal void GetChartAppearenceNames(DevExpress.XtraCharts.ChartControl control)
        {
            try
            {
                List<string> appNames = control.GetAppearanceNames().ToList();

                for (int i = 0; i < appNames.Count; i++)
                {
                    ChartAppearences.Add(new GeneralLookupViewModel(i, appNames[i]));
                }

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Replaces EmployeeSales with today's top employees by completed sales, asking for Top
        /// rows.
        /// </summary>
        internal void GetTopEmployeeSales()
        {
            try
            {
                using (var srvc = new procTopEmployeesInInvGroupBySalesService())
                {
                    // Math.Round here rounds halves to even, so a Top of 10.5 asks for 10 rows and
                    // 11.5 asks for 12.
                    procTopEmployeesInInvGroupBySalesSearchDTO criteria = new procTopEmployeesInInvGroupBySalesSearchDTO(GlobalPM.Instance.CompanyCode,
                        GlobalPM.Instance.InvGroupId, DateTime.Today, DateTime.Today.AddDays(1), "Complete", Convert.ToInt32(Math.Round(Top, 0)));

                    var entityReslus = srvc.SearchBy(GlobalPM.Instance.PersistenceManager, criteria, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    LoggingService.Instance.LogInfo(string.Format("procTopEmployeesInInvGroupBySales results:{0}", entityReslus?.Count()), GlobalPM.Instance.LoggingLevel);

                    // Cleared only after the query returns, so a failed query keeps the previous
                    // list on screen.
                    EmployeeSales.Clear();
                    foreach (procTopEmployeesInInvGroupBySales proc in entityReslus?.ToList())
                    {
                        EmployeeSales.Add(new SalesByEmployeeViewModel(proc));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

        }

        /// <summary>
        /// Replaces StoreQuantites with today's top products by quantity sold; unlike the employee
        /// query, Top goes through DecimalTools.Truncate instead of Math.Round.
        /// </summary>
        internal void GetTopProductSalesByQuantity()
        {
            try
            {
                using (var srvc = new procTopStoreProductQuantitiesSoldService())
                {
                    procTopStoreProductQuantitiesSoldSearchDTO criteria = new procTopStoreProductQuantitiesSoldSearchDTO(GlobalPM.Instance.CompanyCode,
                        GlobalPM.Instance.InvGroupId, DateTime.Today, DateTime.Today.AddDays(1), "Complete", Convert.ToInt32(DecimalTools.Truncate(Top, 0)));
                    var entityResults = srvc.SearchBy(GlobalPM.Instance.PersistenceManager, criteria, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    LoggingService.Instance.LogInfo(string.Format("procTopStoreProductQuantitiesSold results:{0}", entityResults?.Count()), GlobalPM.Instance.LoggingLevel);

                    StoreQuantites.Clear();
                    foreach (procTopStoreProductQuantitiesSold proc in entityResults?.ToList())
                    {
                        StoreQuantites.Add(new StoreProductQuantitiesViewModel(proc));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

        }

        /// <summary>
        /// Replaces StoreProductSales with today's top products by sales; this criteria constructor
        /// takes the status before the dates, the reverse of the quantity query's order.
        /// </summary>
        internal void GetTopProductSales()
        {
            try
            {

                using (var srvc = new procStoreTopProductSalesService())
                {
                    procStoreTopProductSalesSearchDTO criteria = new procStoreTopProductSalesSearchDTO(GlobalPM.Instance.CompanyCode,
                            GlobalPM.Instance.InvGroupId, "Complete", DateTime.Today, DateTime.Today.AddDays(1), Convert.ToInt32(DecimalTools.Truncate(Top, 0)));
                    var enitityResults = srvc.SearchBy(GlobalPM.Instance.PersistenceManager, criteria, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    LoggingService.Instance.LogInfo(string.Format("procStoreTopProductSales results:{0}", enitityResults?.Count()), GlobalPM.Instance.LoggingLevel);

                    StoreProductSales.Clear();
                    foreach (procStoreTopProductSales proc in enitityResults?.ToList())
                    {
                        StoreProductSales.Add(new StoreTopProductSalesViewModel(proc));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

        }

        /// <summary>
        /// Sets TotalSales from the first row of today's completed-sales total, or 0 when the query
        /// returns no rows.
        /// </summary>
        internal void GetTotalStoreSales()
        {
            try
            {
                using (var srvc = new procTotalStoreSalesByDateRangeService())
                {
                    procTotalStoreSalesByDateRangeSearchDTO criteria = new procTotalStoreSalesByDateRangeSearchDTO(GlobalPM.Instance.CompanyCode,
                        GlobalPM.Instance.InvGroupId, "Complete", DateTime.Today, DateTime.Today.AddDays(1));
                    var results = srvc.SearchBy(GlobalPM.Instance.PersistenceManager, criteria, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    LoggingService.Instance.LogInfo(string.Format("procTotalStoreSalesByDateRange results:{0}", results?.Count()), GlobalPM.Instance.LoggingLevel);

                    TotalSales = results.FirstOrDefault()?.Total ?? 0;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Rebuilds TimeCardLabor from the time card view for the company and group, then totals
        /// each card's TodaysLaborCost into TodaysLaborCosts.
        /// </summary>
        internal void GetTotalLabor()
        {
            try
            {
                // Cleared before querying; if anything fails, TodaysLaborCosts keeps its earlier
                // value even though the list has been emptied or partly refilled.
                TimeCardLabor.Clear();
                using (var srvc = new viewTimeCardService())
                {
                    RdbQuery rdb = new RdbQuery(typeof(viewTimeCard));
                    rdb.AddClause(viewTimeCard.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    rdb.AddClause(viewTimeCard.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                    // The two clock-out clauses are added last with the Or operator right after
                    // them, so a card closed today or one with no clock-out yet can match.
                    rdb.AddClause(viewTimeCard.ClockOutDateTimeEntityColumn, EntityQueryOp.Between, DateTime.Today, DateTime.Today.AddDays(1));
                    rdb.AddClause(viewTimeCard.ClockOutDateTimeEntityColumn, EntityQueryOp.EQ, null);
                    rdb.AddOperator(EntityBooleanOp.Or);

                    var enityResulys = srvc.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, rdb, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    LoggingService.Instance.LogInfo(string.Format("viewTimeCard results:{0}", enityResulys?.Count()), GlobalPM.Instance.LoggingLevel);

                    foreach (viewTimeCard card in enityResulys?.ToList())
                    {
                        TimeCardLabor.Add(new TimecardLaborViewModel(card));
                    }

                    // Sums over the rebuilt list, so an empty result sets the cost to 0.
                    TodaysLaborCosts = TimeCardLabor.Sum(i => i.TodaysLaborCost);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }
    }
}
