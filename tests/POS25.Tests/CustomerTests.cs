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

        // The list's Add button opens the customer screen; its Save stores the customer, and the
        // list then shows it.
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
                Assert.Equal(DialogResult.OK, form.DialogResult);
            });
            Click(typeof(CustomerListWrapper), list, "btnAddCustomer_Click");

            Customer shown = Assert.Single(Rows(list));
            Assert.Equal("Dunn", shown.LastName);
            Assert.True(shown.CustomerCode > 0);
            Customer stored = Stored(shown.CustomerCode);
            Assert.Equal("Casey", stored.FirstName);
            Assert.Equal("217-555-0144", stored.Phone);
            Assert.False(string.IsNullOrEmpty(stored.CustomerId));
        }

        // Edit Customer opens the selected customer; a changed phone number is saved.
        [Fact]
        public void AnEditedCustomerIsSaved()
        {
            CustomerListWrapper list = OpenList(LogIn(out Panel dock), dock);
            Search(list, "Riley");
            TestSession.Answer<AddOrUpdateCustomer>(form =>
            {
                TestSession.Field<TextEdit>(form, "txtPhone").Text = "217-555-0199";
                Click(typeof(AddOrUpdateCustomer), form, "btnSave_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            });
            Click(typeof(CustomerListWrapper), list, "btnEditCustomer_Click");

            Assert.Equal("217-555-0199", Stored(2).Phone);
            Assert.Equal("217-555-0199", Assert.Single(Rows(list)).Phone);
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

        // A completed sale of one tee to the customer, as the sales screen leaves it.
        private static Transaction Sale(long customerCode)
        {
            GlobalPM global = GlobalPM.Instance;
            Transaction sale = Transaction.Create(global.PersistenceManager, global.CompanyCode, global.InvGroup, global.Workstation,
                global.Employee, global.CurrentCashier, "Complete", (int)TransactionTypeEnums.Sale, string.Empty);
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
