/*
 * Two outcomes with implicit values Hold 0 and Abandon 1, so Hold is the default.
 */
namespace POS2_5.Enums
{
    public enum LeaveModernSalesResultEnum
    {
        Hold,
        Abandon
    }
}
