using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting.Preview;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Enums;
using POS2_5.Reporting;
using POS2_5.Reporting.Forms;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class ReportTests
    {
        // A clerk's eight-hour time card of today is listed by the time-card report, run for today
        // from the reports screen, with the clerk, the store and the hours.
        [Fact]
        public void TheTimeCardReportListsTodaysCardWithItsEmployeeAndHours()
        {
            ReportingBaseUserControlV2 reports = OpenReports();
            GlobalPM global = GlobalPM.Instance;
            Employee clerk = EntityTools.GetEmployeeById(global.PersistenceManager, 2, QueryStrategy.Normal);
            Timecard card = Timecard.Create(global.PersistenceManager, clerk, global.InvGroupId, DateTime.Today.AddHours(1), LoggingService.Instance, global.ExCoreInfo);
            card.ClockOutDateTime = card.ClockInDateTime.AddHours(8);
            card.TotalSeconds = (card.ClockOutDateTime.Value - card.ClockInDateTime).TotalSeconds;
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);

            viewTimeCardViewModel listed = Assert.Single(Run<TimeCardReportsForm>(reports, "tileTimeCard", Bound).Cast<viewTimeCardViewModel>());
            Assert.Equal("clerk", listed.UserName);
            Assert.Equal("Main Street Store", listed.StoreName);
            Assert.Equal(card.ClockInDateTime, listed.ClockInDateTime);
            Assert.Equal(8 * 3600d, listed.TotalSeconds);
        }

        // A drawer count saved on the count screen is listed by the drawer count report with its
        // amount, workstation and employee.
        [Fact]
        public void TheDrawerCountReportListsASavedCount()
        {
            ReportingBaseUserControlV2 reports = OpenReports();
            using (CashDrawerCountForm count = new CashDrawerCountForm())
            {
                NumericUpDown[] counts = TestSession.Field<NumericUpDown[]>(count, "_counts");
                counts[0].Value = 1;
                counts[2].Value = 2;
                Click(count, "Open Drawer");
                Assert.Equal(DialogResult.OK, count.DialogResult);
            }

            viewCashDrawerCountViewModel listed = Assert.Single(Run<CashDrawerCountReportsForm>(reports, "tileCashDrawerCount", Bound).Cast<viewCashDrawerCountViewModel>());
            Assert.Equal(140m, listed.DrawerOpenAmount);
            Assert.Equal("POS-01", listed.WorkstationName);
            Assert.Equal("manager", listed.UserName);
        }

        // The manager's reports screen, reached from the main window, with a receipt printer that
        // this machine lacks (what is printed goes to a PDF file).
        private static ReportingBaseUserControlV2 OpenReports()
        {
            POSMain main = EndOfDayTests.LogIn(out Panel dock);
            TestSession.Send(main, POS_ScreenChangeEnums.Reports);
            return dock.Controls.OfType<ReportingBaseUserControlV2>().Single();
        }

        // A completed cash sale of today is listed by the daily sales report with its total; a
        // sale dated tomorrow lies past the report's end date, today.
        [Fact]
        public void TheDailySalesReportListsTodaysCashSale()
        {
            ReportingBaseUserControlV2 reports = OpenReports();
            Transaction sale = EndOfDayTests.CashSale(12.34m);
            GlobalPM global = GlobalPM.Instance;
            EndOfDayTests.CashSale(5m).EndDate = DateTime.Today.AddDays(1).AddHours(12);
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);

            Transaction listed = Assert.Single(Run<DailySalesReportsForm>(reports, "tileDailySales",
                form => (IList)Field<GridControl>(form, "gcReport").DataSource).Cast<Transaction>());
            Assert.Equal(sale.TransactionNumber, listed.TransactionNumber);
            Assert.Equal(12.34m, listed.Total);
        }

        // A till adjustment is listed by the Till Adjusts report with its type and amount; a drawer
        // opened for a sale is not one.
        [Fact]
        public void TheTillAdjustReportListsTheAdjustments()
        {
            ReportingBaseUserControlV2 reports = OpenReports();
            GlobalPM global = GlobalPM.Instance;
            CashDrawerAudit opened = CashDrawerAudit.Create(global.PersistenceManager, global.CompanyCode, LoggingService.Instance, global.LoggingLevel);
            opened.WorkstationId = global.Workstation.WorkstationId;
            opened.EmployeeId = global.Employee.EmployeeId;
            opened.DrawerOpened = true;
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            using (Modern_TillAdjustTypePrompt prompt = new Modern_TillAdjustTypePrompt())
            {
                prompt.Controls[0].Controls.OfType<NumericUpDown>().Single().Value = 10m;
                Click(prompt, Modern_TillAdjustTypePrompt.PaidIn);
                prompt.RecordAdjustment();
            }

            CashDrawerAudit listed = Assert.Single(Run<TillAdjustReportsForm>(reports, "tileTillAdjusts",
                form => (IList)Field<GridControl>(form, "gcReport").DataSource).Cast<CashDrawerAudit>());
            Assert.Equal(Modern_TillAdjustTypePrompt.PaidIn, listed.TillAdjustType);
            Assert.Equal(10m, listed.Amount);
        }

        // The same sold lines, two like small tees, a medium tee and a boot, then a small tee for Riley
        // Brooks: each product sales tile groups them by what its name says, with their totals.
        [Fact]
        public void TheProductSalesReportsGroupTheSoldLinesEachByItsName()
        {
            ReportingBaseUserControlV2 reports = OpenReports();
            Sold(null, 1, 1, 2, 7);
            Transaction riley = Sold(2L, 1);

            ProductSalesReportRow[] departments = Rows(reports, "tileSalesByDepartment");
            Assert.Equal(new[] { "Apparel", "Footwear" }, departments.Select(r => r.Department));
            Assert.Equal(new[] { 2, 1 }, departments.Select(r => r.Transactions));
            Assert.Equal(new[] { 4m, 1m }, departments.Select(r => r.Quantity));
            Assert.Equal(new[] { 40m, 10m }, departments.Select(r => r.Total));
            Assert.Equal(new[] { 16m, -50m }, departments.Select(r => r.Margin));

            ProductSalesReportRow top = Rows(reports, "tileTopSellers").First();
            Assert.Equal("S", top.SkuExtended);
            Assert.Equal(3m, top.Quantity);
            ProductSalesReportRow hour = Assert.Single(Rows(reports, "tileHourlyUnitsSold"));
            Assert.Equal(riley.EndDate.Value.Hour, hour.Hour);
            Assert.Equal(5m, hour.Quantity);
            ProductSalesReportRow employee = Assert.Single(Rows(reports, "tileEmployeeSales"));
            Assert.Equal("manager", employee.Employee);
            Assert.Equal(25m, employee.AveragePerTransaction);

            ProductSalesReportRow[] cities = Rows(reports, "tileCustMarketingCity");
            Assert.Equal(new[] { null, "Springfield" }, cities.Select(r => r.City));
            Assert.Equal("Riley Brooks", cities[1].Customer);
            Assert.Equal("217-555-0122", cities[1].Phone);
            Assert.Equal(10m, cities[1].Total);
            Assert.Equal(new[] { 40m, 10m }, Rows(reports, "tileCustomerHistorySummary").Select(r => r.Total));
        }

        // Sales Order Job Cost totals each open sales order's price against its cost.
        [Fact]
        public void TheJobCostReportTotalsEachOpenSalesOrder()
        {
            ReportingBaseUserControlV2 reports = OpenReports();
            Transaction order = Sold(2L, 1, 7);
            order.TransactionTypeId = (long)POS_TransactionTypeEnums.SalesOrder;
            order.TransactionStatus = "Held";
            Assert.True(GlobalPM.Instance.SaveEntities_NoRejectChanges(LoggingService.Instance, GlobalPM.Instance.LoggingLevel).SaveResult.Ok);

            ProductSalesReportRow job = Assert.Single(Rows(reports, "tileSalesOrderJobCost"));
            Assert.Equal(order.TransactionNumber, job.TransactionNumber);
            Assert.Equal(20m, job.Total);
            Assert.Equal(66m, job.Cost);
        }

        // A completed sale of today, for the customer, of one unit of each product at 10.00, the
        // line costing what the product costs.
        private static Transaction Sold(long? customerCode, params long[] products)
        {
            GlobalPM global = GlobalPM.Instance;
            Transaction sale = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Complete", (int)EntityServices.Enums.TransactionTypeEnums.Sale, string.Empty);
            sale.CustomerCode = customerCode;
            sale.EndDate = DateTime.Now;
            foreach (long product in products)
            {
                TransactionDetail line = TransactionDetail.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, sale.Id);
                line.ProductId = product;
                line.Quantity = 1;
                line.TotalLineItemPrice = 10m;
                line.Cost = product == 7 ? 60m : 6m;
            }

            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            return sale;
        }

        private static ProductSalesReportRow[] Rows(ReportingBaseUserControlV2 reports, string tile)
        {
            return Run<ProductSalesReportsForm>(reports, tile, form => (IList)Field<GridControl>(form, "gcReport").DataSource).Cast<ProductSalesReportRow>().ToArray();
        }

        // A card charged through a processor (its token kept on the charge) is listed by the EPS
        // history report with the fields its pivot reads (the slip's date the tender's); Reprint
        // Selected previews its slip.
        [Fact]
        public void TheEpsHistoryListsAChargedCardAndReprintsItsSlip()
        {
            ReportingBaseUserControlV2 reports = OpenReports();
            Transaction sale = EndOfDayTests.CashSale(10m);
            Card(sale, 16.30m);
            string reprinted = null;

            viewEpsHistoryViewModel listed = Assert.Single(Run<EpsReportsForm>(reports, "tileEpsHistory", form =>
            {
                TestSession.Answer<PrintPreviewFormEx>(slip =>
                {
                    reprinted = slip.Text;
                    slip.Close();
                });
                Click(form, "Reprint Selected");
                return Bound(form);
            }).Cast<viewEpsHistoryViewModel>());
            Assert.Equal(16.30m, listed.Amount);
            Assert.Equal("Visa", listed.CardType);
            Assert.Equal("1111", listed.MaskedCardNumber);
            Assert.Equal(sale.TransactionNumber, listed.TransactionNumber);
            Assert.Equal("manager", listed.UserName);
            Assert.Equal("Main Street Store", listed.StoreName);
            Assert.Equal(DateTime.Today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture), listed.Date);
            Assert.Equal("EpsReceipt40Col", reprinted);
        }

        // The transaction tender report lists every tender taken in the range with the fields its
        // pivot reads; Deposits History lists only the tenders taken on sales orders.
        [Fact]
        public void TheTenderReportListsEachTenderAndDepositsHistoryTheSalesOrders()
        {
            ReportingBaseUserControlV2 reports = OpenReports();
            GlobalPM global = GlobalPM.Instance;
            Transaction sale = EndOfDayTests.CashSale(12.34m);
            Card(sale, 5m);
            Transaction order = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Open", (int)TransactionTypeEnum.SalesOrder, string.Empty);
            ReceiptTender.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, global.Workstation.WorkstationId, global.Employee.EmployeeId,
                order.Id, 1, "CASH", 20m).TenderTimeStamp = DateTime.Now;
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);

            List<viewTransactionTenderViewModel> tenders = Run<TransactionTenderReportsForm>(reports, "tileTransactionTenderReport", Bound)
                .Cast<viewTransactionTenderViewModel>().OrderBy(t => t.Amount).ToList();
            Assert.Equal(new[] { 5m, 12.34m, 20m }, tenders.Select(t => t.Amount));
            Assert.Equal(new[] { "CREDIT CARD", "CASH", "CASH" }, tenders.Select(t => t.TenderType));
            Assert.Equal("Visa", tenders[0].CardType);
            Assert.Equal(sale.TransactionNumber, tenders[1].TransactionNumber);
            Assert.All(tenders, t => Assert.Equal("manager", t.UserName));
            Assert.All(tenders, t => Assert.Equal("POS-01", t.WorkstationName));
            viewTransactionTenderViewModel deposit = Assert.Single(Run<TransactionTenderReportsForm>(reports, "tileDepositsHistory", Bound).Cast<viewTransactionTenderViewModel>());
            Assert.Equal(20m, deposit.Amount);
            Assert.Equal("Sales Order", deposit.TransactionType);
        }

        // The transaction tender report opens on its DEFAULT layout of the seed: a cash sale's tender
        // is shown under its transaction number (rows) and tender type (columns) with its amount.
        [Fact]
        public void TheTenderReportShowsTheSaleOnItsDefaultLayout()
        {
            ReportingBaseUserControlV2 reports = OpenReports();
            Transaction sale = EndOfDayTests.CashSale(12.34m);

            List<string[]> shown = Run<TransactionTenderReportsForm>(reports, "tileTransactionTenderReport", form =>
            {
                DataGridView grid = Field<PivotGridControl>(form, "pivotReportInventory").Controls.OfType<DataGridView>().Single();
                return new[] { grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray() }
                    .Concat(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue.ToString()).ToArray())).ToList();
            }).Cast<string[]>().ToList();
            Assert.Equal(new[] { "Transaction Number", "CASH", "Grand Total" }, shown[0]);
            Assert.Equal(new[] { sale.TransactionNumber, "12.34", "12.34" }, shown[1]);
        }

        // The commission summary totals each employee's commissions of the range, one row each.
        [Fact]
        public void TheCommissionSummaryTotalsEachEmployee()
        {
            ReportingBaseUserControlV2 reports = OpenReports();
            GlobalPM global = GlobalPM.Instance;
            foreach (var commission in new[] { new { Employee = 1L, Amount = 1.5m }, new { Employee = 2L, Amount = 2m }, new { Employee = 1L, Amount = 3.5m } })
            {
                TransactionCommission.Create(global.PersistenceManager, global.CompanyCode, global.Employee.EmployeeId, 1, commission.Amount, 0.1m,
                    commission.Employee, 1m, commission.Amount * 10, LoggingService.Instance, global.LoggingLevel);
            }
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);

            IList rows = Run<CommissionReportsForm>(reports, "tileCommissionSummary", form => (IList)Field<GridControl>(form, "gcReport").DataSource);
            Assert.Equal(new[] { Tuple.Create(1L, 5m), Tuple.Create(2L, 2m) }, rows.Cast<object>().Select(r =>
                Tuple.Create((long)TypeDescriptor.GetProperties(r)["EmployeeId"].GetValue(r), (decimal)TypeDescriptor.GetProperties(r)["CommissionAmount"].GetValue(r))));
        }

        // A card tender on the sale with its charge, as the processor's approval leaves them.
        private static void Card(Transaction sale, decimal amount)
        {
            GlobalPM global = GlobalPM.Instance;
            ReceiptTender tender = ReceiptTender.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, global.Workstation.WorkstationId,
                global.Employee.EmployeeId, sale.Id, 3, "CREDIT CARD", amount);
            tender.TenderTimeStamp = DateTime.Now;
            ReceiptCharge charge = ReceiptCharge.Create(global.PersistenceManager, global.CompanyCode, global.Workstation.WorkstationId, tender.Id, "Shift4",
                LoggingService.Instance, global.LoggingLevel);
            charge.CardType = "Visa";
            charge.MaskedCardNumber = "1111";
            charge.Token = "8481910451111";
            charge.TimeStamp = DateTime.Now;
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
        }

        // Clicks the report's tile and, in the report form it opens, Refresh Data with the form's
        // own dates (the last week through today); returns the rows the form bound.
        private static IList Run<T>(ReportingBaseUserControlV2 reports, string tile, Func<T, IList> bound) where T : Form
        {
            IList rows = null;
            TestSession.Answer<T>(form =>
            {
                bool fetched = false;
                Field<BackgroundWorker>(form, "bgwFetchData").RunWorkerCompleted += (s, e) => fetched = true;
                Click(form, "Refresh Data");
                DateTime until = DateTime.Now.AddSeconds(30);
                while (!fetched && DateTime.Now < until)
                {
                    Application.DoEvents();
                }

                rows = bound(form);
                form.Close();
            });
            TestSession.Field<TileItem>(reports, tile).PerformItemClick();
            Assert.NotNull(rows);
            return rows;
        }

        private static IList Bound(Form form)
        {
            return (IList)Field<BindingSource>(form, "bsDataList").DataSource;
        }

        // A field of the form or of the class it derives from.
        private static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, TestSession.Private) == null)
            {
                type = type.BaseType;
            }

            return (T)type.GetField(name, TestSession.Private).GetValue(owner);
        }

        private static void Click(Control parent, string text)
        {
            Click(Buttons(parent).First(b => b.Text == text));
        }

        private static IEnumerable<SimpleButton> Buttons(Control parent)
        {
            return parent.Controls.OfType<SimpleButton>().Concat(parent.Controls.Cast<Control>().SelectMany(Buttons));
        }

        // A click on the button, as a click on it runs it (PerformClick needs a shown window).
        private static void Click(SimpleButton button)
        {
            typeof(Control).GetMethod("OnClick", TestSession.Private).Invoke(button, new object[] { EventArgs.Empty });
        }
    }
}
