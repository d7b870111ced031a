/*
 * Wraps a COM component for .NET callers: DsiEMVXClass exposes its dispatch methods, which take
 * and return strings marshaled as BSTRs, plus two events. Subscribing to an event goes through the
 * event provider, which on each add creates a fresh sink helper, advises it on the component's
 * connection point and keeps it in a list with its cookie. The component then calls the sink's
 * DisplayMessage or ProgressReporting, and the sink forwards the call to the one delegate it
 * holds. Removing a handler finds its sink by delegate equality and unadvises it; when the last
 * sink goes, the connection point is released and the provider goes back to its uninitialised
 * state. Every add and remove runs under a lock on the provider instance.
 */
namespace CynoTo
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;
    using System.Threading;

    /// <summary>
    /// Receiving end of the outgoing dispatch interface: the component invokes these methods on
    /// each advised sink.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DDsiEMVXEvents_SinkHelper : _DDsiEMVXEvents
    {
        /// <summary>
        /// Each add creates its own helper and sets only one of these two delegates, so a helper
        /// serves exactly one subscription.
        /// </summary>
        public _DDsiEMVXEvents_DisplayMessageEventHandler m_DisplayMessageDelegate = null;
        public _DDsiEMVXEvents_ProgressReportingEventHandler m_ProgressReportingDelegate = null;
        /// <summary>
        /// Cookie returned by Advise, kept so the matching remove can pass it to Unadvise.
        /// </summary>
        public int m_dwCookie = 0;

        internal _DDsiEMVXEvents_SinkHelper()
        {
        }

        public void DisplayMessage(string msg)
        {
            // Every sink is advised on the whole interface, so a sink created for
            // ProgressReporting also receives DisplayMessage calls; with no delegate set, those
            // calls are dropped here.
            if (this.m_DisplayMessageDelegate != null)
            {
                this.m_DisplayMessageDelegate(msg);
            }
        }

        public void ProgressReporting(int ProgressCode)
        {
            // Same guard as DisplayMessage: a sink registered for DisplayMessage ignores progress
            // callbacks.
            if (this.m_ProgressReportingDelegate != null)
            {
                this.m_ProgressReportingDelegate(ProgressCode);
            }
        }
    }

    internal sealed partial class _DDsiEMVXEvents_EventProvider : _DDsiEMVXEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor; Init reads it to locate the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer = null;
        /// <summary>
        /// Live sinks; null until the first add and again after the last removal, which is why the
        /// removers test it for null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers = null;
        private IConnectionPoint m_ConnectionPoint = null;

        /// <summary>
        /// Called lazily from the add methods while the lock is held, whenever no connection point
        /// exists yet.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid gUID = new Guid(new byte[] { 
                0x36, 0xcd, 0x8b, 0x7a, 0x04, 0x25, 0x95, 0x48, 0x8d, 50, 
                0xae, 3, 0x4c, 0x1b, 0xad, 0x88
             });
            // A failing HRESULT here surfaces as an exception, so m_ConnectionPoint stays null and
            // the next add tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref gUID, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_DisplayMessage(_DDsiEMVXEvents_DisplayMessageEventHandler value)
        {
            _DDsiEMVXEvents_SinkHelper sink;
            int num;
            bool lockTaken = false;
            try
            {
                // The lockTaken pattern ensures the finally block releases the monitor only if it
                // was actually acquired.
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                sink = new _DDsiEMVXEvents_SinkHelper();
                num = 0;
                // Advise runs before the sink is stored, so if it throws the sink never enters the
                // list.
                this.m_ConnectionPoint.Advise(sink, out num);
                sink.m_dwCookie = num;
                sink.m_DisplayMessageDelegate = value;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }


        /// <summary>
        /// Linear scan that removes only the first sink whose delegate equals the given value; an
        /// unmatched value changes nothing.
        /// </summary>
        public void remove_DisplayMessage(_DDsiEMVXEvents_DisplayMessageEventHandler value)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // Count is captured before any removal and covers sinks of both event kinds.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DDsiEMVXEvents_SinkHelper helper = (_DDsiEMVXEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_DisplayMessageDelegate != null) && helper.m_DisplayMessageDelegate.Equals(value))
                            {
                                // The sink leaves the list before Unadvise, so it is gone even if
                                // Unadvise throws.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Because count is the pre-removal size, count > 1 means other
                                // sinks remain. Example: with two sinks, count is 2, one remains
                                // and the connection stays; with one sink, count is 1, so the
                                // connection is released below.
                                if (count > 1)
                                {
                                    break;
                                }
                                // Releases the runtime wrapper's reference; nulling both fields
                                // afterwards makes the next add run Init and look up a fresh
                                // connection point.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }


        /// <summary>
        /// Same flow as add_DisplayMessage, but the new sink carries only a progress delegate.
        /// </summary>
        public void add_ProgressReporting(_DDsiEMVXEvents_ProgressReportingEventHandler value)
        {
            _DDsiEMVXEvents_SinkHelper sink;
            int num;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                sink = new _DDsiEMVXEvents_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(sink, out num);
                sink.m_dwCookie = num;
                sink.m_ProgressReportingDelegate = value;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }


        /// <summary>
        /// Mirrors remove_DisplayMessage. Since count spans both event kinds, removing the last
        /// progress handler while display handlers remain keeps the connection open.
        /// </summary>
        public void remove_ProgressReporting(_DDsiEMVXEvents_ProgressReportingEventHandler value)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DDsiEMVXEvents_SinkHelper helper = (_DDsiEMVXEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_ProgressReportingDelegate != null) && helper.m_ProgressReportingDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        public _DDsiEMVXEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer. No connection point is looked up until the first add.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        public void Dispose()
        {
            // Invokes the instance's nonpublic Finalize through reflection, then suppresses the
            // later finalizer call so it does not run a second time.
            this.GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Coclass imported from the component; ComSourceInterfaces names the sink interface whose
    /// events the extern event declarations below expose.
    /// </summary>
    [Guid("F17CF553-1802-4450-92E1-469A0544FD63"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("CynoTo._DDsiEMVXEvents\0\0")]
    [ComImport]
    public class DsiEMVXClass : _DDsiEMVX, DsiEMVX, _DDsiEMVXEvents_Event
    {
        /// <summary>
        /// Each DispId selects the dispatch member invoked on the component. The XML command is
        /// passed as a BSTR and the reply comes back the same way.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ProcessTransaction([In, MarshalAs(UnmanagedType.BStr)] string XMLCommand);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDevicesInfo();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ProcessPayAtTheTable([In, MarshalAs(UnmanagedType.BStr)] string XMLCommand);
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void CancelRequest();
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ProcessEasyCheckout([In, MarshalAs(UnmanagedType.BStr)] string XMLCommand);
        /// <summary>
        /// Adding or removing handlers on these events is routed to the connection-point machinery
        /// above, not to ordinary delegate fields.
        /// </summary>
        public virtual extern event _DDsiEMVXEvents_DisplayMessageEventHandler DisplayMessage;
        public virtual extern event _DDsiEMVXEvents_ProgressReportingEventHandler ProgressReporting;
    }

    /// <summary>
    /// Not exposed to COM; managed handler shape for the display-message event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DDsiEMVXEvents_DisplayMessageEventHandler([In, MarshalAs(UnmanagedType.BStr)] string msg);

    [ComVisible(false)]
    public delegate void _DDsiEMVXEvents_ProgressReportingEventHandler(int ProgressCode);

    /// <summary>
    /// Dispatch-only interface; its DispIds must match the ones declared on DsiEMVXClass.
    /// </summary>
    [Guid("0CB3CD4D-FBFB-47C1-8BAC-70E2BC430C3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [ComImport]
    public interface _DDsiEMVX
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string ProcessTransaction([In, MarshalAs(UnmanagedType.BStr)] string XMLCommand);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string GetDevicesInfo();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string ProcessPayAtTheTable([In, MarshalAs(UnmanagedType.BStr)] string XMLCommand);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CancelRequest();
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string ProcessEasyCheckout([In, MarshalAs(UnmanagedType.BStr)] string XMLCommand);
    }

    /// <summary>
    /// Outgoing interface that the sink helper implements; the component raises DisplayMessage with
    /// DispId 1 and ProgressReporting with DispId 2.
    /// </summary>
    [Guid("7A8BCD36-2504-4895-8D32-AE034C1BAD88"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _DDsiEMVXEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DisplayMessage([In, MarshalAs(UnmanagedType.BStr)] string msg);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProgressReporting(int ProgressCode);
    }
}
