using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using EntityServices.Reports;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Enums;
using POS2_5.Transfers;
using POS2_5.UserControls;
using POS2_5.ViewModels;
using RT_CoreUi.Forms;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class TransferTests
    {
        private const long Main = 1;
        private const long River = 2;

        // From the main window's transfer list, Ship Transfer opens a transfer from this store: the
        // River Road store is chosen, two tees are picked and saved as a transfer to it.
        [Fact]
        public void ATransferToAnotherStoreIsSavedWithItsLine()
        {
            TransfersListWrapperUC list = OpenList();
            string said = Create(list, "Save");

            Transfer transfer = Assert.Single(Store().GetEntities<Transfer>(QueryStrategy.DataSourceOnly));
            Assert.Equal("Transfer order " + transfer.TransferNum, said);
            Assert.Equal("Transfer-1000", transfer.TransferNum);
            Assert.Equal(Main, transfer.SourceInvGroupId);
            Assert.Equal(River, transfer.DestinationInvGroupId);
            Assert.False(transfer.IsShipped);
            TransferDetail line = Assert.Single(Store().GetEntities<TransferDetail>(QueryStrategy.DataSourceOnly));
            Assert.Equal(1L, line.ProductId);
            Assert.Equal(2, line.TransferQuantity);
            Assert.Equal(12, Quantity(Main, 1).StoreQuantity);
        }

        // Save And Ship ships it at once: the two tees leave this store's stock and are in transit.
        [Fact]
        public void SaveAndShipTakesTheLineFromThisStoreIntoTransit()
        {
            TransfersListWrapperUC list = OpenList();
            Create(list, "Save And Ship");

            Transfer transfer = Assert.Single(Store().GetEntities<Transfer>(QueryStrategy.DataSourceOnly));
            Assert.True(transfer.IsShipped);
            InvStoreQty stock = Quantity(Main, 1);
            Assert.Equal(10, stock.StoreQuantity);
            Assert.Equal(2, stock.OutboundTransitQty);
        }

        // A saved transfer marked requested on its screen is then shipped from it: the requested
        // tees leave this store's stock and are on their way to River Road.
        [Fact]
        public void ARequestedTransferIsShippedFromItsScreen()
        {
            TransfersListWrapperUC list = OpenList();
            Create(list, "Save");
            Assert.True(Edit(list, "Mark Requested"));

            Assert.True(Edit(list, "Ship Transfer"));

            Assert.True(Assert.Single(Store().GetEntities<Transfer>(QueryStrategy.DataSourceOnly)).IsShipped);
            Assert.Equal(10, Quantity(Main, 1).StoreQuantity);
            Assert.Equal(2, Quantity(River, 1).InboundTransitQty);
        }

        // At River Road, the shipped transfer opened from the list is received: the tees join that
        // store's stock and leave Main Street's transit.
        [Fact]
        public void TheReceivingStoreReceivesTheShippedLineIntoItsStock()
        {
            TransfersListWrapperUC list = OpenList();
            Create(list, "Save And Ship");
            AtStore(River);

            Assert.True(Edit(list, "Receive Transfer"));

            Assert.True(Assert.Single(Store().GetEntities<Transfer>(QueryStrategy.DataSourceOnly)).IsReceived);
            Assert.Equal(2, Quantity(River, 1).StoreQuantity);
            Assert.Equal(0, Quantity(Main, 1).OutboundTransitQty);
        }

        // A tee sold by unit of measure, shipped to River Road at once or marked requested and
        // shipped from its screen, then received there: the two leave Main Street's UOM stock (so
        // audited) into transit, and River Road's UOM transit gives them up to its UOM stock.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AUnitOfMeasureTeeShipsFromItsUomStockAndIsReceivedOutOfTransit(bool fromItsScreen)
        {
            TransfersListWrapperUC list = OpenList();
            PersistenceManager pm = GlobalPM.Instance.PersistenceManager;
            pm.GetEntities<Product>(QueryStrategy.Normal).Single(p => p.Id == 1).IsUOM = true;
            pm.SaveChanges();
            Create(list, fromItsScreen ? "Save" : "Save And Ship");
            Assert.True(!fromItsScreen || Edit(list, "Mark Requested") && Edit(list, "Ship Transfer"));

            InvStoreQty here = Quantity(Main, 1);
            Assert.Equal((12, 10m, 2m, 2m), (here.StoreQuantity, here.UOMStoreQty, here.OutboundTransitQty, Quantity(River, 1).UOMInboundTransitQty));
            Assert.Equal(2m, Store().GetEntities<InvStoreQtyAudit>(QueryStrategy.DataSourceOnly).Single(a => a.InvGroupId == Main).QtyChanged);
            AtStore(River);
            Assert.True(Edit(list, "Receive Transfer"));

            InvStoreQty there = Quantity(River, 1);
            Assert.Equal((2m, 0m, 0m, 0m), (there.UOMStoreQty, there.UOMInboundTransitQty, there.InboundTransitQty, Quantity(Main, 1).OutboundTransitQty));
        }

        // A product River Road never stocked (the large tee), shipped there and received: the store
        // gets a stock row of its own holding the two, and the receive's audit names that row.
        [Fact]
        public void AProductNeverStockedAtTheReceivingStoreIsReceivedIntoANewStockRow()
        {
            TransfersListWrapperUC list = OpenList();
            Create(list, "Save And Ship", 3);
            AtStore(River);

            Assert.True(Edit(list, "Receive Transfer"));

            InvStoreQty stock = Quantity(River, 3);
            Assert.Equal(2, stock.StoreQuantity);
            Assert.Contains(Store().GetEntities<InvStoreQtyAudit>(QueryStrategy.DataSourceOnly), a => a.InvGroupId == River && a.InvStoreQtyId == stock.Id);
        }

        // Marked requested, the transfer is printed: its date, then its line (SKU, description,
        // quantity) in a band of lines.
        [Fact]
        public void TheTransferPrintoutListsItsLines()
        {
            TransfersListWrapperUC list = OpenList();
            Create(list, "Save");
            TransferViewModel printed = null;

            Edit(list, "Mark Requested", after: form => printed = TestSession.Field<TransferViewModel>(form, "_transferVM"));

            using (TransferPrintout printout = new TransferPrintout { DataSource = new List<TransferViewModel> { printed } })
            {
                printout.CreateDocument();
                Assert.Equal(printed.StartDate.ToString(), printout.Bands.OfType<DetailBand>().Single().Controls.Cast<XRControl>().Single(c => c.Name == "lblStartDate").Text);
                Band line = printout.Bands.OfType<DetailReportBand>().Single().Bands.OfType<DetailBand>().Single();
                Assert.Equal(new[] { "1001 S", "Cotton Tee", "2" }, line.Controls.Cast<XRControl>().Select(c => c.Text));
            }
        }

        // DAMAGED / DEFECTIVE: two flannel shirts added as defective are listed with their SKU and
        // description, each unit with its SKU and reason; all selected and sent to River Road, they
        // leave the store's defective stock on a defective transfer that carries them, audited against the shirt's stock row.
        [Fact]
        public void DefectiveShirtsAreListedAndSentToAnotherStore()
        {
            POSMain main = TestSession.OpenMain(out Panel dock);
            TestSession.Send(main, POS_ScreenChangeEnums.ManageDefectiveProducts);
            ManageDamagedOrDefective screen = dock.Controls.OfType<ManageDamagedOrDefective>().Single();
            TestSession.Answer<AddDefectiveOrDamagedProducts>(form =>
            {
                TestSession.Field<TextEdit>(form, "txtSku").Text = "1002";
                TestSession.Field<SpinEdit>(form, "spinQuantity").EditValue = 2m;
                TestSession.Field<TextEdit>(form, "txtReason").Text = "torn seam";
                TestSession.Click(form, "OK");
            });
            TestSession.Click(screen, "Add Defective Products");
            var listed = TestSession.Field<EntityServices.ViewModels.ManageDamagedOrDefectiveViewModel>(screen, "_vm");
            Wait(() => listed.DefectiveProducts?.Count == 1);

            EntityServices.ViewModels.DamagedOrDefectiveViewModel row = Assert.Single(listed.DefectiveProducts);
            Assert.Equal(("1002", "Flannel Shirt", 2m, 2), (row.Sku, row.Description, row.Quantity, row.DefectiveItems.Count));
            Assert.All(row.DefectiveItems, i => Assert.Equal((row.SkuExtended, "torn seam"), (i.SkuExtended, i.Comment)));

            TestSession.Click(screen, "Select All");
            TestSession.Answer<WarehouseSelection>(form => TestSession.Click(form, "OK"));
            TestSession.Answer<PrintPreviewFormEx>(preview => preview.Close());
            TestSession.Click(screen, "Send Selected Defective to Distribution");

            TransferDefective sent = Assert.Single(Store().GetEntities<TransferDefective>(QueryStrategy.DataSourceOnly));
            Assert.Equal(River, sent.DestinationInvGroupId);
            Assert.Equal(2, Assert.Single(Store().GetEntities<TransferDefectiveItem>(QueryStrategy.DataSourceOnly)).Quantity);
            Assert.Equal(0, Quantity(Main, 4).DeffectiveQuantity);
            Assert.Equal(Quantity(Main, 4).Id, Store().GetEntities<InvStoreQtyAudit>(QueryStrategy.DataSourceOnly).Single(a => a.DocType == "Transfer Defective").InvStoreQtyId);
        }

        // Shipped to River Road, the line is listed in transit there, on the inventory hub's IN
        // TRANSIT screen.
        [Fact]
        public void AShippedTransferIsInTransitAtTheReceivingStore()
        {
            POSMain main = TestSession.OpenMain(out Panel dock);
            TestSession.Send(main, POS_ScreenChangeEnums.TransferList);
            Create(dock.Controls.OfType<TransfersListWrapperUC>().Single(), "Save And Ship");
            AtStore(River);

            TestSession.Send(main, POS_ScreenChangeEnums.InventoryManagement);
            TestSession.Click(dock.Controls.OfType<POS2_5.UserControls.InventoryManagementOptions>().Single(), "IN TRANSIT");
            Control screen = dock.Controls.OfType<POS2_5.UserControls.ViewInTransitQuantities>().Single();
            typeof(UserControl).GetMethod("OnLoad", TestSession.Private).Invoke(screen, new object[] { EventArgs.Empty });

            object line = Assert.Single((IList)TestSession.Field<GridControl>(screen, "gcInTransit").DataSource);
            Assert.Equal("Transfer-1000", line.GetType().GetProperty("TransferNum").GetValue(line));
            Assert.Equal(2m, line.GetType().GetProperty("QtyShipped").GetValue(line));
        }

        // Two serialled tees in stock shipped on a transfer: received at River Road, the transfer
        // carries the history of both serials for its printout.
        [Fact]
        public void AReceivedTransferCarriesItsSerials()
        {
            TransfersListWrapperUC list = OpenList();
            PersistenceManager pm = GlobalPM.Instance.PersistenceManager;
            Product tee = pm.GetEntities<Product>(QueryStrategy.Normal).Single(p => p.Id == 1);
            tee.EnableSN = true;
            tee.EnforceSN = true;
            List<Entity> stock = new List<Entity> { tee };
            foreach (string serial in new[] { "SN-1", "SN-2" })
            {
                SerialNumber number = SerialNumber.Create(pm, 1, 1, Main, serial, null, null);
                stock.Add(number);
                stock.Add(POS2_5.Utilities.SerialNumberUtility.BuildSerialNumberAudit(pm, 1, 1, Main, "Received", string.Empty, number, null, null));
            }
            pm.SaveChanges(stock);
            Create(list, "Save");
            Action<SerialNumberTransferForm> enter = form =>
            {
                var entry = (RT_CoreUi.ViewModels.SerialNumberEntryViewModel)form.GetType().GetProperty("Entry", TestSession.Private).GetValue(form);
                entry.Details[0].SerialNumber = "SN-1";
                entry.Details[1].SerialNumber = "SN-2";
                TestSession.Click(form, "OK");
            };
            TestSession.Answer(enter);
            Edit(list, "Ship Transfer");
            AtStore(River);
            TestSession.Answer(enter);
            TransferViewModel received = null;

            Edit(list, "Receive Transfer", after: form => received = TestSession.Field<TransferViewModel>(form, "_transferVM"));

            Assert.True(Assert.Single(Store().GetEntities<Transfer>(QueryStrategy.DataSourceOnly)).IsReceived);
            Assert.Equal(2, received.SerialNumbers?.Count ?? 0);
        }

        // A transfer not yet shipped is cancelled by the Cancel Transfer its screen offers.
        [Fact]
        public void ATransferNotYetShippedIsCancelled()
        {
            TransfersListWrapperUC list = OpenList();
            Create(list, "Save");

            Assert.True(Edit(list, "Cancel Transfer"));

            Assert.True(Assert.Single(Store().GetEntities<Transfer>(QueryStrategy.DataSourceOnly)).IsCanceled);
        }

        // A shipped transfer is not cancelled: its screen offers no Cancel Transfer, and knows it as
        // shipped.
        [Fact]
        public void AShippedTransferIsNotCancelled()
        {
            TransfersListWrapperUC list = OpenList();
            Create(list, "Save And Ship");

            Assert.False(Edit(list, "Cancel Transfer", false));

            Assert.False(Assert.Single(Store().GetEntities<Transfer>(QueryStrategy.DataSourceOnly)).IsCanceled);
        }

        // Logs the manager in at the Main Street store and opens the transfer list from the pump.
        private static TransfersListWrapperUC OpenList()
        {
            POSMain main = TestSession.OpenMain(out Panel dock);
            TestSession.Send(main, POS_ScreenChangeEnums.TransferList);
            return dock.Controls.OfType<TransfersListWrapperUC>().Single();
        }

        // Ship Transfer on the list: River Road as the destination, two of the product (product 1
        // unless said), then the button named; returns what the form said.
        private static string Create(TransfersListWrapperUC list, string button, long product = 1)
        {
            string said = null;
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { said = e.Text; e.Result = DialogResult.OK; };
            Exception failed = null;
            TestSession.Answer<CreateTransfer>(form => Record(ref failed, () =>
            {
                Wait(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadInvGroups").IsBusy);
                LookUpEdit destination = TestSession.Field<LookUpEdit>(form, "lookupDestination");
                ((Delegate)typeof(PopupBaseEdit).GetField("CloseUp", TestSession.Private).GetValue(destination)).DynamicInvoke(destination, new CloseUpEventArgs(River));
                TestSession.Answer<SelectProductsToTransfer>(pick =>
                {
                    IList rows = (IList)TestSession.Field<GridControl>(pick, "gcProducts").DataSource;
                    object tee = rows.Cast<object>().Single(r => (long)r.GetType().GetProperty("ProductId").GetValue(r) == product);
                    tee.GetType().GetProperty("Quantity").SetValue(tee, 2m);
                    TestSession.Click(pick, "Add Selected");
                });
                TestSession.Click(form, "Select Products");
                TestSession.Click(form, button);
                Wait(() => form.DialogResult != DialogResult.None);
            }));
            Open(list, "Ship Transfer", answer);
            Assert.Null(failed);
            return said;
        }

        // The session of a workstation at that store, as its startup would have set it.
        private static void AtStore(long store)
        {
            GlobalPM global = GlobalPM.Instance;
            global.InvGroup = global.PersistenceManager.GetEntities<InvGroup>(QueryStrategy.Normal).Single(g => g.InvGroupId == store);
        }

        // Opens the list's only transfer on its screen and presses the button named, answering
        // yes to its question and no to a shipping label; the printout's preview is closed. Tells
        // whether the screen offered the button; a screen that stays open is closed.
        private static bool Edit(TransfersListWrapperUC list, string button, bool closes = true, Action<TransferEdit> after = null)
        {
            bool offered = false;
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => e.Result = e.Text.Contains("label") ? DialogResult.No : DialogResult.Yes;
            Exception failed = null;
            TestSession.Answer<TransferEdit>(form => Record(ref failed, () =>
            {
                Wait(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadData").IsBusy);
                // Not every button prints: the preview is closed while this screen is open, no later.
                Timer preview = new Timer { Interval = 50 };
                preview.Tick += (s, e) => Application.OpenForms.OfType<PrintPreviewFormEx>().FirstOrDefault(f => f.Visible)?.Close();
                preview.Start();
                offered = TestSession.Find(form, button).Enabled && TestSession.Find(form, button).Visible;
                TestSession.Click(form, button);
                Wait(() => !closes || form.DialogResult != DialogResult.None);
                after?.Invoke(form);
                preview.Dispose();
                form.Close();
            }));
            TestSession.Click(list, "Apply Filters");
            Open(list, "Open Selected", answer);
            Assert.Null(failed);
            return offered;
        }

        // Presses a button of the list that opens a screen, answering its messages.
        private static void Open(TransfersListWrapperUC list, string button, EventHandler<XtraMessageShowingArgs> answer)
        {
            XtraMessageBox.Showing += answer;
            try
            {
                TestSession.Click(list, button);
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }
        }

        // Keeps what failed inside a dialog's answer, which closes the dialog.
        private static void Record(ref Exception failed, Action answer)
        {
            try
            {
                answer();
            }
            catch (Exception ex)
            {
                failed = ex;
                throw;
            }
        }

        private static PersistenceManager Store()
        {
            return TestSession.Reconnect();
        }

        private static InvStoreQty Quantity(long store, long product)
        {
            return Store().GetEntities<InvStoreQty>(QueryStrategy.DataSourceOnly).Single(q => q.InvGroupId == store && q.ProductId == product);
        }

        private static void Wait(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
            }
        }
    }
}
