namespace POS2_5.Enums
{
    /// <summary>
    /// Values of Workstation.ActiveSalesScreen and ActiveSalesOrderScreen: 0 is the classic RT4
    /// screen with the classic customer display, 1 the modern screen, which drives the modern pole
    /// display.
    /// </summary>
    public enum POS_SaleScreenTypeEnums
    {
        RT4 = 0,
        ModernRT4 = 1,
        ModernPoleDisplay = 1
    }
}
