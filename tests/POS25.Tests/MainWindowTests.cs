using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5;
using POS2_5.DashboardClasses;
using POS2_5.DevTools;
using POS2_5.EpsClasses;
using POS2_5.Enums;
using POS2_5.SettingsForms;
using POS2_5.UserControls;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    // The main window's own jobs: the dashboard, the settings tiles and the developer toolkit,
    // the notifications count and the idle-timeout countdown on the status bar.
    [Collection("Program")]
    public class MainWindowTests
    {
        // The dashboard docked from the toolbar reads today's sales; asked for again after the
        // main menu it opens again and counts a sale made meanwhile.
        [Fact]
        public void TheDashboardOpensEachTimeWithTodaysSales()
        {
            POSMain main = EndOfDayTests.LogIn(out Panel dock);
            EndOfDayTests.CashSale(12.34m);
            TestSession.Send(main, POS_ScreenChangeEnums.DashboardHome);
            Assert.Equal(Today(12.34m, 1), Wait(Today(dock), l => l.Text.StartsWith("Today")).Text);

            TestSession.Send(main, POS_ScreenChangeEnums.MainMenu);
            EndOfDayTests.CashSale(7.66m);
            TestSession.Send(main, POS_ScreenChangeEnums.DashboardHome);
            Assert.Equal(Today(20m, 2), Wait(Today(dock), l => l.Text.Contains("2 sales")).Text);
        }

        // Manage EPS Settings opens the workstation's EPS settings.
        [Fact]
        public void ManageEpsSettingsOpensItsDialog()
        {
            SettingsScreen settings = OpenSettings(out POSMain main);
            bool opened = false;
            TestSession.Answer<EpsConfigForm>(form =>
            {
                opened = true;
                form.Close();
            });
            TestSession.Field<TileItem>(settings, "tileDataCapSettings").PerformItemClick();
            Assert.True(opened);
        }

        // Workstation Printer Layouts lists the layouts the seed sets up for the workstation's
        // printouts; a printer named on the sales receipt's is saved, and the time-card chit
        // prints on it (with no such printer here, to a PDF).
        [Fact]
        public void APrinterNamedOnTheWorkstationsLayoutIsSavedAndUsed()
        {
            SettingsScreen settings = OpenSettings(out POSMain main);
            GlobalPM global = GlobalPM.Instance;
            global.LoadWorkstationPrinterLayouts();
            string[] listed = null;
            TestSession.Answer<WorkstationPrinterSettings>(form =>
            {
                GridView grid = TestSession.Field<GridView>(form, "gvPrinterLayouts");
                listed = Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRowCellDisplayText(i, "PrinterLayoutName")).ToArray();
                grid.SetRowCellValue(0, "PrinterName", "Back Office Laser");
                TestSession.Click(form, "Save");
                form.Close();
            });
            TestSession.Field<TileItem>(settings, "tileWorkstationPrinterLayouts").PerformItemClick();
            Timecard card = Timecard.Create(global.PersistenceManager, global.Employee, global.InvGroupId, DateTime.Now, LoggingService.Instance, global.ExCoreInfo);
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            string[] before = TimecardTests.Printed();
            POS2_5.Common.Utils.ReceiptPrinterTools.PrintTimecardChit(card.Id);

            Assert.Equal(new[] { "40 Column Receipt", "Letter Receipt" }, listed);
            Assert.Equal("Back Office Laser", TestSession.Reconnect().GetEntities<WorkstationPrinterLayout>(new RdbQuery(typeof(WorkstationPrinterLayout)))
                .Single(l => l.WorkstationId == global.Workstation.WorkstationId && l.PrinterLayoutId == global.Workstation.SalesReceiptLayoutId).PrinterName);
            Assert.Single(TimecardTests.Printed().Except(before), f => Path.GetFileName(f).StartsWith("TimecardChit40col-Back Office Laser"));
        }

        // The developer toolkit's Preload Product Images caches the speed menus' pictures; asked
        // again while the first preload still runs, it leaves the main window switching screens.
        [Fact]
        public void TheToolkitPreloadsTheSpeedMenuImages()
        {
            SettingsScreen settings = OpenSettings(out POSMain main);
            GlobalPM global = GlobalPM.Instance;
            string png = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap picture = new Bitmap(8, 8))
            {
                picture.Save(png);
            }

            string url = new Uri(png).AbsoluteUri;
            global.PersistenceManager.GetEntities<viewSpeedMenuPageItemsFullDetail>(new RdbQuery(typeof(viewSpeedMenuPageItemsFullDetail))).First().ImageUrl = url;
            global.ProductImages.Clear();

            BackgroundWorker images = TestSession.Field<BackgroundWorker>(main, "bgwSpeedMenuImages");
            ManualResetEventSlim running = new ManualResetEventSlim();
            images.DoWork += (s, e) => running.Wait(10000);
            TestSession.Answer<ToolkitForm>(form =>
            {
                TestSession.Click(form, "Preload Product Images");
                TestSession.Click(form, "Preload Product Images");
                running.Set();
                Wait(images, w => !w.IsBusy);
                form.Close();
            });
            TestSession.Field<TileItem>(settings, "tileDevelopersOnly").PerformItemClick();
            Assert.True(global.ProductImages.ContainsKey(url));
            TestSession.Send(main, POS_ScreenChangeEnums.MainMenu);
            Assert.IsType<POS2_5.MainMenu>(TestSession.Field<Panel>(main, "dockPanel").Controls.Cast<Control>().SingleOrDefault());
        }

        // The status bar counts the unread notifications; Mark Read on the notifications screen
        // takes one off.
        [Fact]
        public void MarkReadTakesOneOffTheUnreadCount()
        {
            POSMain main = TestSession.OpenMain(out Panel dock);
            GlobalPM global = GlobalPM.Instance;
            foreach (string title in new[] { "Truck arrives at 3", "Count the back room" })
            {
                Notification notification = Notification.Create(global.PersistenceManager, 1, global.Workstation.WorkstationId, global.InvGroupId, LoggingService.Instance, global.LoggingLevel);
                notification.NotificationTitle = title;
            }

            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            BarButtonItem count = TestSession.Field<BarButtonItem>(main, "barButtonNotifications");
            // A query the window started itself may still run, read before the two were saved; the
            // tick is given once it is done, as the tick skips a busy worker.
            Wait(TestSession.Field<BackgroundWorker>(main, "bgwNotifications"), w => !w.IsBusy);
            typeof(POSMain).GetMethod("timerNotificationQueryInterval_Tick", TestSession.Private).Invoke(main, new object[] { null, EventArgs.Empty });
            Assert.Equal("UNREAD NOTIFICATIONS :2", Wait(count, c => c.Caption.EndsWith("2")).Caption);

            TestSession.Answer<Notifications>(form =>
            {
                TestSession.Click(form, "Mark Read");
                form.Close();
            });
            TestSession.Send(main, POS_ScreenChangeEnums.Notifications);
            Assert.Equal("UNREAD NOTIFICATIONS :1", count.Caption);
            Assert.Single(TestSession.Reconnect().GetEntities<Notification>(new RdbQuery(typeof(Notification))), n => n.HasBeenRead);
        }

        // For a company that uses POS timeouts, the status bar counts the idle time down from the
        // main menu.
        [Fact]
        public void TheIdleTimeoutCountsDownOnTheStatusBar()
        {
            POSMain main = TestSession.OpenMain(out Panel dock);
            GlobalPM.Instance.CompanyInfo.UsePosTimeout = true;
            TestSession.Send(main, POS_ScreenChangeEnums.MainMenu);

            BarStaticItem countdown = TestSession.Field<BarStaticItem>(main, "barTimeoutCountdown");
            Assert.Equal(BarItemVisibility.Always, countdown.Visibility);
            Assert.Contains(TestSession.Field<Bar>(main, "bar3").LinksPersistInfo.Cast<LinkPersistInfo>(), l => l.Item == countdown);
            Assert.Matches(@"^04:5\d$", Wait(countdown, c => c.Caption.StartsWith("04:")).Caption);
        }

        private static SettingsScreen OpenSettings(out POSMain main)
        {
            main = TestSession.OpenMain(out Panel dock);
            TestSession.Send(main, POS_ScreenChangeEnums.Settings);
            return dock.Controls.OfType<SettingsScreen>().Single();
        }

        private static LabelControl Today(Panel dock)
        {
            return dock.Controls.OfType<DashboardHome>().Single().Controls.OfType<LabelControl>().Single();
        }

        private static string Today(decimal total, int sales)
        {
            return string.Format("Today: {0:C} in {1} sales, average {2:C}, {1} items sold", total, sales, total / sales);
        }

        // Runs the message loop until the condition holds (or 30 seconds have passed).
        private static T Wait<T>(T subject, Func<T, bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done(subject) && DateTime.Now < until)
            {
                Application.DoEvents();
            }

            return subject;
        }
    }
}
