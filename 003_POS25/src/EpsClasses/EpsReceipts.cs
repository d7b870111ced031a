using RT_CoreUi.ReportPrintouts;

namespace POS2_5.EpsClasses
{
    /// <summary>
    /// The card slip on a 40-column receipt printer: one block of lines for each card response.
    /// </summary>
    public class EpsReceipt40Col : ListPrintout
    {
        public EpsReceipt40Col() : this("Card Receipt")
        {
        }

        protected EpsReceipt40Col(string title) : base(title)
        {
            AddColumn("Date", "Date", 70f);
            AddColumn("Card", "CardType", 45f);
            AddColumn("Acct", "CardNumLast4", 40f);
            AddColumn("Amount", "Amount", 55f, "{0:C}");
            AddColumn("Auth", "AuthCode", 45f);
            AddColumn("Status", "CmdStatus", 50f);
        }
    }

    /// <summary>
    /// The short 40-column slip of a single response: its status, reason and the text carried in
    /// CardHolderName.
    /// </summary>
    public class EpsReceipt40ColSub : ListPrintout
    {
        public EpsReceipt40ColSub() : base("Card Response")
        {
            AddColumn("Date", "Date", 80f);
            AddColumn("Status", "CmdStatus", 60f);
            AddColumn("Reason", "ReasonCode", 80f);
            AddColumn("Detail", "CardHolderName", 100f);
        }
    }

    /// <summary>
    /// The card slip on a letter page.
    /// </summary>
    public class EpsReceiptLetter : ListPrintout
    {
        public EpsReceiptLetter() : base("Card Receipt")
        {
            AddColumn("Date", "Date", 100f);
            AddColumn("Card Holder", "CardHolderName", 150f);
            AddColumn("Card", "CardType", 80f);
            AddColumn("Account", "CardNumLast4", 70f);
            AddColumn("Amount", "Amount", 80f, "{0:C}");
            AddColumn("Auth Code", "AuthCode", 80f);
            AddColumn("Status", "CmdStatus", 90f);
        }
    }

    /// <summary>
    /// The slip of a gift card sale, issue or reload.
    /// </summary>
    public class GiftCardSlip : EpsReceipt40Col
    {
        public GiftCardSlip() : base("Gift Card")
        {
        }
    }
}
