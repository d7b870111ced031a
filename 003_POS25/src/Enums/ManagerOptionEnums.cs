/*
 * Enumerates manager options with explicit values 0 to 10. Shared names differ from
 * ClerkOptionEnums in value, for example RunZout is 0 here and 10 there.
 */
namespace POS2_5.Enums
{
    public enum ManagerOptionEnums
    {
        RunZout = 0,
        RunXout = 1,
        TillAdjust = 2,
        SetOutOfStateTaxExempt = 3,
        ImportCounts = 4,
        RunXoutStore = 5,
        CurrentDrawerTotal = 6,
        MarkAsWholesale = 7,
        SelectTaxRate = 8,
        VOIDTransaction = 9,
        EmergencyExit = 10,
    }
}
