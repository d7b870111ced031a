/*
 * Declares the .NET shape of the ObdeRa COM control. ObdeRa joins its dispatch interface and its
 * event interface, so one object exposes both. The event provider passes each DisplayMessage
 * subscribe and unsubscribe to its add_DisplayMessage and remove_DisplayMessage methods.
 */
using System.Runtime.InteropServices;
namespace NorteZo
{
    /// <summary>
    /// Coclass interface: `new ObdeRa()` creates ObdeRaClass.
    /// </summary>
    [ComImport()]
    [Guid("B3C014C5-FE89-4459-858E-4CF19A4A489B")]
    [CoClass(typeof(ObdeRaClass))]
    public interface ObdeRa : _DObdeRa, _DObdeRaEvents_Event
    {
    }

    /// <summary>
    /// Naming the provider type here lets a handler attached through ObdeRa reach the provider's
    /// accessors below.
    /// </summary>
    [ComEventInterface(typeof(_DObdeRaEvents), typeof(_DObdeRaEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DObdeRaEvents_Event
    {
        event _DObdeRaEvents_DisplayMessageEventHandler DisplayMessage;
    }

    internal sealed partial class _DObdeRaEvents_EventProvider
    {
        event _DObdeRaEvents_DisplayMessageEventHandler _DObdeRaEvents_Event.DisplayMessage
        {
            add { add_DisplayMessage(value); }
            remove { remove_DisplayMessage(value); }
        }
    }
}
