using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using DevExpress.XtraTab;
using EntityServices.Enums;
using POS2_5;
using POS2_5.Customers;
using POS2_5.Enums;
using POS2_5.HeldTransactionScreens;
using POS2_5.Products;
using POS2_5.Reporting.Forms;
using POS2_5.Returns;
using POS2_5.Sales;
using POS2_5.SpeedMenu;
using POS2_5.Prompts;
using POS2_5.TenderScreens;
using POS2_5.UserControls;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    // The sales screen's jobs on the Classic screen (Workstation.ActiveSalesScreen 0), opened from
    // the main window as the SALES tile opens it.
    [Collection("Program")]
    public class SalesScreenTests : IDisposable
    {
        private const string Tee = "010000000001", Boot = "010000000007";
        private readonly List<string> _shown = new List<string>();
        private readonly EventHandler<XtraMessageShowingArgs> _answer;

        public SalesScreenTests()
        {
            _answer = (s, e) => { _shown.Add(e.Text); e.Result = DialogResult.OK; };
            XtraMessageBox.Showing += _answer;
        }

        public void Dispose()
        {
            XtraMessageBox.Showing -= _answer;
        }

        // The product list offers the store's products with what is on hand; two flannel shirts
        // picked there go into the cart.
        [Fact]
        public void ProductsPickedFromTheProductListGoIntoTheCart()
        {
            PivotSalesScreen sales = OpenSales();
            TestSession.Answer<SelectProducts>(form =>
            {
                WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadData").IsBusy);
                GridView grid = TestSession.Field<GridView>(form, "gvProductSelectionList");
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(i => (string)grid.GetRowCellValue(i, "Description") == "Flannel Shirt");
                Assert.Equal(8m, grid.GetRowCellValue(grid.FocusedRowHandle, "AvailableQuantity"));
                TestSession.Click(form, "Increment Quantity");
                TestSession.Click(form, "Increment Quantity");
                Click(TestSession.Field<SimpleButton>(form, "btnAddQuantites"));
            });
            Handler(sales, "btnOpenProductList_Click");

            Assert.Empty(_shown);
            Assert.Equal(new[] { 4L, 4L }, Cart(sales).Select(i => i.ProductId));
            Assert.All(Cart(sales), i => Assert.Equal(34.99m, i.Price));
        }

        // STORE INVENTORY lists each product of the store with its SKU, description and quantity.
        [Fact]
        public void StoreInventoryListsTheStoresProductsWithTheirQuantities()
        {
            TestSession.StartBehindLicence();
            AllProductsInStoreViewModel inventory = new AllProductsInStoreViewModel(LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            inventory.GetProductInfo();

            EntityServices.ViewModels.InvStoreQtyProductViewModel shirt = inventory.InvStoreQtyProducts.Single(p => p.ProductId == 4);
            Assert.Equal("1002", shirt.Sku);
            Assert.Equal("Flannel Shirt", shirt.Description);
            Assert.Equal(8, shirt.StoreQuantity);
        }

        // The workstation's speed menu: a tile tapped on the Classic screen's menu is added as a
        // priced line (a product whose status is not allowed on sales, scanned there, is refused);
        // on the Modern screen the speed-menu tab carries the same tile.
        [Fact]
        public void ASpeedMenuTileAddsItsProductOnBothScreens()
        {
            PivotSalesScreen sales = OpenSales();
            PersistenceManager pm = GlobalPM.Instance.PersistenceManager;
            MakeProductSevenSalesOrdersOnly(pm);
            TestSession.Answer<SpeedMenuForm>(menu =>
            {
                TestSession.Answer<ScanWarningPrompt>(warning => warning.Close());
                TestSession.Field<TextEdit>(menu, "txtBarcode").Text = Boot;
                Handler(menu, "txtBarcode_KeyDown", new KeyEventArgs(Keys.Enter));
                Tile(menu, "Flannel Shirt").PerformItemClick();
                Click(TestSession.Field<SimpleButton>(menu, "btnAddItems"));
            });
            Handler(sales, "btnSpeedMenu_Click");

            CartItemViewModel line = Assert.Single(Cart(sales));
            Assert.Equal("Flannel Shirt", line.Description);
            Assert.Equal(34.99m, line.Price);

            POSMain main = TestSession.OpenMain(out Panel dock);
            POSQuickRefreshCacheDataUtil.LoadWorkstation(GlobalPM.Instance, "POS-02");
            TestSession.Send(main, POS_ScreenChangeEnums.Sales);
            SalesScreen modern = dock.Controls.OfType<SalesScreen>().Single();
            Handler(modern, "SalesScreen_Load");
            Tile(TestSession.Field<Control>(modern, "tabPageSpeedMenu"), "Flannel Shirt").PerformItemClick();
            Assert.Equal(34.99m, Assert.Single(TestSession.Field<SimpleSalesScreenViewModel>(modern, "_vm").CartItems).Price);
        }

        // The Modern screen's Coupon Code link takes the store's coupon of the code typed off the
        // focused line, once a transaction as the coupon allows; held, the line keeps it.
        [Fact]
        public void ACouponCodeTakesTheCouponOffTheLine()
        {
            POSMain main = TestSession.OpenMain(out Panel dock);
            POSQuickRefreshCacheDataUtil.LoadWorkstation(GlobalPM.Instance, "POS-02");
            TestSession.Send(main, POS_ScreenChangeEnums.Sales);
            SalesScreen modern = dock.Controls.OfType<SalesScreen>().Single();
            Handler(modern, "SalesScreen_Load");
            modern.GetType().GetMethod("AddItemToCart", TestSession.Private).Invoke(modern, new object[] { 4L, 1m });

            AnswerInput("Coupon", "SAVE10");
            Handler(modern, "hyperlinkLabelControl1_Click");
            SimpleCartItemViewModel line = Assert.Single(TestSession.Field<SimpleSalesScreenViewModel>(modern, "_vm").CartItems);
            Assert.Equal(3.49m, line.DiscountAmount);
            Assert.Equal(31.50m, line.PriceAfterDiscount);
            AnswerInput("Coupon", "SAVE10");
            Handler(modern, "hyperlinkLabelControl1_Click");
            Assert.Equal(3.49m, line.DiscountAmount);
            Assert.Contains("already applied", Assert.Single(_shown));

            Handler(modern, "btnHold_Click");
            WaitFor(() => !TestSession.Field<BackgroundWorker>(modern, "bgwHoldTransaction").IsBusy && !TestSession.Field<SimpleSalesScreenViewModel>(modern, "_vm").CartItems.Any());
            TransactionDetail held = TestSession.Reconnect().GetEntities<TransactionDetail>(QueryStrategy.DataSourceOnly).Single();
            Assert.Equal(1L, held.CouponId);
            Assert.Equal(31.50m, held.UnitPrice);
        }

        // A discount built with a price, a dollar and a percent discount keeps all three.
        [Fact]
        public void ADiscountKeepsThePercentItIsGiven()
        {
            DiscountViewModel discount = new DiscountViewModel(40m, 4m, 10m);
            Assert.Equal((40m, 4m, 10m), (discount.OriginalPrice, discount.DiscountDollar, discount.DiscountPercent));
        }

        // An AR payment taken for an AR-enabled customer is a line of the amount entered, not a
        // stocked item; paid in cash, the sale is stored complete with the line and the tender.
        [Fact]
        public void AnArPaymentIsTakenForAnArCustomerAndStored()
        {
            PivotSalesScreen sales = OpenSales();
            SelectCustomer(sales, 1, true);
            AnswerInput("AR Payment", "50");
            TestSession.Answer<ClerkOptions>(options => Click(TestSession.Find(options, "Add AR Payment")));
            Handler(sales, "btnOptions_Click");

            CartItemViewModel line = Assert.Single(Cart(sales));
            Assert.Equal(50m, line.Price);
            Assert.Empty(_shown);

            Transaction stored = TenderInCash(sales);
            Assert.True(stored != null, string.Join("|", _shown));
            Assert.Equal("Complete", stored.TransactionStatus);
            Assert.Equal(50m, Assert.Single(stored.TransactionDetails).UnitPrice);
            Assert.Equal(50m, Assert.Single(stored.ReceiptTenders).Amount);
            PersistenceManager store = TestSession.Reconnect();
            Assert.True(store.GetEntities<Product>(QueryStrategy.DataSourceOnly).Single(p => p.Sku == "ARPAYMENT").IsNonInventory);
            Assert.Equal(-50m, store.GetEntities<Customer>(QueryStrategy.DataSourceOnly).Single(c => c.CustomerCode == 1).ARBalance);
            Assert.Equal(50m, Assert.Single(store.GetEntities<ArAudit>(QueryStrategy.DataSourceOnly)).PaymentAmount);
        }

        // The Classic cart names each line (description, size, color). Out Of State Tax Exempt in
        // the clerk's options untaxes the lines already rung up; Mark As Wholesale in the
        // manager's reprices them at their wholesale prices.
        [Fact]
        public void TaxExemptionAndWholesaleRepriceTheClassicCart()
        {
            PivotSalesScreen sales = OpenSales();
            Scan(sales, Tee, Boot);
            Assert.Equal(new[] { "Cotton Tee S Navy", "Leather Work Boot 10 D Brown" }, Cart(sales).Select(i => i.FullProductDescription));

            TestSession.Answer<ClerkOptions>(options => Click(TestSession.Find(options, "Out Of State Tax Exempt")));
            Handler(sales, "btnOptions_Click");
            Assert.All(Cart(sales), i => Assert.Equal(0m, i.Tax));
            Assert.Equal(144.98m, TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").Total);

            TestSession.Answer<ManagerOptions>(options => Click(TestSession.Find(options, "Mark As Wholesale")));
            Handler(sales, "btnManagers_Click");
            Assert.Equal(new[] { 11.99m, 103.99m }, Cart(sales).Select(i => i.Price));
            Assert.Empty(_shown);
        }

        // Select Tax Rate in the manager's options is offered on a sale (the register sale is the
        // Invoice type the options offer it for), and on the sale after a held one; the rate picked
        // re-taxes the cart: the last rate on the first sale, the first (the store's) on the next.
        [Fact]
        public void SelectTaxRateRetaxesTheClassicSale()
        {
            PivotSalesScreen sales = OpenSales();
            foreach (bool first in new[] { true, false })
            {
                Scan(sales, Tee);
                TestSession.Answer<ManagerOptions>(options =>
                {
                    TestSession.Answer<SelectTaxRateForm>(form =>
                    {
                        ListBox rates = TestSession.Field<ListBox>(form, "_rates");
                        rates.SelectedIndex = first ? rates.Items.Count - 1 : 0;
                        TestSession.Click(form, "OK");
                    });
                    TestSession.Click(options, "Select Tax Rate");
                });
                Handler(sales, "btnManagers_Click");

                Assert.Equal(first ? 1.27m : 1.31m, Assert.Single(Cart(sales)).Tax);
                Handler(sales, "btnHoldReceipt_Click");
                WaitFor(() => !TestSession.Field<BackgroundWorker>(sales, "bgwHoldReceipt").IsBusy && Cart(sales).Count == 0);
            }
        }

        // A scanned age-restricted product asks for proof of age (declined, it is not added; a
        // second one takes the first's proof); a variable-priced one asks its price.
        [Fact]
        public void ClassicScansAskProofOfAgeAndAVariablePrice()
        {
            PivotSalesScreen sales = OpenSales();
            List<Product> products = GlobalPM.Instance.PersistenceManager.GetEntities<Product>(QueryStrategy.Normal).ToList();
            Product hat = products.Single(p => p.Id == 10), belt = products.Single(p => p.Id == 11);
            hat.IsAgeRestricted = true;
            hat.MinAgeRestriction = 21;
            belt.IsVariablePrice = true;
            belt.VariableMaxPrice = 50m;
            GlobalPM.Instance.PersistenceManager.SaveChanges();
            const string Hat = "010000000010", Belt = "010000000011";

            TestSession.Answer<AgeRestrictionPrompt>(prompt => prompt.Close());
            TestSession.Field<TextEdit>(sales, "txtBarcode").Text = Hat;
            Handler(sales, "txtBarcode_KeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Empty(Cart(sales));

            TestSession.Answer<AgeRestrictionPrompt>(prompt =>
            {
                TestSession.Field<DateEdit>(prompt, "dateDOB").EditValue = DateTime.Today.AddYears(-30);
                Click(TestSession.Find(prompt, "OK"));
            });
            Scan(sales, Hat, Hat);
            Assert.All(Cart(sales), i => Assert.Equal(DateTime.Today.AddYears(-30).ToString("MM/dd/yyyy"), i.CapturedDOB));

            TestSession.Answer<VariablePriceAndUnitPrompt>(prompt =>
            {
                TestSession.Field<TextEdit>(prompt, "txtPrice").Text = "19.50";
                Click(TestSession.Find(prompt, "OK"));
            });
            Scan(sales, Belt);
            Assert.Equal(19.50m, Cart(sales).Single(i => i.ProductId == 11).Price);
        }

        // Proof of age taken for an age-18 line does not stand for a later age-21 product: its
        // scan asks again, and declined, the line is not added.
        [Fact]
        public void ProofForALowerAgeIsAskedAgainForAHigherOne()
        {
            PivotSalesScreen sales = OpenSales();
            List<Product> products = GlobalPM.Instance.PersistenceManager.GetEntities<Product>(QueryStrategy.Normal).ToList();
            Product hat = products.Single(p => p.Id == 10), belt = products.Single(p => p.Id == 11);
            hat.IsAgeRestricted = true;
            hat.MinAgeRestriction = 18;
            belt.IsAgeRestricted = true;
            belt.MinAgeRestriction = 21;
            GlobalPM.Instance.PersistenceManager.SaveChanges();

            TestSession.Answer<AgeRestrictionPrompt>(prompt =>
            {
                TestSession.Field<DateEdit>(prompt, "dateDOB").EditValue = DateTime.Today.AddYears(-19);
                Click(TestSession.Find(prompt, "OK"));
            });
            Scan(sales, "010000000010");

            TestSession.Answer<AgeRestrictionPrompt>(prompt => prompt.Close());
            TestSession.Field<TextEdit>(sales, "txtBarcode").Text = "010000000011";
            Handler(sales, "txtBarcode_KeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(new[] { 10L }, Cart(sales).Select(i => i.ProductId));
        }

        // In the speed menu too, proof taken for an age-18 pick does not stand for an age-21
        // product scanned next: the scan asks again.
        [Fact]
        public void TheSpeedMenuAsksProofAgainForAHigherAge()
        {
            PivotSalesScreen sales = OpenSales();
            List<Product> products = GlobalPM.Instance.PersistenceManager.GetEntities<Product>(QueryStrategy.Normal).ToList();
            Product shirt = products.Single(p => p.Id == 4), boot = products.Single(p => p.Id == 7);
            shirt.IsAgeRestricted = true;
            shirt.MinAgeRestriction = 18;
            boot.IsAgeRestricted = true;
            boot.MinAgeRestriction = 21;
            GlobalPM.Instance.PersistenceManager.SaveChanges();
            int asked = 0;
            TestSession.Answer<SpeedMenuForm>(menu =>
            {
                TestSession.Answer<AgeRestrictionPrompt>(prompt =>
                {
                    asked++;
                    TestSession.Field<DateEdit>(prompt, "dateDOB").EditValue = DateTime.Today.AddYears(-19);
                    Click(TestSession.Find(prompt, "OK"));
                });
                Tile(menu, "Flannel Shirt").PerformItemClick();
                TestSession.Answer<AgeRestrictionPrompt>(prompt =>
                {
                    asked++;
                    prompt.Close();
                });
                TestSession.Field<TextEdit>(menu, "txtBarcode").Text = Boot;
                Handler(menu, "txtBarcode_KeyDown", new KeyEventArgs(Keys.Enter));
                Click(TestSession.Field<SimpleButton>(menu, "btnAddItems"));
            });
            Handler(sales, "btnSpeedMenu_Click");

            Assert.Equal(2, asked);
            Assert.Equal(new[] { 4L }, Cart(sales).Select(i => i.ProductId));
        }

        // On the Modern screen, proof of age taken for an age-18 line does not stand for an age-21
        // product: it is asked again, and declined, the product is not added.
        [Fact]
        public void ModernAsksProofOfAgeAgainForAHigherAge()
        {
            POSMain main = TestSession.OpenMain(out Panel dock);
            List<Product> products = GlobalPM.Instance.PersistenceManager.GetEntities<Product>(QueryStrategy.Normal).ToList();
            products.Single(p => p.Id == 10).IsAgeRestricted = products.Single(p => p.Id == 11).IsAgeRestricted = true;
            products.Single(p => p.Id == 10).MinAgeRestriction = 21;
            products.Single(p => p.Id == 11).MinAgeRestriction = 18;
            GlobalPM.Instance.PersistenceManager.SaveChanges();
            POSQuickRefreshCacheDataUtil.LoadWorkstation(GlobalPM.Instance, "POS-02");
            TestSession.Send(main, POS_ScreenChangeEnums.Sales);
            SalesScreen modern = dock.Controls.OfType<SalesScreen>().Single();
            Handler(modern, "SalesScreen_Load");
            MethodInfo add = modern.GetType().GetMethod("AddItemToCart", TestSession.Private);

            TestSession.Answer<AgeRestrictionPrompt>(prompt =>
            {
                TestSession.Field<DateEdit>(prompt, "dateDOB").EditValue = DateTime.Today.AddYears(-19);
                Click(TestSession.Find(prompt, "OK"));
            });
            add.Invoke(modern, new object[] { 11L, 1m });
            bool asked = false;
            TestSession.Answer<AgeRestrictionPrompt>(prompt => { asked = true; prompt.Close(); });
            add.Invoke(modern, new object[] { 10L, 1m });

            Assert.True(asked);
            Assert.Equal(11L, Assert.Single(TestSession.Field<SimpleSalesScreenViewModel>(modern, "_vm").CartItems).Id);
        }

        // Show All Stores on the Modern screen lists the focused product's quantity in each store
        // by the store's name.
        [Fact]
        public void ShowAllStoresListsTheLinesStockByStore()
        {
            POSMain main = TestSession.OpenMain(out Panel dock);
            POSQuickRefreshCacheDataUtil.LoadWorkstation(GlobalPM.Instance, "POS-02");
            TestSession.Send(main, POS_ScreenChangeEnums.Sales);
            SalesScreen modern = dock.Controls.OfType<SalesScreen>().Single();
            Handler(modern, "SalesScreen_Load");
            Scan(modern, Tee);
            List<string> stores = null;
            TestSession.Answer<StoreQuantitiesForProduct>(form =>
            {
                stores = form.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToList();
                form.Close();
            });
            Handler(modern, "btnShowAllStores_Click");

            Assert.Equal(new[] { "Main Street Store 12", "River Road Store 0" }, stores);
        }

        // View Bundles offers the seed's bundle; added, its items go in at the bundle's prices.
        [Fact]
        public void ABundleGoesIntoTheCartAtItsPrices()
        {
            PivotSalesScreen sales = OpenSales();
            TestSession.Answer<ClerkOptions>(options =>
            {
                TestSession.Answer<POS2_5.Bundles.SearchBundles>(form =>
                {
                    GridView bundles = TestSession.Field<GridView>(form, "gvBundles");
                    WaitFor(() => bundles.RowCount > 0);
                    Assert.Equal("Tee and Shirt", bundles.GetRowCellValue(0, "BundleName"));
                    Click(TestSession.Field<SimpleButton>(form, "btnSelect"));
                });
                Click(TestSession.Find(options, "View Bundles"));
            });
            Handler(sales, "btnOptions_Click");

            Assert.Equal(new[] { (2L, 12m), (4L, 30m) }, Cart(sales).Select(i => (i.ProductId, i.Price)).OrderBy(i => i.ProductId));
            Assert.All(Cart(sales), i => Assert.Equal(1L, i.BundleId));
        }

        // Re-Order in the customer's history (Details) puts the past receipt's lines into the sale;
        // from the customer record the main window opens a sale with them.
        [Fact]
        public void APastReceiptIsReorderedFromTheCustomersHistory()
        {
            PivotSalesScreen sales = OpenSales();
            Transaction past = PastSale(1, 2L, 2L, 4L);
            SelectCustomer(sales, 1);
            TestSession.Answer<AddOrUpdateCustomer>(record =>
            {
                TestSession.Field<XtraTabControl>(record, "tabControl").SelectedTabPage = TestSession.Field<XtraTabPage>(record, "tabPageCustomerTransactions");
                GridView receipts = TestSession.Field<GridView>(record, "gvProductSales");
                WaitFor(() => receipts.RowCount > 0);
                receipts.FocusedRowHandle = 0;
                Click(TestSession.Field<SimpleButton>(record, "btnReorderReceipt"));
            });
            Click(TestSession.Find(TestSession.Field<Control>(sales, "variableCustomerInfo1"), "Details"));

            Assert.Empty(_shown);
            Assert.Equal(new[] { 2L, 2L, 4L }, Cart(sales).Select(i => i.ProductId).OrderBy(i => i));

            // The sales screen left (as Exit leaves it), the customer record's Re-Order goes to the main window.
            Control dock = sales.Parent;
            sales.Dispose();
            MainMessagePump(dock, POS_ScreenChangeEnums.ReorderReceipt, POS2_5.Common.Utils.ReceiptPrinterTools.BuildReceiptPrintViewModel(past.Id));
            PivotSalesScreen reordered = dock.Controls.OfType<PivotSalesScreen>().Single();
            Assert.NotSame(sales, reordered);
            // Shown, the new screen loads and puts the lines in once its lookups are in.
            Handler(reordered, "PivotSalesScreen_Load");
            WaitFor(() => !TestSession.Field<BackgroundWorker>(reordered, "bgwInitialize").IsBusy && TestSession.Field<Control>(reordered, "btnTender").Enabled);
            Assert.Equal(new[] { 2L, 2L, 4L }, Cart(reordered).Select(i => i.ProductId).OrderBy(i => i));
        }

        // The pick ticket of a sale in the Modern screen's customer history lists its line (SKU,
        // description, quantity) in a band of lines, is dated by the sale's start and fits the roll.
        [Fact]
        public void APickTicketListsTheLinesOfASaleInTheCustomersHistory()
        {
            POSMain main = TestSession.OpenMain(out Panel dock);
            Transaction past = PastSale(1, 3L);
            POSQuickRefreshCacheDataUtil.LoadWorkstation(GlobalPM.Instance, "POS-02");
            TestSession.Send(main, POS_ScreenChangeEnums.Sales);
            SalesScreen modern = dock.Controls.OfType<SalesScreen>().Single();
            Handler(modern, "SalesScreen_Load");
            modern.GetType().GetMethod("CustomerInfo1_CustomerSelected", TestSession.Private).Invoke(modern, new object[] { new CustomerBaseViewModel { CustomerCode = 1 } });
            WaitFor(() => TestSession.Field<GridView>(modern, "gvSalesHistory").RowCount > 0);
            var sale = (EntityServices.ViewModels.TransactionViewModel)modern.GetType().GetMethod("FocusedHistoryTransaction", TestSession.Private).Invoke(modern, null);

            using (var ticket = new EntityServices.Reports.ReceiptPickTicketReport(false) { DataSource = new List<EntityServices.ViewModels.TransactionViewModel> { sale } })
            {
                ticket.CreateDocument();
                var header = ticket.Bands.OfType<DevExpress.XtraReports.UI.DetailBand>().Single().Controls.Cast<DevExpress.XtraReports.UI.XRControl>();
                Assert.Equal(past.StartDate.ToString(), header.Single(c => c.Name == "lblStartDate").Text);
                var line = ticket.Bands.OfType<DevExpress.XtraReports.UI.DetailReportBand>().Single().Bands.OfType<DevExpress.XtraReports.UI.DetailBand>().Single();
                Assert.Equal(new[] { "1001 L", "Cotton Tee", "1" }, line.Controls.Cast<DevExpress.XtraReports.UI.XRControl>().Select(c => c.Text));
                Assert.True(ticket.Margins.Left + 280 + ticket.Margins.Right <= ticket.PageWidth);
            }
        }

        // Returns, with a receipt: the sale picked in the sales history and its shirt returned go
        // into the cart as a return line at the price and tax charged; the tender screen refunds
        // it in cash, and the store holds the return, the shirt back on hand and the sold line
        // marked returned.
        [Fact]
        public void AnItemReturnedWithItsReceiptIsRefundedAndBackInStock()
        {
            PivotSalesScreen sales = OpenSales();
            Transaction past = PastSale(1, 4L);
            TransactionDetail sold = past.TransactionDetails.Single();
            sold.UnitPrice = 34.99m;
            sold.Tax = 3.06m;
            Assert.True(GlobalPM.Instance.SaveEntities_NoRejectChanges(LoggingService.Instance, GlobalPM.Instance.LoggingLevel).SaveResult.Ok);
            SelectCustomer(sales, 1);

            TestSession.Answer<ReturnsAndExchangeOptions>(options => TestSession.Field<TileItem>(options, "tileReturnWithReceipt").PerformItemClick());
            TestSession.Answer<TransactionListForm>(history =>
            {
                GridView rows = Descendants(history).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView as GridView;
                WaitFor(() => rows.RowCount > 0);
                rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).Single(i => (long)rows.GetRowCellValue(i, "Id") == past.Id);
                Click(TestSession.Find(history, "Return Selected"));
            });
            TestSession.Answer<VariablePriceAndUnitPrompt>(quantity => Click(TestSession.Find(quantity, "OK")));
            Handler(sales, "btnReturns_Click");

            CartItemViewModel line = Assert.Single(Cart(sales));
            Assert.True(line.IsReturnItem);
            Assert.Equal(-1m, line.Quantity);
            Assert.Equal(sold.Id, line.OrigTransactionDetailId);
            Assert.Equal(-38.05m, TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").Total);

            TestSession.Answer<RT_CoreUi.Forms.PrintEmailPrompt>(prompt => TestSession.Click(prompt, "No Receipt"));
            TestSession.Answer<TenderForm>(tender =>
            {
                TestSession.Answer<RefundDepositForm>(refund =>
                {
                    TestSession.Answer<CheckTenderForm>(amount => amount.GetType().GetMethod("AcceptAmount", TestSession.Private).Invoke(amount, null));
                    Click(TestSession.Find(refund, "CASH"));
                });
                Handler(tender, "btnAccept_Click");
            });
            Handler(sales, "btnTender_Click");

            Assert.Empty(_shown);
            PersistenceManager store = TestSession.Reconnect();
            Transaction refunded = store.GetEntities<Transaction>(QueryStrategy.DataSourceOnly).Single(t => t.Id != past.Id);
            Assert.Equal("Complete", refunded.TransactionStatus);
            Assert.Equal(-38.05m, Assert.Single(refunded.ReceiptTenders).Amount);
            Assert.True(store.GetEntities<TransactionDetail>(QueryStrategy.DataSourceOnly).Single(d => d.Id == sold.Id).IsReturned);
            Assert.Equal(9m, store.GetEntities<InvStoreQty>(QueryStrategy.DataSourceOnly).Single(q => q.InvGroupId == 1 && q.ProductId == 4).StoreQuantity);
        }

        // The store-quantity step of a return (InvStoreQtyTools) for a resellable tee and a gift
        // card (non-inventory, which the quantity view leaves out): the tee is back on hand.
        [Fact]
        public void ATeeReturnedWithAGiftCardIsBackOnHand()
        {
            TestSession.OpenMain(out _);
            Assert.Equal(13m, ReturnWithATee(12L, false).Single(q => q.ProductId == 1).StoreQuantity);
        }

        // A pack of 12 of a UOM product whose base product has no store row yet, returned with a
        // tee: the base product's new row holds the pack's 24 units, and the pack gets no row.
        [Fact]
        public void AReturnedPackGoesOnItsBaseProductsNewRow()
        {
            TestSession.OpenMain(out _);
            GlobalPM global = GlobalPM.Instance;
            Product single = Product.Create(global.PersistenceManager, "Sock", "SOCK", "1", global.CompanyCode, 1, false, 0);
            global.PersistenceManager.SaveChanges(new[] { single });
            Product pack = Product.Create(global.PersistenceManager, "Sock 12 Pack", "SOCK12", "12", global.CompanyCode, 1, false, 0);
            pack.IsUOM = true;
            pack.UomBaseProductId = single.Id;
            pack.UomBaseQtyMultiplier = 12;

            List<InvStoreQty> rows = ReturnWithATee(pack.Id, true);
            Assert.Equal(24m, rows.Single(q => q.ProductId == single.Id).UOMStoreQty);
            Assert.DoesNotContain(rows, q => q.ProductId == pack.Id);
        }

        // With the seed's second screen on, the Classic customer display the main window keeps (a second
        // monitor's) shows the lines scanned and the total as they change, and, by the seed's pole
        // display settings, the cashier and the customer picked; the Modern screen's pole display each line once.
        [Fact]
        public void TheCustomerDisplayShowsTheLinesTheTotalAndTheCustomer()
        {
            POSMain main = TestSession.OpenMain(out Panel dock);
            GlobalPM global = GlobalPM.Instance;
            global.Workstation.DrawerMustBeOpen = false;
            PoleDisplaySettings settings = new PoleDisplaySettingsService().GetByCompanyCode(global.PersistenceManager, global.CompanyCode, LoggingService.Instance,
                global.GetQueryStrategy(), global.LoggingLevel).Single();
            using (POS2_5.PoleDisplay.CustomerFacingDisplay display = new POS2_5.PoleDisplay.CustomerFacingDisplay(settings))
            {
                typeof(POSMain).GetField("_customerFacingDisplay", TestSession.Private).SetValue(main, display);
                TestSession.Send(main, POS_ScreenChangeEnums.Sales);
                PivotSalesScreen sales = dock.Controls.OfType<PivotSalesScreen>().Single();
                WaitFor(() => !TestSession.Field<BackgroundWorker>(sales, "bgwInitialize").IsBusy && TestSession.Field<Control>(sales, "btnTender").Enabled);
                Scan(sales, Tee, Boot, Tee);
                SelectCustomer(sales, 1);

                Assert.Equal(3, TestSession.Field<ListBoxControl>(display, "listCartItems").Items.Count);
                Assert.Equal(TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").Total.ToString("C"), TestSession.Field<LabelControl>(display, "lblTotal").Text);
                Assert.Equal(159.97m.ToString("C"), TestSession.Field<LabelControl>(display, "lblSubtotalBeforTax").Text);
                Assert.Equal("Jordan", TestSession.Field<LabelControl>(display, "lblFirstName").Text);
                Assert.Equal("Morgan", TestSession.Field<LabelControl>(display, "lblCashier").Text);
                Assert.Equal(TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").TransactionNumber, TestSession.Field<LabelControl>(display, "lblTransactionNum").Text);
                // Each cell of a line is drawn in its place inside the line, none at the list's corner,
                // and the line's price at its right end.
                ListBoxControl list = TestSession.Field<ListBoxControl>(display, "listCartItems");
                System.Drawing.Rectangle line = list.GetItemRectangle(2);
                using (System.Drawing.Bitmap drawn = new System.Drawing.Bitmap(list.Width, line.Bottom))
                {
                    using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(drawn))
                        typeof(ListBoxControl).GetMethod("OnDrawItem", TestSession.Private).Invoke(list, new object[] { new DrawItemEventArgs(graphics, list.Font, line, 2, DrawItemState.None) });
                    Assert.DoesNotContain(Enumerable.Range(0, drawn.Width * line.Top), i => drawn.GetPixel(i % drawn.Width, i / drawn.Width).A != 0);
                    Assert.Contains(Enumerable.Range(0, 20 * line.Height), i => drawn.GetPixel(line.Right - 20 + i % 20, line.Top + i / 20).ToArgb() != list.BackColor.ToArgb());
                }
                // The next sale, as after a sale is completed or held, shows its own number.
                typeof(PivotSalesScreen).GetMethod("ResetForNext", TestSession.Private).Invoke(sales, null);
                Assert.Equal(TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").TransactionNumber, TestSession.Field<LabelControl>(display, "lblTransactionNum").Text);
            }

            // On the seed's Modern workstation, its second screen on, the pole display lists each line once as the cart grows.
            POSQuickRefreshCacheDataUtil.LoadWorkstation(global, "POS-02");
            using (Modern_PoleDisplay display = new Modern_PoleDisplay(settings))
            {
                typeof(POSMain).GetField("_modern_PoleDisplay", TestSession.Private).SetValue(main, display);
                TestSession.Send(main, POS_ScreenChangeEnums.Sales);
                SalesScreen modern = dock.Controls.OfType<SalesScreen>().Single();
                Handler(modern, "SalesScreen_Load");
                Scan(modern, Tee, Boot);
                Assert.Equal(2, TestSession.Field<System.Collections.ObjectModel.ObservableCollection<PoleDisplayItemViewModel>>(display, "_cartItems").Count);
            }
        }

        // Two sales paid in cash on the Classic screen are numbered in turn after the workstation,
        // and each is stored complete with its payments and audited; the seed's workstation asks (1) and
        // Yes prints the first receipt; on one that prints without asking (2, as the Modern screen reads
        // it), the second prints and nothing is asked.
        [Fact]
        public void ClassicSalesAreNumberedInTurnAndPaidInFull()
        {
            PivotSalesScreen sales = OpenSales();
            string printer = GlobalPM.Instance.Workstation.PrinterName = "Receipt" + Guid.NewGuid().ToString("N");
            List<string> asked = new List<string>();
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { asked.Add(e.Text); e.Result = DialogResult.Yes; };
            XtraMessageBox.Showing += answer;
            for (int i = 0; i < 2; i++)
            {
                Scan(sales, Tee, Boot);
                TestSession.Answer<TenderForm>(tender =>
                {
                    TestSession.Answer<CashTenderForm>(cash => Click(TestSession.Field<SimpleButton>(cash, "btnExact")));
                    Handler(tender, "btnCash_Click");
                    Handler(tender, "btnAccept_Click");
                });
                Handler(sales, "btnTender_Click");
                GlobalPM.Instance.Workstation.DefaultReceiptPrintAction = 2;
            }

            XtraMessageBox.Showing -= answer;
            Assert.Equal(new[] { "Print Receipt?" }, asked);
            string folder = System.Configuration.ConfigurationManager.AppSettings["PrinterOutputFolder"] ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "POS25-printer");
            Assert.Equal(2, System.IO.Directory.GetFiles(folder, "*" + printer + "*.pdf").Length);
            Transaction[] stored = Stored<Transaction>("WorkstationId", 1L);
            Assert.Equal(new[] { "POS-01-1", "POS-01-2" }, stored.Select(t => t.TransactionNumber));
            // The receipt report (as e-mailed, or itemized with a card's slip) is no return's and lists the sale's lines, the last one bound last.
            using (var receipt = POS2_5.Common.Utils.ReceiptPrinterTools.BuildReceipt(new List<TransactionViewModel> { POS2_5.Common.Utils.ReceiptPrinterTools.BuildReceiptPrintViewModel(stored[0].Id) },
                true, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, GlobalPM.Instance.CompanyLabel).Report)
            {
                receipt.CreateDocument();
                Assert.False(((EntityServices.Reports.ReceiptReportBase)receipt).IsReturn);
                Assert.Equal(new[] { "2001 10", "Leather Work Boot", "1" }, receipt.Bands.OfType<DevExpress.XtraReports.UI.DetailReportBand>().Single().Bands.OfType<DevExpress.XtraReports.UI.DetailBand>().Single().Controls.Cast<DevExpress.XtraReports.UI.XRControl>().Select(c => c.Text));
            }
            Assert.All(stored, t => Assert.Equal(("Complete", true, t.Total), (t.TransactionStatus, t.Total >= 144.98m, t.TotalPayments)));
            // The seed's company audits its sales: each sale gets its audit row.
            Assert.All(stored, t => Assert.True(System.Threading.SpinWait.SpinUntil(() => Stored<procAudit>("TransactionId", t.Id).Length > 0, 5000)));
        }

        // A Classic sale saved by its notes, then given a line and held, keeps one stored row a line.
        [Fact]
        public void AClassicSaleSavedTwiceKeepsOneRowALine()
        {
            PivotSalesScreen sales = OpenSales();
            Scan(sales, Tee, "010000000002");
            long id = SaveByNotes(sales);
            Scan(sales, Boot);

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
            PivotSalesScreen sales = OpenSales(shown: true);
            Control dock = sales.Parent;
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
        // retaxed (8.75%), and the held sale is stored with that tax and recalled so.
        [Fact]
        public void ModernLinesAreRetaxedWhenQuantityOrPriceChanges()
        {
            POSMain main = TestSession.OpenMain(out Panel dock);
            POSQuickRefreshCacheDataUtil.LoadInvGroup(GlobalPM.Instance);
            POSQuickRefreshCacheDataUtil.LoadWorkstation(GlobalPM.Instance, "POS-02");
            TestSession.Send(main, POS_ScreenChangeEnums.Sales);
            SalesScreen modern = dock.Controls.OfType<SalesScreen>().Single();
            Handler(modern, "SalesScreen_Load");
            Scan(modern, Tee, Tee, Boot);
            SimpleSalesScreenViewModel vm = TestSession.Field<SimpleSalesScreenViewModel>(modern, "_vm");
            Assert.Equal(("1001", 2m), (vm.CartItems[0].Sku, vm.CartItems[0].Quantity));
            Assert.Equal(13.99m, vm.TotalTax);

            GridView grid = TestSession.Field<GridView>(modern, "gvItems");
            grid.FocusedRowHandle = 1;
            modern.GetType().GetMethod("repositoryItemQuantity_EditValueChanged", TestSession.Private).Invoke(modern, new object[] { new SpinEdit { EditValue = 2m }, EventArgs.Empty });
            Assert.Equal(25.37m, vm.TotalTax);
            grid.SetRowCellValue(1, TestSession.Field<DevExpress.XtraGrid.Columns.GridColumn>(modern, "colPrice"), 119.99m);
            Handler(modern, "repositoryItemPrice_EditValueChanged");
            Assert.Equal(23.62m, vm.TotalTax);

            Handler(modern, "btnHold_Click");
            WaitFor(() => !TestSession.Field<BackgroundWorker>(modern, "bgwHoldTransaction").IsBusy && vm.CartItems.Count == 0);
            Transaction held = Stored<Transaction>("TransactionStatus", "Held").Single();
            Assert.Equal(23.62m, held.Taxes);
            Assert.Equal(23.62m, Stored<TransactionDetail>("TransactionId", held.Id).Sum(d => d.Tax));

            // Recalled from the held list, the lines come back at their held prices and tax.
            TestSession.Answer<HeldTransactions>(form =>
            {
                WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadData").IsBusy);
                Handler(form, "btnRecover_Click");
            });
            Handler(modern, "navBarItemHeldTransactions_LinkClicked", new DevExpress.XtraNavBar.NavBarLinkEventArgs(null));
            WaitFor(() => !TestSession.Field<BackgroundWorker>(modern, "bgwRecallTransaction").IsBusy && vm.CartItems.Count == 2);
            Assert.Equal(119.99m, vm.CartItems.Single(i => i.Sku != "1001").Price);
            Assert.Equal(23.62m, vm.TotalTax);
        }

        // Special orders on a Classic sales order: Set All Special Order, then Options' Special
        // Order POs save the lines as special orders with their products' vendors and order each
        // on a purchase order of its vendor for the sales order.
        [Fact]
        public void SpecialOrderLinesAreOrderedFromTheirVendors()
        {
            PivotSalesScreen sales = OpenSales(true, POS_ScreenChangeEnums.SalesOrderCreate);
            WaitFor(() => TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").TransactionTypeId == (long)POS_TransactionTypeEnums.SalesOrder);
            foreach (string barcode in new[] { "010000000001", "010000000007" })
            {
                TestSession.Field<TextEdit>(sales, "txtBarcode").Text = barcode;
                Handler(sales, "txtBarcode_KeyDown", new KeyEventArgs(Keys.Enter));
            }
            Handler(sales, "setAllSpecialOrderToolStripMenuItem_Click");
            TestSession.Answer<ClerkOptions>(options => Click(TestSession.Find(options, "Special Order POs")));
            Handler(sales, "btnOptions_Click");

            Assert.Empty(_shown);
            PersistenceManager store = TestSession.Reconnect();
            List<TransactionDetail> lines = store.GetEntities<TransactionDetail>(QueryStrategy.DataSourceOnly).OrderBy(d => d.ProductId).ToList();
            Assert.Equal(new[] { "Prairie Apparel Co", "Ridge Footwear" }, lines.Select(d => d.PrimaryVendor));
            Assert.All(lines, d => Assert.True(d.IsSpecialOrder));
            List<PurchaseOrder> orders = store.GetEntities<PurchaseOrder>(QueryStrategy.DataSourceOnly).Where(o => o.SalesOrderId == lines[0].TransactionId).ToList();
            Assert.Equal(new[] { 1L, 2L }, orders.Select(o => o.VendorId).OrderBy(v => v));
            Assert.All(lines, d => Assert.Contains(store.GetEntities<PurchaseOrderDetail>(QueryStrategy.DataSourceOnly).Single(p => p.Id == d.SpecialPOId).PurchaseOrderId, orders.Select(o => o.Id)));
        }

        // View Style Matrix offers the stocked styles, not the AR payment, labour and gift-card
        // products the login makes; two L and one M of the tee picked there go into the cart as
        // those sizes.
        [Fact]
        public void SizesPickedInTheStyleMatrixGoIntoTheCartApart()
        {
            PivotSalesScreen sales = OpenSales();
            List<string> styles = null;
            TestSession.Answer<ClerkOptions>(options =>
            {
                TestSession.Answer<SearchStyles>(form =>
                {
                    GridView list = TestSession.Field<GridView>(form, "gvStyleItems");
                    WaitFor(() => list.RowCount > 0);
                    styles = Enumerable.Range(0, list.RowCount).Select(i => (string)list.GetRowCellValue(i, "Sku")).ToList();
                    list.FocusedRowHandle = styles.IndexOf("1001");
                    TestSession.Answer<GetStyleItemOrderQuantities>(matrix =>
                    {
                        List<StyleQuantitySelectionViewModel> sizes = TestSession.Field<List<StyleQuantitySelectionViewModel>>(matrix, "_items");
                        sizes.Single(i => i.Size1 == "L").SelectedQty = 2;
                        sizes.Single(i => i.Size1 == "M").SelectedQty = 1;
                        Click(TestSession.Find(matrix, "Add Selected"));
                    });
                    Click(TestSession.Field<SimpleButton>(form, "btnBrowse"));
                    Click(TestSession.Field<SimpleButton>(form, "btnAddToPO"));
                });
                Click(TestSession.Find(options, "View Style Matrix"));
            });
            Handler(sales, "btnOptions_Click");

            Assert.Contains("1001", styles);
            Assert.Empty(styles.Intersect(new[] { "ARPAYMENT", "LABOR", "GIFTCARD" }));
            Assert.Equal(new[] { 2L, 3L, 3L }, Cart(sales).Select(i => i.ProductId).OrderBy(i => i));
        }

        // The main window is shown (as on a desk) when shown is set.
        // Product 7 given a status allowed on sales orders only, so a sale refuses it.
        internal static void MakeProductSevenSalesOrdersOnly(PersistenceManager pm)
        {
            ProductStatus salesOrdersOnly = pm.CreateEntity<ProductStatus>();
            salesOrdersOnly.Id = 2;
            salesOrdersOnly.AllowOnSalesOrder = true;
            pm.AddEntity(salesOrdersOnly);
            pm.GetEntities<Product>(QueryStrategy.Normal).Single(p => p.Id == 7).ProductStatusId = 2;
            pm.SaveChanges();
        }

        private static PivotSalesScreen OpenSales(bool shown = false, POS_ScreenChangeEnums screen = POS_ScreenChangeEnums.Sales)
        {
            Panel dock;
            POSMain main = shown ? ShownMain.LogIn(out dock) : TestSession.OpenMain(out dock);
            GlobalPM.Instance.Workstation.DrawerMustBeOpen = false;
            // What the loading screen loads at startup.
            GlobalPM.Instance.TransactionTypes.ReplaceRange(GlobalPM.Instance.PersistenceManager.GetEntities<RT2_5.Models.TransactionType>(new RdbQuery(typeof(RT2_5.Models.TransactionType))));
            TestSession.Send(main, screen);
            PivotSalesScreen sales = dock.Controls.OfType<PivotSalesScreen>().Single();
            WaitFor(() => !TestSession.Field<BackgroundWorker>(sales, "bgwInitialize").IsBusy && TestSession.Field<Control>(sales, "btnTender").Enabled);
            return sales;
        }

        // A completed sale to the customer of one unit of each product given.
        private static Transaction PastSale(long customerCode, params long[] productIds)
        {
            GlobalPM global = GlobalPM.Instance;
            Transaction sale = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Complete", (int)TransactionTypeEnums.Sale, string.Empty);
            foreach (long productId in productIds)
            {
                TransactionDetail line = TransactionDetail.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, sale.Id);
                line.ProductId = productId;
                line.Quantity = 1;
            }
            sale.CustomerCode = customerCode;
            sale.EndDate = DateTime.Now;
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            return sale;
        }

        // A return of a resellable tee and one unit (two packs when uom) of the product, put through
        // InvStoreQtyTools' store-quantity step; the store's quantity rows afterwards.
        private static List<InvStoreQty> ReturnWithATee(long productId, bool uom)
        {
            GlobalPM global = GlobalPM.Instance;
            Transaction refund = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Complete", (int)TransactionTypeEnums.Sale, string.Empty);
            foreach (long id in new[] { 1L, productId })
            {
                TransactionDetail line = TransactionDetail.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, refund.Id);
                line.ProductId = id;
                line.ReturnTypeId = 1;
                line.UOMUsed = uom && id != 1L;
                line.Quantity = line.UOMUsed ? 0 : -1;
                line.UOMQty = line.UOMUsed ? -2 : 0;
            }
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);

            InvStoreQtyTools.DeductQuantitiesFromStore_view(refund);
            return TestSession.Reconnect().GetEntities<InvStoreQty>(QueryStrategy.DataSourceOnly).Where(q => q.InvGroupId == 1).ToList();
        }

        private static void MainMessagePump(Control dock, POS_ScreenChangeEnums screen, object payload)
        {
            POSMain main = (POSMain)dock.FindForm();
            typeof(POSMain).GetMethod("MainMessagePump", TestSession.Private).Invoke(main, new object[] { screen, payload });
            Application.DoEvents();
        }

        // The customer chosen in the screen's customer search; arEnabled is set on the record first.
        private static void SelectCustomer(PivotSalesScreen sales, long customerCode, bool arEnabled = false)
        {
            GlobalPM global = GlobalPM.Instance;
            Customer customer = global.PersistenceManager.GetEntities<Customer>(QueryStrategy.Normal).Single(c => c.CustomerCode == customerCode);
            customer.AREnabled = arEnabled;
            global.PersistenceManager.SaveChanges();
            Control widget = TestSession.Field<Control>(sales, "variableCustomerInfo1");
            widget.GetType().GetMethod("LookUpCustomer_CloseUp", TestSession.Private).Invoke(widget, new object[] { null, new CloseUpEventArgs(customerCode) });
        }

        // Tender: CASH, Exact, ACCEPT, No Receipt; returns the sale as stored.
        private static Transaction TenderInCash(PivotSalesScreen sales)
        {
            long id = TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").Transaction?.Id ?? 0;
            TestSession.Answer<RT_CoreUi.Forms.PrintEmailPrompt>(prompt => TestSession.Click(prompt, "No Receipt"));
            TestSession.Answer<TenderForm>(tender =>
            {
                TestSession.Answer<CashTenderForm>(cash => Click(TestSession.Field<SimpleButton>(cash, "btnExact")));
                Handler(tender, "btnCash_Click");
                Handler(tender, "btnAccept_Click");
            });
            Handler(sales, "btnTender_Click");
            RdbQuery query = new RdbQuery(typeof(Transaction));
            query.AddClause(TransactionDataRow.TransactionStatusEntityColumn, EntityQueryOp.EQ, "Complete");
            return TestSession.Reconnect().GetEntities<Transaction>(query, QueryStrategy.DataSourceOnly).SingleOrDefault();
        }

        // Scans each barcode into the barcode box, waiting for its unit in the cart.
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

        // The Classic Notes button saves the sale before it shows the comments; returns its id.
        private static long SaveByNotes(PivotSalesScreen sales)
        {
            TestSession.Answer<CommentsForm>(form => form.Close());
            Handler(sales, "btnTransactionNotes_Click");
            return TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").Transaction.Id;
        }

        private static T[] Stored<T>(string column, object value) where T : Entity
        {
            return TestSession.Reconnect().GetEntities<T>(QueryStrategy.DataSourceOnly).Where(e => Equals(e[column], value)).ToArray();
        }

        // The main window shown, behind the licence, with the manager logged in.
        private sealed class ShownMain : POSMain
        {
            private ShownMain() : base(IdeaBladeConfig.Instance)
            {
            }

            public static POSMain LogIn(out Panel dock)
            {
                TestSession.StartBehindLicence();
                POSMain main = new ShownMain();
                TestSession.StartBehindLicence();
                dock = (Panel)typeof(POSMain).GetField("dockPanel", TestSession.Private).GetValue(main);
                main.Show();
                TestSession.Send(main, POS_ScreenChangeEnums.Login);
                Assert.True(LoginTests.LogIn(dock.Controls.OfType<Login>().Single(), "manager", "manager1"));
                return main;
            }

            // The licence check runs from Load; the test begins behind it.
            protected override void OnLoad(EventArgs e)
            {
            }
        }

        private static TileItem Tile(Control parent, string text)
        {
            return Descendants(parent).OfType<TileControl>().SelectMany(c => c.Groups).SelectMany(g => g.Items).Single(i => i.Elements[0].Text == text);
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        private static List<CartItemViewModel> Cart(PivotSalesScreen sales)
        {
            return TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").CartItems.ToList();
        }

        // Types the text into the program's input box of that caption and presses OK.
        internal static void AnswerInput(string caption, string text)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == caption);
                if (box != null)
                {
                    timer.Dispose();
                    box.Controls.OfType<TextBox>().Single().Text = text;
                    box.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                }
            };
            timer.Start();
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

            Assert.True(done());
        }
    }
}
