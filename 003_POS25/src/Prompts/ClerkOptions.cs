/*
 * Builds the clerk's option list on the base OptionsForm. The caller picks one Set*Options method
 * before showing the form, and that method adds the common options followed by the ones for its
 * transaction type. Picking an option stores its enum in Result and closes the form with OK.
 * Closing without a pick leaves Result at NoSelection.
 */
using System.Windows.Forms;
using POS2_5.Enums;

namespace POS2_5.Prompts
{
    /// <summary>
    /// The clerk's options on the classic sales screen; the Set*Options call picks the options
    /// of the transaction type.
    /// </summary>
    public class ClerkOptions : OptionsForm
    {
        public ClerkOptions() : base("Options")
        {
        }

        /// <summary>
        /// NoSelection is what callers see when the form is closed without choosing, so they must
        /// check it or the DialogResult.
        /// </summary>
        public ClerkOptionEnums Result { get; private set; } = ClerkOptionEnums.NoSelection;

        public string ResultTag { get; private set; }

        /// <summary>
        /// Sales list: the common options, then AR payment, gift cards, tax exemption, count import
        /// and the loyalty option.
        /// </summary>
        public void SetSalesOptions()
        {
            AddCommonOptions();
            Add("Add AR Payment", ClerkOptionEnums.AddArPayment);
            Add("Gift Card Options", ClerkOptionEnums.GiftCardOptions);
            Add("Out Of State Tax Exempt", ClerkOptionEnums.SetOutOfStateTaxExempt);
            Add("Import Counts", ClerkOptionEnums.ImportCounts);
            Add("Astro Loyalty", ClerkOptionEnums.AstroLoyalty);
        }

        public void SetSalesOrderOptions()
        {
            AddCommonOptions();
            Add("View Deposits", ClerkOptionEnums.ViewDeposits);
            Add("View Work Orders", ClerkOptionEnums.ViewWorkOrdersForTransaction);
            Add("Sales Order Summary", ClerkOptionEnums.ShowSOSummary);
            Add("Special Order POs", ClerkOptionEnums.PrintSoPo);
            Add("Send SMS", ClerkOptionEnums.SendSmsToCustomer);
            Add("SMS: Ready For Pickup", ClerkOptionEnums.SendSmsReadyForPickup);
            Add("SMS: Need Contact", ClerkOptionEnums.SendSmsNeedContact);
            Add("Void Sales Order", ClerkOptionEnums.VoidSalesOrder);
        }

        public void SetEstimateOptions()
        {
            AddCommonOptions();
            Add("Mark As Sales Order", ClerkOptionEnums.MarkEstimateAsSalesOrder);
        }

        /// <summary>
        /// Shared by all three Set*Options methods and always called first, so these options head
        /// every list in this order.
        /// </summary>
        private void AddCommonOptions()
        {
            Add("Item Notes", ClerkOptionEnums.AddItemNotes);
            Add("Comments", ClerkOptionEnums.ViewComments);
            Add("Sales History", ClerkOptionEnums.ReviewSalesHistory);
            Add("Reprint Receipt", ClerkOptionEnums.ReprintReceipt);
            Add("Print Pick Ticket", ClerkOptionEnums.PrintPickTicket);
            Add("Add Sales Person", ClerkOptionEnums.AddSalesPerson);
            Add("View Commissions", ClerkOptionEnums.ViewCommissionsForSelected);
            Add("Clear All Commissions", ClerkOptionEnums.ClearAllCommissions);
            Add("Cancel Coupons And Discounts", ClerkOptionEnums.CancelCouponsAndDiscounts);
            Add("Cancel Applied Coupons", ClerkOptionEnums.CancelAppliedCoupons);
            Add("Check Customer Price Book", ClerkOptionEnums.CheckCustomerPriceBook);
            Add("View Bundles", ClerkOptionEnums.ViewBundles);
            Add("View Style Matrix", ClerkOptionEnums.ViewStyleMatrix);
            Add("Add New Product", ClerkOptionEnums.AddNewProduct);
            Add("Transaction Audits", ClerkOptionEnums.ViewTransactionAudits);
            Add("Clock In / Clock Out", ClerkOptionEnums.ClockInClockOut);
        }

        /// <summary>
        /// The lambda captures this call's option. Result is set before DialogResult because
        /// setting DialogResult closes a modal form, and Result is then ready when ShowDialog
        /// returns.
        /// </summary>
        private void Add(string text, ClerkOptionEnums option)
        {
            AddOption(text, () =>
            {
                Result = option;
                DialogResult = DialogResult.OK;
            });
        }
    }
}
