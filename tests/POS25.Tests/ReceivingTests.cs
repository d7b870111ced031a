using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Enums;
using POS2_5.Receiving;
using POS2_5.UserControls;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class ReceivingTests
    {
        private Panel _dock;

        // The hub's Receive Purchase Order lists the store's open order; four of the six small tees
        // on it are received: the store holds four more and the line has two left to receive.
        [Fact]
        public void APurchaseOrderIsReceived()
        {
            List<string> said = ReceiveOrder(form => Enter(form, 4m));

            Assert.Contains(said, s => s.StartsWith("Receiving Document MAIN-REC-"));
            PersistenceManager pm = TestSession.Reconnect();
            Assert.Equal(16, Row<InvStoreQty>(pm, InvStoreQtyDataRow.IdEntityColumn, 1L).StoreQuantity);
            PurchaseOrderDetail line = Row<PurchaseOrderDetail>(pm, PurchaseOrderDetailDataRow.IdEntityColumn, 1L);
            Assert.Equal(2, line.OrderQuantity - line.QuantityReceived);
        }

        // Keying more than is left on a line is refused and cut to what is left.
        [Fact]
        public void MoreThanOrderedIsCutToWhatIsLeft()
        {
            List<string> said = ReceiveOrder(form => Enter(form, 9m));

            Assert.Contains("Cannot receive more than ordered!", said);
            Assert.Equal(6m, Row<PurchaseOrderDetail>(TestSession.Reconnect(), PurchaseOrderDetailDataRow.IdEntityColumn, 1L).QuantityReceived);
        }

        // Receive Remaining takes in all that is left; the order, fully received, is closed on the
        // clerk's word, and Review Receiving lists the document with its vendor and cost.
        [Fact]
        public void PastReceivingsAreReviewed()
        {
            List<string> said = ReceiveOrder(form => TestSession.Click(form, "Receive Remaining"));
            Assert.Contains("All Products have been received! Mark Purchase Order as CLOSED?", said);
            Assert.Equal((long)PurchaseOrder.PurchaseOrderStatus.Closed,
                Row<PurchaseOrder>(TestSession.Reconnect(), PurchaseOrderDataRow.IdEntityColumn, 1L).OrderStatusId);

            TestSession.Click(_dock.Controls.OfType<ReviewPurchaseOrders>().Single(), "Back");
            TestSession.Click(_dock.Controls.OfType<ReceivingOptions>().Single(), "REVIEW RECEIVING");
            ReceivingViewModel receiving = Assert.Single(TestSession.Field<List<ReceivingViewModel>>(Loaded<ReviewReceiving>(), "_receivings"));
            Assert.Equal("Prairie Apparel Co", receiving.VendorName);
            Assert.Equal(60m, receiving.TotalCost);
        }

        // A product that requires serial numbers: saving the receiving asks for a serial a unit
        // received, and the serials are stored against the product; serials skipped (left blank)
        // still receive the units.
        [Theory]
        [InlineData("SN-1", "SN-2")]
        [InlineData("", "")]
        public void SerialsAreAskedForAndStoredWithTheReceiving(string first, string second)
        {
            ReviewPurchaseOrders list = Open<ReviewPurchaseOrders>("RECEIVE PURCHASE ORDER");
            PersistenceManager pm = GlobalPM.Instance.PersistenceManager;
            Product tee = Row<Product>(pm, ProductDataRow.IdEntityColumn, 1L);
            tee.EnableSN = true;
            tee.EnforceSN = true;
            pm.SaveChanges(new[] { tee });

            List<string> said = Receive(list, form =>
            {
                GridView grid = TestSession.Field<GridView>(form, "gvItemsToReceive");
                int line = TestSession.Field<POS2_5.ViewModels.POSReceivePOViewModel>(form, "_vm").ReceivingDetails.ToList().FindIndex(d => d.ProductId == 1L);
                grid.FocusedRowHandle = grid.GetRowHandle(line);
                grid.SetRowCellValue(grid.FocusedRowHandle, "QuantityReceived", 2m);
                TestSession.Answer<RT_CoreUi.Forms.SerialNumberReceiveForm>(prompt =>
                {
                    var entry = (RT_CoreUi.ViewModels.SerialNumberEntryViewModel)prompt.GetType().GetProperty("Entry", TestSession.Private).GetValue(prompt);
                    entry.Details[0].SerialNumber = first;
                    entry.Details[1].SerialNumber = second;
                    TestSession.Click(prompt, "OK");
                });
            });

            Assert.Contains(said, s => s.StartsWith("Receiving Document MAIN-REC-"));
            PersistenceManager stored = TestSession.Reconnect();
            Assert.Equal(14, Row<InvStoreQty>(stored, InvStoreQtyDataRow.IdEntityColumn, 1L).StoreQuantity);
            List<SerialNumber> serials = stored.GetEntities<SerialNumber>(QueryStrategy.DataSourceOnly).ToList();
            Assert.Equal(new[] { first, second }.Where(n => n.Length > 0), serials.Select(n => n.SerialNumber).OrderBy(n => n));
            Assert.All(serials, n => Assert.Equal(1L, n.ProductId));
        }

        // The hub's Receive Without PO for the store's vendor: Import Counts reads a file of sizes and
        // quantities, and the saved receiving adds them to the store's stock, audited as store quantity.
        [Fact]
        public void CountsImportedWithoutAPurchaseOrderAreReceived()
        {
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "S,3\nM,2\n");
            POSMain main = TestSession.OpenMain(out _dock);
            TestSession.Send(main, POS_ScreenChangeEnums.ReceivingOptions);
            ReceivingOptions hub = Loaded<ReceivingOptions>();
            TestSession.Field<LookUpEdit>(hub, "lookupVendor").EditValue = 1L;
            TestSession.Answer<CreateReceivingWithoutPO>(form =>
            {
                TestSession.AnswerOpenFile(file);
                TestSession.Click(form, "Import Counts");
                WaitFor(() => !TestSession.Field<System.ComponentModel.BackgroundWorker>(form, "bgwImportCounts").IsBusy);
                Application.DoEvents();
                TestSession.Answer<DevExpress.XtraPrinting.Preview.PrintPreviewFormEx>(preview => preview.Close());
                TestSession.Click(form, "Save");
                WaitFor(() => !TestSession.Field<System.ComponentModel.BackgroundWorker>(form, "bgwSave").IsBusy);
                form.Close();
            });
            Answering(new List<string>(), () => TestSession.Click(hub, "RECEIVE WITHOUT PO"));

            PersistenceManager pm = TestSession.Reconnect();
            Assert.Equal(15, Row<InvStoreQty>(pm, InvStoreQtyDataRow.IdEntityColumn, 1L).StoreQuantity);
            Assert.Equal(20, Row<InvStoreQty>(pm, InvStoreQtyDataRow.IdEntityColumn, 2L).StoreQuantity);
            List<InvStoreQtyAudit> audits = pm.GetEntities<InvStoreQtyAudit>(QueryStrategy.DataSourceOnly).Where(a => a.ReceivingId != null).ToList();
            Assert.Equal(new[] { 1L, 2L }, audits.Select(a => a.ProductId).OrderBy(p => p));
            Assert.All(audits, a => Assert.Equal((long)EntityServices.Enums.QuantityTypeEnums.StoreQty, a.QtyType));
        }

        // Opens the store's purchase order from the hub, lets the clerk enter what came and saves
        // the document; returns what the program said on the way.
        private List<string> ReceiveOrder(Action<POSReceiving> enter)
        {
            return Receive(Open<ReviewPurchaseOrders>("RECEIVE PURCHASE ORDER"), enter);
        }

        private static List<string> Receive(ReviewPurchaseOrders list, Action<POSReceiving> enter)
        {
            List<string> said = new List<string>();
            TestSession.Answer<POSReceiving>(form =>
            {
                WaitFor(() => TestSession.Field<SimpleButton>(form, "btnSave").Enabled);
                enter(form);
                TestSession.Click(form, "Save Receiving Document");
            });
            Answering(said, () => TestSession.Click(list, "Receive Selected"));
            return said;
        }

        // Keys the quantity received on the first line of the grid.
        private static void Enter(POSReceiving form, decimal quantity)
        {
            GridView grid = TestSession.Field<GridView>(form, "gvItemsToReceive");
            grid.FocusedRowHandle = 0;
            grid.SetRowCellValue(0, "QuantityReceived", quantity);
        }

        // Logs the manager in through the main window and opens the receiving hub's screen behind
        // the button of that text.
        private T Open<T>(string button) where T : Control
        {
            POSMain main = TestSession.OpenMain(out _dock);
            TestSession.Send(main, POS_ScreenChangeEnums.ReceivingOptions);
            TestSession.Click(_dock.Controls.OfType<ReceivingOptions>().Single(), button);
            return Loaded<T>();
        }

        // The screen in the main window, loaded as showing it would (the window stays hidden
        // behind the licence).
        private T Loaded<T>() where T : Control
        {
            T screen = _dock.Controls.OfType<T>().Single();
            typeof(UserControl).GetMethod("OnLoad", TestSession.Private).Invoke(screen, new object[] { EventArgs.Empty });
            return screen;
        }

        // Runs the action answering every message box with Yes (or OK), noting what each said.
        private static void Answering(List<string> said, Action action)
        {
            EventHandler<XtraMessageShowingArgs> answer = (s, e) =>
            {
                said.Add(e.Text);
                e.Result = e.Buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
            };
            XtraMessageBox.Showing += answer;
            try
            {
                action();
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }
        }

        private static T Row<T>(PersistenceManager pm, EntityColumn column, object value) where T : Entity
        {
            RdbQuery query = new RdbQuery(typeof(T));
            query.AddClause(column, EntityQueryOp.EQ, value);
            return pm.GetEntities<T>(query, QueryStrategy.DataSourceOnly).Single();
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
