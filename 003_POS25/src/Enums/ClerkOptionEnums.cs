/*
 * Enumerates clerk options. Each member is pinned to an explicit integer from 0 to 43, so
 * reordering the members does not change their values, and a new option needs the next free
 * number, 44. NoSelection is 13 rather than 0, so the default value of this enum is ImportCounts.
 * Code testing for no choice must therefore compare with NoSelection.
 */
namespace POS2_5.Enums
{
    public enum ClerkOptionEnums
    {
        ImportCounts = 0,
        AddItemNotes = 1,
        TillAdjust = 2,
        ReceiptNotes = 3,
        ReviewSalesHistory = 4,
        MarkTaxExempt = 5,
        AddSalesPerson = 6,
        SetTaxRate = 7,
        ClockInClockOut = 8,
        RunXout = 9,
        RunZout = 10,
        CancelCouponsAndDiscounts = 11,
        SetPriceLevel = 12,
        NoSelection = 13,
        ViewDeposits = 14,
        ProcessReturn = 15,
        ViewComments = 16,
        ReprintReceipt = 17,
        ViewCommissionsForSelected = 18,
        ShipItems = 19,
        ToggleCustomerCompany = 20,
        ClearAllCommissions = 21,
        PrintPickTicket = 22,
        ReviewShipToCustomer = 23,
        ReviewShippedItems = 24,
        AddArPayment = 25,
        GiftCardOptions = 26,
        SetOutOfStateTaxExempt = 27,
        VoidSalesOrder = 28,
        SendSmsToCustomer = 29,
        ProcessExchange = 30,
        SendSmsReadyForPickup = 31,
        SendSmsNeedContact = 32,
        ViewStyleMatrix = 33,
        ViewBundles = 34,
        AstroLoyalty = 35,
        MarkEstimateAsSalesOrder = 36,
        ViewWorkOrdersForTransaction = 37,
        PrintSoPo = 38,
        AddNewProduct = 39,
        ShowSOSummary = 40,
        ViewTransactionAudits = 41,
        CheckCustomerPriceBook = 42,
        CancelAppliedCoupons = 43,
    }
}
