namespace POS2_5.UserControls.Widgets
{
    /// <summary>
    /// Barcode entry widget of the transfer screens; the scan and its SendScan event are those of
    /// BarcodeScan.
    /// </summary>
    public class BarcodeQtyScan : BarcodeScan
    {
    }
}
