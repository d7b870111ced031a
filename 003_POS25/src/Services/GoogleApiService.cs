/*
 * Sends text-search requests to a web API and turns the JSON reply into a collection of results.
 * The constructor sets up a shared HttpClient with a base address and a JSON Accept header, then
 * tries to start a location watcher and writes the current coordinates, or an unknown notice, to
 * the console. QueryAsync builds the request URL from the format template, with the escaped query
 * as {0} and the key as {1}, fetches the body as a string, and deserializes it into a Response
 * whose Results collection is returned.
 */
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using RT2_5.Models.Unmapped;
using System;
using System.Collections;
using System.Device.Location;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
namespace POS2_5.Services
{
    public class GoogleApiService
    {
        private string _apiKey;
        private string _textSearchUrl;
        private string _space;
        private string _baseUrl;
        private HttpClient client = new HttpClient();
        private string _applicationJson = "application/json";

        private GeoCoordinateWatcher watcher = new GeoCoordinateWatcher();
        private Response response;

        public object SelectedItem { get; set; }

        public GoogleApiService(string apiKey, string textSearchUrl, string space, string baseUrl)
        {
            _apiKey = apiKey;
            _textSearchUrl = textSearchUrl;
            _space = space;
            _baseUrl = baseUrl;

            // Relative URLs produced from the template resolve against this base address; an
            // absolute template URL is used as-is.
            client.BaseAddress = new Uri(_baseUrl);
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(_applicationJson));

            // Passing false lets the permission prompt show, and the watcher waits up to 1000 ms;
            // if no fix arrives by then, the location stays unknown and the else branch runs.
            watcher.TryStart(false, TimeSpan.FromMilliseconds(1000));

            GeoCoordinate coord = watcher.Position.Location;
            if (coord.IsUnknown != true)
            {
                Console.WriteLine("Lat: {0}, Long: {1}", coord.Latitude, coord.Longitude);
            }
            else
            {
                Console.WriteLine("Unknown latitude and longitude.");
            }
        }

        public async Task<ICollection> QueryAsync(string searchText, CancellationToken cancellation)
        {
            // The query is trimmed and percent-escaped, then every encoded space is swapped for
            // the space token; e.g. " red cafe " becomes "red%20cafe", then "red+cafe" when the
            // token is "+".
            string newUrl = String.Format(_textSearchUrl, Uri.EscapeDataString(searchText.Trim()).Replace("%20", _space), _apiKey);
            var contains = IgnoreCaseComparisonFunctions.GetContains(CultureInfo.CurrentCulture.CompareInfo, CompareOptions.IgnoreCase);
            string a = await client.GetStringAsync(newUrl);

            string responseString = a;

            // Deserialization runs on a thread-pool task; each call also overwrites the shared
            // response field, so it holds the most recent reply.
            return await Task.Run(() =>
            {
                response = JsonConvert.DeserializeObject<Response>(responseString);

                return response.Results;
            });
            
        }

        internal string FormatUrl(string text)
        {
            // Unlike QueryAsync, the text is not percent-escaped here; only literal spaces are
            // replaced with the space token before it is placed into the template.
            return String.Format(_textSearchUrl, text.Trim().Replace(" ", _space), _apiKey).ToString();
        }

        
    }
}
