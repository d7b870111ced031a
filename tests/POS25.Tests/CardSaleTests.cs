/*
 * Drives the program's DataCap card paths against a CardTerminal run in this process: credit sales
 * through the amount prompt, refunds, tenders taken on the tender screens, gift card issues,
 * reloads and balance checks, deposit refunds, removal of tenders paid in two charges, and slip
 * printing. Before each card action a test points the "DataCapListenerPort" setting at the
 * terminal, sets private statics by reflection and installs a DataCapSwitch; it resets them in
 * finally blocks. Dialogs are answered through TestSession.Answer handlers queued before the
 * action that opens them, and message boxes through XtraMessageBox.Showing handlers. Results are
 * read back from the terminal's balance or credit used, or from tenders and charges read again
 * from the store.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DataCapDevice;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.Preview;
using EntityServices.Enums;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5;
using POS2_5.Common;
using POS2_5.Common.Utils;
using POS2_5.Enums;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.Returns;
using POS2_5.Sales;
using POS2_5.TenderScreens;
using POS2_5.UserControls;
using POS2_5.ViewModels;
using POS2_5.ZalvatiaClasses.DataCapClasses;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one after another; these tests change shared statics
    /// (GlobalPM.Instance, settings, DataCap flags and the processor), so tests run at the same
    /// time would see each other's values.
    /// </summary>
    [Collection("Program")]
    public class CardSaleTests
    {
        // A credit sale goes through the amount prompt to the card device on the port the settings
        // name: the prompt refuses more than is due, and the sale is approved within the card's
        // credit (for what was keyed after C) and declined beyond it.
        [Fact]
        public void ACreditSaleIsApprovedWithinTheCardsCreditAndDeclinedBeyondIt()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            int port = TestSession.FreePort();
            // With a limit of 100.00 the 12.50 and 30.00 sales fit, leaving 100 - 42.50 = 57.50;
            // the later 95.00 sale is within the limit by itself but beyond what is left, so it is
            // declined.
            CardTerminal terminal = new CardTerminal { CreditLimit = 100m };
            terminal.Start(port);
            // The device service runs in this process, so the program finds its listener running.
            FieldInfo listener = typeof(DataCap_64Bit).GetField("dataCapListener", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                // The port setting must name the terminal before the first sale, since that is
                // where the program sends the request.
                POS2_5.Properties.Settings.Default["DataCapListenerPort"] = port;
                listener.SetValue(null, Process.GetCurrentProcess());
                // Installed before any sale and set back to null in the finally block, so later
                // tests start without a processor.
                DataCapProcessor.mProcessor = new DataCapSwitch();

                string refused = null;
                // The handler keeps the text of the last box shown and answers OK, so the box
                // returns at once instead of waiting for a click that never comes.
                EventHandler<XtraMessageShowingArgs> answer = (s, e) => { refused = e.Text; e.Result = DialogResult.OK; };
                XtraMessageBox.Showing += answer;
                EpsCardResponse approved;
                try
                {
                    // Against 12.50 due, 9, 9 makes 99.00; the first E is refused with the overpay
                    // message, and the second E goes on to the card, which approves 12.50.
                    approved = Sale(12.50m, 1001, "9", "9", "E", "E");
                }
                finally
                {
                    // XtraMessageBox.Showing is a static event, so the handler is removed before
                    // the asserts and would otherwise keep answering boxes in later tests.
                    XtraMessageBox.Showing -= answer;
                }

                Assert.Contains("Cannot overpay", refused);
                Assert.Equal("Approved", approved.CmdStatus);
                Assert.Equal("12.50", approved.Amount);
                // C starts a fresh amount: 5, C, 3, 0 charges 30.00.
                Assert.Equal("30.00", Sale(50m, 1003, "5", "C", "3", "0", "E").Amount);

                // Only E is pressed, so the amount due of 95.00 is taken as it stands; the card
                // then has 57.50 left.
                EpsCardResponse declined = Sale(95m, 1002, "E");
                Assert.Equal("Declined", declined.CmdStatus);
            }
            finally
            {
                // Clears the faked listener, so later tests do not see a device service running.
                listener.SetValue(null, null);
                DataCapProcessor.mProcessor = null;
                terminal.Stop();
            }
        }

        // A refund keyed beyond the amount due is reset to the due, still a refund, and accepted so.
        [Fact]
        public void ARefundKeyedBeyondTheDueIsResetToTheDueAsARefund()
        {
            string reset = null;
            // Answers OK to any box the prompt raises for the amount keyed beyond the refund due.
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => e.Result = DialogResult.OK;
            XtraMessageBox.Showing += answer;
            try
            {
                // The answer is queued before ShowForm, which opens the prompt and holds until it
                // closes.
                TestSession.Answer<DataCapAmountPrompt>(prompt =>
                {
                    // -15.00 is a larger refund than the -12.50 due; the first E puts the due back
                    // into the text, and the second E accepts it.
                    TestSession.Field<TextEdit>(prompt, "txtAmount").Text = "-15";
                    TestSession.PressKey(prompt, "E");
                    reset = TestSession.Field<TextEdit>(prompt, "txtAmount").Text;
                    TestSession.PressKey(prompt, "E");
                });
                DataCapGetAmount amount = DataCapAmountPrompt.ShowForm(-12.50m, false);

                Assert.Equal("-12.50", reset);
                // The tuple compares Proceed and Amount in one assert: accepted, and still a
                // refund of 12.50.
                Assert.Equal((true, -12.50m), (amount.Proceed, amount.Amount));
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }
        }

        // With DataCap as the workstation's credit processor, the Modern sale's tender screen (PAY,
        // Credit Card) takes the amount due on the card device; the approved card is saved as the
        // sale's credit card tender with its charge.
        [Fact]
        public void ADataCapCardOnTheTenderScreenIsSavedAsTheSalesTender()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            global.Workstation.PrinterName = "Receipt";
            Transaction sale = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Tendering", (int)TransactionTypeEnums.Sale, "S2001");
            sale.Total = 54.35m;
            // Adds DataCap credit settings, which are saved together with the sale on the next
            // line.
            DataCapCredit(global);
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            int port = TestSession.FreePort();
            CardTerminal terminal = new CardTerminal();
            terminal.Start(port);
            FieldInfo listener = typeof(DataCap_64Bit).GetField("dataCapListener", BindingFlags.NonPublic | BindingFlags.Static);
            // The credit settings are cached behind this private flag; it is set to false so the
            // new settings are read instead of any left from an earlier test.
            FieldInfo loaded = typeof(DataCapParams).GetField("_creditSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static);
            string shown = null;
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { shown = e.Text; e.Result = DialogResult.OK; };
            try
            {
                POS2_5.Properties.Settings.Default["DataCapListenerPort"] = port;
                listener.SetValue(null, Process.GetCurrentProcess());
                DataCapProcessor.mProcessor = new DataCapSwitch();
                loaded.SetValue(null, false);
                XtraMessageBox.Showing += answer;
                // The Answer for the amount prompt is queued before the Credit Card click that
                // opens it; E takes the full 54.35 due.
                using (TenderReceipt tender = new TenderReceipt(sale))
                {
                    tender.Show();
                    TestSession.Answer<DataCapAmountPrompt>(prompt => TestSession.PressKey(prompt, "E"));
                    TestSession.Click(tender, "Credit Card");
                }

                // No message box was shown at any point, so the card was taken without errors or
                // warnings.
                Assert.Null(shown);

                // Reading from a reconnected store with DataSourceOnly proves the tender and its
                // charge were saved, not just held in the cache.
                PersistenceManager store = TestSession.Reconnect();
                ReceiptTender saved = store.GetEntities<ReceiptTender>(QueryStrategy.DataSourceOnly).Single(t => t.TransactionId == sale.Id);
                Assert.Equal("CREDIT CARD", saved.TenderType);
                Assert.Equal(54.35m, saved.Amount);
                // The charge keeps only the card's last four digits.
                Assert.Equal("1111", store.GetEntities<ReceiptCharge>(QueryStrategy.DataSourceOnly).Single(c => c.ReceiptTenderId == saved.Id).MaskedCardNumber);
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
                listener.SetValue(null, null);
                DataCapProcessor.mProcessor = null;
                loaded.SetValue(null, false);
                terminal.Stop();
            }
        }

        // The Classic sales screen's gift card options, with DataCap taking prepaid cards on the
        // card device: a card issued for 25.00 and reloaded with 10.00 holds 35.00, and Check
        // Balance asks the device for it; each approval prints its slip, and the issue and the reload
        // are lines of the sale at the amounts approved.
        [Fact]
        public void AGiftCardIsIssuedReloadedAndItsBalanceAsked()
        {
            POSMain main = EndOfDayTests.LogIn(out Panel dock);
            WithPrepaidDevice(terminal =>
            {
                // Switches the main window to the Classic sales screen, which is then found in the
                // dock.
                TestSession.Send(main, POS_ScreenChangeEnums.Sales);
                PivotSalesScreen sales = dock.Controls.OfType<PivotSalesScreen>().Single();

                Assert.Equal("Approved", GiftCard(sales, "tileIssue", "25"));
                Assert.Equal("Approved", GiftCard(sales, "tileReload", "10"));
                Assert.Equal("Approved", GiftCard(sales, "tileBalance", null));
                // The card issued for 25.00 and reloaded with 10.00: 25.00 + 10.00 = 35.00, read
                // from the terminal itself.
                Assert.Equal("35.00", Balance(terminal));
                Assert.Equal(new[] { ("Gift Card Issue 1111", 25m), ("Gift Card Reload 1111", 10m) },
                    TestSession.Field<PivotSalesScreenViewModel>(sales, "_vm").CartItems.Select(i => (i.Description, i.Price)));
            });
        }

        // A sales order's 17.00 cash deposit, taken earlier, removed on the Classic tender screen
        // and refunded to GIFT CARD, DataCap taking prepaid cards: a new card is issued on the
        // device for the deposit, and the refund tender keeps the card.
        [Fact]
        public void ADepositRefundedToGiftCardIssuesACardForIt()
        {
            EndOfDayTests.LogIn(out Panel dock);
            GlobalPM global = GlobalPM.Instance;
            Transaction order = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Held", 3, string.Empty);
            order.CustomerCode = 1;
            order.Subtotal = order.Total = 54.35m;
            // The 17.00 cash deposit, timestamped five minutes earlier; it is the row the tender
            // screen later removes.
            TenderCreation.CreateReceiptTender(order.Id, global.GetTenderType("CASH"), 17m, 0m).TenderTimeStamp = DateTime.Now.AddMinutes(-5);
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            // Answers Yes to each confirmation that the removal and refund raise.
            EventHandler<XtraMessageShowingArgs> yes = (s, e) => e.Result = DialogResult.Yes;
            XtraMessageBox.Showing += yes;
            try
            {
                WithPrepaidDevice(terminal =>
                {
                    // Nested Answers mirror the order the forms open: the tender screen, then the
                    // refund form its removal opens, then the card prompt and response the GIFT
                    // CARD click opens.
                    TestSession.Answer<TenderForm>(tender =>
                    {
                        TestSession.Answer<RefundDepositForm>(refund =>
                        {
                            TestSession.Answer<DataCapPrompt>(card => TestSession.Click(card, "Swipe"));
                            TestSession.Answer<EpsResponseForm>(response => response.Close());
                            TestSession.Click(refund, "GIFT CARD");
                        });
                        // Focuses the first payment row, the cash deposit, before its private
                        // Remove handler runs.
                        TestSession.Field<GridView>(tender, "gvPayments").FocusedRowHandle = 0;
                        tender.GetType().GetMethod("btnRemoveSelected_Click", TestSession.Private).Invoke(tender, new object[] { null, EventArgs.Empty });
                        tender.Close();
                    });
                    using (TenderForm tenders = new TenderForm(order))
                    {
                        tenders.ShowDialog();
                    }

                    // The new card holds exactly the 17.00 deposit.
                    Assert.Equal("17.00", Balance(terminal));
                });
            }
            finally
            {
                XtraMessageBox.Showing -= yes;
            }

            ReceiptTender[] tendersStored = SalesOrderTests.Tenders(order).ToArray();
            // Both tenders are kept and marked refunded: the cash deposit and a GIFT CARD refund
            // of -17.00.
            Assert.Equal(new[] { ("CASH", 17m, true), ("GIFT CARD", -17m, true) }, tendersStored.Select(t => (t.TenderType, t.Amount, t.IsRefunded)));
            RdbQuery charges = new RdbQuery(typeof(ReceiptCharge));
            charges.AddClause(ReceiptChargeDataRow.ReceiptTenderIdEntityColumn, EntityQueryOp.EQ, tendersStored[1].Id);
            Assert.Equal("1111", TestSession.Reconnect().GetEntities<ReceiptCharge>(charges, QueryStrategy.DataSourceOnly).Single().MaskedCardNumber);
        }

        // A sales order's 20.00 gift card tender, paid on an earlier day through two charges,
        // removed on its tender screen, DataCap taking prepaid cards: the card is reloaded with
        // the 20.00 once in all, and the void tenders come to -20.00.
        [Fact]
        public void AGiftCardTenderOfTwoChargesRemovedReloadsTheCardWithItsAmountOnce()
        {
            EndOfDayTests.LogIn(out Panel dock);
            GlobalPM global = GlobalPM.Instance;
            Transaction order = OrderPaidInTwoCharges("GIFT CARD");
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            EventHandler<XtraMessageShowingArgs> yes = (s, e) => e.Result = DialogResult.Yes;
            XtraMessageBox.Showing += yes;
            try
            {
                WithPrepaidDevice(terminal =>
                {
                    // Issues a 5.00 card on the terminal first, so the reload adds to a card that
                    // exists: one reload of 20.00 gives 5.00 + 20.00 = 25.00, two would give
                    // 45.00.
                    terminal.Process("<TStream><Transaction><TranType>PrePaid</TranType><TranCode>Issue</TranCode><Amount><Purchase>5.00</Purchase></Amount></Transaction></TStream>");
                    // The swipe answers chain: closing the first response queues the answers for a
                    // second card prompt, so up to two prompts are answered in order.
                    Action<int> swipe = null;
                    swipe = left =>
                    {
                        TestSession.Answer<DataCapPrompt>(card => TestSession.Click(card, "Swipe"));
                        TestSession.Answer<EpsResponseForm>(response => { response.Close(); if (left > 1) swipe(left - 1); });
                    };
                    swipe(2);
                    RemoveFirstTender(order);

                    Assert.Equal("25.00", Balance(terminal));
                });
            }
            finally
            {
                XtraMessageBox.Showing -= yes;
            }

            ReceiptTender[] tenders = SalesOrderTests.Tenders(order).ToArray();
            // The void tenders of the removal add up to the tender's 20.00 once, not once for each
            // of its two charges.
            Assert.Equal(-20m, tenders.Where(t => t.Amount < 0).Sum(t => t.Amount));
        }

        // The same with a 20.00 credit card tender of two charges, the workstation taking credit
        // offline: the reversal tenders come to -20.00.
        [Fact]
        public void ACardTenderOfTwoChargesRemovedIsReversedForItsAmountOnce()
        {
            EndOfDayTests.LogIn(out Panel dock);
            GlobalPM global = GlobalPM.Instance;
            Transaction order = OrderPaidInTwoCharges("CREDIT CARD");
            // Offline credit needs no card device, so this test runs without the terminal.
            DataCapSettings credit = global.PersistenceManager.CreateEntity<DataCapSettings>();
            credit.CompanyCode = global.CompanyCode;
            credit.WorkstationId = global.Workstation.WorkstationId;
            credit.EnableCredit = true;
            credit.IsOfflineCredit = true;
            credit.SuppressMerchantCopy = true;
            global.PersistenceManager.AddEntity(credit);
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            FieldInfo loaded = typeof(DataCapParams).GetField("_creditSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static);
            EventHandler<XtraMessageShowingArgs> yes = (s, e) => e.Result = DialogResult.Yes;
            XtraMessageBox.Showing += yes;
            try
            {
                // The flag is reset and the settings loaded at once, so the removal sees the
                // offline credit settings just saved.
                loaded.SetValue(null, false);
                DataCapParams.LoadCreditSettings();
                RemoveFirstTender(order);
            }
            finally
            {
                XtraMessageBox.Showing -= yes;
                loaded.SetValue(null, false);
            }

            ReceiptTender[] tenders = SalesOrderTests.Tenders(order).ToArray();
            Assert.Equal(-20m, tenders.Where(t => t.Amount < 0).Sum(t => t.Amount));
        }

        // The same with both charges taken today, the credit provider setting 1 on the card device:
        // the first charge's void is approved, the second's declined (the device knows no record of
        // it), so the tender is not refunded.
        [Fact]
        public void ACardTenderWhoseSecondVoidIsDeclinedIsNotRefunded()
        {
            EndOfDayTests.LogIn(out Panel dock);
            GlobalPM global = GlobalPM.Instance;
            Transaction order = OrderPaidInTwoCharges("CREDIT CARD");
            // DataCapCredit adds the settings unsaved; they are saved with the charges inside the
            // device block.
            DataCapCredit(global).ProviderEnum = (int)EpsProviderEnum.Manual;
            FieldInfo loaded = typeof(DataCapParams).GetField("_creditSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static);
            EventHandler<XtraMessageShowingArgs> yes = (s, e) => e.Result = DialogResult.Yes;
            XtraMessageBox.Showing += yes;
            Timer clerk = SwipingClerk();
            try
            {
                WithPrepaidDevice(terminal =>
                {
                    ReceiptCharge[] charges = order.ReceiptTenders.Single().ReceiptCharges.OrderBy(c => c.Id).ToArray();
                    // A real sale on the terminal gives charge 0 a reference and approval code the
                    // terminal knows, so its void is approved; charge 1 gets numbers the terminal
                    // never issued, so its void is declined.
                    XElement sale = XElement.Parse(terminal.Process("<TStream><Transaction><TranType>Credit</TranType><TranCode>Sale</TranCode><Amount><Purchase>10.00</Purchase></Amount></Transaction></TStream>"));
                    (charges[0].TransNum, charges[0].ApprovalCode) = (sale.Descendants("RefNo").Single().Value, sale.Descendants("AuthCode").Single().Value);
                    (charges[1].TransNum, charges[1].ApprovalCode) = ("999", "000999");
                    // Both charges are dated today, unlike OrderPaidInTwoCharges, which dates them
                    // the day before.
                    charges[0].TimeStamp = charges[1].TimeStamp = DateTime.Now;
                    Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
                    loaded.SetValue(null, false);
                    // The clerk starts only once setup is done, so it answers only the prompts the
                    // removal raises.
                    clerk.Start();
                    RemoveFirstTender(order);
                });
            }
            finally
            {
                // The timer is disposed even when the test fails, so it stops clicking on forms of
                // later tests.
                clerk.Dispose();
                XtraMessageBox.Showing -= yes;
                loaded.SetValue(null, false);
            }

            // One declined void is enough to keep the 20.00 tender unrefunded.
            Assert.False(SalesOrderTests.Tenders(order).Single(t => t.Amount == 20m).IsRefunded);
        }

        // The order's tender screen with Remove clicked on its first tender.
        private static void RemoveFirstTender(Transaction order)
        {
            using (SoTenderReceipt tender = new SoTenderReceipt(order, 0, 0))
            {
                tender.Show();
                TestSession.Field<GridView>(tender, "gvTenders").FocusedRowHandle = 0;
                // Runs the grid button's private click handler directly on focused row 0, as a
                // click on Remove would.
                tender.GetType().GetMethod("repositoryItemButtonEdit1_ButtonClick", TestSession.Private).Invoke(tender, new object[] { null, null });
            }
        }

        // A held sales order of customer 1 with a 20.00 tender of that type, paid through two charges the day before.
        private static Transaction OrderPaidInTwoCharges(string tenderType)
        {
            GlobalPM global = GlobalPM.Instance;
            Transaction order = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Held", 3, string.Empty);
            order.CustomerCode = 1;
            order.Subtotal = order.Total = 54.35m;
            // The tender is made but not saved; callers save it with the order and charges.
            ReceiptTender paid = TenderCreation.CreateReceiptTender(order.Id, global.GetTenderType(tenderType), 20m, 0m);
            for (int i = 0; i < 2; i++)
            {
                // Two charges under the one tender, both dated the day before.
                ReceiptCharge.Create(global.PersistenceManager, global.CompanyCode, global.Workstation.WorkstationId, paid.Id, "DataCap",
                    LoggingService.Instance, global.LoggingLevel).TimeStamp = DateTime.Now.AddDays(-1);
            }
            return order;
        }

        // A sale's 20.00 card tender and 17.00 gift card tender, each taken in two charges the day
        // before, removed on the Classic tender screen with DataCap for credit and prepaid cards:
        // the card gets 20.00 back and the gift card 17.00, once for each tender.
        [Fact]
        public void ATenderOfAnEarlierDayIsGivenBackOnceWhateverItsCharges()
        {
            EndOfDayTests.LogIn(out Panel dock);
            GlobalPM global = GlobalPM.Instance;
            Transaction sale = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Tendering", (int)TransactionTypeEnums.Sale, "S2002");
            sale.Total = 37m;
            // A 20.00 credit tender and a 17.00 gift card tender, each with two charges of the day
            // before.
            foreach ((string type, decimal amount) in new[] { ("CREDIT CARD", 20m), ("GIFT CARD", 17m) })
            {
                ReceiptTender tender = TenderCreation.CreateReceiptTender(sale.Id, global.GetTenderType(type), amount, 0m);
                for (int i = 0; i < 2; i++)
                {
                    ReceiptCharge.Create(global.PersistenceManager, global.CompanyCode, global.Workstation.WorkstationId, tender.Id, "DATACAP",
                        LoggingService.Instance, global.LoggingLevel).TimeStamp = DateTime.Now.AddDays(-1);
                }
            }
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            EventHandler<XtraMessageShowingArgs> yes = (s, e) => e.Result = DialogResult.Yes;
            XtraMessageBox.Showing += yes;
            Timer clerk = SwipingClerk();
            try
            {
                WithPrepaidDevice(terminal =>
                {
                    // Reuses the prepaid settings row WithPrepaidDevice saved and also enables
                    // credit on it.
                    DataCapSettings settings = global.PersistenceManager.GetEntities<DataCapSettings>(QueryStrategy.Normal).Single(c => c.EnablePrePaid);
                    settings.EnableCredit = true;
                    settings.SuppressMerchantCopy = true;
                    settings.SecureDeviceId = "EMV_VX805_MERCURY";
                    Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
                    // Reset so the credit settings just saved are read before the removal.
                    typeof(DataCapParams).GetField("_creditSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
                    // Puts 50.00 of credit use on the terminal's card; giving back the 20.00
                    // tender once leaves 50.00 - 20.00 = 30.00.
                    terminal.Process("<TStream><Transaction><TranType>Credit</TranType><TranCode>Sale</TranCode><Amount><Purchase>50.00</Purchase></Amount></Transaction></TStream>");
                    // Issues a 5.00 gift card; giving back the 17.00 tender once gives 5.00 +
                    // 17.00 = 22.00.
                    terminal.Process("<TStream><Transaction><TranType>PrePaid</TranType><TranCode>Issue</TranCode><Amount><Purchase>5.00</Purchase></Amount></Transaction></TStream>");
                    clerk.Start();
                    TestSession.Answer<TenderForm>(tender =>
                    {
                        // Row 0 is removed twice: once the first tender is gone, the other one
                        // moves up to row 0.
                        for (int i = 0; i < 2; i++)
                        {
                            TestSession.Field<GridView>(tender, "gvPayments").FocusedRowHandle = 0;
                            tender.GetType().GetMethod("btnRemoveSelected_Click", TestSession.Private).Invoke(tender, new object[] { null, EventArgs.Empty });
                        }
                        tender.Close();
                    });
                    using (TenderForm tenders = new TenderForm(sale))
                    {
                        tenders.ShowDialog();
                    }

                    // The terminal's private creditUsed dictionary is read by reflection for its
                    // current card.
                    Assert.Equal(30m, TestSession.Field<System.Collections.Generic.Dictionary<string, decimal>>(terminal, "creditUsed")[terminal.Card]);
                    Assert.Equal("22.00", Balance(terminal));
                });
            }
            finally
            {
                clerk.Dispose();
                XtraMessageBox.Showing -= yes;
                typeof(DataCapParams).GetField("_creditSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            }

            // No tender of the sale is left in the store once both are removed.
            Assert.Empty(SalesOrderTests.Tenders(sale));
        }

        // An approved card's slip with the merchant copy suppressed still gives the customer's copy
        // (previewed, the workstation naming no printer); built with both copies, each keeps its
        // own label.
        [Fact]
        public void AnApprovedCardsSlipGivesTheCustomersCopyEachWithItsOwnLabel()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            Transaction sale = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Tendering", (int)TransactionTypeEnums.Sale, "S2002");
            // Layouts are loaded so the slip can be built; with no printer named the slip opens as
            // a preview.
            global.LoadWorkstationPrinterLayouts();
            int previewed = 0;
            TestSession.Answer<PrintPreviewFormEx>(slip =>
            {
                previewed++;
                slip.Close();
            });
            ReceiptPrinterTools.PrintEpsReceipt(new EpsCardResponse { CmdStatus = "Approved" }, sale, LoggingService.Instance, global.ExCoreInfo, true);
            // Exactly one preview: only the customer's copy, the merchant copy being suppressed.
            Assert.Equal(1, previewed);

            // Built with both copies: Report carries the response's own label and Report2 the
            // merchant label, each from a list of one response.
            RT2_5.Models.Unmapped.ReportPrintData slips = ReceiptPrinterTools.BuildEpsReceipt(new EpsCardResponse { CmdStatus = "Approved", CopyLabel = "Customer Copy" },
                sale, LoggingService.Instance, global.ExCoreInfo);
            Assert.Equal(new[] { "Customer Copy", "Merchant Copy" },
                new[] { slips.Report, slips.Report2 }.Select(r => ((List<EpsCardResponse>)r.DataSource).Single().CopyLabel));
        }

        // The workstation takes credit through DataCap, its merchant copy suppressed (added, not yet saved).
        internal static DataCapSettings DataCapCredit(GlobalPM global)
        {
            DataCapSettings credit = global.PersistenceManager.CreateEntity<DataCapSettings>();
            credit.CompanyCode = global.CompanyCode;
            credit.WorkstationId = global.Workstation.WorkstationId;
            credit.EnableCredit = true;
            credit.ProviderEnum = (int)EpsProviderEnum.DATACAP;
            credit.MerchantId = "POS";
            credit.SuppressMerchantCopy = true;
            global.PersistenceManager.AddEntity(credit);
            // Returned so a caller can change it before saving, as the declined-void test does
            // with ProviderEnum.
            return credit;
        }

        // The clerk swipes at every card prompt and closes every response, however many come, once started.
        internal static Timer SwipingClerk()
        {
            // A Windows Forms timer ticks on the UI thread, and only while a message loop runs,
            // such as ShowDialog or Application.DoEvents.
            Timer clerk = new Timer { Interval = 50 };
            clerk.Tick += (s, e) =>
            {
                // The list is copied first because closing a form changes Application.OpenForms,
                // and changing a collection while enumerating it throws; hidden forms are skipped.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (form is DataCapPrompt) TestSession.Click(form, "Swipe");
                    if (form is EpsResponseForm) form.Close();
                }
            };
            return clerk;
        }

        // DataCap takes prepaid cards on the card device, run in this process on a port of its
        // own: the workstation's prepaid settings saved and read afresh.
        private static void WithPrepaidDevice(Action<CardTerminal> use)
        {
            GlobalPM global = GlobalPM.Instance;
            // The drawer need not be open, so card actions go ahead without a drawer prompt.
            global.Workstation.DrawerMustBeOpen = false;
            DataCapSettings prepaid = global.PersistenceManager.CreateEntity<DataCapSettings>();
            prepaid.CompanyCode = global.CompanyCode;
            prepaid.WorkstationId = global.Workstation.WorkstationId;
            prepaid.EnablePrePaid = true;
            prepaid.ProviderEnum = (int)EpsProviderEnum.DATACAP;
            prepaid.MerchantId = "POS";
            global.PersistenceManager.AddEntity(prepaid);
            // Saved before the prepaid flag is reset, so the settings read afresh include this
            // row.
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            int port = TestSession.FreePort();
            CardTerminal terminal = new CardTerminal();
            terminal.Start(port);
            FieldInfo listener = typeof(DataCap_64Bit).GetField("dataCapListener", BindingFlags.NonPublic | BindingFlags.Static);
            // Prepaid settings are cached behind their own flag, separate from the credit one.
            FieldInfo loaded = typeof(DataCapParams).GetField("_prepaidSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                POS2_5.Properties.Settings.Default["DataCapListenerPort"] = port;
                listener.SetValue(null, Process.GetCurrentProcess());
                DataCapProcessor.mProcessor = new DataCapSwitch();
                // Reset just before the action, so the new prepaid settings are read instead of a
                // cached state.
                loaded.SetValue(null, false);
                use(terminal);
            }
            finally
            {
                // Everything set in the try block is restored, whether or not use throws.
                listener.SetValue(null, null);
                DataCapProcessor.mProcessor = null;
                loaded.SetValue(null, false);
                terminal.Stop();
            }
        }

        // The balance of the gift card at the device's reader.
        private static string Balance(CardTerminal terminal)
        {
            // Asks the terminal directly for the balance, not through the program.
            return XElement.Parse(terminal.Process("<TStream><Transaction><TranType>PrePaid</TranType><TranCode>Balance</TranCode></Transaction></TStream>"))
                .Descendants("Balance").Single().Value;
        }

        // Gift Card on the sales screen, one option, the amount keyed, the card swiped; returns the
        // status the response shows once its slip is printed.
        private static string GiftCard(PivotSalesScreen sales, string option, string amount)
        {
            string status = null;
            // PDF count before the option, so the wait below can tell when this option's slip has
            // printed.
            int printed = Printed();
            TestSession.Answer<PrePaidSalesPrompt>(prompt =>
            {
                TestSession.Answer<CheckTenderForm>(form =>
                {
                    // C clears the field first; with no amount, as for Check Balance, the keys are
                    // just C then E.
                    foreach (char key in "C" + amount + "E")
                    {
                        TestSession.PressKey(form, key.ToString());
                    }
                });
                TestSession.Answer<DataCapPrompt>(card => TestSession.Click(card, "Swipe"));
                TestSession.Answer<EpsResponseForm>(response =>
                {
                    status = TestSession.Field<LabelControl>(response, "lblCmdStatus").Text;
                    response.Close();
                });
                TestSession.Field<TileItem>(prompt, option).PerformItemClick();
            });
            // Runs the private Gift Card button handler, which opens the prompt the queued Answer
            // handles.
            sales.GetType().GetMethod("btnGiftCard_Click", TestSession.Private).Invoke(sales, new object[] { null, EventArgs.Empty });
            // Slips print on tasks of their own; the next option waits for this one's.
            DateTime until = DateTime.Now.AddSeconds(20);
            // Waits up to 20 seconds for one more PDF, pumping messages so the UI keeps running;
            // after the timeout the status is returned anyway.
            while (Printed() == printed && DateTime.Now < until)
            {
                Application.DoEvents();
            }

            return status;
        }

        private static int Printed()
        {
            // The folder comes from the PrinterOutputFolder setting, else a temp folder; a missing
            // folder counts as no slips.
            string folder = ConfigurationManager.AppSettings["PrinterOutputFolder"] ?? Path.Combine(Path.GetTempPath(), "POS25-printer");
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Length : 0;
        }

        // The clerk keys the amount on the prompt's keypad; E swipes the card for it.
        private static EpsCardResponse Sale(decimal amount, long receipt, params string[] keys)
        {
            // The keys are queued before the sale opens the prompt and are pressed in the order
            // given.
            TestSession.Answer<DataCapAmountPrompt>(prompt =>
            {
                foreach (string key in keys)
                {
                    TestSession.PressKey(prompt, key);
                }
            });
            return DataCapProcessor.Process_CreditSale(amount, receipt);
        }
    }
}
