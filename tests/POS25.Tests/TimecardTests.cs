using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Enums;
using POS2_5.UserControls;
using POS2_5.UserControls.Widgets;
using RT2_5.Models;
using RT_CoreUi.Forms;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class TimecardTests : IDisposable
    {
        private readonly List<string> _said = new List<string>();
        private readonly EventHandler<XtraMessageShowingArgs> _answer;

        // Every message box is answered Yes or OK and kept, so a test reads what the program said.
        public TimecardTests()
        {
            _answer = (s, e) => { _said.Add(e.Text); e.Result = e.Buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK; };
            XtraMessageBox.Showing += _answer;
        }

        public void Dispose()
        {
            XtraMessageBox.Showing -= _answer;
        }

        // From the time-card hub, the clerk clocks in and then out on the clock screen; each time the
        // screen returns to the hub, and the store holds one time card with both times.
        [Fact]
        public void AnEmployeeClocksInAndThenOutThroughTheClockScreen()
        {
            POSMain main = LogIn("clerk", "clerk1", out Panel dock);
            TestSession.Send(main, POS_ScreenChangeEnums.TimecardOptions);

            Click(dock.Controls.OfType<TimecardOptions>().Single(), "CLOCK IN / OUT");
            Click(Widget(dock), "btnClockIn");
            Click(dock.Controls.OfType<TimecardOptions>().Single(), "CLOCK IN / OUT");
            Click(Widget(dock), "btnClockOut");

            Assert.Single(dock.Controls.OfType<TimecardOptions>());
            PersistenceManager store = TestSession.Reconnect();
            Timecard card = Assert.Single(store.GetEntities<Timecard>(QueryStrategy.DataSourceOnly));
            Assert.Equal(2L, card.EmployeeId);
            Assert.True(card.ClockOutDateTime >= card.ClockInDateTime);
            Assert.False(store.GetEntities<Employee>(QueryStrategy.DataSourceOnly).Single(e => e.EmployeeId == 2).IsClockedIn);
        }

        // With no open time card only Clock In is offered; a new employee signed in on the same
        // workstation gets the clock screen for himself, not for the one before.
        [Fact]
        public void TheClockScreenOffersClockOutOnlyToTheEmployeeWithAnOpenCard()
        {
            POSMain main = LogIn("clerk", "clerk1", out Panel dock);
            TestSession.Send(main, POS_ScreenChangeEnums.ClockInOrOut_ReturnToTimecardOptions);
            Assert.False(Field<SimpleButton>(Widget(dock), "btnClockOut").Enabled);
            Click(Widget(dock), "btnClockIn");

            TestSession.Send(main, POS_ScreenChangeEnums.Logout);
            Assert.True(LoginTests.LogIn(dock.Controls.OfType<Login>().Single(), "manager", "manager1"));
            TestSession.Send(main, POS_ScreenChangeEnums.ClockInOrOut_ReturnToTimecardOptions);
            Assert.False(Field<SimpleButton>(Widget(dock), "btnClockOut").Enabled);
            Click(Widget(dock), "btnClockIn");

            Assert.Equal(new[] { 1L, 2L }, TestSession.Reconnect().GetEntities<Timecard>(QueryStrategy.DataSourceOnly)
                .Where(t => t.ClockOutDateTime == null).Select(t => t.EmployeeId).OrderBy(id => id));
        }

        // The clock screen is opened by the clerk from the sales screen; after a new login the
        // manager opens it from the time-card hub, and its Close returns to the hub.
        [Fact]
        public void TheClockScreenReturnsWhereItWasOpenedFromAfterANewLogin()
        {
            POSMain main = LogIn("clerk", "clerk1", out Panel dock);
            TestSession.Send(main, POS_ScreenChangeEnums.ClockInOrOut_ReturnToSales);
            TestSession.Send(main, POS_ScreenChangeEnums.Logout);
            Assert.True(LoginTests.LogIn(dock.Controls.OfType<Login>().Single(), "manager", "manager1"));
            TestSession.Send(main, POS_ScreenChangeEnums.TimecardOptions);
            Click(dock.Controls.OfType<TimecardOptions>().Single(), "CLOCK IN / OUT");
            Click(Widget(dock), "btnClose");

            Assert.Single(dock.Controls.OfType<TimecardOptions>());
        }

        // A manager, who may clock others in, picks the clerk from the store's staff on the clock
        // screen and clocks the clerk in.
        [Fact]
        public void AManagerPicksTheClerkOnTheClockScreenAndClocksTheClerkIn()
        {
            POSMain main = LogIn("manager", "manager1", out Panel dock);
            TestSession.Send(main, POS_ScreenChangeEnums.ClockInOrOut_ReturnToTimecardOptions);
            ClockInOrOutWidget widget = Widget(dock);
            // What showing the screen runs: with the right to clock others, the store's staff load.
            typeof(ClockInOrOutWidget).GetMethod("ClockInOrOutWidget_Load", TestSession.Private).Invoke(widget, new object[] { null, EventArgs.Empty });
            BackgroundWorker loading = Field<BackgroundWorker>(widget, "bgwGetEmployees");
            while (loading.IsBusy)
            {
                Application.DoEvents();
            }

            LookUpEdit staff = Field<LookUpEdit>(widget, "lookupEmployee");
            long clerk = ((BindingSource)staff.Properties.DataSource).Cast<EmployeeBaseViewModel>().Single(e => e.UserName == "clerk").EmployeeId;
            ((Delegate)typeof(PopupBaseEdit).GetField("CloseUp", TestSession.Private).GetValue(staff)).DynamicInvoke(staff, new CloseUpEventArgs(clerk));
            Click(widget, "btnClockIn");

            Assert.Equal(2L, Assert.Single(TestSession.Reconnect().GetEntities<Timecard>(QueryStrategy.DataSourceOnly)).EmployeeId);
        }

        // An open time card at another store blocks clocking in here: the screen says so and offers
        // only Clock Out.
        [Fact]
        public void AnOpenCardAtAnotherStoreOffersOnlyClockOut()
        {
            POSMain main = LogIn("clerk", "clerk1", out Panel dock);
            GlobalPM global = GlobalPM.Instance;
            Timecard.Create(global.PersistenceManager, global.Employee, 2, DateTime.Now, LoggingService.Instance, global.ExCoreInfo);
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);

            TestSession.Send(main, POS_ScreenChangeEnums.ClockInOrOut_ReturnToTimecardOptions);
            Assert.Contains("Cannot be clocked in at 2 locations", Assert.Single(_said));
            Assert.False(Field<SimpleButton>(Widget(dock), "btnClockIn").Enabled);
            Assert.True(Field<SimpleButton>(Widget(dock), "btnClockOut").Enabled);
        }

        // A manager adds a time card for the clerk from the hub's Manage Time Cards; once the filter
        // is applied again the list shows whose card it is, Update Timecard closes it (with its
        // hours) and Remove deletes it. Each reaches the store.
        [Fact]
        public void AManagerAddsUpdatesAndRemovesATimecardInStoreTimecards()
        {
            POSMain main = LogIn("manager", "manager1", out Panel dock);
            TestSession.Send(main, POS_ScreenChangeEnums.TimecardOptions);
            Click(dock.Controls.OfType<TimecardOptions>().Single(), "MANAGE TIME CARDS");
            StoreTimecards screen = Load(dock.Controls.OfType<StoreTimecards>().Single());
            DateTime clockIn = DateTime.Today.AddHours(8);

            TestSession.Answer<AddTimecard>(form =>
            {
                ComboBox employees = Field<ComboBox>(form, "_employees", typeof(TimecardFormBase));
                employees.SelectedItem = employees.Items.Cast<object>().Single(i => i.ToString() == "clerk");
                Field<DateTimePicker>(form, "_clockIn", typeof(TimecardFormBase)).Value = clockIn;
                ((IButtonControl)form.AcceptButton).PerformClick();
            });
            Click(screen, "btnAddTimecard");
            Timecard added = Assert.Single(TestSession.Reconnect().GetEntities<Timecard>(QueryStrategy.DataSourceOnly));
            Assert.Equal(clockIn, added.ClockInDateTime);
            Assert.Null(added.ClockOutDateTime);

            GridView rows = Field<GridView>(Load(screen), "gvTimecards");
            Assert.Equal("clerk", rows.GetRowCellValue(0, "UserName"));
            rows.FocusedRowHandle = 0;
            TestSession.Answer<UpdateTimecard>(form =>
            {
                DateTimePicker clockOut = Field<DateTimePicker>(form, "_clockOut", typeof(TimecardFormBase));
                clockOut.Value = clockIn.AddHours(8);
                clockOut.Checked = true;
                ((IButtonControl)form.AcceptButton).PerformClick();
            });
            Click(screen, "btnUpdateTimecard");
            Timecard updated = Assert.Single(TestSession.Reconnect().GetEntities<Timecard>(QueryStrategy.DataSourceOnly));
            Assert.Equal(clockIn.AddHours(8), updated.ClockOutDateTime);
            Assert.Equal(8 * 3600d, updated.TotalSeconds);

            Click(screen, "btnRemoveTimecard");
            Assert.Empty(TestSession.Reconnect().GetEntities<Timecard>(QueryStrategy.DataSourceOnly));
        }

        // Removing the clerk's open card on Manage Timecards clocks the clerk out.
        [Fact]
        public void RemovingAnOpenCardClocksItsEmployeeOut()
        {
            POSMain main = LogIn("clerk", "clerk1", out Panel dock);
            TestSession.Send(main, POS_ScreenChangeEnums.ClockInOrOut_ReturnToTimecardOptions);
            Click(Widget(dock), "btnClockIn");
            TestSession.Send(main, POS_ScreenChangeEnums.Logout);
            Assert.True(LoginTests.LogIn(dock.Controls.OfType<Login>().Single(), "manager", "manager1"));
            TestSession.Send(main, POS_ScreenChangeEnums.ManageTimecards);
            StoreTimecards screen = Load(dock.Controls.OfType<StoreTimecards>().Single());
            Field<GridView>(screen, "gvTimecards").FocusedRowHandle = 0;
            Click(screen, "btnRemoveTimecard");

            PersistenceManager store = TestSession.Reconnect();
            Assert.Empty(store.GetEntities<Timecard>(QueryStrategy.DataSourceOnly));
            Assert.False(store.GetEntities<Employee>(QueryStrategy.DataSourceOnly).Single(e => e.EmployeeId == 2).IsClockedIn);
        }

        // Print Selected prints the focused time card on the receipt printer; with no such printer
        // on this machine the chit is written to a PDF file.
        [Fact]
        public void PrintSelectedPrintsTheTimecardChit()
        {
            POSMain main = LogIn("manager", "manager1", out Panel dock);
            GlobalPM global = GlobalPM.Instance;
            Timecard.Create(global.PersistenceManager, global.Employee, global.InvGroupId, DateTime.Now, LoggingService.Instance, global.ExCoreInfo);
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            WorkstationPrinterLayout printer = WorkstationPrinterLayout.Create(global.PersistenceManager, global.CompanyCode,
                global.Workstation.WorkstationId, global.Employee.EmployeeId, LoggingService.Instance, global.LoggingLevel);
            printer.PrinterLayoutId = 1;
            printer.PrinterName = "Receipt";
            global.WorkstationLayouts[1] = printer;
            global.Workstation.SalesReceiptLayoutId = 1;

            TestSession.Send(main, POS_ScreenChangeEnums.ManageTimecards);
            StoreTimecards screen = Load(dock.Controls.OfType<StoreTimecards>().Single());
            Field<GridView>(screen, "gvTimecards").FocusedRowHandle = 0;
            string[] before = Printed();
            Click(screen, "btnPrintSelected");

            Assert.Single(Printed().Except(before), f => Path.GetFileName(f).StartsWith("TimecardChit40col-Receipt"));
        }

        private static POSMain LogIn(string user, string password, out Panel dock)
        {
            TestSession.NewStore();
            POSMain main = new POSMain(IdeaBladeConfig.Instance);
            TestSession.StartBehindLicence();
            dock = TestSession.Field<Panel>(main, "dockPanel");
            TestSession.Send(main, POS_ScreenChangeEnums.Login);
            Assert.True(LoginTests.LogIn(dock.Controls.OfType<Login>().Single(), user, password));
            return main;
        }

        // What the screen's Load does once shown: the filter's first run, waited for.
        private static StoreTimecards Load(StoreTimecards screen)
        {
            Click(screen, "btnApplyFilter");
            BackgroundWorker loading = Field<BackgroundWorker>(screen, "bgwLoadTimecards");
            while (loading.IsBusy)
            {
                Application.DoEvents();
            }

            return screen;
        }

        private static ClockInOrOutWidget Widget(Panel dock)
        {
            return dock.Controls.OfType<ClockInOrOut>().Single().Controls[0].Controls.OfType<ClockInOrOutWidget>().Single();
        }

        // A click on the enabled button of that field name or text, as a click on it runs it
        // (PerformClick needs a shown window).
        private static void Click(Control owner, string name)
        {
            SimpleButton button = owner.GetType().GetField(name, TestSession.Private) != null
                ? Field<SimpleButton>(owner, name)
                : owner.Controls[0].Controls.OfType<SimpleButton>().Single(b => b.Text == name);
            Assert.True(button.Enabled);
            typeof(Control).GetMethod("OnClick", TestSession.Private).Invoke(button, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        private static T Field<T>(object owner, string name, Type declaring = null)
        {
            return (T)(declaring ?? owner.GetType()).GetField(name, TestSession.Private).GetValue(owner);
        }

        // What the printer's stand-in has written: with no printer, each print is a PDF file.
        internal static string[] Printed()
        {
            string folder = ConfigurationManager.AppSettings["PrinterOutputFolder"] ?? Path.Combine(Path.GetTempPath(), "POS25-printer");
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];
        }
    }
}
