using System.Runtime.Serialization.Json;
using System.IO;
using System.Text;
using EntityServices.Shift4Classes.Models;
using EntityServices.ViewModels;
using RT2_5.Models;

namespace EntityServices.Models
{
    /// <summary>
    /// What a card processor answered for a tender, with the store it was taken in: the data of the card slip printed on
    /// receipts. It is filled from the tender and its charge, from an EPS history row, or from a work order deposit.
    /// </summary>
    public partial class CardResponseBase : BaseViewModel
    {
        public CardResponseBase()
        {
        }

        public CardResponseBase(CompanyInfo companyInfo, InvGroup invGroup)
        {
            CopyFrom(companyInfo);
            CopyFrom(invGroup);
        }

        public CardResponseBase(CompanyInfo companyInfo, InvGroup invGroup, ReceiptTender tender, ReceiptCharge charge)
            : this(companyInfo, invGroup)
        {
            CopyFrom(tender);
            CopyCharge(charge);
        }

        public CardResponseBase(CompanyInfo companyInfo, InvGroup invGroup, viewEpsHistoryViewModel history)
            : this(companyInfo, invGroup)
        {
            CopyCharge(history);
        }

        public CardResponseBase(ReceiptTender tender, ReceiptCharge charge)
        {
            CopyFrom(tender);
            CopyCharge(charge);
        }

        public CardResponseBase(WorkOrderDeposit deposit, WorkOrderDepositCharge charge)
        {
            CopyFrom(deposit);
            CopyCharge(charge);
        }

        public string Code { get; set; }

        public string ReasonCode { get; set; }

        public string CmdStatus { get; set; }

        public string ReasonText { get; set; }

        public string Date { get; set; }

        public string Time { get; set; }

        public string CardHolderName { get; set; }

        /// <summary>The copy the slip is for ("Customer Copy", "Merchant Copy").</summary>
        public string CopyLabel { get; set; }

        /// <summary>The approved amount as the processor gave it (FullAmount is the amount asked for).</summary>
        public string Amount { get; set; }

        public string FullAmount { get; set; }

        public decimal CashAdvantageAmt { get; set; }

        public string Balance { get; set; }

        public string PointsBalance { get; set; }

        public string AuthCode { get; set; }

        public string CardType { get; set; }

        public string CardNum { get; set; }

        private string _cardNumLast4;

        /// <summary>The last four digits of the card number (the masked number's end when none was set).</summary>
        public string CardNumLast4
        {
            get
            {
                if (!string.IsNullOrEmpty(_cardNumLast4) || string.IsNullOrEmpty(CardNum))
                    return _cardNumLast4;
                return CardNum.Length > 4 ? CardNum.Substring(CardNum.Length - 4) : CardNum;
            }
            set { _cardNumLast4 = value; }
        }

        public string ExpDate { get; set; }

        public string Token { get; set; }

        public string TransId { get; set; }

        public string InvoiceNumber { get; set; }

        public string RefNum { get; set; }

        public string TranCode { get; set; }

        public string AcqRefData { get; set; }

        public string ProcessData { get; set; }

        public string EntryMethod { get; set; }

        public int GatewayRspCode { get; set; }

        public string ApplicationLabel { get; set; }

        public string AID { get; set; }

        public string ARC { get; set; }

        public string IAD { get; set; }

        public string TSI { get; set; }

        public string TVR { get; set; }

        public string CVM { get; set; }

        /// <summary>The processor's own slip text, when it sends one.</summary>
        public string PrintDataString { get; set; }

        public ReceiptEmvJson JsonData { get; set; }

        public string EmployeeName { get; set; }

        public string TransactionNumber { get; set; }

        public string TransactionType { get; set; }

        // The lines the EPS response forms bind their labels to.
        public string ReasonText_label => ReasonText ?? string.Empty;

        public string CardLast4_label => string.IsNullOrEmpty(CardNumLast4) ? string.Empty : "Card " + CardNumLast4;

        public string TimeStamp_label => $"{Date} {Time}".Trim();

        public string TransNum_label => string.IsNullOrEmpty(TransId) ? string.Empty : "Trans # " + TransId;

        /// <summary>Puts the sale's number and type on the slip.</summary>
        public void SetTransactionFields(Transaction transaction)
        {
            if (transaction == null)
                return;
            TransactionNumber = transaction.TransactionNumber;
            TransactionType = transaction.TransactionType?.Display;
        }

        /// <summary>Copies a stored charge (receipt, deposit or EPS history row): same-named columns, then the ones stored under other names.</summary>
        private void CopyCharge(object charge)
        {
            if (charge == null)
                return;
            CopyFrom(charge);
            AuthCode = Value(charge, "ApprovalCode") ?? AuthCode;
            CardNumLast4 = Value(charge, "MaskedCardNumber") ?? CardNumLast4;
            TransId = Value(charge, "TransNum") ?? TransId;
            ReasonText = Value(charge, "TextResponse") ?? ReasonText;
            ApplicationLabel = Value(charge, "AppLabel") ?? ApplicationLabel;
            AID = Value(charge, "Aid") ?? AID;
            ARC = Value(charge, "Arc") ?? ARC;
            IAD = Value(charge, "Iad") ?? IAD;
            TSI = Value(charge, "Tsi") ?? TSI;
            TVR = Value(charge, "Tvr") ?? TVR;
            CVM = Value(charge, "Cvm") ?? CVM;
            var json = Value(charge, "EmvJson");
            if (!string.IsNullOrWhiteSpace(json))
            {
                try
                {
                    using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                        JsonData = (ReceiptEmvJson)new DataContractJsonSerializer(typeof(ReceiptEmvJson)).ReadObject(stream);
                }
                catch (System.Runtime.Serialization.SerializationException)
                {
                    JsonData = null;
                }
            }
        }

        private static string Value(object source, string name)
        {
            var property = source.GetType().GetProperty(name);
            return property == null || !property.CanRead ? null : property.GetValue(source) as string;
        }
    }
}
