/*
 * Declares the .NET shape of the DsiEMVX COM control. DsiEMVX joins its dispatch interface and its
 * event interface, which carries two events. The event provider passes each subscribe and
 * unsubscribe for either event to its matching add_ or remove_ method.
 */
using System.Runtime.InteropServices;
namespace CynoTo
{
    /// <summary>
    /// Coclass interface: `new DsiEMVX()` creates DsiEMVXClass.
    /// </summary>
    [ComImport]
    [Guid("0CB3CD4D-FBFB-47C1-8BAC-70E2BC430C3F")]
    [CoClass(typeof(DsiEMVXClass))]
    public interface DsiEMVX : _DDsiEMVX, _DDsiEMVXEvents_Event
    {
    }

    [ComEventInterface(typeof(_DDsiEMVXEvents), typeof(_DDsiEMVXEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DDsiEMVXEvents_Event
    {
        event _DDsiEMVXEvents_DisplayMessageEventHandler DisplayMessage;
        event _DDsiEMVXEvents_ProgressReportingEventHandler ProgressReporting;
    }

    internal sealed partial class _DDsiEMVXEvents_EventProvider
    {
        event _DDsiEMVXEvents_DisplayMessageEventHandler _DDsiEMVXEvents_Event.DisplayMessage
        {
            add { add_DisplayMessage(value); }
            remove { remove_DisplayMessage(value); }
        }

        /// <summary>
        /// ProgressReporting is routed exactly like DisplayMessage but through its own add_ and
        /// remove_ pair, so a handler attached to one event is never attached to the other.
        /// </summary>
        event _DDsiEMVXEvents_ProgressReportingEventHandler _DDsiEMVXEvents_Event.ProgressReporting
        {
            add { add_ProgressReporting(value); }
            remove { remove_ProgressReporting(value); }
        }
    }
}
