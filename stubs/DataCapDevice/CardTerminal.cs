// Stand-in for the card device service (the local listener that takes TStream XML on /method1) and the card terminal behind it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace DataCapDevice
{
    /// <summary>
    /// Answers each TStream request as a terminal with a card at its reader would. The card is the
    /// request's AcctNo when that is a number, else the card at the reader (Card). Credit is approved
    /// up to what is left of CreditLimit on a card that passes the Luhn check; prepaid and loyalty
    /// cards keep their balances; a void reverses the record its RefNo or RecordNo names.
    /// </summary>
    public class CardTerminal
    {
        private class Record
        {
            public Dictionary<string, decimal> Ledger;
            public string Card;
            public decimal Delta;
            public bool Voided;
        }

        private class Result
        {
            public string Status = "Approved";
            public string Text = "APPROVED";
            public decimal Authorized;
            public decimal? Balance;
            public decimal? Points;
            public string Token;
            public string RefNo;
        }

        private readonly object sync = new object();
        private readonly Dictionary<string, decimal> creditUsed = new Dictionary<string, decimal>();
        private readonly Dictionary<string, decimal> prepaid = new Dictionary<string, decimal>();
        private readonly Dictionary<string, decimal> loyalty = new Dictionary<string, decimal>();
        private readonly Dictionary<string, Record> records = new Dictionary<string, Record>();
        private HttpListener listener;
        private int lastRef = 1000;

        public string Card { get; set; } = "4111111111111111";

        public string CardHolder { get; set; } = "CARDHOLDER/TEST";

        public decimal CreditLimit { get; set; } = 1000m;

        /// <summary>
        /// Takes the listener's own arguments (-min -srvlist:... -port:N); -card:N puts another card
        /// at the reader.
        /// </summary>
        public static void Main(string[] args)
        {
            var device = new CardTerminal();
            var port = 5522;
            foreach (var arg in args)
            {
                if (arg.StartsWith("-port:")) port = int.Parse(arg.Substring(6));
                if (arg.StartsWith("-card:")) device.Card = arg.Substring(6);
            }
            device.Start(port);
            Console.WriteLine("Card device listening on http://127.0.0.1:" + port + "/method1");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch
                {
                    return;
                }
                try
                {
                    string reply;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        reply = Process(reader.ReadToEnd());
                    }
                    var bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (HttpListenerException)
                {
                    // The caller went away before the reply was written.
                }
            }
        }

        /// <summary>
        /// Answers one TStream request with its RStream reply.
        /// </summary>
        public string Process(string xml)
        {
            try
            {
                var request = XElement.Parse(xml).Elements().First();
                Func<string, string> f = name => (string)request.Descendants(name).FirstOrDefault() ?? "";
                lock (sync)
                {
                    return Answer(request.Name.LocalName, f);
                }
            }
            catch (Exception ex)
            {
                return new XElement("RStream", new XElement("CmdResponse", new XElement("ResponseOrigin", "Client"),
                    new XElement("DSIXReturnCode", "003006"), new XElement("CmdStatus", "Error"),
                    new XElement("TextResponse", "Invalid request: " + ex.Message))).ToString();
            }
        }

        private string Answer(string kind, Func<string, string> f)
        {
            var tranType = f("TranType");
            // A credit return names itself in TranType and carries no TranCode.
            var code = f("TranCode") == "" ? tranType : f("TranCode");
            decimal amount;
            decimal.TryParse(f("Purchase"), NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
            var acct = f("AcctNo");
            var card = acct.Length > 0 && acct.All(char.IsDigit) ? acct : Card;
            Record original;
            if (!records.TryGetValue(f("RecordNo"), out original) && !records.TryGetValue(f("RefNo"), out original)) original = null;
            if (original != null && (code == "ReturnByRecordNo" || code.Contains("Void"))) card = original.Card;

            var result = new Result();
            var cmd = new XElement("RStream");
            if (kind == "Admin" || code == "EMVPadReset" || code == "GetDevicesInfo")
            {
                result.Status = "Success";
                result.Text = code == "GetDevicesInfo" ? "SecureDevice: " + f("SecureDevice") : code + " complete";
                return Reply(cmd, f, code, card, amount, result, false);
            }
            if (code == "GetPrePaidStripe")
            {
                result.Status = "Success";
                cmd.Add(new XElement("GetPrePaidStripe", new XElement("PrePaidTrack2", card)));
                return Reply(cmd, f, code, card, amount, result, false);
            }
            if (code == "GetSignature")
            {
                result.Status = "Success";
                // GetSignature always answers with the same fixed stroke list and size in this
                // stub, while a real signature pad returns whatever the customer drew.
                cmd.Add(new XElement("Signature", "10,40:40,10:70,40:100,10:130,40:#,#"), new XElement("SignMaximumX", "150"), new XElement("SignMaximumY", "50"));
                return Reply(cmd, f, code, card, amount, result, false);
            }
            if (code.StartsWith("Void") || code.StartsWith("EMVVoid"))
            {
                Reverse(original, result);
                return Reply(cmd, f, code, card, amount, result, true);
            }
            if (tranType == "PrePaid")
            {
                Stored(prepaid, card, code, amount, f("PartialAuth") == "Allow", result);
            }
            else if (tranType == "Loyalty")
            {
                var pointsText = f("Points");
                Stored(loyalty, card, code, pointsText == "" ? decimal.Truncate(amount) : decimal.Parse(pointsText, CultureInfo.InvariantCulture), false, result);
                result.Points = loyalty.ContainsKey(card) ? loyalty[card] : 0;
            }
            else
            {
                Credit(card, code, amount, f("PartialAuth") == "Allow", result);
            }
            if (result.RefNo != null && f("RecordNo") == "RecordNumberRequested") result.Token = "RN" + Guid.NewGuid().ToString("N").Substring(0, 16).ToUpper();
            return Reply(cmd, f, code, card, amount, result, true);
        }

        /// <summary>
        /// Credit, prepaid and loyalty approvals are decided inside this stub from its own ledgers,
        /// a fixed CreditLimit and a Luhn check. A real device service passes the request on to the
        /// processor and returns that processor's decision. The authorization code is likewise
        /// built here from the RefNo instead of being issued by a processor.
        /// </summary>
        private void Credit(string card, string code, decimal amount, bool partial, Result result)
        {
            var isReturn = code.Contains("Return");
            var used = creditUsed.ContainsKey(card) ? creditUsed[card] : 0;
            if (amount <= 0)
            {
                Fail(result, "Error", "INVALID AMOUNT");
            }
            else if (!Luhn(card))
            {
                Fail(result, "Declined", "DECLINED - INVALID CARD");
            }
            else if (isReturn)
            {
                Post(creditUsed, card, -Math.Min(amount, used), result, amount);
            }
            else if (amount > CreditLimit - used && !(partial && CreditLimit - used > 0))
            {
                Fail(result, "Declined", "DECLINED");
            }
            else
            {
                Post(creditUsed, card, Math.Min(amount, CreditLimit - used), result, Math.Min(amount, CreditLimit - used));
            }
        }

        /// <summary>
        /// Prepaid and loyalty cards: Issue activates a card, Reload/Add/Return add to it, Sale and
        /// Subtract take from it (a partial sale takes what is left), CashOut empties it.
        /// </summary>
        private void Stored(Dictionary<string, decimal> ledger, string card, string code, decimal amount, bool partial, Result result)
        {
            var active = ledger.ContainsKey(card);
            var balance = active ? ledger[card] : 0;
            if (code == "Issue" && active)
            {
                Fail(result, "Declined", "DECLINED - CARD ALREADY ACTIVE");
            }
            else if (code != "Issue" && !active)
            {
                Fail(result, "Declined", "DECLINED - CARD NOT ACTIVE");
            }
            else if (code == "Balance")
            {
                result.Authorized = 0;
            }
            else if (code == "CashOut")
            {
                Post(ledger, card, -balance, result, balance);
            }
            else if (code == "Sale" || code == "NoNSFSale" || code == "Subtract")
            {
                if (amount > balance && !(partial && code == "Sale" && balance > 0)) Fail(result, "Declined", "DECLINED - INSUFFICIENT FUNDS");
                else Post(ledger, card, -Math.Min(amount, balance), result, Math.Min(amount, balance));
            }
            else
            {
                Post(ledger, card, amount, result, amount);
            }
            if (ledger.ContainsKey(card)) result.Balance = ledger[card];
        }

        private void Post(Dictionary<string, decimal> ledger, string card, decimal delta, Result result, decimal authorized)
        {
            ledger[card] = (ledger.ContainsKey(card) ? ledger[card] : 0) + delta;
            lastRef++;
            result.RefNo = lastRef.ToString();
            records[result.RefNo] = new Record { Ledger = ledger, Card = card, Delta = delta };
            result.Authorized = authorized;
        }

        private void Reverse(Record original, Result result)
        {
            if (original == null) Fail(result, "Declined", "DECLINED - RECORD NOT FOUND");
            else if (original.Voided) Fail(result, "Declined", "DECLINED - ALREADY VOIDED");
            else
            {
                original.Voided = true;
                original.Ledger[original.Card] -= original.Delta;
                result.Authorized = Math.Abs(original.Delta);
                if (original.Ledger != creditUsed) result.Balance = original.Ledger[original.Card];
            }
        }

        private static void Fail(Result result, string status, string text)
        {
            result.Status = status;
            result.Text = text;
        }

        private string Reply(XElement reply, Func<string, string> f, string code, string card, decimal amount, Result result, bool transaction)
        {
            var approved = result.Status == "Approved";
            var sequenceNo = f("SequenceNo") == "" ? "0010010010" : f("SequenceNo");
            reply.AddFirst(new XElement("CmdResponse",
                new XElement("ResponseOrigin", result.Status == "Error" ? "Client" : "Processor"),
                new XElement("DSIXReturnCode", result.Status == "Error" ? "003006" : "000000"),
                new XElement("CmdStatus", result.Status),
                new XElement("TextResponse", result.Text),
                new XElement("SequenceNo", sequenceNo),
                new XElement("UserTrace", f("UserTrace"))));
            if (!transaction) return reply.ToString();
            var refNo = result.RefNo ?? f("RefNo");
            var masked = new string('X', Math.Max(0, card.Length - 4)) + card.Substring(Math.Max(0, card.Length - 4));
            var now = DateTime.Now;
            reply.Add(new XElement("TranResponse",
                new XElement("MerchantID", f("MerchantID")),
                new XElement("AcctNo", masked),
                new XElement("CardType", CardType(card, f("TranType"))),
                new XElement("TranCode", code),
                new XElement("AuthCode", approved ? (refNo.GetHashCode() & 0xFFFFF).ToString("D6") : ""),
                new XElement("CaptureStatus", approved ? "Captured" : ""),
                new XElement("RefNo", refNo),
                new XElement("InvoiceNo", f("InvoiceNo")),
                new XElement("OperatorID", f("OperatorID")),
                new XElement("Amount",
                    new XElement("Purchase", amount.ToString("F", CultureInfo.InvariantCulture)),
                    new XElement("Authorize", result.Authorized.ToString("F", CultureInfo.InvariantCulture)),
                    result.Balance == null ? null : new XElement("Balance", result.Balance.Value.ToString("F", CultureInfo.InvariantCulture))),
                result.Token == null ? null : new XElement("RecordNo", result.Token),
                new XElement("EntryMethod", f("AcctNo").All(char.IsDigit) && f("AcctNo") != "" ? "Keyed" : "Chip"),
                new XElement("Date", now.ToString("MMddyy")),
                new XElement("Time", now.ToString("HHmmss")),
                new XElement("CardholderName", CardHolder),
                new XElement("AcqRefData", approved ? "K" + refNo : ""),
                new XElement("ProcessData", approved ? "|00|" + refNo : ""),
                result.Points == null ? null : new XElement("Items", new XElement("PointsBalance", result.Points.Value.ToString(CultureInfo.InvariantCulture)))));
            if (result.Token != null) records[result.Token] = records[result.RefNo];
            if (code.StartsWith("EMV"))
            {
                reply.Add(new XElement("PrintData",
                    new XElement("Line1", "." + code),
                    new XElement("Line2", ".CARD # " + masked),
                    new XElement("Line3", ".AMOUNT " + result.Authorized.ToString("F", CultureInfo.InvariantCulture)),
                    new XElement("Line4", "."),
                    new XElement("Line5", "." + result.Text)));
            }
            return reply.ToString();
        }

        private static string CardType(string card, string tranType)
        {
            if (tranType == "PrePaid" || tranType == "Loyalty") return "OTHER";
            if (tranType == "Debit") return "Debit";
            if (card.StartsWith("4")) return "VISA";
            if (card.StartsWith("34") || card.StartsWith("37")) return "AMEX";
            if (card.StartsWith("5") || card.StartsWith("2")) return "M/C";
            if (card.StartsWith("6")) return "DCVR";
            return "OTHER";
        }

        private static bool Luhn(string card)
        {
            var sum = 0;
            for (var i = 0; i < card.Length; i++)
            {
                var digit = card[card.Length - 1 - i] - '0';
                if (i % 2 == 1) digit = digit * 2 > 9 ? digit * 2 - 9 : digit * 2;
                sum += digit;
            }
            return card.Length >= 12 && sum % 10 == 0;
        }
    }
}
