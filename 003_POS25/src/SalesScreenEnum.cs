namespace POS2_5
{
    /// <summary>
    /// Values of Workstation.ActiveSalesScreen, compared directly with the stored long.
    /// </summary>
    public static class SalesScreenEnum
    {
        public const long Classic = 0;
        public const long Modern = 1;
        public const long KioskSales = 2;
    }
}
