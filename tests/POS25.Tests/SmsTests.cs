/*
 * Tests SMS sending from the POS against an SmsService run in-process. Each test logs the clerk in
 * behind the licence, starts the service on a free port and points the SmsServiceUrl appSetting at
 * it, so the program's sends are recorded in Sent. The send prompt is answered through
 * TestSession.Answer before the call that opens it. Audits are then read through a fresh
 * connection. The service is stopped in finally, so its port is freed even when an assertion
 * fails.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using OutsideServices;
using POS2_5;
using POS2_5.Enums;
using POS2_5.Prompts;
using POS2_5.Sales;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi.Forms;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class SmsTests
    {
        // A text to a seeded customer's phone, sent as the sales-order screen sends it: the clerk
        // presses Send on the prompt, the SMS service gets the number and the text, and the store
        // keeps an audit row of it.
        [Fact]
        public void ATextToTheCustomerReachesTheServiceAndIsAudited()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            SmsService service = StartService();
            try
            {
                RdbQuery query = new RdbQuery(typeof(Customer));
                query.AddClause(CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, 1L);
                // Loads customer 1 through the logged-in manager, to take its phone and code.
                Customer customer = global.PersistenceManager.GetEntity<Customer>(query, QueryStrategy.Normal);
                // The prompt's Accept button is its Send.
                TestSession.Answer<SmsSendMessagePrompt>(prompt => ((SimpleButton)prompt.AcceptButton).PerformClick());
                // Sends the fixed test text to the customer's phone, tagged with the customer's
                // code.
                SmsUtility_POS.SendMessage_Test(customer.Phone, customer.CustomerCode);

                // Single asserts that exactly one request reached the service; each recorded send
                // is read by the keys "to" and "body".
                var sent = service.Sent.Single();
                Assert.Equal("217-555-0111", sent["to"]);
                Assert.Equal("This is a test message sent through Twilio", sent["body"]);
                // The audit table is read with no filter, so exactly one audit row in total is
                // expected.
                SmsTextAudit audit = TestSession.Reconnect().GetEntities<SmsTextAudit>(new RdbQuery(typeof(SmsTextAudit))).Single();
                Assert.Equal("217-555-0111", audit.ToPhone);
                Assert.Equal(sent["body"], audit.TextBody);
                Assert.Equal(1L, audit.CustomerCode);
                Assert.Equal(global.Employee.EmployeeId, audit.EmployeeId);
                // The text was sent outside any sale, so the audit carries no transaction id.
                Assert.Null(audit.TransactionId);
            }
            finally
            {
                service.Stop();
            }
        }

        // The service refuses a number it can't text: the prompt says so, and when the clerk
        // cancels it nothing is audited.
        [Fact]
        public void ATextTheServiceRefusesIsNotAudited()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            SmsService service = StartService();
            string warned = null;
            // Captures the warning's text and answers OK, so the prompt's callback can go on to
            // Cancel.
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { warned = e.Text; e.Result = DialogResult.OK; };
            XtraMessageBox.Showing += answer;
            try
            {
                TestSession.Answer<SmsSendMessagePrompt>(prompt =>
                {
                    ((SimpleButton)prompt.AcceptButton).PerformClick();
                    ((SimpleButton)prompt.CancelButton).PerformClick();
                });
                // The service refuses this number, so Send raises the warning captured above and
                // Cancel then closes the prompt.
                SmsUtility_POS.SendMessage_Test("555-0111", 1L);

                Assert.Equal("The message could not be sent.", warned);
                // The service records only sends it accepted, so a refused one leaves Sent empty.
                Assert.Empty(service.Sent);
                Assert.Empty(TestSession.Reconnect().GetEntities<SmsTextAudit>(new RdbQuery(typeof(SmsTextAudit))));
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
                service.Stop();
            }
        }

        // The estimate list shows a held estimate's total, amount due and customer; its Send SMS
        // texts that customer, and the audit names the customer.
        [Fact]
        public void AnEstimatesTextFromTheListIsAuditedToItsCustomer()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            SmsService service = StartService();
            try
            {
                // Creates a held estimate in the session's manager; nothing is in the database
                // until the save below.
                Transaction estimate = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                    global.Employee, global.CurrentCashier, "Held", (long)POS_TransactionTypeEnums.Estimate, string.Empty);
                TransactionDetail line = TransactionDetail.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, estimate.Id);
                line.ProductId = 2;
                line.Quantity = 1;
                // The chained assignment sets both the line's total and the estimate's total to
                // 54.35.
                line.TotalLineItemPrice = estimate.Total = 54.35m;
                estimate.CustomerCode = 1;
                // Saves the estimate and its line; Ok is asserted so the recall list can find
                // them.
                Assert.True(global.SaveEntities_NoRejectChanges(EntityServices.Services.LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);

                HeldTransactionViewModel row = null;
                TestSession.Answer<EstimateRecallForm>(form =>
                {
                    DateTime until = DateTime.Now.AddSeconds(30);
                    // The list is taken as loaded once btnApplyFilters is enabled; the wait gives
                    // up after 30 seconds.
                    while (!TestSession.Field<SimpleButton>(form, "btnApplyFilters").Enabled && DateTime.Now < until)
                    {
                        Application.DoEvents();
                    }

                    // The first row is expected to be the estimate saved above.
                    row = (HeldTransactionViewModel)TestSession.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gvEstimateRecall").GetRow(0);
                    TestSession.Answer<SendSmsToCustomerPrompt>(prompt =>
                    {
                        // Registered inside the customer prompt's callback, before "Send Text
                        // Message" opens the send prompt.
                        TestSession.Answer<SmsSendMessagePrompt>(send => ((SimpleButton)send.AcceptButton).PerformClick());
                        TestSession.Click(prompt, "Send Text Message");
                    });
                    TestSession.Click(form, "Send SMS");
                    form.Close();
                });
                using (EstimateRecallForm list = new EstimateRecallForm())
                {
                    // The recall form is shown modally here; its callback above runs while the
                    // form is open, and the using block disposes it afterwards.
                    list.ShowDialog();
                }

                Assert.Equal(54.35m, row.Total);
                Assert.Equal(54.35m, row.AmountDue);
                Assert.Equal("Jordan Avery", row.CustomerName);
                SmsTextAudit audit = TestSession.Reconnect().GetEntities<SmsTextAudit>(new RdbQuery(typeof(SmsTextAudit))).Single();
                Assert.Equal("217-555-0111", audit.ToPhone);
                Assert.Equal(1L, audit.CustomerCode);
            }
            finally
            {
                service.Stop();
            }
        }

        // The SMS service listens on a free port, and the program's appSettings point at it.
        private static SmsService StartService()
        {
            int port = TestSession.FreePort();
            SmsService service = new SmsService();
            service.Start(port);
            // Every send now goes to this service's /sms path on the loopback address.
            SetAppSetting("SmsServiceUrl", "http://127.0.0.1:" + port + "/sms");
            return service;
        }

        // Mono has no refresh of appSettings: its own configuration system builds them afresh from
        // the loaded section at each read, so the section is changed; once System.Web (which the
        // stand-ins use) has put its system in place, that keeps one read-only collection, which is
        // changed instead.
        private static void SetAppSetting(string name, string value)
        {
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Only the configuration system that holds a loaded section has this property; null
            // means the other branch is used.
            PropertyInfo loaded = system.GetType().GetProperty("Configuration", TestSession.Private);
            if (loaded != null)
            {
                KeyValueConfigurationCollection settings = ((Configuration)loaded.GetValue(system)).AppSettings.Settings;
                settings.Remove(name);
                // Removing first leaves one entry for the name, holding only the new value.
                settings.Add(name, value);
                return;
            }

            FieldInfo readOnly = typeof(NameObjectCollectionBase).GetField("_readOnly", TestSession.Private);
            // Clears the collection's private read-only flag only for the write, then sets it
            // again so the collection stays read-only as before.
            readOnly.SetValue(ConfigurationManager.AppSettings, false);
            ConfigurationManager.AppSettings[name] = value;
            readOnly.SetValue(ConfigurationManager.AppSettings, true);
        }
    }
}
