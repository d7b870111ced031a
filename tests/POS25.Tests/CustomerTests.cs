using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using EntityServices.Enums;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Customers;
using POS2_5.Enums;
using POS2_5.Prompts;
using POS2_5.Sales;
using POS2_5.TenderScreens;
using POS2_5.WorkOrders;
using RT2_5.Models;
using RT_CoreUi.Controls;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class CustomerTests
    {
        // The customer options' CUSTOMERS opens the customer list; its search finds a seeded customer
        // by name and by phone.
        [Fact]
        public void TheCustomerListFindsASeededCustomerByNameOrPhone()
        {
            CustomerListWrapper list = OpenList(LogIn(out Panel dock), dock);

            Assert.Equal("Avery", Assert.Single(Search(list, "jordan avery")).LastName);
            Assert.Equal("Brooks", Assert.Single(Search(list, "555-0122")).LastName);
            Assert.Empty(Search(list, "nobody"));
        }

        // The list's Add button opens the customer screen; its Save stores the customer with a
        // generated id and its full name, which a second save (as Browse saves a new customer first) keeps.
        // The list then shows the new customer by name, and a later search finds the others again.
        [Fact]
        public void ACustomerAddedFromTheListIsStoredAndListed()
        {
            CustomerListWrapper list = OpenList(LogIn(out Panel dock), dock);
            TestSession.Answer<AddOrUpdateCustomer>(form =>
            {
                TestSession.Field<TextEdit>(form, "txtFirstName").Text = "Casey";
                TestSession.Field<TextEdit>(form, "txtLastName").Text = "Dunn";
                TestSession.Field<TextEdit>(form, "txtPhone").Text = "217-555-0144";
                Click(typeof(AddOrUpdateCustomer), form, "btnSave_Click");
                Click(typeof(AddOrUpdateCustomer), form, "btnSave_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            });
            Click(typeof(CustomerListWrapper), list, "btnAddCustomer_Click");

            Customer shown = Assert.Single(Rows(list));
            Assert.Equal(("Dunn", "Casey Dunn"), (shown.LastName, shown.FullName));
            Assert.True(shown.CustomerCode > 0);
            Customer stored = Stored(shown.CustomerCode);
            Assert.Equal(("Casey", "Casey Dunn"), (stored.FirstName, stored.FullName));
            Assert.Equal("217-555-0144", stored.Phone);
            Assert.False(string.IsNullOrEmpty(stored.CustomerId));
            Assert.Equal("Avery", Assert.Single(Search(list, "jordan avery")).LastName);
        }

        // Edit Customer opens the selected customer; a changed phone number and first name are saved, the full name
        // following the new first name.
        [Fact]
        public void AnEditedCustomerIsSaved()
        {
            CustomerListWrapper list = OpenList(LogIn(out Panel dock), dock);
            Search(list, "Riley");
            TestSession.Answer<AddOrUpdateCustomer>(form =>
            {
                TestSession.Field<TextEdit>(form, "txtPhone").Text = "217-555-0199";
                TestSession.Field<TextEdit>(form, "txtFirstName").Text = "Rylee";
                Click(typeof(AddOrUpdateCustomer), form, "btnSave_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            });
            Click(typeof(CustomerListWrapper), list, "btnEditCustomer_Click");

            Assert.Equal(("217-555-0199", "Rylee Brooks"), (Stored(2).Phone, Stored(2).FullName));
            Customer shown = Assert.Single(Rows(list));
            Assert.Equal(("217-555-0199", "Rylee Brooks"), (shown.Phone, shown.FullName));
        }

        // After a sale to a customer, the customer's transaction history recalls it; a completed
        // sale is not reopened, the main window offers its receipt instead, then shows the main menu.
        [Fact]
        public void ACustomersPastSaleIsRecalledFromTheHistory()
        {
            CustomerListWrapper list = OpenList(LogIn(out Panel dock), dock);
            Transaction sale = Sale(1);
            Search(list, "Avery");

            long recalled = 0;
            TestSession.Answer<AddOrUpdateCustomer>(form =>
            {
                XtraTabControl tabs = TestSession.Field<XtraTabControl>(form, "tabControl");
                tabs.SelectedTabPage = TestSession.Field<XtraTabPage>(form, "tabPageTransactionHistory");
                GridView history = TestSession.Field<GridView>(form, "gvTransactionHistory");
                DateTime until = DateTime.Now.AddSeconds(30);
                while (history.RowCount == 0 && DateTime.Now < until)
                {
                    Application.DoEvents();
                }

                Assert.NotEqual(0, history.RowCount);
                history.FocusedRowHandle = 0;
                Click(typeof(AddOrUpdateCustomer), form, "btnRecallTransaction_Click");
                recalled = form.RecallTransactionId;
            });
            string asked = null;
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { asked = e.Text; e.Result = DialogResult.No; };
            XtraMessageBox.Showing += answer;
            try
            {
                Click(typeof(CustomerListWrapper), list, "btnEditCustomer_Click");
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }

            Assert.Equal(sale.Id, recalled);
            Assert.Contains("Complete", asked);
            Assert.IsType<POS2_5.MainMenu>(dock.Controls.Cast<Control>().SingleOrDefault());
        }

        // A history line of a sale with no line-item customer names the sale's customer in full,
        // with the customer's phone and email.
        [Fact]
        public void AHistoryLineNamesTheSalesCustomerInFull()
        {
            LogIn(out Panel dock);
            Transaction sale = Sale(1);
            RdbQuery query = new RdbQuery(typeof(viewTransactionFullDetail));
            query.AddClause(viewTransactionFullDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, sale.Id);
            viewTransactionFullDetail line = TestSession.Reconnect().GetEntity<viewTransactionFullDetail>(query, QueryStrategy.DataSourceOnly);

            POS2_5.ViewModels.FlatTransactionHistoryViewModel flat = new POS2_5.ViewModels.FlatTransactionHistoryViewModel(line, null);
            Assert.Equal(("Jordan Avery", "217-555-0111", "jordan.avery@example.com"), (flat.CustomerName, flat.CustomerPhone, flat.CustomerEmail));
        }

        // Modify AR Balance on the customer screen: the balance saved is stored, with an AR audit of
        // the change.
        [Fact]
        public void AModifiedArBalanceIsStoredAndAudited()
        {
            CustomerListWrapper list = OpenList(LogIn(out Panel dock), dock);
            Search(list, "Avery");
            TestSession.Answer<AddOrUpdateCustomer>(form =>
            {
                Click(typeof(AddOrUpdateCustomer), form, "btnModifyARBalance_Click");
                TestSession.Field<TextEdit>(form, "txtARBalance").EditValue = 25m;
                Click(typeof(AddOrUpdateCustomer), form, "btnSave_Click");
            });
            Click(typeof(CustomerListWrapper), list, "btnEditCustomer_Click");

            Assert.Equal(25m, Stored(1).ARBalance);
            ArAudit audit = Assert.Single(TestSession.Reconnect().GetEntities<ArAudit>(new RdbQuery(typeof(ArAudit)), QueryStrategy.DataSourceOnly));
            Assert.Equal(1L, audit.CustomerCode);
            Assert.Equal(0m, audit.InitialBalance);
            Assert.Equal(25m, audit.ChargeAmount);
            Assert.Equal(25m, audit.ResultingBalance);
        }

        // An AR charge on the Modern tender screen, offered to an AR customer (the seed's company
        // keeps accounts), raises the customer's stored AR balance by the charge, with its audit and
        // tender.
        [Fact]
        public void AnArChargeOnTheTenderScreenRaisesTheStoredBalance()
        {
            LogIn(out Panel dock);
            Transaction sale = Sale(1, "Tendering");
            sale.Customer.AREnabled = true;
            sale.Customer.ARLimit = 100m;
            using (TenderReceipt tender = new TenderReceipt(sale))
            {
                TestSession.Answer<CheckTenderForm>(form =>
                {
                    foreach (string key in new[] { "C", "1", "0", "E" })
                    {
                        TestSession.PressKey(form, key);
                    }
                });
                Assert.True(TestSession.Field<SimpleButton>(tender, "btnAR").Enabled);
                Click(typeof(TenderReceipt), tender, "btnAR_Click");
            }

            Assert.Equal(10m, Stored(1).ARBalance);
            PersistenceManager store = TestSession.Reconnect();
            ArAudit audit = Assert.Single(store.GetEntities<ArAudit>(new RdbQuery(typeof(ArAudit)), QueryStrategy.DataSourceOnly));
            Assert.Equal(sale.Id, audit.TransactionId);
            Assert.Equal(10m, audit.ResultingBalance);
            Assert.Equal(10m, Assert.Single(store.GetEntities<ReceiptTender>(new RdbQuery(typeof(ReceiptTender)), QueryStrategy.DataSourceOnly)).Amount);
        }

        // An AR payment whose save fails when the sale is completed on the Modern tender screen:
        // the sale is not completed, the cashier is told, and the customer's balance is as it was.
        [Fact]
        public void AnArPaymentNotSavedLeavesTheSaleOpenAndTheBalanceAsItWas()
        {
            LogIn(out Panel dock);
            GlobalPM global = GlobalPM.Instance;
            global.Workstation.DefaultReceiptPrintAction = 0;
            Transaction sale = Sale(1, "Tendering");
            sale.TransactionDetails.Single().IsArPayment = true;
            POS2_5.Common.TenderCreation.CreateReceiptTender(sale.Id, global.GetTenderType("CASH"), 12.34m, 0m);
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            // The store file cannot be written from here on.
            string blocked = IdeaBladeConfig.Instance.DataStoreFile + ".tmp";
            System.IO.Directory.CreateDirectory(blocked);
            string shown = null;
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { shown = e.Text; e.Result = DialogResult.OK; };
            XtraMessageBox.Showing += answer;
            try
            {
                using (TenderReceipt tender = new TenderReceipt(sale))
                {
                    typeof(TenderReceipt).GetMethod("HandleCompleteSale", TestSession.Private).Invoke(tender, null);
                    Assert.Null(tender.ResultingTransaction);
                }
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
                System.IO.Directory.Delete(blocked);
            }

            Assert.Equal("Tendering", sale.TransactionStatus);
            Assert.Equal(0m, sale.Customer.ARBalance);
            Assert.Contains("Unable to complete the sale", shown);
        }

        // An enrolled customer with no store credit set who crosses the loyalty threshold (100
        // points, 5.00 each) gets the converted value as store credit.
        [Fact]
        public void LoyaltyPointsPastTheThresholdBecomeStoreCreditWhereNoneWasSet()
        {
            LogIn(out Panel dock);
            GlobalPM global = GlobalPM.Instance;
            global.CompanyInfo.AllowRtLoyalty = true;
            global.CompanyInfo.RtLoyaltyPointThreshhold = 100;
            global.CompanyInfo.LoyaltyPointsDollarValue = 5m;
            Transaction sale = Sale(1, "Tendering");
            sale.Customer.RtLoyaltyEnabled = true;
            sale.Customer.RtLoyaltyPointsBalance = 95;
            sale.Customer.StoreCredit = null;
            using (TenderReceipt tender = new TenderReceipt(sale, 10))
            {
                Assert.True((bool)typeof(TenderReceipt).GetMethod("HandleLoyalty", TestSession.Private).Invoke(tender, null));
            }

            Assert.Equal(5m, Stored(1).StoreCredit);
        }

        // The customer's Work Order History lists the customer's open work order with its number,
        // name and subtotal; Recall Work Order hands it back to the list, which opens it.
        [Fact]
        public void ACustomersWorkOrderIsListedAndRecalledFromTheHistory()
        {
            CustomerListWrapper list = OpenList(LogIn(out Panel dock), dock);
            GlobalPM global = GlobalPM.Instance;
            WorkOrder order = WorkOrder.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, LoggingService.Instance, global.ExCoreInfo);
            order.CustomerCode = 1;
            order.WorkOrderNum = "WO-1";
            order.WorkOrderStatus = "OPEN";
            WorkOrderDetail line = WorkOrderDetail.Create(global.PersistenceManager, 1, global.CompanyCode, global.InvGroupId, order.Id, 1, 2, LoggingService.Instance, global.ExCoreInfo);
            line.UnitPrice = 14.99m;
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            Search(list, "Avery");

            object[] row = null;
            POS2_5.Sales.SalesOrderCreateParams recalled = null;
            string opened = null;
            TestSession.Answer<AddOrUpdateCustomer>(form =>
            {
                Click(typeof(AddOrUpdateCustomer), form, "btnWOHistoryFilter_Click");
                DateTime until = DateTime.Now.AddSeconds(30);
                while (TestSession.Field<SimpleButton>(form, "btnWOHistoryFilter").Enabled == false && DateTime.Now < until)
                {
                    Application.DoEvents();
                }

                GridView history = TestSession.Field<GridView>(form, "gvWOHistory");
                row = new[] { history.GetRowCellValue(0, "WorkOrderNumber"), history.GetRowCellValue(0, "WO_CustomerName"), history.GetRowCellValue(0, "SubTotal") };
                history.FocusedRowHandle = 0;
                Click(typeof(AddOrUpdateCustomer), form, "btnWorkOrderRecall_Click");
                recalled = form.WORecallParams;
                if (recalled == null)
                {
                    form.Close();
                    return;
                }

                TestSession.Answer<AddOrUpdateWorkOrder>(opening =>
                {
                    opened = TestSession.Field<POS2_5.ViewModels.AddOrUpdateWorkOrderViewModel>(opening, "_vm").WorkOrderNum;
                    System.ComponentModel.BackgroundWorker load = TestSession.Field<System.ComponentModel.BackgroundWorker>(opening, "bgwLoadWorkOrder");
                    DateTime loaded = DateTime.Now.AddSeconds(30);
                    while (load.IsBusy && DateTime.Now < loaded)
                    {
                        Application.DoEvents();
                    }
                    opening.Close();
                });
            });
            Click(typeof(CustomerListWrapper), list, "btnEditCustomer_Click");

            Assert.Equal(new object[] { "WO-1", "Jordan Avery", 29.98m }, row);
            Assert.Equal(order.Id, recalled.WorkOrderId);
            Assert.Equal("WO-1", opened);
        }

        // The pick-a-customer dialog lists the customers by name with their primary address, a customer edited
        // since it was last opened once; picking one shows its address. A customer without an address, picked after
        // one with an address, shows the designer's "--" again.
        [Fact]
        public void ThePickACustomerDialogListsCustomersByName()
        {
            CustomerListWrapper list = OpenList(LogIn(out Panel dock), dock);
            PickList(out _);
            Search(list, "Riley");
            TestSession.Answer<AddOrUpdateCustomer>(form =>
            {
                TestSession.Field<TextEdit>(form, "txtPhone").Text = "217-555-0199";
                Click(typeof(AddOrUpdateCustomer), form, "btnSave_Click");
            });
            Click(typeof(CustomerListWrapper), list, "btnEditCustomer_Click");

            RT_CoreUi.ViewModels.CustomerViewModel[] customers = PickList(out string address, 2);
            Assert.Equal(new[] { "Jordan Avery", "Riley Brooks", "Sam Carter" }, customers.Select(c => c.FullName).OrderBy(n => n));
            RT_CoreUi.ViewModels.CustomerViewModel riley = customers.Single(c => c.CustomerCode == 2);
            Assert.Equal(("217-555-0199", "48 Elm Avenue", "Springfield", "IL", "62702"), (riley.Phone, riley.PrimaryAddress1, riley.PrimaryCity, riley.PrimaryState, riley.PrimaryZip));
            Assert.Equal("48 Elm Avenue , Springfield,IL 62702", address);

            TestSession.Answer<AddOrUpdateCustomer>(form =>
            {
                TestSession.Field<TextEdit>(form, "txtFirstName").Text = "Dana";
                TestSession.Field<TextEdit>(form, "txtLastName").Text = "Quill";
                Click(typeof(AddOrUpdateCustomer), form, "btnSave_Click");
            });
            Click(typeof(CustomerListWrapper), list, "btnAddCustomer_Click");
            PickList(out address, 1, Assert.Single(Rows(list)).CustomerCode);
            Assert.Equal("--", address);
        }

        // With card tokens asked for and a card processor other than DataCap, a clerk with the
        // save-card permission may save a new card to the customer.
        [Fact]
        public void AClerkWithTheSaveCardPermissionMaySaveACardToTheCustomer()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            typeof(POS2_5.EpsClasses.DataCapClasses.DataCapParams).GetField("_creditSettingsLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            POS2_5.EpsClasses.DataCapClasses.DataCapParams.LoadCreditSettings();
            global.CompanyInfo.EPSRequestToken = true;
            global.EmployeePermissions.Add("CAN_SAVE_CARD_TO_CUSTOMER");
            using (AddOrUpdateCustomer form = new AddOrUpdateCustomer())
            {
                Assert.True((bool)typeof(AddOrUpdateCustomer).GetProperty("AllowSaveNewCreditCard", TestSession.Private).GetValue(form));
            }
        }

        // The customers the pick-a-customer dialog lists, once loaded, and its Address label once the given customers are picked in turn.
        private static RT_CoreUi.ViewModels.CustomerViewModel[] PickList(out string address, params long[] picks)
        {
            using (SelectCustomerPrompt prompt = new SelectCustomerPrompt())
            {
                System.ComponentModel.BackgroundWorker loading = TestSession.Field<System.ComponentModel.BackgroundWorker>(prompt, "bgwLoadCustomers");
                while (loading.IsBusy)
                {
                    Application.DoEvents();
                }

                foreach (long pick in picks)
                {
                    TestSession.Field<SearchLookUpEdit>(prompt, "searchLookupCustomer").EditValue = pick;
                }

                address = TestSession.Field<LabelControl>(prompt, "lblAddress").Text;
                return prompt.Customers.ToArray();
            }
        }

        // A sale of one tee to the customer, as the sales screen leaves it: completed, unless
        // another status is given.
        private static Transaction Sale(long customerCode, string status = "Complete")
        {
            GlobalPM global = GlobalPM.Instance;
            Transaction sale = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, status, (int)TransactionTypeEnums.Sale, string.Empty);
            TransactionDetail line = TransactionDetail.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId, sale.Id);
            line.ProductId = 1;
            line.Quantity = 1;
            line.TotalLineItemPrice = sale.Subtotal = sale.Total = 12.34m;
            sale.CustomerCode = customerCode;
            sale.EndDate = DateTime.Now;
            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            return sale;
        }

        private static POSMain LogIn(out Panel dock)
        {
            return TestSession.OpenMain(out dock);
        }

        // The customer options hub, then its CUSTOMERS button.
        private static CustomerListWrapper OpenList(POSMain main, Panel dock)
        {
            TestSession.Send(main, POS_ScreenChangeEnums.CustomerOptions);
            Control hub = dock.Controls.OfType<POS2_5.UserControls.CustomerOptions>().Single();
            OnClick(Descendants(hub).OfType<SimpleButton>().Single(b => b.Text == "CUSTOMERS"));
            return dock.Controls.OfType<CustomerListWrapper>().Single();
        }

        // Types into the list's search box and presses its Search button.
        private static Customer[] Search(CustomerListWrapper list, string text)
        {
            Control paged = Descendants(list).OfType<CustomerPagedListUC>().Single();
            Descendants(paged).OfType<TextEdit>().Single().Text = text;
            OnClick(Descendants(paged).OfType<SimpleButton>().Single(b => b.Text == "Search"));
            return Rows(list);
        }

        // A click on the button, as the user's click raises it (PerformClick needs a shown window).
        private static void OnClick(SimpleButton button)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        private static Customer[] Rows(CustomerListWrapper list)
        {
            DataGridView grid = Descendants(list).OfType<DataGridView>().Single();
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (Customer)r.DataBoundItem).ToArray();
        }

        private static Customer Stored(long customerCode)
        {
            RdbQuery query = new RdbQuery(typeof(Customer));
            query.AddClause(CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, customerCode);
            return TestSession.Reconnect().GetEntity<Customer>(query, QueryStrategy.DataSourceOnly);
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        // The button's handler, as a click on it runs it (PerformClick needs the button on screen).
        private static void Click(Type type, Control owner, string handler)
        {
            type.GetMethod(handler, TestSession.Private).Invoke(owner, new object[] { null, EventArgs.Empty });
        }
    }
}
