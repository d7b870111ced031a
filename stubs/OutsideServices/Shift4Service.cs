// Stand-in for the Shift4 payment gateway's REST service: sale, refund, void, card tokens and gift cards, answered from each request's own fields.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;

namespace OutsideServices
{
    /// <summary>
    /// The operation is the last segment of the path (transactions/sale, transactions/refund,
    /// transactions/invoice or void, tokens/add, giftcards/activate, reload, balance, allocate,
    /// cashout, deactivate, reactivate, cancel). The amount is amount.total, the invoice
    /// transaction.invoice or the Invoice header, the card card.number or a token from tokens/add.
    /// </summary>
    public class Shift4Service : StandIn
    {
        private class Record
        {
            public Dictionary<string, decimal> Ledger;
            public string Card;
            public decimal Delta;
        }

        public readonly Cards Cards = new Cards();
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        private readonly Dictionary<string, Record> invoices = new Dictionary<string, Record>();

        protected override void Handle(HttpListenerContext context)
        {
            var fields = Fields(context);
            var segments = context.Request.Url.AbsolutePath.TrimEnd('/').Split('/');
            var op = segments[segments.Length - 1].ToLowerInvariant();
            var gift = context.Request.Url.AbsolutePath.ToLowerInvariant().Contains("gift");
            var invoice = Field(fields, "transaction.invoice", "invoice");
            if (invoice == "") invoice = context.Request.Headers["Invoice"] ?? "";
            string card;
            if (!tokens.TryGetValue(Field(fields, "card.token.value"), out card)) card = Cards.Pick(Field(fields, "card.number"));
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
                    approved = Cards.Charge(card, amount);
                    if (approved == 0) declined = Cards.Luhn(card) ? "DECLINED" : "INVALID CARD";
                    else invoices[invoice] = new Record { Ledger = ledger, Card = card, Delta = approved };
                    break;
                case "refund":
                    if (!Cards.Luhn(card)) declined = "INVALID CARD";
                    else delta = -Math.Min(amount, balance);
                    break;
                case "invoice":
                case "void":
                case "cancel":
                    Record original;
                    if (!invoices.TryGetValue(invoice, out original)) declined = "INVOICE NOT FOUND";
                    else
                    {
                        invoices.Remove(invoice);
                        original.Ledger[original.Card] -= original.Delta;
                        card = original.Card;
                        approved = Math.Abs(original.Delta);
                        if (original.Ledger == Cards.Gift) balance = Cards.Gift[card];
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
                invoices[invoice] = new Record { Ledger = ledger, Card = card, Delta = delta };
                if (op == "deactivate") ledger.Remove(card);
            }
            string token = null;
            if (declined == null && (op == "add" || Field(fields, "card.token.value") != ""))
            {
                token = "8" + Math.Abs(card.GetHashCode()).ToString("D9") + Cards.Last4(card);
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
