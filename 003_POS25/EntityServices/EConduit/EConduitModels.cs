using System.Text;

namespace EntityServices.EConduit
{
    /// <summary>What the eConduit payment terminal service answered to a RunTransaction request.</summary>
    public class RunTransactionResponse
    {
        public string ResultCode { get; set; }

        public string Message { get; set; }

        public decimal Amount { get; set; }

        public string AmountString { get; set; }

        public string AuthCode { get; set; }

        public string CardToken { get; set; }

        public string CardType { get; set; }

        public string EntryMethod { get; set; }

        public string Last4 { get; set; }

        public string Name { get; set; }

        public string Invoice { get; set; }

        public string RefID { get; set; }

        public string TerminalID { get; set; }

        public string GiftCardBalanceString { get; set; }

        public string EMV_AID { get; set; }

        public string EMV_App_Label { get; set; }

        public string EMV_TSI { get; set; }

        public string EMV_TVR { get; set; }

        /// <summary>The response as lines for the transaction's journal.</summary>
        public string CreateJournalData()
        {
            var sb = new StringBuilder();
            sb.AppendLine($"Result: {ResultCode} {Message}");
            sb.AppendLine($"Amount: {AmountString ?? Amount.ToString("C")} Auth: {AuthCode} Ref: {RefID}");
            sb.AppendLine($"Card: {CardType} ****{Last4} {Name} Entry: {EntryMethod}");
            sb.Append($"Terminal: {TerminalID} Invoice: {Invoice}");
            return sb.ToString();
        }
    }

    /// <summary>What the eConduit service answered to a status check of a transaction by its reference id.</summary>
    public class CheckStatus
    {
        public string ResultCode { get; set; }

        public string Message { get; set; }

        public string RefID { get; set; }
    }
}
