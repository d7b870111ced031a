using RT_CoreUi.ReportPrintouts;

namespace POS2_5.Reporting
{
    /// <summary>
    /// The slip that shows a gift card's balance.
    /// </summary>
    public class GiftCardBalanceSlip : ListPrintout
    {
        public GiftCardBalanceSlip() : base("Gift Card Balance")
        {
            AddColumn("Date", "Date", 80f);
            AddColumn("Account", "CardNumLast4", 60f);
            AddColumn("Balance", "Balance", 70f, "{0:C}");
            AddColumn("Status", "CmdStatus", 60f);
        }
    }
}
