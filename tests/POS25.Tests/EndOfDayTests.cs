using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using EntityServices.Enums;
using EntityServices.Reports;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Enums;
using POS2_5.Prompts;
using POS2_5.Reporting;
using POS2_5.TenderScreens;
using POS2_5.UserControls;
using RT2_5.Models;
using RT_CoreUi.Forms;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class EndOfDayTests
    {
        // A workstation whose drawer must be open asks for the opening count before the sales
        // screen: the count is saved as the drawer's opening count, printed, and sales open.
        [Fact]
        public void TheDrawerIsCountedAndOpenedBeforeSales()
        {
            string[] before = Printed();
            Assert.NotNull(OpenSales(LogIn(out Panel dock), dock));

            CashDrawerCount count = OpeningCount();
            Assert.Equal(140m, count.CountAmount);
            Assert.True(count.IsOpeningCount);
            Assert.Single(Printed().Except(before));
        }

        // After a cash sale, the manager's Z-out prints the sales and the drawer: the opening
        // count, the cash taken and the cash the drawer should hold.
        [Fact]
        public void AZoutAfterACashSaleReportsTheCashTheDrawerShouldHold()
        {
            PivotSalesScreen sales = OpenSales(LogIn(out Panel dock), dock);
            CashSale(12.34m);
            string[] before = Printed();

            ZoutViewModel printed = Zout(sales);

            Assert.Equal(1, printed.TransactionCount);
            Assert.Equal(12.34m, printed.Total);
            Assert.Equal(140m, printed.OpeningAmount);
            Assert.Equal(12.34m, printed.CashTotal);
            Assert.Equal(152.34m, printed.ExpectedCash);
            Assert.Single(Printed().Except(before));
        }

        // Where the company asks for them, the Z-out lists the sales of each department and hour.
        [Fact]
        public void AZoutListsTheSalesOfEachDepartmentAndHour()
        {
            PivotSalesScreen sales = OpenSales(LogIn(out Panel dock), dock);
            Transaction sale = CashSale(12.34m);
            GlobalPM.Instance.CompanyInfo.ZoutShowDepartments = true;
            GlobalPM.Instance.CompanyInfo.ZoutDepartmentLimit = 5;
            GlobalPM.Instance.CompanyInfo.ZoutShowHourBreakdown = true;

            ZoutViewModel printed = Zout(sales);

            DepartmentSalesViewModel department = Assert.Single(printed.DepartmentSales);
            Assert.Equal("Apparel", department.Department);
            Assert.Equal(12.34m, department.ExtPrice);
            HourlySalesViewModel hour = Assert.Single(printed.HourlySales);
            Assert.Equal(sale.EndDate.Value.Hour, hour.Hour);
            Assert.Equal(12.34m, hour.ExtPrice);
        }

        // The manager's X-out prints the drawer as it stands, asking nothing.
        [Fact]
        public void AnXoutPrintsTheDrawer()
        {
            PivotSalesScreen sales = OpenSales(LogIn(out Panel dock), dock);
            string[] before = Printed();
            Manager(sales, "X-Out");
            Assert.Single(Printed().Except(before));
        }

        // The store X-out adds up every workstation of the store, each over its own drawer's
        // period, and is titled X-Out.
        [Fact]
        public void TheStoreXoutCoversEveryWorkstationOfTheStore()
        {
            OpenSales(LogIn(out Panel dock), dock);
            CashSale(12.34m);
            GlobalPM global = GlobalPM.Instance;
            Workstation other = global.PersistenceManager.GetEntities<Workstation>(QueryStrategy.Normal).Single(w => w.WorkstationName == "POS-02");
            Transaction sale = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, other, global.Employee,
                global.Employee, "Complete", (int)TransactionTypeEnums.Sale, "POS-02-1");
            sale.Subtotal = sale.Total = 20m;
            sale.EndDate = DateTime.Now;
            ReceiptTender.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, 2, global.Employee.EmployeeId, sale.Id, 1, "CASH", 20m)
                .TenderTimeStamp = DateTime.Now;
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);

            ZoutViewModel store = new ZoutProcessing().BuildXoutStore();

            Assert.Equal("Main Street Store", store.WorkstationName);
            Assert.Equal(2, store.TransactionCount);
            Assert.Equal(32.34m, store.Total);
            Assert.Equal(140m, store.OpeningAmount);
            Assert.Equal(172.34m, store.ExpectedCash);
            using (ZoutPrintout printout = new ZoutPrintout { DataSource = new List<ZoutViewModel> { store } })
            {
                printout.CreateDocument();
                XRTable period = printout.Bands.OfType<DetailBand>().Single().Controls.OfType<XRTable>().First();
                Assert.Equal("X-Out", period.Rows[0].Cells[0].Text);
            }
        }

        // The Z-out closes the drawer's period: the next sale asks for an opening count again, and
        // the next Z-out counts only what was sold since.
        [Fact]
        public void AZoutClosesTheDrawersPeriod()
        {
            POSMain main = LogIn(out Panel dock);
            PivotSalesScreen sales = OpenSales(main, dock);
            CashSale(12.34m);
            Zout(sales);
            TestSession.Send(main, POS_ScreenChangeEnums.MainMenu);

            bool counted = false;
            TestSession.Answer<CashDrawerCountForm>(form =>
            {
                counted = true;
                TestSession.Click(form, "Open Drawer");
            });
            TestSession.Send(main, POS_ScreenChangeEnums.Sales);
            Assert.True(counted);
            ZoutViewModel next = Zout(dock.Controls.OfType<PivotSalesScreen>().Single());
            Assert.Equal(0, next.TransactionCount);
            Assert.Equal(0m, next.OpeningAmount);
        }

        // A till adjust records the amount paid into or out of the drawer, with its type, and
        // opens the drawer.
        [Fact]
        public void ATillAdjustIsRecordedAndOpensTheDrawer()
        {
            PivotSalesScreen sales = OpenSales(LogIn(out Panel dock), dock);
            File.Delete(DrawerKick());
            TestSession.Answer<Modern_TillAdjustTypePrompt>(prompt =>
            {
                prompt.Controls[0].Controls.OfType<NumericUpDown>().Single().Value = 5m;
                TestSession.Click(prompt, Modern_TillAdjustTypePrompt.PaidOut);
            });
            Manager(sales, "Till Adjust");

            CashDrawerAudit adjustment = Assert.Single(TestSession.Reconnect().GetEntities<CashDrawerAudit>(new RdbQuery(typeof(CashDrawerAudit)), QueryStrategy.DataSourceOnly));
            Assert.Equal(Modern_TillAdjustTypePrompt.PaidOut, adjustment.TillAdjustType);
            Assert.Equal(5m, adjustment.Amount);
            Assert.True(File.Exists(DrawerKick()));
        }

        // The Z-out's drawer counts the period's till adjustments: money paid in, less money paid out.
        [Fact]
        public void TillAdjustsCountInTheCashTheDrawerShouldHold()
        {
            PivotSalesScreen sales = OpenSales(LogIn(out Panel dock), dock);
            foreach ((decimal amount, string type) in new[] { (25m, Modern_TillAdjustTypePrompt.PaidIn), (10m, Modern_TillAdjustTypePrompt.PaidOut) })
            {
                TestSession.Answer<Modern_TillAdjustTypePrompt>(prompt =>
                {
                    prompt.Controls[0].Controls.OfType<NumericUpDown>().Single().Value = amount;
                    TestSession.Click(prompt, type);
                });
                Manager(sales, "Till Adjust");
            }

            Assert.Equal(155m, Zout(sales).ExpectedCash);
            Assert.Equal(155m, Counts().Last().CountAmount);
        }

        // Open Drawer on a workstation whose drawer code is the seed's 0, which sets no code of
        // its own, sends the default kick code.
        [Fact]
        public void OpenDrawerSendsTheDefaultKickCodeForCodeZero()
        {
            PivotSalesScreen sales = OpenSales(LogIn(out Panel dock), dock);
            Assert.Equal("0", GlobalPM.Instance.Workstation.CashDrawerCode);
            File.Delete(DrawerKick());
            TestSession.Click(sales, "Open Drawer");
            Assert.Equal(new byte[] { 27, 112, 0, 25, 250 }, File.ReadAllBytes(DrawerKick()));
        }

        // The main menu's End Of Day opens the end-of-day screen, whose buttons lead on.
        [Fact]
        public void TheEndOfDayScreenLeadsToTheReports()
        {
            LogIn(out Panel dock);
            TestSession.Click(dock.Controls.OfType<POS2_5.MainMenu>().Single(), "END OF DAY");
            TestSession.Click(dock.Controls.OfType<EndOfDayOptions>().Single(), "REPORTS");
            Assert.Single(dock.Controls.OfType<ReportingBaseUserControlV2>());
        }

        // The end-of-day screen counts the drawer (once while it is open), prints the X-out and
        // runs the Z-out, which closes the drawer's period.
        [Fact]
        public void TheEndOfDayScreenCountsTheDrawerAndRunsTheXoutAndZout()
        {
            LogIn(out Panel dock);
            TestSession.Click(dock.Controls.OfType<POS2_5.MainMenu>().Single(), "END OF DAY");
            EndOfDayOptions endOfDay = dock.Controls.OfType<EndOfDayOptions>().Single();
            TestSession.Answer<CashDrawerCountForm>(form =>
            {
                TestSession.Field<NumericUpDown[]>(form, "_counts")[0].Value = 1;
                TestSession.Click(form, "Open Drawer");
            });
            TestSession.Click(endOfDay, "DRAWER COUNT");
            Assert.True(OpeningCount().IsOpeningCount);
            CashSale(12.34m);

            string[] before = Printed();
            TestSession.Click(endOfDay, "X-OUT");
            Assert.Single(Printed().Except(before));
            string said = null;
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { said = e.Text; e.Result = DialogResult.Yes; };
            XtraMessageBox.Showing += answer;
            try
            {
                // The drawer is open: DRAWER COUNT says so and saves no second opening count (a
                // count form shown is closed, so the test fails instead of waiting).
                using (Timer guard = new Timer { Interval = 50 })
                {
                    guard.Tick += (s, e) => Application.OpenForms.OfType<CashDrawerCountForm>().FirstOrDefault()?.Close();
                    guard.Start();
                    TestSession.Click(endOfDay, "DRAWER COUNT");
                }

                Assert.Contains("already open", said);
                Assert.Single(Counts());
                TestSession.Click(endOfDay, "Z-OUT");
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }

            Assert.Equal(2, Printed().Except(before).Count());
            CashDrawerCount closing = Counts().Last();
            Assert.False(closing.IsOpeningCount);
            Assert.Equal(112.34m, closing.CountAmount);
        }

        // A clerk's X-out and Z-out on the end-of-day screen ask for a manager's override;
        // declined, nothing is printed and the drawer stays open.
        [Fact]
        public void TheEndOfDayXoutAndZoutAskAClerkForAManager()
        {
            POSMain main = LogIn(out Panel dock);
            Assert.True(LoginTests.LogIn(new Login(GlobalPM.Instance.CompanyCode.ToString()), "clerk", "clerk1"));
            TestSession.Send(main, POS_ScreenChangeEnums.EndOfDayOptions);
            string[] before = Printed();
            int asked = 0;
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => e.Result = DialogResult.No;
            XtraMessageBox.Showing += answer;
            try
            {
                foreach (string button in new[] { "X-OUT", "Z-OUT" })
                {
                    TestSession.Answer<SecurityOverridePrompt>(prompt => { asked++; prompt.CancelButton.PerformClick(); });
                    TestSession.Click(dock.Controls.OfType<EndOfDayOptions>().Single(), button);
                }
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }

            Assert.Equal(2, asked);
            Assert.Empty(Printed().Except(before));
            Assert.Empty(Counts());
        }

        // Logs the manager in through the main window, and points the receipt layout at a printer
        // this machine lacks.
        internal static POSMain LogIn(out Panel dock)
        {
            POSMain main = TestSession.OpenMain(out dock);
            GlobalPM global = GlobalPM.Instance;

            WorkstationPrinterLayout printer = WorkstationPrinterLayout.Create(global.PersistenceManager, global.CompanyCode,
                global.Workstation.WorkstationId, global.Employee.EmployeeId, LoggingService.Instance, global.LoggingLevel);
            printer.PrinterLayoutId = 1;
            printer.PrinterName = "Receipt";
            global.WorkstationLayouts[1] = printer;
            global.Workstation.SalesReceiptLayoutId = 1;
            global.Workstation.AutoPrintCashCount = true;
            global.Workstation.AutoPrintZout = true;
            return main;
        }

        // Opens sales with the drawer closed: it is counted at one $100 and two $20.
        private static PivotSalesScreen OpenSales(POSMain main, Panel dock)
        {
            GlobalPM.Instance.Workstation.DrawerMustBeOpen = true;
            TestSession.Answer<CashDrawerCountForm>(form =>
            {
                NumericUpDown[] counts = TestSession.Field<NumericUpDown[]>(form, "_counts");
                counts[0].Value = 1;
                counts[2].Value = 2;
                TestSession.Click(form, "Open Drawer");
            });
            TestSession.Send(main, POS_ScreenChangeEnums.Sales);
            return dock.Controls.OfType<PivotSalesScreen>().SingleOrDefault();
        }

        // The manager's Z-out, confirmed; returns what the sales screen printed.
        private static ZoutViewModel Zout(PivotSalesScreen sales)
        {
            ZoutViewModel printed = null;
            BackgroundWorker worker = TestSession.Field<BackgroundWorker>(sales, "bgwZoutProcessing");
            worker.RunWorkerCompleted += (s, e) => printed = (ZoutViewModel)e.Result;
            string asked = null;
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { asked = e.Text; e.Result = DialogResult.Yes; };
            XtraMessageBox.Showing += answer;
            try
            {
                Manager(sales, "Z-Out");
                DateTime until = DateTime.Now.AddSeconds(30);
                while (printed == null && DateTime.Now < until)
                {
                    Application.DoEvents();
                }
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }

            Assert.Contains("Z-Out", asked);
            Assert.NotNull(printed);
            return printed;
        }

        // A sale of one tee paid with exact cash on the cash tender screen, then completed.
        internal static Transaction CashSale(decimal amount)
        {
            GlobalPM global = GlobalPM.Instance;
            Transaction sale = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Open", (int)TransactionTypeEnums.Sale, string.Empty);
            TransactionDetail line = TransactionDetail.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, sale.Id);
            line.ProductId = 1;
            line.Quantity = 1;
            line.TotalLineItemPrice = sale.Subtotal = sale.Total = amount;
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            using (CashTenderForm form = new CashTenderForm(sale, amount))
            {
                form.Show();
                TestSession.Field<SimpleButton>(form, "btnExact").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            sale.TransactionStatus = "Complete";
            sale.EndDate = DateTime.Now;
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            return sale;
        }

        // The sales screen's Managers button, answering the manager options with one choice.
        private static void Manager(PivotSalesScreen sales, string option)
        {
            TestSession.Answer<ManagerOptions>(form => TestSession.Click(form, option));
            typeof(PivotSalesScreen).GetMethod("btnManagers_Click", TestSession.Private).Invoke(sales, new object[] { null, EventArgs.Empty });
        }

        private static CashDrawerCount OpeningCount()
        {
            return Counts().Single();
        }

        // The workstation's drawer counts in the store, oldest first.
        private static CashDrawerCount[] Counts()
        {
            RdbQuery query = new RdbQuery(typeof(CashDrawerCount));
            query.AddClause(CashDrawerCountDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.Workstation.WorkstationId);
            return TestSession.Reconnect().GetEntities<CashDrawerCount>(query, QueryStrategy.DataSourceOnly).OrderBy(c => c.CountDate).ToArray();
        }

        // Where the drawer's kick code goes when no printer is set up.
        private static string DrawerKick()
        {
            return Path.Combine(LoggingService.Instance.LogFolder, "CashDrawer.bin");
        }

        // What the printer's stand-in has written: with no printer, each print is a PDF file.
        private static string[] Printed()
        {
            string folder = ConfigurationManager.AppSettings["PrinterOutputFolder"] ?? Path.Combine(Path.GetTempPath(), "POS25-printer");
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];
        }
    }
}
