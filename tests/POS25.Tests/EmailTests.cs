/*
 * Sends receipts through the program's own mail path to an SmtpSink on a free port, then reads the
 * single .eml file the sink writes. The tests check the envelope recipient, the subject and the
 * PDF attachment in that file. Each test saves a sale for seeded customer 1 with a cash tender
 * covering it. It then either calls the email routine directly or completes the sale on
 * TenderReceipt and picks Email. StartSink must run before any mail is sent, because it rewrites
 * the in-memory mail settings the program's SmtpClient reads, and the sink is stopped in a finally
 * block.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Configuration;
using System.Windows.Forms;
using EntityServices.Enums;
using EntityServices.Services;
using OutsideServices;
using POS2_5;
using POS2_5.Common.Utils;
using POS2_5.Prompts;
using POS2_5.Sales;
using RT_CoreUi.Forms;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class EmailTests
    {
        // The tender screen's "Email" choice for a saved sale: the prompt offers the customer's
        // address, and Send mails the receipt, as a PDF, to the mail server the settings name.
        [Fact]
        public void ASavedSaleIsEmailedToItsCustomerWithTheReceiptAttached()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            Transaction sale = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Complete", (int)TransactionTypeEnums.Sale, "S1001");
            // Customer 1 comes from the seed with an e-mail address, which the prompt is expected
            // to offer.
            sale.CustomerCode = 1;
            // The 13.99 subtotal plus 1.00 tax makes 14.99, the cash tender below, so the sale is
            // fully paid.
            sale.Subtotal = 13.99m;
            sale.Taxes = 1.00m;
            TenderType cash = global.GetTenderType("CASH");
            ReceiptTender.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, global.Workstation.WorkstationId,
                global.Employee.EmployeeId, sale.Id, cash.Id, cash.TenderType, 14.99m);
            // EmailReceipt receives only the sale's Id, so the sale and its tender must be in the
            // store first.
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);

            SmtpSink sink = StartSink(out string folder);
            try
            {
                string offered = null;
                // This is registered before EmailReceipt, which shows the prompt. The handler
                // records the offered address and presses the accept button to send.
                TestSession.Answer<EmailReceiptInfoPrompt>(prompt =>
                {
                    offered = TestSession.Field<DevExpress.XtraEditors.TextEdit>(prompt, "txtAddress").Text;
                    ((IButtonControl)prompt.AcceptButton).PerformClick();
                });
                ReceiptPrinterTools.EmailReceipt(sale.Id, EmailTypeEnum.Basic, LoggingService.Instance, global.ExCoreInfo);

                Assert.Equal("jordan.avery@example.com", offered);
                // The folder is new for this test, so exactly one file means exactly one send.
                // Assert.Single fails on none or on several.
                string message = File.ReadAllText(Assert.Single(Directory.GetFiles(folder, "*.eml")));
                // The sink writes one X-Envelope-To line for each RCPT TO, so this checks the real
                // recipient and not only the To header.
                Assert.Contains("X-Envelope-To: <jordan.avery@example.com>", message);
                Assert.Contains("Subject: Your Receipt. Number: S1001", message);
                // The receipt goes as a PDF attachment ("%PDF-" in base64).
                Assert.Contains("content-type: application/pdf; name=Receipt.pdf", message, StringComparison.OrdinalIgnoreCase);
                Assert.Contains("JVBERi0", message);
                // The receipt report shows the sale's customer, subtotal and tax.
                using (var receipt = ReceiptPrinterTools.BuildReceipt(new System.Collections.Generic.List<EntityServices.ViewModels.TransactionViewModel> { ReceiptPrinterTools.BuildReceiptPrintViewModel(sale.Id) },
                    true, LoggingService.Instance, global.ExCoreInfo, global.CompanyLabel).Report)
                {
                    receipt.CreateDocument();
                    // The report is expected to have a single detail band, and the labels are
                    // found by name among its controls.
                    var header = receipt.Bands.OfType<DevExpress.XtraReports.UI.DetailBand>().Single().Controls.Cast<DevExpress.XtraReports.UI.XRControl>();
                    // The names map in order to their texts: the customer's name, the subtotal of
                    // 13.99 and the taxes of 1.00 set on the sale above.
                    Assert.Equal(new[] { "Jordan Avery", "13.99", "1.00" }, new[] { "lblCustomerName", "lblSubtotal", "lblTaxes" }.Select(n => header.Single(c => c.Name == n).Text));
                }
            }
            finally
            {
                // Stopping the sink in finally frees the port even when an assert fails.
                sink.Stop();
            }
        }

        // Completing a Modern sale for a customer with an e-mail address, on the seed's workstation,
        // which asks how to give the receipt: Email sends the receipt, as a PDF, to the customer.
        [Fact]
        public void ACompletedModernSaleIsEmailedToItsCustomer()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            global.Workstation.PrinterName = "Receipt";
            Transaction sale = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Tendering", (int)TransactionTypeEnums.Sale, "S1002");
            sale.CustomerCode = 1;
            TransactionDetail line = TransactionDetail.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, sale.Id);
            line.ProductId = 1;
            line.Quantity = 1;
            // The chained assignment sets the line price, the subtotal and the total all to 14.99,
            // which matches the cash tender, so nothing is left to pay at Complete.
            line.TotalLineItemPrice = sale.Subtotal = sale.Total = 14.99m;
            TenderType cash = global.GetTenderType("CASH");
            ReceiptTender.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, global.Workstation.WorkstationId,
                global.Employee.EmployeeId, sale.Id, cash.Id, cash.TenderType, 14.99m);
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            SmtpSink sink = StartSink(out string folder);
            try
            {
                // These answers nest: the Email click inside the print-or-email prompt opens the
                // mail prompt, so that prompt's handler is registered first. It simply accepts the
                // offered address.
                TestSession.Answer<PrintEmailPrompt>(prompt =>
                {
                    TestSession.Answer<EmailReceiptInfoPrompt>(mail => ((IButtonControl)mail.AcceptButton).PerformClick());
                    TestSession.Click(prompt, "Email");
                });
                using (TenderReceipt tender = new TenderReceipt(sale))
                {
                    tender.Show();
                    TestSession.Click(tender, "Complete");
                }

                // Only the envelope recipient and the attachment are checked here, because the
                // first test covers the subject and the receipt's contents.
                string message = File.ReadAllText(Assert.Single(Directory.GetFiles(folder, "*.eml")));
                Assert.Contains("X-Envelope-To: <jordan.avery@example.com>", message);
                Assert.Contains("content-type: application/pdf; name=Receipt.pdf", message, StringComparison.OrdinalIgnoreCase);
            }
            finally
            {
                sink.Stop();
            }
        }

        // The program's SmtpClient reads its server from system.net/mailSettings (App.config:
        // 127.0.0.1:2525); the test points that section at a sink of its own.
        private static SmtpSink StartSink(out string folder)
        {
            // A new temp folder for each call keeps messages from other tests out of the count.
            folder = Path.Combine(Path.GetTempPath(), "pos25-mail-" + Guid.NewGuid().ToString("N"));
            SmtpSink sink = new SmtpSink(folder);
            int port = TestSession.FreePort();
            sink.Start(port);
            // The section is changed in memory only and nothing is written back to App.config. The
            // program's SmtpClient is expected to pick up the new host, port and sender when it
            // sends.
            SmtpSection smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            smtp.From = "receipts@localhost";
            smtp.Network.Host = "127.0.0.1";
            smtp.Network.Port = port;
            return sink;
        }
    }
}
