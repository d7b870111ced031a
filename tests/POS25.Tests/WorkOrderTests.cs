using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataCapDevice;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Enums;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Enums;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.FlashItem;
using POS2_5.Prompts;
using POS2_5.Sales;
using POS2_5.UserControls;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using POS2_5.WorkOrders;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class WorkOrderTests : IDisposable
    {
        // Every message box is answered Yes (or OK) and its text kept.
        private readonly List<string> _asked = new List<string>();
        private readonly EventHandler<XtraMessageShowingArgs> _answer;
        private POSMain _main;
        private Panel _dock;

        public WorkOrderTests()
        {
            _answer = (s, e) =>
            {
                _asked.Add(e.Text);
                e.Result = e.Buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes;
            };
            XtraMessageBox.Showing += _answer;
        }

        public void Dispose()
        {
            XtraMessageBox.Showing -= _answer;
        }

        // From the main menu's work-order list, a work order is added for a seeded customer: a
        // tee scanned as a part, its quantity made 2, and a technician's labour, saved, then
        // completed; the list shows its totals.
        [Fact]
        public void AWorkOrderIsCreatedForACustomerSavedAndCompleted()
        {
            AllOpenWorkOrders list = OpenList();
            AddWorkOrder(list, form =>
            {
                TestSession.Field<GridView>(form, "gvWorkOrderProducts").SetRowCellValue(0, "Quantity", 2m);
                TestSession.Answer<SelectTechnician>(prompt => TestSession.Click(prompt, "Select"));
                Invoke(form, "hyperlinkLabelControl1_Click", EventArgs.Empty);
                TestSession.Field<GridView>(form, "gvLaborRecords").SetRowCellValue(0, "TotalHours", 1.5m);
                Invoke(form, "btnSave_Click", EventArgs.Empty);
                Invoke(form, "btnComplete_Click", EventArgs.Empty);
            });

            WorkOrder stored = StoredWorkOrders(1).Single();
            Assert.Equal("COMPLETE", stored.WorkOrderStatus);
            WorkOrderDetail part = Assert.Single(stored.WorkOrderDetails);
            Assert.Equal(1L, part.ProductId);
            Assert.Equal(14.99m, part.UnitPrice);
            Assert.Equal(2, part.Quantity);
            Assert.Equal(1.5m, Assert.Single(stored.WorkOrderTechnicians).TotalHours);
            Assert.Equal(2 * 14.99m + 90m, stored.SubTotal);
            Assert.Contains(_asked, text => text.StartsWith("Confirm Completing"));
            ListField<ManageWorkOrdersViewModel>(list, "_vm").WorkOrderStatuses.Single(s => s.Display == "COMPLETE").Selected = true;
            Invoke(list, "btnApplyFilters_Click", EventArgs.Empty);
            WaitFor(() => !ListField<BackgroundWorker>(list, "bgwGetWorkOrders").IsBusy);
            Assert.Equal(stored.Total, ListField<GridView>(list, "gvWOrkOrders").GetRowCellValue(0, "Total"));
        }

        // The editor's Print saves the new work order and prints its full document: with no
        // printer set up, a PDF.
        [Fact]
        public void PrintingANewWorkOrderSavesItAndPrintsTheDocument()
        {
            AllOpenWorkOrders list = OpenList();
            // The work-order receipt layout is the letter one, on a printer this machine lacks.
            GlobalPM global = GlobalPM.Instance;
            PrinterLayout letter = global.PersistenceManager.CreateEntity<PrinterLayout>();
            letter.Name = "Letter Receipt";
            global.PersistenceManager.AddEntity(letter);
            WorkstationPrinterLayout printer = WorkstationPrinterLayout.Create(global.PersistenceManager, global.CompanyCode,
                global.Workstation.WorkstationId, global.Employee.EmployeeId, LoggingService.Instance, global.LoggingLevel);
            printer.PrinterLayoutId = letter.Id;
            printer.PrinterName = "Letter";
            global.WorkstationLayouts[letter.Id] = printer;
            global.Workstation.WorkOrderReceiptLayoutId = letter.Id;
            string[] before = Printed();
            AddWorkOrder(list, form =>
            {
                TestSession.Answer<WO_PrintPrompt>(prompt => TestSession.Click(prompt, "Print Full WO Doc"));
                Invoke(form, "btnPrint_Click", EventArgs.Empty);
            });

            Assert.Equal("OPEN", StoredWorkOrders(1).Single().WorkOrderStatus);
            // The report prints off the window's thread.
            WaitFor(() => Printed().Except(before).Any());
        }

        // A completed work order, opened again from the list, is voided by a manager; the loader of
        // open work orders no longer lists it.
        [Fact]
        public void ACompletedWorkOrderOpenedFromTheListIsVoided()
        {
            AllOpenWorkOrders list = OpenList();
            AddWorkOrder(list, form => Invoke(form, "btnComplete_Click", EventArgs.Empty));
            ListField<ManageWorkOrdersViewModel>(list, "_vm").WorkOrderStatuses.Single(s => s.Display == "COMPLETE").Selected = true;
            Invoke(list, "btnApplyFilters_Click", EventArgs.Empty);
            WaitFor(() => !ListField<BackgroundWorker>(list, "bgwGetWorkOrders").IsBusy);
            ListField<GridView>(list, "gvWOrkOrders").FocusedRowHandle = 0;

            TestSession.Answer<AddOrUpdateWorkOrder>(form =>
            {
                WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadWorkOrder").IsBusy);
                Invoke(form, "btnVoid_Click", EventArgs.Empty);
                CloseIfOpen(form);
            });
            Invoke(list, "btnUpdateWorkOrder_Click", EventArgs.Empty);

            WorkOrder stored = StoredWorkOrders(1).Single();
            Assert.Equal("VOIDED", stored.WorkOrderStatus);
            Assert.True(stored.IsVoided);
            Assert.Equal(GlobalPM.Instance.Employee.EmployeeId, stored.VoidedBy);
            Assert.Empty(WorkOrderUtils.LoadOpenWorkOrderViews());
        }

        // A product picked in the editor's product search, the flannel shirt, is added as a line
        // beside the scanned tee and saved with the work order.
        [Fact]
        public void AProductPickedInTheSearchIsAddedToTheWorkOrder()
        {
            AddWorkOrder(OpenList(), form => form.GetType().GetMethod("AsyncProductSearch_ProductSelected", TestSession.Private).Invoke(form, new object[] { 4L }));

            Assert.Equal(new[] { 1L, 4L }, StoredWorkOrders(1).Single().WorkOrderDetails.Select(d => d.ProductId).OrderBy(i => i));
        }

        // The login sets up the company's flash product; a flash item added to a work order is
        // stored under it with the description and price entered, and printed with them.
        [Fact]
        public void AFlashItemIsAddedToAWorkOrder()
        {
            AddWorkOrder(OpenList(), form =>
            {
                TestSession.Answer<CreateFlashItem>(flash =>
                {
                    TestSession.Field<TextEdit>(flash, "txtDescription").Text = "Own strap";
                    TestSession.Field<SpinEdit>(flash, "spnPrice").Value = 5m;
                    TestSession.Click(flash, "OK");
                    CloseIfOpen(flash);
                });
                Invoke(form, "btnAddFlashItem_Click", EventArgs.Empty);
            });

            WorkOrderDetail flash = StoredWorkOrders(1).Single().WorkOrderDetails.Single(d => d.IsFlashItem);
            Assert.Equal(GlobalPM.Instance.DefaultFlashItem.Id, flash.ProductId);
            Assert.Equal("Own strap", flash.FlashDescription);
            Assert.Equal(5m, flash.UnitPrice);
            // The full print shows it so, and the roll layout's columns fit inside its margins.
            viewWorkOrderPrint printed = WorkOrderUtils.GetWorkOrderPrintById(TestSession.Reconnect(), QueryStrategy.DataSourceOnly, flash.WorkOrderId)
                .Single(p => p.Id == flash.Id);
            Assert.Equal(("Own strap", 5m), (printed.ProductDescription, printed.Price));
            var roll = new EntityServices.Reports.WorkOrderPrintOut_40Col(null);
            Assert.Equal(280, roll.PageWidth - roll.Margins.Left - roll.Margins.Right);
        }

        // On the seed's sales-order workstation (POS-02), the list's Add Work Order opens the
        // sales-order screen for the customer with a new open work order on the order (its
        // serviced item shown on its tab), again for the next one.
        [Fact]
        public void AddWorkOrderOnASalesOrderWorkstationPutsANewWorkOrderOnTheOrder()
        {
            AllOpenWorkOrders list = OpenList();
            POSQuickRefreshCacheDataUtil.LoadWorkstation(GlobalPM.Instance, "POS-02");
            // Shown, its startup already passed, so the sales-order screen loads as it is docked.
            _main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), _main, "POSMain_Load");
            _main.Show();
            PickCustomer(1);
            Invoke(list, "btnAddWorkOrder_Click", EventArgs.Empty);

            Assert.Single(_dock.Controls.OfType<SalesOrderScreen>());
            WaitFor(() => StoredWorkOrders(1).Any(w => w.TransactionId > 0));
            WorkOrder stored = StoredWorkOrders(1).Single();
            Assert.Equal("OPEN", stored.WorkOrderStatus);
            Assert.Equal((long)POS_TransactionTypeEnums.SalesOrder, TestSession.Reconnect().GetEntities<Transaction>(new RdbQuery(typeof(Transaction)), QueryStrategy.DataSourceOnly)
                .Single(t => t.Id == stored.TransactionId).TransactionTypeId);

            // Its serviced item, the customer's bike chosen by id number, shows on its tab; completed, its history lists the turn-in.
            SalesOrderScreen screen = _dock.Controls.OfType<SalesOrderScreen>().Single();
            SalesScreenTests.AnswerInput("Select Serviced Item", "BK-5501");
            Invoke(screen, "btnSelectServicedItem_Click", EventArgs.Empty);
            Assert.Equal(("BK-5501", "Road bike"), (TestSession.Field<LabelControl>(screen, "lblServicedItemIdNumber").Text,
                TestSession.Field<LabelControl>(screen, "lblServicedItemDesc1").Text));
            WaitFor(() => !TestSession.Field<BackgroundWorker>(screen, "bgwServicedItemAudit").IsBusy);
            Invoke(screen, "btnWoComplete_Click", EventArgs.Empty);
            GridView history = TestSession.Field<GridView>(screen, "gvServicedItem");
            WaitFor(() => history.RowCount == 1);
            Assert.Equal("TurnIn", history.GetRowCellValue(0, "ActionTypeString"));

            // A second one in the same login opens a new sales-order screen with its own work order.
            TestSession.Send(_main, POS_ScreenChangeEnums.MainMenu);
            TestSession.Click(_dock.Controls.OfType<POS2_5.MainMenu>().Single(), "WORK ORDERS");
            list = _dock.Controls.OfType<AllOpenWorkOrders>().Single();
            WaitFor(() => !ListField<BackgroundWorker>(list, "bgwGetWorkOrders").IsBusy);
            PickCustomer(2);
            Invoke(list, "btnAddWorkOrder_Click", EventArgs.Empty);
            WaitFor(() => StoredWorkOrders(2).Any(w => w.TransactionId > stored.TransactionId));
        }

        // Tender on a work order made from the list puts it on a new sales order for its
        // customer, with its line, and opens that order.
        [Fact]
        public void TenderOnAWorkOrderWithNoSalesOrderOpensANewOne()
        {
            AddWorkOrder(OpenList(), form => Invoke(form, "btnTender_Click", EventArgs.Empty));

            Assert.Single(_dock.Controls.OfType<PivotSalesScreen>());
            WorkOrder stored = StoredWorkOrders(1).Single();
            Transaction order = TestSession.Reconnect().GetEntities<Transaction>(new RdbQuery(typeof(Transaction)), QueryStrategy.DataSourceOnly)
                .Single(t => t.Id == stored.TransactionId);
            Assert.Equal(1L, order.CustomerCode);
            TransactionDetail line = order.TransactionDetails.Single();
            Assert.Equal(1L, line.ProductId);
            Assert.Equal(stored.Id, line.WorkOrderId);
            Assert.Equal(line.Id, stored.WorkOrderDetails.Single().TransactionDetailId);
        }

        // Tender reloads the saved work order before it goes on the sales order: the technician's
        // labour stays on it, one row with its hours.
        [Fact]
        public void TenderKeepsTheTechniciansLabour()
        {
            AddWorkOrder(OpenList(), form =>
            {
                TestSession.Answer<SelectTechnician>(prompt => TestSession.Click(prompt, "Select"));
                Invoke(form, "hyperlinkLabelControl1_Click", EventArgs.Empty);
                TestSession.Field<GridView>(form, "gvLaborRecords").SetRowCellValue(0, "TotalHours", 2m);
                Invoke(form, "btnTender_Click", EventArgs.Empty);
            });

            WorkOrder stored = StoredWorkOrders(1).Single();
            Assert.Equal(2m, Assert.Single(stored.WorkOrderTechnicians).TotalHours);
            Assert.Equal(14.99m + 120m, stored.SubTotal);
        }

        // The main menu's work-order dashboard lists the open work order under the technician
        // whose labour is on it, as the loader of open work orders does.
        [Fact]
        public void TheDashboardShowsATechniciansOpenWorkOrder()
        {
            AllOpenWorkOrders list = OpenList();
            AddWorkOrder(list, form =>
            {
                TestSession.Answer<SelectTechnician>(prompt => TestSession.Click(prompt, "Select"));
                Invoke(form, "hyperlinkLabelControl1_Click", EventArgs.Empty);
            });

            TestSession.Send(_main, POS_ScreenChangeEnums.MainMenu);
            TestSession.Click(_dock.Controls.OfType<POS2_5.MainMenu>().Single(), "WORK ORDER DASHBOARD");
            WorkOrderDashboard dashboard = _dock.Controls.OfType<WorkOrderDashboard>().Single();
            GridView workLoad = TestSession.Field<GridView>(dashboard, "gvWorkLoad");
            Assert.Equal(1, workLoad.RowCount);
            Assert.Equal(StoredWorkOrders(1).Single().Id, (long?)workLoad.GetRowCellValue(0, "WorkOrderId"));
            Assert.Equal(StoredWorkOrders(1).Single().Id, Assert.Single(WorkOrderUtils.LoadOpenWorkOrderViews()).Id);
        }

        // A work order's 20.00 card deposit, refunded on Manage Deposits with DataCap taking credit
        // on the card device: the card gets 20.00 back, the deposit is voided, and the refund is
        // stored as a -20.00 CREDIT/DEBIT deposit with the card's charge.
        [Fact]
        public void ACardDepositRefundedOnTheCardDeviceIsStored()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "manager", "manager1"));
            WorkOrder workOrder = WorkOrder.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, LoggingService.Instance, global.ExCoreInfo);
            workOrder.CustomerCode = 1;
            WorkOrderDeposit.Create(global.PersistenceManager, 1, global.Workstation.WorkstationId, workOrder.Id, "CREDIT/DEBIT", 20m, LoggingService.Instance, global.ExCoreInfo);
            CardSaleTests.DataCapCredit(global).SecureDeviceId = "EMV_VX805_MERCURY";
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            int port = TestSession.FreePort();
            CardTerminal terminal = new CardTerminal();
            terminal.Start(port);
            terminal.Process("<TStream><Transaction><TranType>Credit</TranType><TranCode>Sale</TranCode><Amount><Purchase>20.00</Purchase></Amount></Transaction></TStream>");
            FieldInfo listener = typeof(DataCap_64Bit).GetField("dataCapListener", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo loaded = typeof(DataCapParams).GetField("_creditSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static);
            Timer clerk = CardSaleTests.SwipingClerk();
            try
            {
                POS2_5.Properties.Settings.Default["DataCapListenerPort"] = port;
                listener.SetValue(null, Process.GetCurrentProcess());
                DataCapProcessor.mProcessor = new DataCapSwitch();
                loaded.SetValue(null, false);
                clerk.Start();
                TestSession.Answer<ManageDeposits>(form =>
                {
                    WaitFor(() => TestSession.Field<SimpleButton>(form, "btnRefundDeposit").Enabled);
                    TestSession.Field<GridView>(form, "gvDeposits").FocusedRowHandle = 0;
                    Invoke(form, "btnRefundDeposit_Click", EventArgs.Empty);
                    form.Close();
                });
                using (ManageDeposits form = new ManageDeposits(workOrder))
                {
                    form.ShowDialog();
                }

                Assert.Equal(0m, TestSession.Field<Dictionary<string, decimal>>(terminal, "creditUsed")[terminal.Card]);
            }
            finally
            {
                clerk.Dispose();
                listener.SetValue(null, null);
                DataCapProcessor.mProcessor = null;
                loaded.SetValue(null, false);
                terminal.Stop();
            }

            PersistenceManager store = TestSession.Reconnect();
            RdbQuery query = new RdbQuery(typeof(WorkOrderDeposit));
            query.AddClause(WorkOrderDepositDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, workOrder.Id);
            WorkOrderDeposit[] deposits = store.GetEntities<WorkOrderDeposit>(query, QueryStrategy.DataSourceOnly).OrderBy(d => d.Id).ToArray();
            Assert.Equal(new[] { ("CREDIT/DEBIT", 20m, true), ("CREDIT/DEBIT", -20m, false) }, deposits.Select(d => (d.TenderType, d.Amount, d.Voided)));
            RdbQuery charges = new RdbQuery(typeof(WorkOrderDepositCharge));
            charges.AddClause(WorkOrderDepositChargeDataRow.WorkOrderDepositIdEntityColumn, EntityQueryOp.EQ, deposits[1].Id);
            Assert.Equal("1111", store.GetEntities<WorkOrderDepositCharge>(charges, QueryStrategy.DataSourceOnly).Single().MaskedCardNumber);
        }

        // The list's Add Work Order for customer 1: the tee is scanned onto the new order, then
        // the rest is done, and Save and Close unless the rest closed the editor.
        private static void AddWorkOrder(AllOpenWorkOrders list, Action<AddOrUpdateWorkOrder> rest)
        {
            PickCustomer(1);
            TestSession.Answer<AddOrUpdateWorkOrder>(form =>
            {
                WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadCustAndTechs").IsBusy);
                TestSession.Field<TextEdit>(form, "txtBarcode").Text = "010000000001";
                Invoke(form, "txtBarcode_KeyDown", new KeyEventArgs(Keys.Return));
                rest(form);
                if (form.DialogResult == DialogResult.None)
                {
                    Invoke(form, "btnSaveAndClose_Click", EventArgs.Empty);
                }
                CloseIfOpen(form);
            });
            Invoke(list, "btnAddWorkOrder_Click", EventArgs.Empty);
            WaitFor(() => !ListField<BackgroundWorker>(list, "bgwGetWorkOrders").IsBusy);
        }

        // A dialog the program failed to close is closed, so the test fails on its checks instead of waiting.
        private static void CloseIfOpen(Form form)
        {
            if (form.DialogResult == DialogResult.None)
            {
                form.Close();
            }
        }

        // What the printer's stand-in has written: with no printer, each print is a PDF file.
        private static string[] Printed()
        {
            string folder = ConfigurationManager.AppSettings["PrinterOutputFolder"] ?? Path.Combine(Path.GetTempPath(), "POS25-printer");
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];
        }

        private AllOpenWorkOrders OpenList()
        {
            TestSession.StartBehindLicence();
            POSMain main = _main = new POSMain(IdeaBladeConfig.Instance);
            TestSession.StartBehindLicence();
            Panel dock = _dock = TestSession.Field<Panel>(main, "dockPanel");
            TestSession.Send(main, POS_ScreenChangeEnums.Login);
            Assert.True(LoginTests.LogIn(dock.Controls.OfType<Login>().Single(), "manager", "manager1"));
            // What startup loads for the store: its tax rate.
            POSQuickRefreshCacheDataUtil.LoadInvGroup(GlobalPM.Instance);
            TestSession.Click(dock.Controls.OfType<POS2_5.MainMenu>().Single(), "WORK ORDERS");
            AllOpenWorkOrders list = dock.Controls.OfType<AllOpenWorkOrders>().Single();
            WaitFor(() => !ListField<BackgroundWorker>(list, "bgwGetWorkOrders").IsBusy);
            return list;
        }

        // Answers the customer prompt with the seeded customer of that code, once its list loaded.
        private static void PickCustomer(long customerCode)
        {
            TestSession.Answer<SelectCustomerPrompt>(prompt =>
            {
                WaitFor(() => TestSession.Field<SimpleButton>(prompt, "btnAccept").Enabled);
                TestSession.Field<SearchLookUpEdit>(prompt, "searchLookupCustomer").EditValue = customerCode;
                TestSession.Click(prompt, "Accept");
            });
        }

        private static EntityList<WorkOrder> StoredWorkOrders(long customerCode)
        {
            RdbQuery query = new RdbQuery(typeof(WorkOrder));
            query.AddClause(WorkOrderDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, customerCode);
            return TestSession.Reconnect().GetEntities<WorkOrder>(query, QueryStrategy.DataSourceOnly);
        }

        // The list's controls live in AllOpenWorkOrders, which the main window's ManageWorkOrders extends.
        private static T ListField<T>(AllOpenWorkOrders list, string name)
        {
            return (T)typeof(AllOpenWorkOrders).GetField(name, TestSession.Private).GetValue(list);
        }

        private static void WaitFor(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
            }

            Assert.True(done());
        }

        private static void Invoke(object owner, string handler, EventArgs args)
        {
            Type type = owner.GetType();
            while (type.GetMethod(handler, TestSession.Private) == null)
            {
                type = type.BaseType;
            }

            type.GetMethod(handler, TestSession.Private).Invoke(owner, new object[] { null, args });
        }
    }
}
