// Stand-in for the SMS gateway: a POST with To, From and Body (form or JSON) is accepted as a sent text and kept; a GET lists the texts sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace OutsideServices
{
    public class SmsService : StandIn
    {
        public readonly List<Dictionary<string, object>> Sent = new List<Dictionary<string, object>>();

        protected override void Handle(HttpListenerContext context)
        {
            if (context.Request.HttpMethod == "GET")
            {
                SendJson(context, 200, new Dictionary<string, object> { { "messages", Sent } });
                return;
            }
            var fields = Fields(context);
            var to = Field(fields, "To", "to", "phoneNumber", "destination");
            var digits = new string(to.Where(char.IsDigit).ToArray());
            if (digits.Length < 10 || digits.Length > 15)
            {
                SendJson(context, 400, new Dictionary<string, object> { { "code", 21211 }, { "status", "failed" }, { "message", "The 'To' number " + to + " is not a valid phone number." } });
                return;
            }
            var body = Field(fields, "Body", "body", "message", "text");
            // Counts 160 characters per segment for any body, whereas concatenated SMS segments
            // carry 153 GSM-7 characters each. A 310-character body counts (310 + 159) / 160 = 2
            // segments here, against 3 on a network.
            var message = new Dictionary<string, object>
            {
                { "sid", "SM" + Guid.NewGuid().ToString("N") },
                { "to", to },
                { "from", Field(fields, "From", "from") },
                { "body", body },
                { "num_segments", Math.Max(1, (body.Length + 159) / 160) },
                { "status", "queued" },
                { "date_created", DateTime.UtcNow.ToString("R") }
            };
            Sent.Add(message);
            SendJson(context, 201, message);
        }
    }
}
