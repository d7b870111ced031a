// Stand-in for the Shift4 payment gateway's REST service: sale, refund, void, card tokens, gift cards and access tokens, answered from each request's own fields.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;

namespace OutsideServices
{
    /// <summary>
    /// The operation is the last segment of the path (transactions/sale, transactions/refund,
    /// transactions/invoice or void, tokens/add, giftcards/activate, reload, balance, allocate,
    /// cashout, deactivate, reactivate, cancel, credentials/accesstoken). The amount is
    /// amount.total, the invoice transaction.invoice or the Invoice header, the card card.number or
    /// a card token (card.token.value) that an approved answer gave. A void (transactions/invoice,
    /// void, cancel) undoes the request of the invoice; when the invoice names no request but is a
    /// card token, or giftcards/cancel carries one, it undoes the last request of that token's card
    /// (an undone activation closes the card again).
    /// A sale of a card that giftcards/activate issued is paid from that gift card's balance.
    /// credentials/accesstoken trades the AuthToken header or credential.authToken for a new
    /// credential.accessToken.
    /// </summary>
    public class Shift4Service : StandIn
    {
        private class Record
        {
            public Dictionary<string, decimal> Ledger;
            public string Card;
            public decimal Delta;
            public long Sequence;
            public string Op;
        }

        public readonly Cards Cards = new Cards();
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        private readonly Dictionary<string, Record> invoices = new Dictionary<string, Record>();
        private long sequence;

        /// <summary>
        /// No AccessToken header is asked for here, while the Shift4 service refuses transaction
        /// requests that do not carry a valid access token.
        /// </summary>
        protected override void Handle(HttpListenerContext context)
        {
            var fields = Fields(context);
            var segments = context.Request.Url.AbsolutePath.TrimEnd('/').Split('/');
            var op = segments[segments.Length - 1].ToLowerInvariant();
            if (op == "accesstoken")
            {
                AccessToken(context, Field(fields, "credential.authToken") != "" ? Field(fields, "credential.authToken") : context.Request.Headers["AuthToken"] ?? "");
                return;
            }
            var invoice = Field(fields, "transaction.invoice", "invoice");
            if (invoice == "") invoice = context.Request.Headers["Invoice"] ?? "";
            string card;
            var cardToken = Field(fields, "card.token.value");
            if (!tokens.TryGetValue(cardToken, out card)) card = Cards.Pick(Field(fields, "card.number"));
            var gift = context.Request.Url.AbsolutePath.ToLowerInvariant().Contains("gift") || op == "sale" && Cards.Gift.ContainsKey(card);
            decimal amount;
            decimal.TryParse(Field(fields, "amount.total"), NumberStyles.Number, CultureInfo.InvariantCulture, out amount);

            var ledger = gift ? Cards.Gift : Cards.Used;
            var active = ledger.ContainsKey(card);
            var balance = active ? ledger[card] : 0;
            string declined = null;
            decimal delta = 0;
            var approved = amount;
            switch (op)
            {
                case "sale":
                    if (gift) goto default;
                    approved = Cards.Charge(card, amount);
                    if (approved == 0) declined = Cards.Luhn(card) ? "DECLINED" : "INVALID CARD";
                    else invoices[invoice] = new Record { Ledger = ledger, Card = card, Delta = approved, Sequence = ++sequence, Op = op };
                    break;
                case "refund":
                    if (!Cards.Luhn(card)) declined = "INVALID CARD";
                    else delta = -Math.Min(amount, balance);
                    break;
                case "invoice":
                case "void":
                case "cancel":
                    Record original;
                    var tokenOf = op == "cancel" && tokens.ContainsKey(cardToken) ? cardToken : invoice;
                    if (op == "cancel" || !invoices.ContainsKey(invoice))
                        invoice = tokens.ContainsKey(tokenOf) ? invoices.Where(i => i.Value.Card == tokens[tokenOf] && i.Value.Ledger == LedgerOf(tokenOf))
                            .OrderByDescending(i => i.Value.Sequence).Select(i => i.Key).FirstOrDefault() ?? "" : invoice;
                    if (!invoices.TryGetValue(invoice, out original)) declined = "INVOICE NOT FOUND";
                    else
                    {
                        invoices.Remove(invoice);
                        card = original.Card;
                        var left = (original.Ledger.ContainsKey(card) ? original.Ledger[card] : 0) - original.Delta;
                        if (original.Op == "activate" || original.Op == "reactivate") original.Ledger.Remove(card);
                        else original.Ledger[card] = left;
                        approved = Math.Abs(original.Delta);
                        gift = original.Ledger == Cards.Gift;
                        if (gift) balance = Cards.Gift.ContainsKey(card) ? Cards.Gift[card] : 0;
                    }
                    break;
                case "add":
                    approved = 0;
                    if (!Cards.Luhn(card)) declined = "INVALID CARD";
                    break;
                case "activate":
                case "reactivate":
                    if (active) declined = "CARD ALREADY ACTIVE";
                    else delta = amount;
                    break;
                case "deactivate":
                case "cashout":
                    if (!active) declined = "CARD NOT ACTIVE";
                    else delta = -balance;
                    approved = balance;
                    break;
                case "balance":
                    if (!active) declined = "CARD NOT ACTIVE";
                    approved = 0;
                    break;
                case "reload":
                    if (!active) declined = "CARD NOT ACTIVE";
                    else if (amount <= 0) declined = "INVALID AMOUNT";
                    else delta = amount;
                    break;
                default:
                    if (!active) declined = "CARD NOT ACTIVE";
                    else if (amount > balance || amount <= 0) declined = "INSUFFICIENT FUNDS";
                    else delta = -amount;
                    break;
            }
            if (declined == null && (delta != 0 || op == "activate" || op == "reactivate"))
            {
                ledger[card] = balance + delta;
                balance = ledger[card];
                invoices[invoice] = new Record { Ledger = ledger, Card = card, Delta = delta, Sequence = ++sequence, Op = op };
                if (op == "deactivate") ledger.Remove(card);
            }
            string token = null;
            if (declined == null)
            {
                token = (gift ? "7" : "8") + Math.Abs(card.GetHashCode()).ToString("D9") + Cards.Last4(card);
                tokens[token] = card;
            }
            var result = new Dictionary<string, object>
            {
                { "dateTime", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz") },
                { "amount", new Dictionary<string, object> { { "total", declined == null ? approved : 0 } } },
                { "card", new Dictionary<string, object>
                    {
                        { "type", gift ? "GC" : TypeCode(card) },
                        { "number", new string('X', Math.Max(0, card.Length - 4)) + Cards.Last4(card) },
                        { "entryMode", "C" },
                        { "token", token == null ? null : new Dictionary<string, object> { { "value", token } } },
                        { "balance", gift ? new Dictionary<string, object> { { "amount", balance } } : null }
                    }
                },
                { "transaction", new Dictionary<string, object>
                    {
                        { "invoice", invoice },
                        { "authorizationCode", declined == null ? (Math.Abs((invoice + card).GetHashCode()) % 1000000).ToString("D6") : "" },
                        { "responseCode", declined == null ? "A" : "D" },
                        { "hostResponse", new Dictionary<string, object> { { "reasonDescription", declined ?? "APPROVED" } } }
                    }
                },
                { "server", new Dictionary<string, object> { { "name", "STANDIN" } } }
            };
            SendJson(context, 200, new Dictionary<string, object> { { "result", new[] { result } } });
        }

        /// <summary>The ledger a card token belongs to: a token given for a gift card starts with 7.</summary>
        private Dictionary<string, decimal> LedgerOf(string token)
        {
            return token.StartsWith("7") ? Cards.Gift : Cards.Used;
        }

        /// <summary>Answers a new access token for a merchant's auth token; a request without one is refused.</summary>
        private static void AccessToken(HttpListenerContext context, string authToken)
        {
            if (authToken.Trim() == "")
            {
                SendJson(context, 400, new Dictionary<string, object> { { "error", new Dictionary<string, object> { { "longText", "AuthToken required" } } } });
                return;
            }
            var result = new Dictionary<string, object>
            {
                { "dateTime", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz") },
                { "credential", new Dictionary<string, object> { { "accessToken", Guid.NewGuid().ToString().ToUpperInvariant() } } },
                { "server", new Dictionary<string, object> { { "name", "STANDIN" } } }
            };
            SendJson(context, 200, new Dictionary<string, object> { { "result", new[] { result } } });
        }

        private static string TypeCode(string card)
        {
            switch (Cards.Brand(card))
            {
                case "VISA": return "VS";
                case "MASTERCARD": return "MC";
                case "AMEX": return "AX";
                case "DISCOVER": return "NS";
                default: return "YC";
            }
        }
    }
}
