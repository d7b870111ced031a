/*
 * Drives the kiosk screen the way a guest and staff use it, by calling its private handlers and
 * answering each dialog with TestSession.Answer before the action that opens it. OpenKiosk logs a
 * clerk in on a kiosk workstation and continues as a guest, and Tap finds a speed-menu tile by its
 * text and clicks it. The payment test runs an in-process CardTerminal on a free port and points
 * the static DataCap fields at it; StopCardTerminal must undo that in a finally block so later
 * tests see no card device. Each check reads the outcome back from the store through
 * TestSession.Reconnect.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DataCapDevice;
using EntityServices.Enums;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Enums;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.Kiosk;
using POS2_5.Prompts;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using POS2_5.ZalvatiaClasses.DataCapClasses;
using RT_CoreUi.Forms;
using RT2_5.Models;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace POS25.Tests
{
    [Collection("Program")]
    public class KioskTests : IDisposable
    {
        // The store's tax rate that OpenKiosk loads is left to no other test.
        public void Dispose()
        {
            GlobalPM.Instance.CurrentLocationTaxRate = null;
        }

        // The clerk's login leads to the kiosk of a kiosk workstation; a guest taps a speed-menu
        // tile and its product goes into the cart with its price and tax in the totals.
        [Fact]
        public void ATileAddsItsProductToTheCartAndTheTotals()
        {
            KioskUI kiosk = OpenKiosk(out _);
            Tap(kiosk, "Flannel Shirt");

            Assert.Equal("Flannel Shirt", Assert.Single(Cart(kiosk)).Description);
            // Expected strings are formatted with ToString("C") in the current culture, so they
            // match the label's formatting on any machine; 34.99 + 3.06 gives the 38.05 total.
            Assert.Equal(34.99m.ToString("C"), TestSession.Field<LabelControl>(kiosk, "lblSubtotal").Text);
            Assert.Equal(3.06m.ToString("C"), TestSession.Field<LabelControl>(kiosk, "lblTaxes").Text);
            Assert.Equal(38.05m.ToString("C"), TestSession.Field<LabelControl>(kiosk, "lblTotal").Text);
        }

        // Pay takes the amount due on the card device: the approved sale is saved complete with
        // its card tender and the shirt comes off the store's stock, the thank-you screen shows,
        // and the kiosk starts again at the customer search.
        [Fact]
        public void APaidSaleIsSavedCompleteWithItsCardTenderAndTheShopperIsThanked()
        {
            KioskUI kiosk = OpenKiosk(out _);
            Tap(kiosk, "Flannel Shirt");
            GlobalPM.Instance.Workstation.PrinterName = "Receipt";
            int port = TestSession.FreePort();
            // A credit limit of 100 is above the 38.05 due, so the terminal can approve the
            // charge.
            CardTerminal terminal = new CardTerminal { CreditLimit = 100m };
            terminal.Start(port);
            try
            {
                UseCardTerminal(port);
                TestSession.Answer<KioskPayment>(payment =>
                {
                    // The amount prompt is answered inside the payment answer, so it is in place
                    // before btnPay opens it.
                    TestSession.Answer<DataCapAmountPrompt>(prompt => TestSession.PressKey(prompt, "E"));
                    TestSession.Field<SimpleButton>(payment, "btnPay").PerformClick();
                });
                Invoke(kiosk, "btnPay_Click");
                // WaitFor returns a bool rather than asserting, so each wait is wrapped in
                // Assert.True to fail here instead of at a later check.
                Assert.True(WaitFor(() => Application.OpenForms.OfType<KioskThankYou>().Any(f => f.Visible)));

                PersistenceManager store = TestSession.Reconnect();
                Transaction sale = store.GetEntities<Transaction>(QueryStrategy.Normal).Single();
                Assert.Equal("Complete", sale.TransactionStatus);
                Assert.Equal(38.05m, sale.Total);
                ReceiptTender tender = store.GetEntities<ReceiptTender>(QueryStrategy.Normal).Single(t => t.TransactionId == sale.Id);
                Assert.Equal("CREDIT CARD", tender.TenderType);
                Assert.Equal(38.05m, tender.Amount);
                // After the card sale, the stock row for product 4 in inventory group 1 must hold
                // 7.
                Assert.Equal(7m, store.GetEntities<InvStoreQty>(QueryStrategy.Normal).Single(q => q.InvGroupId == 1 && q.ProductId == 4).StoreQuantity);

                // Once the thank-you screen hides, the kiosk is expected to have reset: the cart
                // is empty and a customer search is showing.
                Assert.True(WaitFor(() => !Application.OpenForms.OfType<KioskThankYou>().Any(f => f.Visible)));
                Assert.Empty(Cart(kiosk));
                KioskCustomerSearch search = Application.OpenForms.OfType<KioskCustomerSearch>().Single();
                Assert.True(search.Visible);
                // Closing the search keeps it from staying open into the next test.
                search.Close();
            }
            finally
            {
                // The static fields are reset before the terminal stops.
                StopCardTerminal();
                terminal.Stop();
            }
        }

        // A sale whose payment was cancelled is saved in progress; leaving the kiosk with it in the
        // cart asks first, and Yes voids the sale, with the reason given, and logs out to the login
        // screen.
        [Fact]
        public void LeavingWithASaleInProgressVoidsItAndLogsOut()
        {
            KioskUI kiosk = OpenKiosk(out Panel dock);
            Tap(kiosk, "Flannel Shirt");
            string cancelled = null;
            // The cancelled payment reports itself through a message box; its text is captured so
            // the wait below knows the cancel went through, and OK is returned so nothing blocks.
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { cancelled = e.Text; e.Result = DialogResult.OK; };
            XtraMessageBox.Showing += answer;
            try
            {
                TestSession.Answer<KioskPayment>(payment => payment.CancelButton.PerformClick());
                Invoke(kiosk, "btnPay_Click");
                Assert.True(WaitFor(() => cancelled != null));
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }

            // A cancelled payment leaves the sale stored as "Tendering", not voided, which is what
            // makes the exit prompt appear.
            Assert.Equal("Tendering", TestSession.Reconnect().GetEntities<Transaction>(QueryStrategy.Normal).Single().TransactionStatus);
            string asked = null;
            TestSession.Answer<KioskPrompt>(prompt =>
            {
                asked = TestSession.Field<LabelControl>(prompt, "lblTitle").Text;
                // The reason answer is registered before btnOption1 is clicked, so it is ready
                // when the Yes path asks for a reason.
                TestSession.Answer<ReasonPrompt>(reason =>
                {
                    TestSession.Field<MemoEdit>(reason, "memoReason").Text = "Shopper walked away";
                    TestSession.Field<SimpleButton>(reason, "btnSubmit").PerformClick();
                });
                TestSession.Field<SimpleButton>(prompt, "btnOption1").PerformClick();
            });
            Invoke(kiosk, "btnExit_Click");

            Assert.Equal("Open Transaction", asked);
            Transaction voided = TestSession.Reconnect().GetEntities<Transaction>(QueryStrategy.Normal).Single();
            Assert.True(voided.IsVoided);
            Assert.Equal("Shopper walked away", voided.VoidedReason);
            Assert.False(GlobalPM.Instance.IsLoggedIn);
            Assert.Single(dock.Controls.OfType<Login>());
        }

        // A double-click on the title asks for staff credentials: a cancelled prompt leaves the
        // kiosk locked; a manager's credentials unlock the staff buttons until the lock timer.
        [Fact]
        public void StaffCredentialsUnlockTheStaffButtons()
        {
            KioskUI kiosk = OpenKiosk(out _);
            Timer relock = TestSession.Field<Timer>(kiosk, "timerLockEmployeeOnly");

            TestSession.Answer<SecurityOverridePrompt>(prompt => prompt.CancelButton.PerformClick());
            Invoke(kiosk, "lblTitle_DoubleClick");
            // A cancelled prompt must leave the relock timer off, since the timer only runs while
            // the staff buttons are unlocked.
            Assert.False(relock.Enabled);

            TestSession.Answer<SecurityOverridePrompt>(prompt =>
            {
                TestSession.Field<TextEdit>(prompt, "_txtUserName").Text = "manager";
                TestSession.Field<TextEdit>(prompt, "_txtPassword").Text = "manager1";
                prompt.AcceptButton.PerformClick();
            });
            Invoke(kiosk, "lblTitle_DoubleClick");
            Assert.True(relock.Enabled);
            // Stopping the timer keeps it from ticking into later tests.
            relock.Stop();
        }

        // The workstation takes credit on the card device service in this process, on the port given.
        private static void UseCardTerminal(int port)
        {
            GlobalPM global = GlobalPM.Instance;
            // A DataCapSettings row with credit enabled for this company and workstation is saved;
            // the save must succeed, or the payment would find no credit settings.
            DataCapSettings credit = global.PersistenceManager.CreateEntity<DataCapSettings>();
            credit.CompanyCode = global.CompanyCode;
            credit.WorkstationId = global.Workstation.WorkstationId;
            credit.EnableCredit = true;
            credit.ProviderEnum = (int)EpsProviderEnum.DATACAP;
            credit.MerchantId = "KIOSK";
            global.PersistenceManager.AddEntity(credit);
            Assert.True(global.SaveEntitesSafely(new EntityList<Entity> { credit }, null, global.LoggingLevel).SaveResult.Ok);
            // The loaded flag is set back to false here and again in StopCardTerminal, so a
            // settings load from one test is not carried into the next.
            CreditSettingsLoaded.SetValue(null, false);
            POS2_5.Properties.Settings.Default["DataCapListenerPort"] = port;
            // Setting the listener to the current process and installing a DataCapSwitch processor
            // sends card calls to the CardTerminal on the port set above.
            Listener.SetValue(null, Process.GetCurrentProcess());
            DataCapProcessor.mProcessor = new DataCapSwitch();
        }

        private static void StopCardTerminal()
        {
            Listener.SetValue(null, null);
            DataCapProcessor.mProcessor = null;
            CreditSettingsLoaded.SetValue(null, false);
        }

        /// <summary>
        /// Both FieldInfo lookups reach private static fields by name; if a name does not match,
        /// GetField returns null and the later SetValue call throws.
        /// </summary>
        private static readonly FieldInfo Listener = typeof(DataCap_64Bit).GetField("dataCapListener", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly FieldInfo CreditSettingsLoaded = typeof(DataCapParams).GetField("_creditSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// Pumps the Windows message loop until the condition holds or 20 seconds pass, then
        /// evaluates the condition once more for the result.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
            }

            return condition();
        }

        // Logs the clerk in on the seed's kiosk workstation KIOSK-01 (startup has loaded the store's
        // tax rate), waits for its speed menu, and goes on as a guest from the customer search that
        // the kiosk opens when it loads.
        private static KioskUI OpenKiosk(out Panel dock)
        {
            // StartBehindLicence is called before POSMain is constructed and again after it, and
            // only the second call's GlobalPM is kept.
            TestSession.StartBehindLicence();
            POSMain main = new POSMain(IdeaBladeConfig.Instance);
            GlobalPM global = TestSession.StartBehindLicence();
            POSQuickRefreshCacheDataUtil.LoadInvGroup(global);
            // The inventory group and the seed's KIOSK-01 workstation are loaded so that logging
            // in routes to KioskUI instead of the main menu; the Single below fails if it does
            // not.
            POSQuickRefreshCacheDataUtil.LoadWorkstation(global, "KIOSK-01");
            dock = TestSession.Field<Panel>(main, "dockPanel");
            TestSession.Send(main, POS_ScreenChangeEnums.Login);
            Assert.True(LoginTests.LogIn(dock.Controls.OfType<Login>().Single(), "clerk", "clerk1"));
            KioskUI kiosk = dock.Controls.OfType<KioskUI>().Single();

            XtraTabControl tabs = TestSession.Field<XtraTabControl>(kiosk, "tabControl");
            DateTime until = DateTime.Now.AddSeconds(20);
            // This loop waits for the speed menu's tab pages to fill but does not assert; if none
            // appear in 20 seconds, Tap fails to find its tile.
            while (tabs.TabPages.Count == 0 && DateTime.Now < until)
            {
                Application.DoEvents();
            }

            // The guest answer is set up before KioskUI_Load is invoked, because the load opens
            // the customer search.
            TestSession.Answer<KioskCustomerSearch>(search => TestSession.Find(search, "Continue as Guest").PerformClick());
            Invoke(kiosk, "KioskUI_Load");
            return kiosk;
        }

        private static void Tap(KioskUI kiosk, string description)
        {
            XtraTabControl tabs = TestSession.Field<XtraTabControl>(kiosk, "tabControl");
            // Every TileControl on every tab page is searched, and a tile matches on its first
            // element's text; Single throws when no tile or more than one tile carries that
            // description.
            TileItem tile = tabs.TabPages.Cast<XtraTabPage>().SelectMany(p => p.Controls.OfType<TileControl>())
                .SelectMany(c => c.Groups).SelectMany(g => g.Items).Single(i => i.Elements[0].Text == description);
            tile.PerformItemClick();
        }

        private static System.Collections.Generic.IList<SimpleCartItemViewModel> Cart(KioskUI kiosk)
        {
            return TestSession.Field<KioskViewModel>(kiosk, "_kiosk").CartItems;
        }

        private static void Invoke(Control owner, string handler)
        {
            // Handlers are called with a null sender and EventArgs.Empty, so a handler that reads
            // its sender or arguments would not behave as it does on a real click.
            owner.GetType().GetMethod(handler, TestSession.Private).Invoke(owner, new object[] { null, EventArgs.Empty });
        }
    }
}
