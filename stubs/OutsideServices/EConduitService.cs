// Stand-in for the eConduit (Payroc) terminal gateway: runTransaction (Sale, Refund, Void) and checkStatus, answered from each request's own fields.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;

namespace OutsideServices
{
    /// <summary>
    /// Fields come from the query string or body: key, password, command (or transactionType),
    /// amount, refID, terminalId, invoiceNumber, token. A void names the sale by refID; checkStatus
    /// answers the last transaction run under a refID.
    /// </summary>
    public class EConduitService : StandIn
    {
        public readonly Cards Cards = new Cards();
        private readonly Dictionary<string, Dictionary<string, object>> byRefId = new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();

        protected override void Handle(HttpListenerContext context)
        {
            var fields = Fields(context);
            var refId = Field(fields, "refID", "refId", "RefId");
            Dictionary<string, object> reply;
            // Any non-empty key and password are accepted here, while the eConduit gateway checks
            // them against the merchant's account.
            if (Field(fields, "key", "apiKey") == "" || Field(fields, "password", "apiPassword") == "")
            {
                SendJson(context, 401, new Dictionary<string, object> { { "ResultCode", "Error" }, { "Message", "Invalid API key or password" } });
                return;
            }
            if (context.Request.Url.AbsolutePath.ToLowerInvariant().Contains("checkstatus"))
            {
                if (!byRefId.TryGetValue(refId, out reply)) reply = new Dictionary<string, object> { { "ResultCode", "Error" }, { "Message", "RefID not found" }, { "RefID", refId } };
                SendJson(context, 200, reply);
                return;
            }
            var command = Field(fields, "command", "transactionType");
            decimal amount;
            decimal.TryParse(Field(fields, "amount"), NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
            string card;
            if (!tokens.TryGetValue(Field(fields, "token"), out card)) card = Cards.Pick(Field(fields, "cardNumber"));
            var code = "Approved";
            var message = "APPROVED";
            if (command.Equals("Sale", StringComparison.OrdinalIgnoreCase))
            {
                if (Cards.Charge(card, amount) == 0)
                {
                    code = "Declined";
                    message = Cards.Luhn(card) ? "DECLINED" : "INVALID CARD";
                }
            }
            else if (command.Equals("Refund", StringComparison.OrdinalIgnoreCase))
            {
                var used = Cards.Used.ContainsKey(card) ? Cards.Used[card] : 0;
                Cards.Used[card] = used - Math.Min(used, amount);
            }
            else if (command.Equals("Void", StringComparison.OrdinalIgnoreCase))
            {
                Dictionary<string, object> sale;
                if (!byRefId.TryGetValue(refId, out sale) || (string)sale["ResultCode"] != "Approved" || (string)sale["TransType"] != "Sale")
                {
                    code = "Declined";
                    message = "NO SALE TO VOID FOR THIS REFID";
                }
                else
                {
                    card = tokens[(string)sale["CardToken"]];
                    amount = (decimal)sale["Amount"];
                    Cards.Used[card] -= amount;
                }
            }
            else
            {
                code = "Error";
                message = "Unsupported command: " + command;
            }
            var token = "EC" + Math.Abs(card.GetHashCode()).ToString("D10");
            tokens[token] = card;
            // Name, EntryMethod and the empty EMV field are fixed here, while the gateway reports
            // the cardholder and how the terminal actually read the card.
            reply = new Dictionary<string, object>
            {
                { "ResultCode", code },
                { "ResultFinal", code },
                { "Message", message },
                { "TransType", command },
                { "Amount", code == "Approved" ? amount : 0m },
                { "AuthCode", code == "Approved" ? (Math.Abs((refId + card).GetHashCode()) % 1000000).ToString("D6") : "" },
                { "CardType", Cards.Brand(card) },
                { "Last4", Cards.Last4(card) },
                { "Name", "CARDHOLDER/TEST" },
                { "RefID", refId },
                { "TerminalID", Field(fields, "terminalId") },
                { "Invoice", Field(fields, "invoiceNumber", "invoice") },
                { "CardToken", token },
                { "EntryMethod", "Chip" },
                { "EMV", "" },
                { "GiftCardBalance", "" }
            };
            byRefId[refId] = reply;
            SendJson(context, 200, reply);
        }
    }
}
