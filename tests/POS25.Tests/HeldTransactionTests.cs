using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Enums;
using POS2_5.HeldTransactionScreens;
using POS2_5.Prompts;
using POS2_5.Sales;
using POS2_5.UserControls;
using POS2_5.ViewModels;
using RT_CoreUi.Forms;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class HeldTransactionTests : IDisposable
    {
        // A message box the program shows is answered OK and kept for the failure text, so none waits.
        private static readonly System.Collections.Generic.List<string> Shown = new System.Collections.Generic.List<string>();
        private readonly EventHandler<XtraMessageShowingArgs> _answer = (s, e) => { Shown.Add(e.Text); e.Result = DialogResult.OK; };

        public HeldTransactionTests()
        {
            Shown.Clear();
            XtraMessageBox.Showing += _answer;
        }

        public void Dispose()
        {
            XtraMessageBox.Showing -= _answer;
        }

        // Leaving the sales screen with a sale in progress offers the hold; the sale is saved as
        // held with its line and the screen goes back to the main menu.
        [Fact]
        public void LeavingSalesPutsTheSaleOnHold()
        {
            PivotSalesScreen sales = OpenSales(out Panel dock);
            Scan(sales, "010000000002");

            TestSession.Answer<VoidTransactionPrompt>(prompt => Click(TestSession.Field<SimpleButton>(prompt, "btnPlaceOnHold")));
            Handler(sales, "btnLeaveSales_Click");
            WaitFor(() => dock.Controls.OfType<POS2_5.MainMenu>().Any());

            Transaction held = Stored(Held());
            Assert.Equal("Held", held.TransactionStatus);
            Assert.Equal(2L, held.TransactionDetails.Single().ProductId);
        }

        // The held list shows the held sale with its total; its Recover brings the held sale back
        // into the sales screen with its line.
        [Fact]
        public void AHeldSaleIsRecalledIntoTheSalesScreen()
        {
            PivotSalesScreen sales = OpenSales(out Panel dock);
            long id = HoldOne(sales);
            decimal listed = 0m;

            TestSession.Answer<HeldTransactions>(form =>
            {
                Focus(form, id);
                listed = Rows(form).Single(r => r.Id == id).Total;
                Click(TestSession.Field<SimpleButton>(form, "btnRecover"));
                form.Close();
            });
            Handler(sales, "btnHeldReceipts_Click");

            Assert.True(listed > 0m);
            Assert.Equal(Stored(id).Total, listed);
            PivotSalesScreenViewModel vm = TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm");
            Assert.Equal(id, vm.Transaction.Id);
            Assert.Equal(2L, vm.CartItems.Single().ProductId);
        }

        // A held sale voided from the held list, confirmed by typing VOID, is stored as voided.
        [Fact]
        public void AHeldSaleIsVoidedFromTheHeldList()
        {
            PivotSalesScreen sales = OpenSales(out Panel dock);
            long id = HoldOne(sales);
            GlobalPM.Instance.CompanyInfo.BypassVoidReason = true;

            TestSession.Answer<HeldTransactions>(form =>
            {
                Focus(form, id);
                TestSession.Answer<ForceConfirmPrompt>(confirm =>
                {
                    confirm.Controls.OfType<TextEdit>().Single().Text = "VOID";
                    Click(confirm.Controls.OfType<SimpleButton>().Single(b => b.Text == "OK"));
                });
                Handler(form, "btnVoidHeldTransaction_Click");
                Loaded(form);
                form.Close();
            });
            Handler(sales, "btnHeldReceipts_Click");

            Transaction voided = Stored(id);
            Assert.Equal("Voided", voided.TransactionStatus);
            Assert.True(voided.IsVoided);
        }

        // The main window reuses the Classic screen: after a sale is held there, CREATE SALES ORDER
        // (through the screen's View Sales Orders) and Create Estimate start it over with an empty
        // cart, and each is held under its own type with its own line.
        [Fact]
        public void AfterAHeldSaleTheScreenStartsASalesOrderAndAnEstimate()
        {
            PivotSalesScreen sales = OpenSales(out Panel dock);
            Hold(sales, "010000000002");

            Handler(sales, "btnViewSalesOrders_Click");
            TestSession.Click(dock.Controls.OfType<SalesOrderOptions>().Single(), "CREATE SALES ORDER");
            Assert.Same(sales, dock.Controls.OfType<PivotSalesScreen>().Single());
            Hold(sales, "010000000001");
            TestSession.Send((POSMain)dock.FindForm(), POS_ScreenChangeEnums.EstimateCreate);
            Hold(sales, "010000000007");

            var stored = TestSession.Reconnect().GetEntities<Transaction>(QueryStrategy.DataSourceOnly)
                .ToDictionary(t => t.TransactionTypeId, t => t.TransactionDetails.Single().ProductId);
            Assert.Equal(2L, stored[(long)POS_TransactionTypeEnums.Sale]);
            Assert.Equal(1L, stored[(long)POS_TransactionTypeEnums.SalesOrder]);
            Assert.Equal(7L, stored[(long)POS_TransactionTypeEnums.Estimate]);
        }

        // A held Classic estimate converted under ESTIMATES opens as a sales order with its line
        // and is held as one.
        [Fact]
        public void AHeldEstimateIsConvertedToASalesOrder()
        {
            PivotSalesScreen sales = OpenSales(out Panel dock);
            TestSession.Send((POSMain)dock.FindForm(), POS_ScreenChangeEnums.EstimateCreate);
            Hold(sales, "010000000007");
            long id = Held();

            TestSession.Send((POSMain)dock.FindForm(), POS_ScreenChangeEnums.MainMenu);
            TestSession.Answer<EstimateRecallForm>(form =>
            {
                WaitFor(() => TestSession.Field<SimpleButton>(form, "btnApplyFilters").Enabled);
                Click(TestSession.Field<SimpleButton>(form, "btnConvertToSalesOrder"));
            });
            TestSession.Click(dock.Controls[0], "ESTIMATES");
            sales = dock.Controls.OfType<PivotSalesScreen>().Single();
            WaitFor(() => !TestSession.Field<BackgroundWorker>(sales, "bgwInitialize").IsBusy && TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").CartItems.Count == 1);
            Handler(sales, "btnHoldReceipt_Click");
            WaitFor(() => !TestSession.Field<BackgroundWorker>(sales, "bgwHoldReceipt").IsBusy && TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").CartItems.Count == 0);

            Assert.Equal((long)POS_TransactionTypeEnums.SalesOrder, Stored(id).TransactionTypeId);
        }

        private static PivotSalesScreen OpenSales(out Panel dock)
        {
            POSMain main = TestSession.OpenMain(out dock);
            GlobalPM.Instance.Workstation.DrawerMustBeOpen = false;
            // What the loading screen loads at startup.
            GlobalPM.Instance.TransactionTypes.ReplaceRange(GlobalPM.Instance.PersistenceManager.GetEntities<RT2_5.Models.TransactionType>(new RdbQuery(typeof(RT2_5.Models.TransactionType))));
            TestSession.Send(main, POS_ScreenChangeEnums.Sales);
            PivotSalesScreen sales = dock.Controls.OfType<PivotSalesScreen>().Single();
            WaitFor(() => !TestSession.Field<BackgroundWorker>(sales, "bgwInitialize").IsBusy && TestSession.Field<Control>(sales, "btnTender").Enabled);
            return sales;
        }

        // Scans a barcode into the barcode box.
        private static void Scan(PivotSalesScreen sales, string barcode)
        {
            TestSession.Field<TextEdit>(sales, "txtBarcode").Text = barcode;
            Handler(sales, "txtBarcode_KeyDown", new KeyEventArgs(Keys.Enter));
        }

        // The sales screen's Hold button; returns the id of the held sale.
        private static long HoldOne(PivotSalesScreen sales)
        {
            Hold(sales, "010000000002");
            return Held();
        }

        // Scans the barcode into the empty cart and holds the transaction.
        private static void Hold(PivotSalesScreen sales, string barcode)
        {
            WaitFor(() => TestSession.Field<Control>(sales, "btnTender").Enabled);
            Scan(sales, barcode);
            Assert.Single(TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").CartItems);
            Handler(sales, "btnHoldReceipt_Click");
            BackgroundWorker worker = TestSession.Field<BackgroundWorker>(sales, "bgwHoldReceipt");
            WaitFor(() => !worker.IsBusy && TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").CartItems.Count == 0);
        }

        private static void Focus(HeldTransactions form, long id)
        {
            Loaded(form);
            GridView view = TestSession.Field<GridView>(form, "gvHeldTransactions");
            int index = Rows(form).FindIndex(r => r.Id == id);
            view.FocusedRowHandle = view.GetRowHandle(index);
        }

        private static void Loaded(HeldTransactions form)
        {
            WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadData").IsBusy);
        }

        private static System.Collections.Generic.List<HeldTransactionViewModel> Rows(HeldTransactions form)
        {
            return TestSession.Field<HeldTransactionsViewModel>(form, "_vm").HeldTransactions.ToList();
        }

        private static long Held()
        {
            RdbQuery query = new RdbQuery(typeof(Transaction));
            query.AddClause(TransactionDataRow.TransactionStatusEntityColumn, EntityQueryOp.EQ, "Held");
            return TestSession.Reconnect().GetEntities<Transaction>(query, QueryStrategy.DataSourceOnly).Single().Id;
        }

        private static Transaction Stored(long id)
        {
            RdbQuery query = new RdbQuery(typeof(Transaction));
            query.AddClause(TransactionDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
            return TestSession.Reconnect().GetEntity<Transaction>(query, QueryStrategy.DataSourceOnly);
        }

        private static void Handler(object owner, string name, EventArgs args = null)
        {
            owner.GetType().GetMethod(name, TestSession.Private).Invoke(owner, new object[] { null, args ?? EventArgs.Empty });
            Application.DoEvents();
        }

        // Clicks a button as a click on it does (PerformClick needs a shown, selectable window).
        private static void Click(SimpleButton button)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        private static void WaitFor(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
            }

            Assert.True(done(), string.Join(" | ", Shown));
        }
    }
}
