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
            CopyFrom(charge);
        }

        public CardResponseBase(CompanyInfo companyInfo, InvGroup invGroup, viewEpsHistoryViewModel history)
            : this(companyInfo, invGroup)
        {
            CopyFrom(history);
        }

        public CardResponseBase(ReceiptTender tender, ReceiptCharge charge)
        {
            CopyFrom(tender);
            CopyFrom(charge);
        }

        public CardResponseBase(WorkOrderDeposit deposit, WorkOrderDepositCharge charge)
        {
            CopyFrom(deposit);
            CopyFrom(charge);
        }

        public string Code { get; set; }

        public string ReasonCode { get; set; }

        public string CmdStatus { get; set; }

        public string Date { get; set; }

        public string CardHolderName { get; set; }

        /// <summary>The copy the slip is for ("Customer Copy", "Merchant Copy").</summary>
        public string CopyLabel { get; set; }
    }
}
