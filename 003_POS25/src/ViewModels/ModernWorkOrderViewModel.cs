/*
 * Adds nothing to WorkOrderViewModel; construction goes straight to its parameterless base.
 */
namespace POS2_5.ViewModels
{
    public class ModernWorkOrderViewModel : WorkOrderViewModel
    {
        public ModernWorkOrderViewModel() : base() { }
    }
}
