using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Enums;
using POS2_5.Prompts;
using POS2_5.Sales;
using POS2_5.TenderScreens;
using POS2_5.UserControls;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class SalesScreenTests : IDisposable
    {
        private const string Tee = "010000000001", Boot = "010000000007";
        private static readonly System.Collections.Generic.List<string> Shown = new System.Collections.Generic.List<string>();
        private readonly EventHandler<XtraMessageShowingArgs> _answer = (s, e) => { Shown.Add(e.Text); e.Result = DialogResult.OK; };

        public SalesScreenTests()
        {
            Shown.Clear();
            XtraMessageBox.Showing += _answer;
        }

        public void Dispose()
        {
            XtraMessageBox.Showing -= _answer;
        }

        // Two sales paid in cash on the Classic screen are numbered in turn after the workstation,
        // and each is stored complete with its payments.
        [Fact]
        public void ClassicSalesAreNumberedInTurnAndPaidInFull()
        {
            PivotSalesScreen sales = Open<PivotSalesScreen>(0, out _);
            for (int i = 0; i < 2; i++)
            {
                Scan(sales, Tee, Boot);
                TestSession.Answer<TenderForm>(tender =>
                {
                    TestSession.Answer<CashTenderForm>(cash => TestSession.Field<SimpleButton>(cash, "btnExact").PerformClick());
                    TestSession.Click(tender, "CASH");
                    TestSession.Click(tender, "ACCEPT");
                });
                Handler(sales, "btnTender_Click");
            }

            Transaction[] stored = Stored<Transaction>("WorkstationId", 1L);
            Assert.Equal(new[] { "POS-01-1", "POS-01-2" }, stored.Select(t => t.TransactionNumber));
            Assert.All(stored, t => Assert.Equal(("Complete", 157.66m, 157.66m), (t.TransactionStatus, t.Total, t.TotalPayments)));
        }

        // A Classic sale saved by its notes, then held, keeps one stored row a line.
        [Fact]
        public void ClassicSaleSavedTwiceKeepsOneRowALine()
        {
            PivotSalesScreen sales = Open<PivotSalesScreen>(0, out _);
            Scan(sales, Tee, "010000000002", Boot);
            long id = SaveByNotes(sales);

            Handler(sales, "btnHoldReceipt_Click");
            WaitFor(() => !TestSession.Field<BackgroundWorker>(sales, "bgwHoldReceipt").IsBusy && Cart(sales).Count == 0);

            Assert.Equal("Held", Stored<Transaction>("Id", id).Single().TransactionStatus);
            Assert.Equal(3, Stored<TransactionDetail>("TransactionId", id).Length);
        }

        // Exit, then Void, on a saved Classic sale voids it and goes back to the main menu, from
        // which the sales screen opens again.
        [Fact]
        public void LeavingTheClassicScreenWithVoidGoesBackToTheMainMenu()
        {
            PivotSalesScreen sales = Open<PivotSalesScreen>(0, out Panel dock, shown: true);
            GlobalPM.Instance.CompanyInfo.BypassVoidReason = true;
            Scan(sales, Tee);
            long id = SaveByNotes(sales);

            TestSession.Answer<VoidTransactionPrompt>(prompt => TestSession.Click(prompt, "Void"));
            Handler(sales, "btnLeaveSales_Click");

            Assert.IsType<POS2_5.MainMenu>(dock.Controls.Cast<Control>().SingleOrDefault());
            Assert.Equal("Voided", Stored<Transaction>("Id", id).Single().TransactionStatus);
            TestSession.Click(dock.Controls[0], "SALES");
            Assert.IsType<PivotSalesScreen>(dock.Controls.Cast<Control>().SingleOrDefault());
            dock.FindForm().Hide();
        }

        // On the Modern screen a second tee scanned, a changed quantity and a changed price are
        // retaxed (8.75%), and the held sale is stored with that tax.
        [Fact]
        public void ModernLinesAreRetaxedWhenQuantityOrPriceChanges()
        {
            SalesScreen sales = Open<SalesScreen>(1, out _);
            Handler(sales, "SalesScreen_Load");
            Scan(sales, Tee, Tee, Boot);
            SimpleSalesScreenViewModel vm = TestSession.Field<SimpleSalesScreenViewModel>(sales, "_vm");
            Assert.Equal(("1001", 2m), (vm.CartItems[0].Sku, vm.CartItems[0].Quantity));
            Assert.Equal(13.99m, vm.TotalTax);

            GridView grid = TestSession.Field<GridView>(sales, "gvItems");
            grid.FocusedRowHandle = 1;
            sales.GetType().GetMethod("repositoryItemQuantity_EditValueChanged", TestSession.Private).Invoke(sales, new object[] { new SpinEdit { EditValue = 2m }, EventArgs.Empty });
            Assert.Equal(25.37m, vm.TotalTax);
            grid.SetRowCellValue(1, TestSession.Field<GridColumn>(sales, "colPrice"), 119.99m);
            Handler(sales, "repositoryItemPrice_EditValueChanged");
            Assert.Equal(23.62m, vm.TotalTax);

            Handler(sales, "btnHold_Click");
            WaitFor(() => !TestSession.Field<BackgroundWorker>(sales, "bgwHoldTransaction").IsBusy && vm.CartItems.Count == 0);
            Transaction held = Stored<Transaction>("TransactionStatus", "Held").Single();
            Assert.Equal(23.62m, held.Taxes);
            Assert.Equal(23.62m, Stored<TransactionDetail>("TransactionId", held.Id).Sum(d => d.Tax));
        }

        // The main window, logged in (and shown, as on a desk), with the workstation's sales screen (0 Classic,
        // 1 Modern) opened from it.
        private static T Open<T>(long screen, out Panel dock, bool shown = false) where T : Control
        {
            POSMain main;
            if (shown)
            {
                TestSession.StartBehindLicence();
                main = new ShownMain();
                TestSession.StartBehindLicence();
                dock = (Panel)typeof(POSMain).GetField("dockPanel", TestSession.Private).GetValue(main);
                main.Show();
                TestSession.Send(main, POS_ScreenChangeEnums.Login);
                Assert.True(LoginTests.LogIn(dock.Controls.OfType<Login>().Single(), "manager", "manager1"));
            }
            else
            {
                main = TestSession.OpenMain(out dock);
            }

            GlobalPM global = GlobalPM.Instance;
            POSQuickRefreshCacheDataUtil.LoadInvGroup(global);
            global.Workstation.ActiveSalesScreen = screen;
            global.TransactionTypes.ReplaceRange(global.PersistenceManager.GetEntities<RT2_5.Models.TransactionType>(new RdbQuery(typeof(RT2_5.Models.TransactionType))));
            TestSession.Send(main, POS_ScreenChangeEnums.Sales);
            T sales = dock.Controls.OfType<T>().Single();
            if (sales is PivotSalesScreen)
            {
                WaitFor(() => !TestSession.Field<BackgroundWorker>(sales, "bgwInitialize").IsBusy && TestSession.Field<Control>(sales, "btnTender").Enabled);
            }

            return sales;
        }

        private sealed class ShownMain : POSMain
        {
            public ShownMain() : base(IdeaBladeConfig.Instance)
            {
            }

            // The licence check runs from Load; the test begins behind it.
            protected override void OnLoad(EventArgs e)
            {
            }
        }

        // Scans each barcode into the barcode box, waiting for its line.
        private static void Scan(Control sales, params string[] barcodes)
        {
            foreach (string barcode in barcodes)
            {
                decimal units = Units(sales);
                TestSession.Field<TextEdit>(sales, "txtBarcode").Text = barcode;
                Handler(sales, "txtBarcode_KeyDown", new KeyEventArgs(Keys.Enter));
                WaitFor(() => Units(sales) == units + 1);
            }
        }

        private static decimal Units(Control sales)
        {
            return sales is PivotSalesScreen pivot ? Cart(pivot).Sum(i => i.Quantity) : TestSession.Field<SimpleSalesScreenViewModel>(sales, "_vm").CartItems.Sum(i => i.Quantity);
        }

        private static System.Collections.ObjectModel.ObservableCollection<CartItemViewModel> Cart(PivotSalesScreen sales)
        {
            return TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").CartItems;
        }

        // The Classic Notes button saves the sale before it shows the comments; returns its id.
        private static long SaveByNotes(PivotSalesScreen sales)
        {
            TestSession.Answer<CommentsForm>(form => form.Close());
            Handler(sales, "btnTransactionNotes_Click");
            return TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").Transaction.Id;
        }

        private static T[] Stored<T>(string column, object value) where T : Entity
        {
            return TestSession.Reconnect().GetEntities<T>(new RdbQuery(typeof(T)), QueryStrategy.DataSourceOnly)
                .Where(e => Equals(e[column], value)).ToArray();
        }

        private static void Handler(object owner, string name, EventArgs args = null)
        {
            owner.GetType().GetMethod(name, TestSession.Private).Invoke(owner, new object[] { null, args ?? EventArgs.Empty });
            Application.DoEvents();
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
