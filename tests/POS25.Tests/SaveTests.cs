using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class SaveTests
    {
        // A row created in the program gets a temporary key; the program's save gives it its real
        // key, and another manager on the same store file reads it back under that key.
        [Fact]
        public void ANewCustomerIsSavedUnderItsRealKeyAndReadBackByAnotherManager()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Customer customer = Customer.Create(global.PersistenceManager, global.CompanyCode);
            customer.FirstName = "Ada";
            Assert.True(customer.CustomerCode < 0);

            Assert.True(global.SaveEntities_NoRejectChanges(LoggingService.Instance, global.LoggingLevel).SaveResult.Ok);
            Assert.True(customer.CustomerCode > 0);

            RdbQuery query = new RdbQuery(typeof(Customer));
            query.AddClause(CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, customer.CustomerCode);
            Customer saved = TestSession.Reconnect().GetEntity<Customer>(query, QueryStrategy.DataSourceOnly);
            Assert.Equal("Ada", saved.FirstName);
        }
    }
}
