using EntityServices.Enums;
using EntityServices.ViewModels;
using RT_CoreUi.Enums;

namespace RT_CoreUi.RT_CoreEvents
{
    /// <summary>Raised when the close button of an RtGroupClosable is pressed.</summary>
    public delegate void GroupCloseEvent();

    /// <summary>Message from a shared list control to its host screen.</summary>
    public delegate void RT_CoreMessageEvent(RT_CoreMessageEnum messageEnum, object payload = null);

    /// <summary>A LayoutWidget asks its report to load, record or save a layout.</summary>
    public delegate void SendLayoutEvent(LayoutWidgetActionEnum action, LayoutViewModel layout);
}
