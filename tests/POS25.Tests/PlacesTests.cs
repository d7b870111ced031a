using System.Collections;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using OutsideServices;
using POS2_5.Properties;
using POS2_5.Services;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class PlacesTests
    {
        // A text search sends the trimmed text, its spaces replaced as the settings say, with the key
        // to the places service the settings name, and returns the places of its reply.
        [Fact]
        public void ATextSearchReturnsThePlacesTheServiceFindsForTheText()
        {
            int port = TestSession.FreePort();
            PlacesService places = new PlacesService();
            places.Start(port);
            try
            {
                GoogleApi.Default["BaseUrl"] = "http://127.0.0.1:" + port;
                GoogleApiService service = new GoogleApiService(GoogleApi.Default.ApiKey, GoogleApi.Default.TextSearchApi,
                    GoogleApi.Default.TextSearchSpaceReplaceChar, GoogleApi.Default.BaseUrl);

                // Waited for here: the test thread stays the one the windows of the other tests belong to.
                ICollection results = service.QueryAsync(" main st ", CancellationToken.None).GetAwaiter().GetResult();

                JObject place = (JObject)results.Cast<object>().Single();
                Assert.Equal("main st", (string)place["name"]);
            }
            finally
            {
                places.Stop();
            }
        }
    }
}
