/*
 * Wraps a COM control so managed code can call its dispatch methods and receive its DisplayMessage
 * notifications. Outgoing calls go through ObdeRaClass, whose extern methods the runtime forwards
 * to the COM object by the dispatch IDs also listed in _DObdeRa. Incoming events flow the other
 * way: _DObdeRaEvents_EventProvider gets a connection point from the object's container, advises
 * one _DObdeRaEvents_SinkHelper per added handler, and each sink passes the COM callback to its
 * stored delegate. The provider's connection point and sink list are shared state, guarded by a
 * lock on the provider and created lazily on the first add.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
namespace NorteZo
{
    
    
    /// <summary>
    /// Receives the COM DisplayMessage callback for one advised connection; add_DisplayMessage
    /// creates one instance per handler it adds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DObdeRaEvents_SinkHelper : _DObdeRaEvents
    {
        /// <summary>
        /// Handler the callback is passed to; remove_DisplayMessage compares it with Equals to find
        /// which sink to disconnect.
        /// </summary>
        public _DObdeRaEvents_DisplayMessageEventHandler m_DisplayMessageDelegate;

        /// <summary>
        /// Cookie returned by Advise for this sink and passed back to Unadvise on removal; stays 0
        /// until Advise succeeds.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Does nothing while no delegate is set, such as for a callback arriving after Advise but
        /// before add_DisplayMessage stores the handler.
        /// </summary>
        public void DisplayMessage([MarshalAs(UnmanagedType.BStr)] string msg)
        {
            if ((this.m_DisplayMessageDelegate != null))
            {
                this.m_DisplayMessageDelegate(msg);
                return;
            }
        }
        
        internal _DObdeRaEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            m_DisplayMessageDelegate = null;
        }
    }
    
    internal sealed partial class _DObdeRaEvents_EventProvider : _DObdeRaEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Container cast from the object given to the constructor; Init looks up the event
        /// connection point on it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink per successful add, in add order; set to null together with
        /// m_ConnectionPoint when the last sink is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until the first add and again after the last remove; add_DisplayMessage uses this
        /// null check to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs under the lock held by add_DisplayMessage. Builds an interface ID from the 16 bytes
        /// below, fetches the matching connection point from the container, and starts a fresh
        /// empty sink list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pcp = null;
            System.Guid g;
            byte[] g_bytes = new byte[16];
            g_bytes[0] = 226;
            g_bytes[1] = 109;
            g_bytes[2] = 202;
            g_bytes[3] = 254;
            g_bytes[4] = 149;
            g_bytes[5] = 158;
            g_bytes[6] = 38;
            g_bytes[7] = 72;
            g_bytes[8] = 164;
            g_bytes[9] = 177;
            g_bytes[10] = 66;
            g_bytes[11] = 140;
            g_bytes[12] = 150;
            g_bytes[13] = 205;
            g_bytes[14] = 246;
            g_bytes[15] = 31;
            g = new System.Guid(g_bytes);
            // A failing HRESULT here surfaces as an exception, leaving m_ConnectionPoint null so
            // the next add calls Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pcp);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pcp));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call makes a separate sink and connection, even for a handler already added, so a
        /// handler added twice runs twice per event and needs two removes.
        /// </summary>
        public void add_DisplayMessage(_DObdeRaEvents_DisplayMessageEventHandler handler)
        {
            _DObdeRaEvents_SinkHelper eventSink;
            int cookie;
            bool lockTaken = false;
            try
            {
                // Locks on the provider itself; remove_DisplayMessage takes the same lock, so lazy
                // Init and list changes do not interleave.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                eventSink = new _DObdeRaEvents_SinkHelper();
                cookie = 0;
                // Advise hands the sink to the COM object and returns the cookie; if it throws,
                // the sink is never stored and the list is unchanged.
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_DisplayMessageDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes at most one sink: the first in add order whose delegate equals the handler. An
        /// unknown handler, or a call before any add, changes nothing.
        /// </summary>
        public void remove_DisplayMessage(_DObdeRaEvents_DisplayMessageEventHandler handler)
        {
            int numSinks;
            int index;
            _DObdeRaEvents_SinkHelper eventSink;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // numSinks is the count before removal, so the check further down tests
                    // whether the matching sink was the only one.
                    numSinks = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < numSinks))
                    {
                        for (; (index < numSinks); index = (index + 1))
                        {
                            eventSink = ((_DObdeRaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSink.m_DisplayMessageDelegate != null) 
                                        && eventSink.m_DisplayMessageDelegate.Equals(handler)))
                            {
                                // Every path after this removal leaves the loop, so the shifted
                                // indices are never read.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                // Example: with 3 sinks and a match at index 1, the list drops to
                                // 2 and the connection point is kept; with exactly 1 sink the
                                // match empties the list and the code below tears everything down.
                                if ((numSinks > 1))
                                {
                                    break;
                                }
                                // Releases the runtime's reference to the connection point and
                                // clears both fields, so the next add_DisplayMessage calls Init
                                // and fetches it again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Only stores the container; no COM call happens until the first handler is added.
        /// </summary>
        public _DObdeRaEvents_EventProvider(object pContainer)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pContainer));
        }
        
        /// <summary>
        /// Invokes the non-public instance Finalize method found by reflection, then suppresses
        /// later finalization so that work does not run a second time.
        /// </summary>
        public void Dispose()
        {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Managed face of the COM class with this GUID. Its members are extern, so the runtime routes
    /// each call to the COM object by its DispId, and ComSourceInterfaces names _DObdeRaEvents as
    /// the interface its events arrive on.
    /// </summary>
    [ComImport()]
    [Guid("FE259019-004C-41BE-9697-66BDF3FF27A8")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("NorteZo._DObdeRaEvents\0\0")]
    public class ObdeRaClass : _DObdeRa, ObdeRa, _DObdeRaEvents_Event
    {
        /// <summary>
        /// DispIds 1 to 10 below match the same-named members of _DObdeRa.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern short SetConnectTimeout(short Timeout);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern short SetResponseTimeout(short Timeout);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PingServer([MarshalAs(UnmanagedType.BStr)] string IpAddress, [MarshalAs(UnmanagedType.BStr)] string IpPort, short ProcessControl);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetIPAddressFromHostName([MarshalAs(UnmanagedType.BStr)] string HostName, short ProcessControl);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void CancelRequest();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PingStoredServerList([MarshalAs(UnmanagedType.BStr)] string IpPort, short ProcessControl);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ServerIPConfig([MarshalAs(UnmanagedType.BStr)] string HostList, short ProcessControl);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ProcessTransaction([MarshalAs(UnmanagedType.BStr)] string XMLCommand, short ProcessControl, [MarshalAs(UnmanagedType.BStr)] string ClientServerPassword, [MarshalAs(UnmanagedType.BStr)] string UserTraceData);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDevicesInfo();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ProcessRatingTansaction([MarshalAs(UnmanagedType.BStr)] string XMLCommand, short ProcessControl, [MarshalAs(UnmanagedType.BStr)] string ClientServerPassword, [MarshalAs(UnmanagedType.BStr)] string UserTraceData);

        /// <summary>
        /// Declared extern like the methods, so its add and remove accessors come from the runtime
        /// rather than from code here.
        /// </summary>
        public virtual extern event _DObdeRaEvents_DisplayMessageEventHandler DisplayMessage;
    }
    
    /// <summary>
    /// The ID order here has to stay the same as in ObdeRaClass.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [Guid("B3C014C5-FE89-4459-858E-4CF19A4A489B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DObdeRa
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        short SetConnectTimeout(short Timeout);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        short SetResponseTimeout(short Timeout);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string PingServer([MarshalAs(UnmanagedType.BStr)] string IpAddress, [MarshalAs(UnmanagedType.BStr)] string IpPort, short ProcessControl);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetIPAddressFromHostName([MarshalAs(UnmanagedType.BStr)] string HostName, short ProcessControl);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void CancelRequest();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string PingStoredServerList([MarshalAs(UnmanagedType.BStr)] string IpPort, short ProcessControl);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ServerIPConfig([MarshalAs(UnmanagedType.BStr)] string HostList, short ProcessControl);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ProcessTransaction([MarshalAs(UnmanagedType.BStr)] string XMLCommand, short ProcessControl, [MarshalAs(UnmanagedType.BStr)] string ClientServerPassword, [MarshalAs(UnmanagedType.BStr)] string UserTraceData);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDevicesInfo();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ProcessRatingTansaction([MarshalAs(UnmanagedType.BStr)] string XMLCommand, short ProcessControl, [MarshalAs(UnmanagedType.BStr)] string ClientServerPassword, [MarshalAs(UnmanagedType.BStr)] string UserTraceData);
    }
    
    /// <summary>
    /// Outgoing event interface; the sink helper implements it so the COM object can call
    /// DisplayMessage through IDispatch with DispId 1.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("FECA6DE2-9E95-4826-A4B1-428C96CDF61F")]
    public interface _DObdeRaEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void DisplayMessage([MarshalAs(UnmanagedType.BStr)] string msg);
    }
    
    /// <summary>
    /// Handler type stored in each sink; ComVisible(false) keeps it from being exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DObdeRaEvents_DisplayMessageEventHandler([MarshalAs(UnmanagedType.BStr)] string msg);
}
