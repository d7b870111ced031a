using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Enums;
using IdeaBlade.Persistence;
using OutsideServices;
using POS2_5;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.Prompts;
using POS2_5.WorkOrders;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class EConduitTests
    {
        // A work-order deposit by card, with eConduit as the workstation's credit processor, runs a
        // sale on the terminal service at the company's base URL: within the card's credit the
        // deposit and its charge are saved; beyond it the prompt shows the decline and offers Back,
        // and nothing is saved.
        [Fact]
        public void ACardDepositIsApprovedWithinTheCardsCreditAndDeclinedBeyondIt()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            int port = TestSession.FreePort();
            EConduitService service = new EConduitService();
            // This limit is what makes the second deposit decline.
            service.Cards.CreditLimit = 100m;
            service.Start(port);
            // The static field is fetched up front so the finally block can reset it even if
            // UseEConduit fails part way.
            FieldInfo loaded = typeof(DataCapParams).GetField("_creditSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                WorkOrder workOrder = UseEConduit(global, port);
                Assert.Equal(EpsProviderEnum.EConduit, EpsSettings.GetProcessor_Credit());

                Assert.Equal(DialogResult.OK, TakeCardDeposit(workOrder, 40m, null));
                Assert.Equal(40m, service.Cards.Used[service.Cards.ReaderCard]);
                // Reconnecting gives a manager with nothing cached, so the deposit and its charge
                // are read as they were saved.
                PersistenceManager store = TestSession.Reconnect();
                WorkOrderDeposit deposit = store.GetEntities<WorkOrderDeposit>(QueryStrategy.Normal).Single(d => d.WorkOrderId == workOrder.Id);
                WorkOrderDepositCharge charge = store.GetEntities<WorkOrderDepositCharge>(QueryStrategy.Normal).Single(c => c.WorkOrderDepositId == deposit.Id);
                Assert.Equal(40m, deposit.Amount);
                Assert.Equal("1111", charge.MaskedCardNumber);
                Assert.Equal("EConduit", charge.OriginalProcessor);
                Assert.Matches("^[0-9]{6}$", charge.ApprovalCode);
                Assert.False(string.IsNullOrEmpty(charge.RefId));

                string declined = null;
                // 95 alone is under 100, but the card has already used 40, and 40 + 95 = 135 is
                // beyond the limit, so the sale is declined. The callback captures the prompt's
                // result code and message before Back is pressed.
                Assert.Equal(DialogResult.Cancel, TakeCardDeposit(workOrder, 95m, prompt => declined = prompt.Result.ResultCode + " " + prompt.Result.Message));
                Assert.Equal("Declined DECLINED", declined);
                // There is still exactly one deposit for the work order, the approved one, so the
                // decline saved nothing.
                Assert.Single(TestSession.Reconnect().GetEntities<WorkOrderDeposit>(QueryStrategy.Normal), d => d.WorkOrderId == workOrder.Id);
            }
            finally
            {
                // Without this reset, the flag would stay set and the next test in the session
                // would not reload credit settings.
                loaded.SetValue(null, false);
                service.Stop();
            }
        }

        // A card deposit taken on the work order's deposits through eConduit is refunded there the
        // same day: the sale is voided on the terminal and the deposit is stored as voided.
        [Fact]
        public void ACardDepositIsRefundedFromTheDeposits()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            int port = TestSession.FreePort();
            // No credit limit is set here, because the 40 deposit only has to go through.
            EConduitService service = new EConduitService();
            service.Start(port);
            FieldInfo loaded = typeof(DataCapParams).GetField("_creditSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                WorkOrder workOrder = UseEConduit(global, port);
                // This handler is registered before the ShowDialog call below. It runs once the
                // deposits dialog is up and does the whole add-and-refund inside it.
                TestSession.Answer<ManageDeposits>(deposits =>
                {
                    DateTime until = DateTime.Now.AddSeconds(20);
                    // The test pumps messages for up to 20 seconds until Add Deposit is enabled,
                    // since the dialog does not enable it straight away.
                    while (!TestSession.Field<SimpleButton>(deposits, "btnAddDeposit").Enabled && DateTime.Now < until)
                    {
                        Application.DoEvents();
                    }

                    // This answer is nested because the deposit dialog opens from the Add Deposit
                    // click, so its handler must exist first. It keys 40 and presses CREDIT/DEBIT.
                    TestSession.Answer<TakeWorkOrderDeposit>(form =>
                    {
                        TestSession.Field<SpinEdit>(form, "spnAmount").EditValue = 40m;
                        TestSession.Click(form, "CREDIT/DEBIT");
                    });
                    TestSession.Field<SimpleButton>(deposits, "btnAddDeposit").PerformClick();
                    Assert.Equal(40m, service.Cards.Used[service.Cards.ReaderCard]);
                    // Row 0 is the only deposit on this work order, the one just taken.
                    TestSession.Field<GridView>(deposits, "gvDeposits").FocusedRowHandle = 0;
                    TestSession.Field<SimpleButton>(deposits, "btnRefundDeposit").PerformClick();
                    // Closing the dialog ends the ShowDialog call below and hands control back to
                    // the asserts.
                    deposits.Close();
                });
                using (ManageDeposits form = new ManageDeposits(workOrder))
                {
                    form.ShowDialog();
                }

                // Used back at 0 shows the refund voided the 40 sale on the terminal.
                Assert.Equal(0m, service.Cards.Used[service.Cards.ReaderCard]);
                Assert.True(TestSession.Reconnect().GetEntities<WorkOrderDeposit>(QueryStrategy.Normal).Single(d => d.WorkOrderId == workOrder.Id).Voided);
            }
            finally
            {
                loaded.SetValue(null, false);
                service.Stop();
            }
        }

        // The workstation takes credit through eConduit at the company's base URL, on this port; a
        // seeded customer's work order takes the deposits.
        private static WorkOrder UseEConduit(GlobalPM global, int port)
        {
            global.CompanyInfo.PayrocApiBaseUrl = "http://127.0.0.1:" + port + "/";
            PersistenceManager pm = global.PersistenceManager;
            // A credit-enabled DataCapSettings row for this workstation, with the EConduit
            // provider, is what the first test asserts GetProcessor_Credit reports.
            DataCapSettings credit = pm.CreateEntity<DataCapSettings>();
            credit.CompanyCode = global.CompanyCode;
            credit.WorkstationId = global.Workstation.WorkstationId;
            credit.EnableCredit = true;
            credit.ProviderEnum = (int)EpsProviderEnum.EConduit;
            pm.AddEntity(credit);
            WorkOrder workOrder = WorkOrder.Create(pm, global.CompanyCode, global.InvGroupId, null, global.ExCoreInfo);
            // Customer 1 is the seeded customer.
            workOrder.CustomerCode = 1;
            global.SaveEntitesSafely(new EntityList<Entity> { credit, workOrder }, null, global.ExCoreInfo.LoggingLevel);
            // Clearing the flag after the save makes the next read of credit settings load the row
            // just saved.
            typeof(DataCapParams).GetField("_creditSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            return workOrder;
        }

        // The clerk keys the amount and presses CREDIT/DEBIT; a declined prompt is read, then left
        // by Back, and the deposit dialog cancelled.
        private static DialogResult TakeCardDeposit(WorkOrder workOrder, decimal amount, Action<EConduitRunTransactionPrompt> declined)
        {
            // The answer is registered before the ShowDialog call at the end, so it runs once
            // TakeWorkOrderDeposit is shown.
            TestSession.Answer<TakeWorkOrderDeposit>(form =>
            {
                TestSession.Field<SpinEdit>(form, "spnAmount").EditValue = amount;
                if (declined != null)
                {
                    // This is registered before the CREDIT/DEBIT click that opens the prompt. Only
                    // the decline case answers it.
                    TestSession.Answer<EConduitRunTransactionPrompt>(prompt =>
                    {
                        SimpleButton back = TestSession.Field<SimpleButton>(prompt, "btnBack");
                        DateTime until = DateTime.Now.AddSeconds(20);
                        // Back appears only once the result is shown, so the test pumps messages
                        // for up to 20 seconds. The assert fails the test if Back never appears.
                        while (!back.Visible && DateTime.Now < until)
                        {
                            Application.DoEvents();
                        }
                        Assert.True(back.Visible);
                        declined(prompt);
                        back.PerformClick();
                    });
                }
                // The button is found by its text in the form's single FlowLayoutPanel. Single
                // throws if the panel or the button is missing or appears more than once.
                form.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<SimpleButton>().Single(b => b.Text == "CREDIT/DEBIT").PerformClick();
                // After a decline the dialog is still open without OK. Closing a modal form then
                // makes ShowDialog return Cancel.
                if (form.DialogResult != DialogResult.OK)
                {
                    form.Close();
                }
            });
            using (TakeWorkOrderDeposit form = new TakeWorkOrderDeposit(workOrder))
            {
                return form.ShowDialog();
            }
        }
    }
}
