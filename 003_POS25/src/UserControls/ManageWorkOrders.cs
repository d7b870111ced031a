namespace POS2_5.UserControls
{
    /// <summary>
    /// The work-order list screen of the main window and of ManageWorkOrderForm: the list of
    /// work orders with its filters, edit, print, schedule and send-to-sales-order actions, which
    /// AllOpenWorkOrders carries out (SendMessage, ShowCloseButton, SaveEmployeeLayout).
    /// </summary>
    public class ManageWorkOrders : AllOpenWorkOrders
    {
    }
}
