using POS2_5;
using POS2_5.ViewModels;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class NextNumberTests
    {
        // The transfer number comes from the company-wide sequence script: the first call creates
        // the sequence at 1000, each call advances it, and the next number is kept in the store,
        // so another manager on the store file goes on from there.
        [Fact]
        public void TheTransferNumberAdvancesInTheStore()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            CreateTransferViewModel transfer = new CreateTransferViewModel();
            Assert.Equal(1000L, transfer.GetAndIncrementNextTransferSequenceNum());
            Assert.Equal(1001L, transfer.GetAndIncrementNextTransferSequenceNum());

            global.PersistenceManager = TestSession.Reconnect();
            Assert.Equal(1002L, transfer.GetAndIncrementNextTransferSequenceNum());
        }
    }
}
