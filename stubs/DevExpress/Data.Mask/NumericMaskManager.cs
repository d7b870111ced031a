// Stands in for the DevExpress WinForms suite (mask managers of DevExpress.Data.Mask).
namespace DevExpress.Data.Mask
{
    public abstract class MaskManager
    {
    }

    public class NumericMaskManager : MaskManager
    {
    }
}
