using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Enums;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using OutsideServices;
using POS2_5;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.Sales;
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

        // A Shift4 card sale taken on the tender screen prints the customer and the merchant copy of
        // its slip at once, each on a task of its own, on the workstation's receipt printer (a
        // printer layout set in the store); with no such printer here, each copy lands in a PDF of
        // its own.
        [Fact]
        public void BothCopiesOfACardSlipLandInPdfsOfTheirOwn()
        {
            Transaction sale = NewSale();
            GlobalPM global = GlobalPM.Instance;
            sale.Subtotal = sale.Total = 12.34m;
            PrinterLayout layout = global.PersistenceManager.CreateEntity<PrinterLayout>();
            layout.CompanyCode = global.CompanyCode;
            layout.Name = "40 Column Receipt";
            layout.PrinterTypeName = "Receipt Printer";
            global.PersistenceManager.AddEntity(layout);
            WorkstationPrinterLayout printer = WorkstationPrinterLayout.Create(global.PersistenceManager, global.CompanyCode, global.Workstation.WorkstationId,
                global.Employee.EmployeeId, LoggingService.Instance, global.LoggingLevel);
            printer.PrinterLayoutId = layout.Id;
            string name = printer.PrinterName = "FrontCounter" + Guid.NewGuid().ToString("N");
            printer.IsEnabled = true;
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            global.Workstation.SalesReceiptLayoutId = layout.Id;
            global.LoadWorkstationPrinterLayouts();
            int port = TestSession.FreePort();
            Shift4Service service = new Shift4Service();
            service.Start(port);
            string folder = ConfigurationManager.AppSettings["PrinterOutputFolder"] ?? Path.Combine(Path.GetTempPath(), "POS25-printer");
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder, "*" + name + "*.pdf") : new string[0];
            string[] printed = new string[0];
            try
            {
                Configure(port);
                TestSession.Answer<TenderForm>(form =>
                {
                    TestSession.Answer<EpsTenderForm>(prompt => TestSession.PressKey(prompt, "E"));
                    TestSession.Field<SimpleButton>(form, "btnCreditDebt").PerformClick();
                    DateTime until = DateTime.Now.AddSeconds(30);
                    while ((printed = Directory.GetFiles(folder, "*" + name + "*.pdf").Except(before).ToArray()).Length < 2 && DateTime.Now < until)
                    {
                        Application.DoEvents();
                    }

                    form.Close();
                });
                using (TenderForm tender = new TenderForm(sale))
                {
                    tender.ShowDialog();
                }
            }
            finally
            {
                service.Stop();
                ReloadCreditSettings();
                global.WorkstationLayouts.Clear();
            }

            Assert.Equal(2, printed.Length);
            Assert.All(printed, f => Assert.StartsWith("EpsReceipt40Col-FrontCounter", Path.GetFileName(f)));
        }

        // With Shift4 taking prepaid cards, the 23.70 a sales order was paid beyond its total,
        // refunded to GIFT CARD on the refund screen, issues a new card for it on the Shift4
        // service, and the refund tender keeps the card. On another order's tender screen the card
        // pays 20.00 without the amount being asked again: the service takes it off the card's
        // balance, not as a credit sale, and the order holds a gift card tender.
        [Fact]
        public void AShift4GiftCardIssuedForARefundPaysASalesOrder()
        {
            EndOfDayTests.LogIn(out Panel dock);
            GlobalPM global = GlobalPM.Instance;
            int port = TestSession.FreePort();
            Shift4Service service = new Shift4Service();
            service.Start(port);
            DataCapSettings prepaid = global.PersistenceManager.CreateEntity<DataCapSettings>();
            prepaid.CompanyCode = global.CompanyCode;
            prepaid.WorkstationId = global.Workstation.WorkstationId;
            prepaid.EnablePrePaid = true;
            prepaid.ProviderEnum = (int)EpsProviderEnum.Shift4;
            prepaid.MerchantId = "POS";
            prepaid.Server1 = "127.0.0.1";
            prepaid.IpPort = port;
            global.PersistenceManager.AddEntity(prepaid);
            Transaction overpaid = NewSalesOrder(16.30m);
            Transaction order = NewSalesOrder(38.05m);
            FieldInfo loaded = typeof(DataCapParams).GetField("_prepaidSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                // As the login loads them.
                loaded.SetValue(null, false);
                DataCapParams.LoadPrepaidSettings();
                TestSession.Answer<Modern_RefundTenders>(refund =>
                {
                    TestSession.Answer<CheckTenderForm>(amount => TestSession.PressKey(amount, "E"));
                    TestSession.Answer<EpsResponseForm>(response => response.Close());
                    TestSession.Click(refund, "Refund GIFT CARD");
                    TestSession.Click(refund, "Complete");
                });
                using (Modern_RefundTenders refunds = new Modern_RefundTenders(overpaid, null, -23.70m))
                {
                    refunds.ShowDialog();
                }

                Assert.Equal(23.70m, service.Cards.Gift[service.Cards.ReaderCard]);
                ReceiptTender refunded = Saved<ReceiptTender>(ReceiptTenderDataRow.TransactionIdEntityColumn, overpaid.Id);
                Assert.Equal(("GIFT CARD", -23.70m), (refunded.TenderType, refunded.Amount));
                Assert.Equal("1111", Saved<ReceiptCharge>(ReceiptChargeDataRow.ReceiptTenderIdEntityColumn, refunded.Id).MaskedCardNumber);

                TestSession.Answer<SoTenderReceipt>(tender =>
                {
                    TestSession.Answer<CheckTenderForm>(amount =>
                    {
                        foreach (string key in new[] { "C", "2", "0", "E" })
                        {
                            TestSession.PressKey(amount, key);
                        }
                    });
                    TestSession.Answer<EpsResponseForm>(response => response.Close());
                    TestSession.Field<SimpleButton>(tender, "btnGiftCard").PerformClick();
                    tender.Close();
                });
                using (SoTenderReceipt tenders = new SoTenderReceipt(order, 0, 0))
                {
                    tenders.ShowDialog();
                }
            }
            finally
            {
                service.Stop();
                loaded.SetValue(null, false);
                global.WorkstationLayouts.Clear();
            }

            Assert.Equal(3.70m, service.Cards.Gift[service.Cards.ReaderCard]);
            Assert.Empty(service.Cards.Used);
            ReceiptTender paid = Saved<ReceiptTender>(ReceiptTenderDataRow.TransactionIdEntityColumn, order.Id);
            Assert.Equal(("GIFT CARD", 20m), (paid.TenderType, paid.Amount));
        }

        // With Shift4 for credit, a sales order paid 20.00 by card on a 14.99 total: Refund CREDIT
        // CARD on the refund screen gives the 5.01 back to the card and saves the refund tender.
        [Fact]
        public void AShift4CardOverpaymentIsRefundedToTheCard()
        {
            EndOfDayTests.LogIn(out Panel dock);
            int port = TestSession.FreePort();
            Shift4Service service = new Shift4Service();
            service.Start(port);
            try
            {
                Configure(port);
                Transaction order = NewSalesOrder(14.99m);
                Sale(order, 20m);
                TestSession.Answer<Modern_RefundTenders>(refund =>
                {
                    TestSession.Answer<CheckTenderForm>(amount => TestSession.PressKey(amount, "E"));
                    TestSession.Answer<EpsResponseForm>(response => response.Close());
                    TestSession.Click(refund, "Refund CREDIT CARD");
                    TestSession.Click(refund, "Complete");
                });
                using (Modern_RefundTenders refunds = new Modern_RefundTenders(order, null, -5.01m))
                {
                    refunds.ShowDialog();
                }

                Assert.Equal(14.99m, service.Cards.Used[service.Cards.ReaderCard]);
                ReceiptTender refunded = TestSession.Reconnect().GetEntities<ReceiptTender>(QueryStrategy.DataSourceOnly).Single(t => t.TransactionId == order.Id && t.Amount < 0);
                Assert.Equal(("CREDIT CARD", -5.01m), (refunded.TenderType, refunded.Amount));
            }
            finally
            {
                service.Stop();
                ReloadCreditSettings();
                GlobalPM.Instance.WorkstationLayouts.Clear();
            }
        }

        // A 5.00 refund to the card for a sale the lookup does not find (no sale stored under its
        // id) is turned away with a warning before the Shift4 service is asked: the card keeps
        // the 20.00 it was charged.
        [Fact]
        public void ACardRefundForASaleNotFoundIsNotSentToTheCard()
        {
            EndOfDayTests.LogIn(out Panel dock);
            int port = TestSession.FreePort();
            Shift4Service service = new Shift4Service();
            service.Start(port);
            // The clerk closes any card response shown.
            Timer clerk = new Timer { Interval = 50 };
            clerk.Tick += (s, e) => Application.OpenForms.OfType<EpsResponseForm>().FirstOrDefault(f => f.Visible)?.Close();
            try
            {
                Configure(port);
                Sale(NewSalesOrder(20m), 20m);
                GlobalPM gpm = GlobalPM.Instance;
                clerk.Start();
                TestSession.Answer<CheckTenderForm>(amount => TestSession.PressKey(amount, "E"));
                var result = POS2_5.Utilities.RefundTenderUtil.ProcessRefund_Split(gpm.PersistenceManager, gpm.GetQueryStrategy(), "CREDIT CARD", -5m, gpm.CompanyInfo,
                    gpm.InvGroupId, gpm.Workstation.WorkstationId, gpm.Employee.EmployeeId, 987654L, "S987654", 1L, null, null, LoggingService.Instance, gpm.ExCoreInfo);

                Assert.Equal((false, "Transaction was not found by Id."), (result.ContinueOn, result.WarningMessage));
                Assert.Equal(20m, service.Cards.Used[service.Cards.ReaderCard]);
            }
            finally
            {
                clerk.Dispose();
                service.Stop();
                ReloadCreditSettings();
            }
        }

        // Without the EPS configuration permission, Delete on the EPS config screen leaves the
        // workstation's card settings stored, as Add and Edit do.
        [Fact]
        public void DeleteOnTheEpsConfigScreenNeedsThePermission()
        {
            NewSale();
            try
            {
                Configure(TestSession.FreePort());
                GlobalPM.Instance.EmployeePermissions.Remove("ADD_EDIT_EPS_CONFIG");
                using (EpsConfigForm form = new EpsConfigForm())
                {
                    form.Show();
                    typeof(EpsConfigForm).GetMethod("btnDelete_Click", TestSession.Private).Invoke(form, new object[] { null, EventArgs.Empty });
                }

                Assert.False(Saved<DataCapSettings>(DataCapSettingsDataRow.WorkstationIdEntityColumn, GlobalPM.Instance.Workstation.WorkstationId).IsNullEntity);
            }
            finally
            {
                ReloadCreditSettings();
            }
        }

        // Send Params on a new DataCap configuration, not yet saved, asks to save it first;
        // answered Yes, the workstation's settings are stored before the device download.
        [Fact]
        public void SendParamsOnANewConfigurationSavesItFirst()
        {
            NewSale();
            System.Collections.Generic.List<string> asked = new System.Collections.Generic.List<string>();
            EventHandler<XtraMessageShowingArgs> answer = (s, e) =>
            {
                asked.Add(e.Text);
                e.Result = e.Buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes;
            };
            XtraMessageBox.Showing += answer;
            try
            {
                using (AddOrUpdateEpsConfig form = new AddOrUpdateEpsConfig(-1))
                {
                    form.Show();
                    EpsConfigProperties properties = TestSession.Field<EpsConfigProperties>(form, "_epsConfigProperties");
                    properties.Provider = new EpsProviderFilterService().GetProviderTypes().First(p => p.Id == (long)EpsProviderEnum.DATACAP);
                    properties.Server1 = "127.0.0.1";
                    typeof(AddOrUpdateEpsConfig).GetMethod("btnSendParams_Click", TestSession.Private).Invoke(form, new object[] { null, EventArgs.Empty });
                }
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
                DataCapProcessor.mProcessor = null;
                ReloadCreditSettings();
            }

            Assert.Equal("This requires the current settings to be saved. Save and Continue?", asked.FirstOrDefault());
            Assert.Equal("127.0.0.1", Saved<DataCapSettings>(DataCapSettingsDataRow.WorkstationIdEntityColumn, GlobalPM.Instance.Workstation.WorkstationId).Server1);
        }

        // A sales order of customer 1 for that total, saved.
        private static Transaction NewSalesOrder(decimal total)
        {
            GlobalPM global = GlobalPM.Instance;
            Transaction order = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Held", 3, string.Empty);
            order.CustomerCode = 1;
            order.Subtotal = order.Total = total;
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            return order;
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
