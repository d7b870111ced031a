/*
 * Drives the cash tender screens of a live program session and checks the tenders they save by
 * reading them back from the store. Each test gets its own open sale from NewSale, which starts
 * the program behind its licence, logs the clerk in and saves the sale so that tenders can refer
 * to its Id. Open shows CashTenderForm directly with 12.34 due, while the Modern test reaches that
 * form through TenderReceipt's CASH button. Dialogs are driven through TestSession's Answer,
 * Field, Click and PressKey helpers, some of which reach private members by reflection.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Enums;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5;
using POS2_5.Sales;
using POS2_5.TenderScreens;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel. These tests need that because they
    /// share the program's single GlobalPM session and its store.
    /// </summary>
    [Collection("Program")]
    public class CashTenderTests
    {
        // The cash tender screen's Exact button saves a cash tender of the amount due on the sale,
        // which another manager on the store file reads back; a zero amount cancels with no tender.
        [Fact]
        public void ExactCashIsSavedAsATenderOnTheSale()
        {
            Transaction sale = NewSale();
            using (CashTenderForm form = Open(sale))
            {
                TestSession.Field<SimpleButton>(form, "btnExact").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // 12.34 is the amount Open hands the form, not a figure from the sale, whose total is
            // never set in this test.
            Assert.Equal(12.34m, SavedTender(sale).Amount);
            Assert.Equal("CASH", SavedTender(sale).TenderType);

            // The form is opened again on the same sale. Its Cancel path is checked through
            // ResultingTender staying null.
            using (CashTenderForm form = Open(sale))
            {
                TestSession.PressKey(form, "C");
                TestSession.PressKey(form, "E");
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                Assert.Null(form.ResultingTender);
            }
        }

        // Cash keyed on the keypad and the quick-add buttons is what the tender is saved for.
        [Fact]
        public void KeyedCashIsSavedAsATenderOnTheSale()
        {
            Transaction sale = NewSale();
            using (CashTenderForm form = Open(sale))
            {
                // C starts the entry, and 5 . 5 keys 5.5. Plus 20 then adds twenty, so 5.5 + 20 =
                // 25.5 is the figure E accepts.
                TestSession.PressKey(form, "C");
                TestSession.PressKey(form, "5");
                TestSession.PressKey(form, ".");
                TestSession.PressKey(form, "5");
                TestSession.Field<SimpleButton>(form, "btnPlus20").PerformClick();
                TestSession.PressKey(form, "E");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // 25.5 rather than 12.34 shows that the keyed amount, not the amount due passed to the
            // form, is what gets saved.
            Assert.Equal(25.5m, SavedTender(sale).Amount);
        }

        // The Modern sale's tender screen (PAY) offers cash for what the sale asks and Exact saves
        // it; the tender line's options remove it again, from the store and from what is paid.
        // The screen offers the store's custom tender type once it has loaded.
        [Fact]
        public void TheModernTenderScreenTakesCashForTheAmountDueAndRemovesIt()
        {
            Transaction sale = NewSale();
            // 54.35 differs from the 12.34 used by Open, so the asserts below show that the Modern
            // screen offers the sale's own total.
            sale.Total = 54.35m;
            GlobalPM global = GlobalPM.Instance;
            // The custom tender type is saved before TenderReceipt is built, because the custom
            // tender button is asserted enabled straight after Show.
            TenderType voucher = global.PersistenceManager.CreateEntity<TenderType>();
            voucher.CompanyCode = global.CompanyCode;
            voucher.TenderType = "HOUSE VOUCHER";
            voucher.Accepted = true;
            voucher.IsCustomTender = true;
            global.PersistenceManager.AddEntity(voucher);
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);

            using (TenderReceipt tender = new TenderReceipt(sale))
            {
                tender.Show();
                Assert.True(TestSession.Field<SimpleButton>(tender, "btnCustomTender").Enabled);

                decimal offered = 0m;
                // The handler is registered before the CASH click because the cash form opens from
                // inside that click. It reads the private _remaining field to see what was
                // offered.
                TestSession.Answer<CashTenderForm>(cash =>
                {
                    offered = TestSession.Field<decimal>(cash, "_remaining");
                    TestSession.Field<SimpleButton>(cash, "btnExact").PerformClick();
                });
                TestSession.Click(tender, "CASH");
                Assert.Equal(54.35m, offered);
                Assert.Equal(54.35m, SavedTender(sale).Amount);

                // The options dialog's answer is set up before the double-click that opens it. Its
                // cancel-cash tile is what removes the tender.
                TestSession.Answer<TenderOptionSelection>(options => TestSession.Field<TileItem>(options, "tileItemCancelCashEntry").PerformItemClick());
                // Row 0 is the only tender line, the cash tender just saved. The double-click
                // handler is invoked by reflection with a null sender because no real mouse event
                // takes place.
                TestSession.Field<GridView>(tender, "gvTenders").FocusedRowHandle = 0;
                tender.GetType().GetMethod("gcTenders_DoubleClick", TestSession.Private).Invoke(tender, new object[] { null, EventArgs.Empty });
                // IsNullEntity means the store query found no tender for the sale, so the removal
                // reached the store and not only the screen.
                Assert.True(SavedTender(sale).IsNullEntity);
                // The expected text is 0 formatted as currency in the current culture, the same
                // way the label shows amounts.
                Assert.Equal(0m.ToString("C"), TestSession.Field<LabelControl>(tender, "lblPaid").Text);
            }
        }

        /// <summary>
        /// The save must succeed so that the sale's Id exists in the store before any tender refers
        /// to it.
        /// </summary>
        private static Transaction NewSale()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            Transaction sale = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Open", (int)TransactionTypeEnums.Sale, string.Empty);
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            return sale;
        }

        private static CashTenderForm Open(Transaction sale)
        {
            CashTenderForm form = new CashTenderForm(sale, 12.34m);
            form.Show();
            return form;
        }

        /// <summary>
        /// Queries a freshly reconnected manager with DataSourceOnly, so the answer always comes
        /// from the store and never from the program's cached entities. When no tender matches, it
        /// gives a null entity instead of failing.
        /// </summary>
        private static ReceiptTender SavedTender(Transaction sale)
        {
            RdbQuery query = new RdbQuery(typeof(ReceiptTender));
            query.AddClause(ReceiptTenderDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, sale.Id);
            return TestSession.Reconnect().GetEntity<ReceiptTender>(query, QueryStrategy.DataSourceOnly);
        }
    }
}
