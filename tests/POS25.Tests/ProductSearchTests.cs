using System.Linq;
using POS2_5;
using POS2_5.UserControls.Widgets;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class ProductSearchTests
    {
        // The sales screen's product search finds a product by its barcode and by words of its
        // description, and nothing for text that matches no product.
        [Fact]
        public void FindsProductsByBarcodeAndByText()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            using (AsyncProductSearch search = new AsyncProductSearch())
            {
                var byBarcode = search.GetDataViaPassthrough("010000000002", global.InvGroupId);
                Assert.Equal(2L, byBarcode.Single().Id);

                var byText = search.GetDataViaPassthrough("Cotton Tee", global.InvGroupId);
                Assert.Contains(byText, p => p.Id == 1L);
                Assert.All(byText, p => Assert.Contains("Cotton Tee", p.Description));

                Assert.Empty(search.GetDataViaPassthrough("no such thing", global.InvGroupId));
            }
        }
    }
}
