using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using EntityServices.Enums;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using OutsideServices;
using POS2_5;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.TenderScreens;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class Shift4Tests
    {
        // With Shift4 picked as the workstation's credit provider on the EPS config screen, a card
        // sale goes through the amount prompt to the Shift4 service at the configured address: one
        // within the card's credit is approved and saved as a credit card tender with its charge,
        // one beyond it is declined, shown to the clerk and leaves no tender.
        [Fact]
        public void AShift4SaleIsApprovedAndSavedWithinTheCardsCreditAndDeclinedBeyondIt()
        {
            Transaction sale = NewSale();
            int port = TestSession.FreePort();
            Shift4Service service = new Shift4Service();
            service.Cards.CreditLimit = 100m;
            service.Start(port);
            try
            {
                Configure(port);

                EpsRequestResult approved = Sale(sale, 12.34m);
                Assert.Equal("Approved", approved.EpsCardResponse.CmdStatus);
                Assert.Equal(12.34m, service.Cards.Used[service.Cards.ReaderCard]);
                ReceiptTender tender = Saved<ReceiptTender>(ReceiptTenderDataRow.TransactionIdEntityColumn, sale.Id);
                Assert.Equal(12.34m, tender.Amount);
                ReceiptCharge charge = Saved<ReceiptCharge>(ReceiptChargeDataRow.ReceiptTenderIdEntityColumn, tender.Id);
                Assert.Equal("Shift4", charge.OriginalProcessor);
                Assert.Equal(approved.EpsCardResponse.InvoiceNumber, charge.InvoiceNumber);
                Assert.Equal("1111", charge.MaskedCardNumber);

                string shown = null;
                TestSession.Answer<EpsResponseForm>(form =>
                {
                    shown = TestSession.Field<LabelControl>(form, "lblCmdStatus").Text + " " + TestSession.Field<LabelControl>(form, "lblReasonText").Text;
                    TestSession.Field<SimpleButton>(form, "btnClose").PerformClick();
                });
                EpsRequestResult declined = Sale(sale, 95m);
                Assert.Equal("Declined", declined.EpsCardResponse.CmdStatus);
                Assert.Equal("Declined DECLINED", shown);
                Assert.Empty(declined.NewEntities);
                Assert.Equal(12.34m, service.Cards.Used[service.Cards.ReaderCard]);
            }
            finally
            {
                service.Stop();
                ReloadCreditSettings();
            }
        }

        private static Transaction NewSale()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            Transaction sale = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Open", (int)TransactionTypeEnums.Sale, string.Empty);
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            return sale;
        }

        // The EPS config screen adds this workstation's card settings: Shift4 for credit, at the
        // stand-in's address.
        private static void Configure(int port)
        {
            using (AddOrUpdateEpsConfig form = new AddOrUpdateEpsConfig(-1))
            {
                form.Show();
                EpsConfigProperties properties = TestSession.Field<EpsConfigProperties>(form, "_epsConfigProperties");
                properties.Provider = new EpsProviderFilterService().GetProviderTypes().First(p => p.Id == (long)EpsProviderEnum.Shift4);
                properties.Server1 = "127.0.0.1";
                properties.IpPort = port;
                properties.EnableCredit = true;
                TestSession.Field<SimpleButton>(form, "btnSave").PerformClick();
            }

            ReloadCreditSettings();
        }

        // The program reads the credit settings once a process; the next sale reads them afresh.
        private static void ReloadCreditSettings()
        {
            typeof(DataCapParams).GetField("_creditSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        }

        // The clerk takes the amount due on the amount prompt (E).
        private static EpsRequestResult Sale(Transaction sale, decimal amount)
        {
            TestSession.Answer<EpsTenderForm>(prompt => TestSession.PressKey(prompt, "E"));
            return EpsTransaction.Instance.HandleEpsTransaction(new EpsRequestParams(amount, sale));
        }

        private static T Saved<T>(EntityColumn column, long id) where T : Entity
        {
            RdbQuery query = new RdbQuery(typeof(T));
            query.AddClause(column, EntityQueryOp.EQ, id);
            return TestSession.Reconnect().GetEntity<T>(query, QueryStrategy.DataSourceOnly);
        }
    }
}
