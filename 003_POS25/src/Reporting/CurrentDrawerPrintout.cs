using EntityServices.Reports;

namespace POS2_5.Reporting
{
    /// <summary>
    /// The current drawer total, bound to a list of ZoutViewModel: the period since the drawer was opened, the tenders
    /// taken and the cash the drawer should hold now.
    /// </summary>
    public class CurrentDrawerPrintout : ZoutPrintout
    {
        public CurrentDrawerPrintout()
            : base("Current Drawer", 280f, false)
        {
            RollPaper = true;
            PageWidth = 330;
        }
    }
}
