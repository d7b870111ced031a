/*
 * Checks how SearchUtil classifies search text: each theory row gives a text and whether it counts
 * as numeric, as a partial email and as a partial name.
 */
using POS2_5.Utilities;
using Xunit;

namespace POS25.Tests
{
    // The customer search picks its search column from what the clerk typed.
    [Collection("Program")]
    public class SearchUtilTests
    {
        [Theory]
        [InlineData("5551234", true, false, false)]
        [InlineData("jo@shop.com", false, true, true)]
        [InlineData("Smith", false, false, true)]
        [InlineData("99999999999", false, false, false)]
        public void ClassifiesTheSearchText(string text, bool numeric, bool email, bool name)
        {
            Assert.Equal(numeric, SearchUtil.IsNumeric(text));
            Assert.Equal(email, SearchUtil.IsLikelyPartialEmail(text));
            Assert.Equal(name, SearchUtil.IsLikelyPartialName(text));
        }

        [Fact]
        public void AccountNumberNeedsSixteenDigits()
        {
            // Sixteen digits with dashes pass and twelve fail.
            Assert.True(SearchUtil.IsLikelyPartialAccountNumber("1234-5678-9012-3456"));
            Assert.False(SearchUtil.IsLikelyPartialAccountNumber("1234-5678-9012"));
        }
    }
}
