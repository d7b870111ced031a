using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Enums;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Common;
using POS2_5.Enums;
using POS2_5.Prompts;
using POS2_5.Sales;
using POS2_5.TenderScreens;
using POS2_5.UserControls;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi.Controls;
using RT_CoreUi.Modals;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class SalesOrderTests
    {
        // From the sales-order hub, a new order for a seeded customer (billed to its address) with one tee is saved by PAY:
        // the store holds it as an open sales order with its line, and the tender screen is left.
        [Fact]
        public void ASalesOrderForACustomerIsSavedOpen()
        {
            POSMain main = LogIn(out Panel dock);
            SalesOrderScreen screen = NewSalesOrder(main, dock);
            Assert.Equal("Springfield, IL 62701", TestSession.Field<LabelControl>(screen, "lblBillToCityStateZip").Text);

            TestSession.Answer<SoTenderReceipt>(tender => Click(tender, "btnReturn"));
            Pay(screen);

            Transaction order = StoredOrder();
            Assert.Equal((long)POS_TransactionTypeEnums.SalesOrder, order.TransactionTypeId);
            Assert.Equal("Open", order.TransactionStatus);
            Assert.Equal(1L, order.CustomerCode);
            Assert.Equal(2L, order.TransactionDetails.Single().ProductId);
            Assert.Equal(14.99m, order.Subtotal);
        }

        // RECALL SALES ORDER on the hub lists the open order; recalled, it opens in the sales
        // screen in sales-order mode with its line.
        [Fact]
        public void AnOpenSalesOrderIsRecalledFromTheHub()
        {
            POSMain main = LogIn(out Panel dock);
            TestSession.Answer<SoTenderReceipt>(tender => Click(tender, "btnReturn"));
            Pay(NewSalesOrder(main, dock));

            Send(main, POS_ScreenChangeEnums.SalesOrderOptions);
            TestSession.Answer<SalesOrderRecallForm>(form => ClickText(form, "Recall Selected"));
            ClickText(dock.Controls.OfType<SalesOrderOptions>().Single(), "RECALL SALES ORDER");

            PivotSalesScreen sales = dock.Controls.OfType<PivotSalesScreen>().Single();
            POS_SalesScreenViewModel vm = TestSession.Field<POS_SalesScreenViewModel>(sales, "_vm");
            WaitFor(() => vm.CartItems.Count == 1);
            Assert.Equal(StoredOrder().Id, vm.Transaction.Id);
        }

        // An open order opened from the customer's record takes a $5 cash deposit on its tender
        // screen; placed on hold, the order keeps the deposit and is held.
        [Fact]
        public void ASalesOrderTakesACashDeposit()
        {
            POSMain main = LogIn(out Panel dock);
            Send(main, POS_ScreenChangeEnums.LoadTransactionFromCustomerRecord, OpenOrder().Id);
            SalesOrderScreen screen = dock.Controls.OfType<SalesOrderScreen>().Single();
            WaitFor(() => TestSession.Field<SalesOrderScreenViewModel>(screen, "_vm").CartItems.Count == 1);

            TestSession.Answer<SoTenderReceipt>(tender =>
            {
                TestSession.Answer<CashTenderForm>(cash =>
                {
                    TestSession.PressKey(cash, "C");
                    TestSession.PressKey(cash, "5");
                    TestSession.PressKey(cash, "E");
                });
                Click(tender, "btnCash");
                Click(tender, "btnPlaceOnHold");
            });
            Pay(screen);
            WaitFor(() => StoredOrder().TransactionStatus == "Held");

            Transaction order = StoredOrder();
            Assert.Equal(5m, order.ReceiptTenders.Single().Amount);
            Assert.Equal("CASH", order.ReceiptTenders.Single().TenderType);
        }

        // An order holding more in deposits than its total, opened from the customer's record,
        // shows its deposits; PAY goes to the refund screen for what was paid beyond the total,
        // refunded in cash, and the order completed is paid exactly its total.
        [Fact]
        public void AnOrderPaidBeyondItsTotalRefundsTheDifference()
        {
            POSMain main = LogIn(out Panel dock);
            Transaction order = OpenOrder();
            Deposit(order, 17m);
            SalesOrderScreen screen = Recall(main, dock, order);
            decimal total = TestSession.Field<SalesOrderScreenViewModel>(screen, "_vm").Total;
            Assert.Equal($"{17m:C}", TestSession.Field<LabelControl>(screen, "lblDeposits").Text);

            string due = null;
            TestSession.Answer<Modern_RefundTenders>(refund =>
            {
                due = TestSession.Field<LabelControl>(refund, "_lblRemaining").Text;
                TestSession.Answer<CheckTenderForm>(amount => TestSession.PressKey(amount, "E"));
                ClickText(refund, "Refund CASH");
                Click(refund, "_btnComplete");
            });
            Answering(() => Pay(screen));

            Assert.Equal($"Refund Due: {17m - total:C}", due);
            Transaction stored = StoredOrder();
            Assert.Equal("Complete", stored.TransactionStatus);
            Assert.Equal(new[] { 17m, total - 17m }, Tenders(stored).Select(t => t.Amount));
            Assert.Equal(total, stored.TotalPayments);
        }

        // An order paid beyond its total by two deposits drops the smaller on its tender screen: while
        // a work order of it is still open, or a non-cash surcharge is still owed, Complete stays off.
        [Fact]
        public void AnOrderPaidInFullCompletesOnlyWithNoOpenWorkOrderOrSurchargeOwed()
        {
            LogIn(out Panel dock);
            foreach ((int openWorkOrders, decimal surcharge) in new[] { (1, 0m), (0, 0.45m) })
            {
                Transaction order = OpenOrder();
                order.CashAdvantageAmt = surcharge;
                Deposit(order, 14.99m);
                Deposit(order, 5m);
                using (SoTenderReceipt tender = new SoTenderReceipt(order, openWorkOrders, openWorkOrders))
                {
                    tender.Show();
                    TestSession.Field<GridView>(tender, "gvTenders").FocusedRowHandle = 1;
                    Answering(() => Handler(tender, "repositoryItemButtonEdit1_ButtonClick", null));
                    Assert.Equal($"{14.99m:C}", TestSession.Field<LabelControl>(tender, "lblPaid").Text);
                    Assert.False(TestSession.Field<SimpleButton>(tender, "btnComplete").Enabled);
                }
            }
        }

        // Every line taken off an order holding a deposit: PAY refunds the whole deposit and the
        // order abandoned is voided, the deposit refunded once.
        [Fact]
        public void AnOrderEmptiedOfItsLinesRefundsItsDepositWhole()
        {
            POSMain main = LogIn(out Panel dock);
            Transaction order = OpenOrder();
            Deposit(order, 5m);
            SalesOrderScreen screen = Recall(main, dock, order);
            TestSession.Field<GridView>(screen, "gvItems_SO").FocusedRowHandle = 0;
            Answering(() => Handler(screen, "repositoryItemButtonEdit1_ButtonClick", null));

            string due = null;
            TestSession.Answer<Modern_RefundTenders>(refund =>
            {
                due = TestSession.Field<LabelControl>(refund, "_lblRemaining").Text;
                TestSession.Answer<CheckTenderForm>(amount => TestSession.PressKey(amount, "E"));
                ClickText(refund, "Refund CASH");
                TestSession.Answer<ReasonPrompt>(reason =>
                {
                    TestSession.Field<MemoEdit>(reason, "memoReason").Text = "The order was emptied";
                    Click(reason, "btnSubmit");
                });
                Click(refund, "_btnComplete");
            });
            Answering(() => Pay(screen));

            Assert.Equal($"Refund Due: {5m:C}", due);
            Transaction stored = StoredOrder();
            Assert.Equal("Voided", stored.TransactionStatus);
            Assert.Equal(new[] { (5m, true), (-5m, true) }, Tenders(stored).Select(t => (t.Amount, t.IsRefunded)));
        }

        // A size sold by unit of measure, picked in the style picker at 2.5 units, comes to the
        // order with no line of it yet: it is added as a line of its own with that amount.
        [Fact]
        public void AUnitOfMeasureSizePickedFromAStyleIsAddedToTheOrder()
        {
            POSMain main = LogIn(out Panel dock);
            PersistenceManager pm = GlobalPM.Instance.PersistenceManager;
            Product large = pm.GetEntities<Product>(QueryStrategy.Normal).Single(p => p.Id == 3);
            large.IsUOM = true;
            large.UomBaseProductId = 2;
            pm.SaveChanges();
            SalesOrderScreen screen = NewSalesOrder(main, dock);

            viewUomQtyProductDetail detail = new EntityServices.Services.viewUomQtyProductDetailService().GetByProductIdListStore(pm, new[] { 3L },
                GlobalPM.Instance.InvGroupId, EntityServices.Services.LoggingService.Instance, QueryStrategy.DataSourceOnly, GlobalPM.Instance.LoggingLevel).Single();
            screen.AddUOMBaseItemToCart(3, 2.5m, null, detail);

            SoCartItemViewModel line = TestSession.Field<SalesOrderScreenViewModel>(screen, "_vm").CartItems.Single(i => i.Id == 3);
            Assert.True(line.IsUOM);
            Assert.Equal(2.5m, line.UOMQty);
        }

        // Reopened, the tender screen lists the deposit already taken, and the options of its row
        // remove it: it leaves the list and the store.
        [Fact]
        public void TheTenderScreenListsTheDepositsAndARowsOptionsRemoveIt()
        {
            POSMain main = LogIn(out Panel dock);
            Transaction order = OpenOrder();
            Deposit(order, 5m);
            SalesOrderScreen screen = Recall(main, dock, order);

            int listed = -1;
            int left = -1;
            TestSession.Answer<SoTenderReceipt>(tender =>
            {
                GridView tenders = TestSession.Field<GridView>(tender, "gvTenders");
                listed = tenders.RowCount;
                tenders.FocusedRowHandle = 0;
                TestSession.Answer<TenderOptionSelection>(options => TestSession.Field<TileItem>(options, "tileItemCancelCashEntry").PerformItemClick());
                Handler(tender, "gcTenders_DoubleClick", EventArgs.Empty);
                left = tenders.RowCount;
                Click(tender, "btnReturn");
            });
            Pay(screen);

            Assert.Equal(1, listed);
            Assert.Equal(0, left);
            Assert.Empty(Tenders(StoredOrder()));
        }

        // An estimate of one tee is saved on the estimate screen, then found under the hub's
        // ESTIMATES and converted to a sales order: the store holds it as a sales order, and it
        // opens on the sales order screen with its line; no empty transaction is stored beside it.
        [Fact]
        public void AnEstimateIsSavedAndConvertedToASalesOrder()
        {
            POSMain main = LogIn(out Panel dock);
            string told = SaveEstimate(main, dock);

            Transaction saved = Stored(POS_TransactionTypeEnums.Estimate);
            Assert.Equal("Held", saved.TransactionStatus);
            Assert.Contains(saved.TransactionNumber, told);

            FromEstimates(main, dock, "btnConvertToSalesOrder");

            Assert.Equal(saved.Id, Stored(POS_TransactionTypeEnums.SalesOrder).Id);
            SalesOrderScreen screen = dock.Controls.OfType<SalesOrderScreen>().Single();
            WaitFor(() => TestSession.Field<SalesOrderScreenViewModel>(screen, "_vm").CartItems.Count == 1);
            // The estimate screen, left for the hub, leaves no empty transaction of its own in the store.
            Assert.Single(TestSession.Reconnect().GetEntities<Transaction>(QueryStrategy.DataSourceOnly));
        }

        // On the Modern screens, with the sales screen opened and left earlier in the login, a saved
        // estimate converted to a sale under ESTIMATES opens on a new sales screen with its line.
        [Fact]
        public void AnEstimateIsConvertedToASaleOnANewModernSalesScreen()
        {
            POSMain main = LogIn(out Panel dock);
            Send(main, POS_ScreenChangeEnums.Sales);
            Handler(dock.Controls.OfType<SalesScreen>().Single(), "btnMainMenu_Click", EventArgs.Empty);
            SaveEstimate(main, dock);

            FromEstimates(main, dock, "btnConvertToSales");

            SalesScreen sales = dock.Controls.OfType<SalesScreen>().Single();
            WaitFor(() => TestSession.Field<SimpleSalesScreenViewModel>(sales, "_vm").CartItems.Count == 1);
            Assert.Equal("Cotton Tee", TestSession.Field<SimpleSalesScreenViewModel>(sales, "_vm").CartItems.Single().Description);
        }

        // The sales-order screen's Serviced Item Lookup: with no customer chosen, the seeded bike's
        // id number finds it with its owner, and its Item History lists the turn-in that completing
        // its work order records; with its owner chosen, an empty search lists it.
        [Fact]
        public void TheServicedItemLookupFindsAnItemWithOrWithoutACustomer()
        {
            POSMain main = LogIn(out Panel dock);
            GlobalPM global = GlobalPM.Instance;
            WorkOrder order = global.PersistenceManager.CreateEntity<WorkOrder>();
            order.WorkOrderNum = "WO-77";
            global.PersistenceManager.AddEntity(order);
            ServicedItemAudit.Create(global.PersistenceManager, new RT2_5.Models.Unmapped.ServicedItemAuditParams
            {
                ServicedItemId = 1L, WorkOrderId = order.Id, InvGroupId = global.InvGroupId, WorkstationId = global.Workstation.WorkstationId,
                EmployeeId = global.Employee.EmployeeId, ActionType = (int)RT2_5.Models.Enums.ServicedItemActions.TurnIn
            }, null, null);
            global.PersistenceManager.SaveChanges();
            Send(main, POS_ScreenChangeEnums.SalesOrderOptions);
            Click(dock.Controls.OfType<SalesOrderOptions>().Single(), "CREATE SALES ORDER");
            SalesOrderScreen screen = dock.Controls.OfType<SalesOrderScreen>().Single();

            var byNumber = Assert.Single(LookUp(screen, "BK-5501", out var history));
            Assert.Equal("Road bike", byNumber.Description1);
            Assert.Equal("Avery", byNumber.LastName);
            var turnIn = Assert.Single(history);
            Assert.Equal(new[] { "Main Street Store", "POS-02", "WO-77", "manager", "TurnIn" },
                new[] { turnIn.StoreName, turnIn.WorkstationName, turnIn.WorkOrderNum, turnIn.Username, turnIn.ActionTypeString });
            ChooseAvery(screen);
            Assert.Equal("BK-5501", Assert.Single(LookUp(screen, string.Empty, out _)).IdNumber);
        }

        // The store-quantity step of a sales order (InvStoreQtyTools) for a tee sold plain: it comes
        // off its row's plain allocation, and the UOM allocation the row also holds is kept. With a
        // sock that has no store row here, sold plain or allocated, the step reports a failure and
        // leaves no change to the tee's row for a later save.
        [Fact]
        public void ATeeSoldPlainOnAnOrderKeepsItsRowsUomAllocation()
        {
            TestSession.OpenMain(out _);
            GlobalPM global = GlobalPM.Instance;
            InvStoreQty row = global.PersistenceManager.GetEntities<InvStoreQty>(QueryStrategy.Normal).Single(q => q.InvGroupId == 1 && q.ProductId == 2);
            row.AllocatedSalesOrderQty = 3;
            row.UOMAllocatedForSOQty = 24;

            Assert.True(InvStoreQtyTools.DeductQuantitiesFromStore_view(OpenOrder()).ContinueOn);
            InvStoreQty stored = TestSession.Reconnect().GetEntities<InvStoreQty>(QueryStrategy.DataSourceOnly).Single(q => q.Id == row.Id);
            Assert.Equal(2m, stored.AllocatedSalesOrderQty);
            Assert.Equal(24m, stored.UOMAllocatedForSOQty);

            Product sock = Product.Create(global.PersistenceManager, "Sock", "SOCK", "1", global.CompanyCode, 1, false, 0);
            Transaction order = OpenOrder();
            TransactionDetail line = TransactionDetail.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, order.Id);
            line.ProductId = sock.Id;
            line.Quantity = 1;
            foreach (bool allocated in new[] { false, true })
            {
                line.IsAllocated = allocated;
                global.PersistenceManager.SaveChanges();
                Assert.False(InvStoreQtyTools.DeductQuantitiesFromStore_view(order).ContinueOn);
            }
            global.PersistenceManager.SaveChanges();
            Assert.Equal(2m, TestSession.Reconnect().GetEntities<InvStoreQty>(QueryStrategy.DataSourceOnly).Single(q => q.Id == row.Id).AllocatedSalesOrderQty);
        }

        // Allocating an order's lines (AllocateUtility) when its second product has no stock row in the store fails
        // partway: none of it is stored, so the tee's row keeps its allocation and no audit is written.
        [Fact]
        public void AnAllocationThatFailsPartwayStoresNoneOfIt()
        {
            TestSession.OpenMain(out _);
            GlobalPM global = GlobalPM.Instance;
            global.CompanyInfo.SOInventoryAction = 1;
            Transaction order = OpenOrder();
            TransactionDetail line = TransactionDetail.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, order.Id);
            line.ProductId = Product.Create(global.PersistenceManager, "Sock", "SOCK", "1", global.CompanyCode, 1, false, 0).Id;
            line.Quantity = 1;

            AllocateUtility.ProcessAllocate(global.PersistenceManager, order.Id, new EntityList<TransactionDetail>(order.TransactionDetails), new System.Collections.Generic.List<CartItemViewModel>());
            PersistenceManager stored = TestSession.Reconnect();
            Assert.Equal(0m, stored.GetEntities<InvStoreQty>(QueryStrategy.DataSourceOnly).Single(q => q.InvGroupId == 1 && q.ProductId == 2).AllocatedSalesOrderQty);
            Assert.Empty(stored.GetEntities<InvStoreQtyAudit>(QueryStrategy.DataSourceOnly));
        }

        // A note typed on a new order's line, then its value taken away: the edit fails, the line's detail keeps the
        // note, and the clerk is told rather than left to think it went through.
        [Fact]
        public void ALineEditThatFailsIsReported()
        {
            POSMain main = LogIn(out Panel dock);
            SalesOrderScreen screen = NewSalesOrder(main, dock);
            GridView items = TestSession.Field<GridView>(screen, "gvItems_SO");
            items.FocusedColumn = TestSession.Field<DevExpress.XtraGrid.Columns.GridColumn>(screen, "colNotes");
            items.SetFocusedRowCellValue(items.FocusedColumn, "Gift wrap");
            string told = null;
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { told = e.Text; e.Result = DialogResult.OK; };
            XtraMessageBox.Showing += answer;
            try
            {
                items.SetFocusedRowCellValue(items.FocusedColumn, null);
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }

            Assert.NotNull(told);
            Assert.Equal("Gift wrap", TestSession.Field<SalesOrderScreenViewModel>(screen, "_vm").CartItems.Single().TransactionDetails.Single().Notes);
        }

        private static POSMain LogIn(out Panel dock)
        {
            TestSession.StartBehindLicence();
            POSMain main = new POSMain(IdeaBladeConfig.Instance);
            GlobalPM global = TestSession.StartBehindLicence();
            dock = TestSession.Field<Panel>(main, "dockPanel");
            // Shown as the program shows it, its startup already passed: the screens load as they
            // are docked and their buttons click.
            main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "POSMain_Load");
            main.Show();
            Send(main, POS_ScreenChangeEnums.Login);
            Assert.True(LoginTests.LogIn(dock.Controls.OfType<Login>().Single(), "manager", "manager1"));
            POSQuickRefreshCacheDataUtil.LoadWorkstation(global, "POS-02");

            // A receipt printer this machine lacks: receipts print to files.
            global.Workstation.PrinterName = "Receipt";
            return main;
        }

        // CREATE SALES ORDER on the hub; the customer found by name in the lookup and a tee scanned.
        private static SalesOrderScreen NewSalesOrder(POSMain main, Panel dock)
        {
            Send(main, POS_ScreenChangeEnums.SalesOrderOptions);
            Click(dock.Controls.OfType<SalesOrderOptions>().Single(), "CREATE SALES ORDER");
            SalesOrderScreen screen = dock.Controls.OfType<SalesOrderScreen>().Single();
            ChooseAvery(screen);

            TestSession.Field<TextEdit>(screen, "txtBarcode").Text = "010000000002";
            Handler(screen, "txtBarcode_KeyDown", new KeyEventArgs(Keys.Return));
            return screen;
        }

        // A tee scanned on the Modern estimate screen and saved by its PAY; returns what the program told.
        private static string SaveEstimate(POSMain main, Panel dock)
        {
            Send(main, POS_ScreenChangeEnums.EstimateCreate);
            EstimateScreen estimate = dock.Controls.OfType<EstimateScreen>().Single();
            TestSession.Field<TextEdit>(estimate, "txtBarcode").Text = "010000000002";
            Handler(estimate, "txtBarcode_KeyDown", new KeyEventArgs(Keys.Return));
            string told = null;
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { told = e.Text; e.Result = DialogResult.OK; };
            XtraMessageBox.Showing += answer;
            try
            {
                Handler(estimate, "btnTender_Click", EventArgs.Empty);
                WaitFor(() => told != null);
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }
            return told;
        }

        // The hub's ESTIMATES, its list loaded, and the button of that field clicked.
        private static void FromEstimates(POSMain main, Panel dock, string button)
        {
            Send(main, POS_ScreenChangeEnums.SalesOrderOptions);
            TestSession.Answer<EstimateRecallForm>(form =>
            {
                WaitFor(() => TestSession.Field<SimpleButton>(form, "btnApplyFilters").Enabled);
                Click(form, button);
            });
            ClickText(dock.Controls.OfType<SalesOrderOptions>().Single(), "ESTIMATES");
        }

        private static void ChooseAvery(SalesOrderScreen screen)
        {
            TestSession.Answer<CustomerSearchLookupForm>(form =>
            {
                form.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<TextEdit>()).First().Text = "Avery";
                ClickText(form, "Find");
                ClickText(form, "Select");
            });
            ClickText(TestSession.Field<CustomerSearchLookup>(screen, "customerSearchLookup1"), "...");
        }

        // The screen's Serviced Item Lookup searched for that id number; returns what it lists.
        private static System.Collections.Generic.List<EntityServices.ViewModels.ServicedItemViewModel> LookUp(SalesOrderScreen screen, string idNumber,
            out System.Collections.Generic.List<EntityServices.ViewModels.ServicedItemAuditViewModel> history)
        {
            System.Collections.Generic.List<EntityServices.ViewModels.ServicedItemViewModel> found = null;
            System.Collections.Generic.List<EntityServices.ViewModels.ServicedItemAuditViewModel> audits = null;
            TestSession.Answer<POS2_5.WorkOrders.POSServicedItemReverseLookup>(form =>
            {
                TestSession.Field<TextEdit>(form, "txtIdNumberSearch").Text = idNumber;
                Click(form, "btnSearch");
                WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwSearchData").IsBusy && !TestSession.Field<BackgroundWorker>(form, "bgwAudits").IsBusy);
                found = TestSession.Field<System.Collections.Generic.List<EntityServices.ViewModels.ServicedItemViewModel>>(form, "_servicedItemVms");
                audits = TestSession.Field<System.Collections.Generic.List<EntityServices.ViewModels.ServicedItemAuditViewModel>>(form, "_audits");
                form.Close();
            });
            TestSession.Field<DevExpress.XtraNavBar.NavBarGroup>(screen, "navSales").ItemLinks.Single(l => l.Caption == "Serviced Item Lookup").PerformClick();
            history = audits;
            return found;
        }

        // PAY, waited for until the screen is enabled again.
        private static void Pay(SalesOrderScreen screen)
        {
            Handler(screen, "btnTender_Click", EventArgs.Empty);
            WaitFor(() => TestSession.Field<SimpleButton>(screen, "btnHold").Enabled && !Application.OpenForms.OfType<SoTenderReceipt>().Any());
        }

        // The order opened from the customer's record on the sales-order screen, its line loaded.
        private static SalesOrderScreen Recall(POSMain main, Panel dock, Transaction order)
        {
            Send(main, POS_ScreenChangeEnums.LoadTransactionFromCustomerRecord, order.Id);
            SalesOrderScreen screen = dock.Controls.OfType<SalesOrderScreen>().Single();
            WaitFor(() => TestSession.Field<SalesOrderScreenViewModel>(screen, "_vm").CartItems.Count == 1 && TestSession.Field<SimpleButton>(screen, "btnHold").Enabled);
            return screen;
        }

        // A cash deposit taken on the order earlier.
        private static void Deposit(Transaction order, decimal amount)
        {
            GlobalPM global = GlobalPM.Instance;
            ReceiptTender tender = TenderCreation.CreateReceiptTender(order.Id, global.GetTenderType("CASH"), amount, 0m);
            Assert.True(global.SaveEntities_NoRejectChanges(new EntityList<Entity> { tender }, EntityServices.Services.LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
        }

        // Runs the step with every question answered Yes (OK where that is all it asks).
        private static void Answering(Action step)
        {
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => e.Result = e.Buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes;
            XtraMessageBox.Showing += answer;
            try
            {
                step();
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }
        }

        // The order's tenders as stored, in the order they were saved.
        internal static System.Collections.Generic.List<ReceiptTender> Tenders(Transaction order)
        {
            RdbQuery query = new RdbQuery(typeof(ReceiptTender));
            query.AddClause(ReceiptTenderDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, order.Id);
            return TestSession.Reconnect().GetEntities<ReceiptTender>(query, QueryStrategy.DataSourceOnly).OrderBy(t => t.Id).ToList();
        }

        // An open sales order of one tee for the first customer, as the screen saves it.
        private static Transaction OpenOrder()
        {
            GlobalPM global = GlobalPM.Instance;
            Transaction order = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Open", (long)POS_TransactionTypeEnums.SalesOrder, string.Empty);
            TransactionDetail line = TransactionDetail.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, order.Id);
            line.ProductId = 2;
            line.Quantity = 1;
            line.UnitPrice = line.TotalLineItemPrice = order.Subtotal = order.Total = 14.99m;
            order.CustomerCode = 1;
            order.TransactionNumber = "SO-1";
            Assert.True(global.SaveEntities_NoRejectChanges(EntityServices.Services.LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            return order;
        }

        private static Transaction StoredOrder()
        {
            return Stored(POS_TransactionTypeEnums.SalesOrder);
        }

        private static Transaction Stored(POS_TransactionTypeEnums type)
        {
            RdbQuery query = new RdbQuery(typeof(Transaction));
            query.AddClause(TransactionDataRow.TransactionTypeIdEntityColumn, EntityQueryOp.EQ, (long)type);
            return TestSession.Reconnect().GetEntities<Transaction>(query, QueryStrategy.DataSourceOnly).Single();
        }

        private static void WaitFor(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
            }

            Assert.True(condition());
        }

        private static void Handler(object owner, string name, EventArgs args)
        {
            owner.GetType().GetMethod(name, TestSession.Private).Invoke(owner, new object[] { null, args });
        }

        // Clicks the named button field of a form.
        private static void Click(Control owner, string field)
        {
            Control button = owner.GetType().GetField(field, TestSession.Private) != null ? TestSession.Field<Control>(owner, field) : TestSession.Find(owner, field);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        private static void ClickText(Control owner, string text)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(TestSession.Find(owner, text), new object[] { EventArgs.Empty });
        }

        private static void Send(POSMain main, POS_ScreenChangeEnums screen, object payload = null)
        {
            typeof(POSMain).GetMethod("MainMessagePump", TestSession.Private).Invoke(main, new object[] { screen, payload });
            Application.DoEvents();
        }
    }
}
