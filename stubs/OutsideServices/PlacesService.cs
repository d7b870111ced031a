// Stand-in for the Google Places text search and geocoding web service: it reads the address in the query ("[name,] street, city, ST zip") and answers it in that service's JSON shape, with no position.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace OutsideServices
{
    public class PlacesService : StandIn
    {
        protected override void Handle(HttpListenerContext context)
        {
            var fields = Fields(context);
            var text = Field(fields, "query", "address").Replace('+', ' ').Trim();
            // Any non-empty key passes here, while Google checks the key itself and refuses an
            // invalid one with REQUEST_DENIED.
            if (Field(fields, "key") == "")
            {
                SendJson(context, 200, new Dictionary<string, object> { { "results", new object[0] }, { "status", "REQUEST_DENIED" }, { "error_message", "The provided API key is invalid." } });
                return;
            }
            var parts = text.Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            if (parts.Count == 0)
            {
                SendJson(context, 200, new Dictionary<string, object> { { "results", new object[0] }, { "status", "ZERO_RESULTS" } });
                return;
            }
            var name = parts.Count > 1 && !char.IsDigit(parts[0][0]) ? parts[0] : "";
            if (name != "") parts.RemoveAt(0);
            var components = new List<Dictionary<string, object>>();
            var street = parts[0].Split(new[] { ' ' }, 2);
            if (street.Length == 2 && street[0].All(char.IsDigit))
            {
                components.Add(Component(street[0], "street_number"));
                components.Add(Component(street[1], "route"));
            }
            else components.Add(Component(parts[0], "route"));
            if (parts.Count > 1) components.Add(Component(parts[1], "locality"));
            if (parts.Count > 2)
            {
                var stateZip = parts[2].Split(' ');
                components.Add(Component(stateZip[0], "administrative_area_level_1"));
                if (stateZip.Length > 1) components.Add(Component(stateZip[1], "postal_code"));
            }
            var result = new Dictionary<string, object>
            {
                { "name", name == "" ? parts[0] : name },
                { "formatted_address", string.Join(", ", parts) },
                { "place_id", "standin_" + Math.Abs(text.ToLowerInvariant().GetHashCode()) },
                { "address_components", components },
                { "types", new[] { name == "" ? "street_address" : "establishment" } }
            };
            SendJson(context, 200, new Dictionary<string, object> { { "results", new[] { result } }, { "status", "OK" } });
        }

        private static Dictionary<string, object> Component(string value, string type)
        {
            // short_name always repeats long_name here, while Google abbreviates where it can,
            // such as giving a state's postal code for administrative_area_level_1.
            return new Dictionary<string, object> { { "long_name", value }, { "short_name", value }, { "types", new[] { type } } };
        }
    }
}
