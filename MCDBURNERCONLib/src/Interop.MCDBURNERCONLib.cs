/*
 * Managed bindings for a COM disc-burning object whose properties and methods are reached through
 * IDispatch by dispatch id, plus the plumbing that routes its two completion notifications to .NET
 * delegates. _DMCDBurner declares the dispatch members, MCDBurnerClass implements them as extern
 * members that the runtime forwards to the COM object, and MCDBurner is the interface used to
 * create it. For events, _DMCDBurnerEvents_EventProvider takes the object's connection point
 * container in its constructor. Its first handler registration looks up a connection point, and
 * each registration creates and advises one _DMCDBurnerEvents_SinkHelper. COM then calls the sink,
 * which invokes the stored delegate. Removing the last sink releases the connection point, and the
 * provider's state is guarded by lock(this).
 */
namespace MCDBURNERCONLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;

    /// <summary>
    /// Callback object handed to IConnectionPoint.Advise; the COM source calls its OnEraseDone and
    /// OnWriteDone methods, and each forwards its bool argument unchanged to the matching delegate
    /// field. Every sink the provider creates holds exactly one handler: the field for the event
    /// being subscribed is set and the other stays null, so that sink ignores the other
    /// notification.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FHidden)),
    ClassInterface(ClassInterfaceType.None)]
    public sealed class _DMCDBurnerEvents_SinkHelper : _DMCDBurnerEvents
    {
        /// <summary>
        /// Set only by the provider's add_OnEraseDone, and compared with Equals by
        /// remove_OnEraseDone to find the sink to disconnect.
        /// </summary>
        public _DMCDBurnerEvents_OnEraseDoneEventHandler m_OnEraseDoneDelegate ;
        public _DMCDBurnerEvents_OnWriteDoneEventHandler m_OnWriteDoneDelegate ;
        /// <summary>
        /// Connection cookie returned by Advise; the provider passes it back to Unadvise in remove_
        /// and Dispose, so it must not be changed after registration.
        /// </summary>
        public int m_dwCookie ;

        /// <summary>
        /// Runs on whatever thread the COM source uses for the callback, outside the provider's
        /// lock.
        /// </summary>
        public void OnEraseDone(bool a)
        {
            if (m_OnEraseDoneDelegate != null) { m_OnEraseDoneDelegate(a) ; }
            else { return ; } //Hot, event has been removed but RCW still calling us.
        }

        /// <summary>
        /// Same forwarding as OnEraseDone, for the write-completion notification.
        /// </summary>
        public void OnWriteDone(bool a)
        {
            if (m_OnWriteDoneDelegate != null) { m_OnWriteDoneDelegate(a) ; }
            else { return ; } //Hot, event has been removed but RCW still calling us.
        }

        #pragma warning disable 414
        /// <summary>
        /// Internal, so only code in this assembly constructs sinks; the provider fills in the
        /// cookie and delegate after Advise succeeds.
        /// </summary>
        internal _DMCDBurnerEvents_SinkHelper()
        {
            m_dwCookie = 0 ;
            m_OnEraseDoneDelegate = null ;
            m_OnWriteDoneDelegate = null ;
        }
        #pragma warning restore 414
    }

    /// <summary>
    /// Adds and removes managed handlers for the two burner notifications by connecting one sink
    /// per handler to the COM object's connection point. The connection point is obtained lazily on
    /// the first add and released when the last sink is removed or on Dispose, after which a later
    /// add connects again from scratch.
    /// </summary>
    internal sealed class _DMCDBurnerEvents_EventProvider :_DMCDBurnerEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never released here; used only by Init to look up the
        /// connection point.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer ;
        /// <summary>
        /// One entry per registered handler, across both events; null whenever m_ConnectionPoint is
        /// null.
        /// </summary>
        ArrayList m_aEventSinkHelpers ;
        /// <summary>
        /// Null before the first add, after the last remove and after Dispose; add_ methods use
        /// this to decide whether Init must run.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null ;

        /// <summary>
        /// Looks up the connection point for the outgoing interface and starts an empty sink list.
        /// Callers hold the lock.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null ;
            // Identifies which outgoing interface's connection point is requested from the
            // container.
            System.Guid CookieGuid = new System.Guid(new byte[]{0x4b,0x7f,0x50,0x71,0x4e,0x15,0x54,0x4b,0x83,0x83,0xeb,0xb8,0xb2,0xab,0xf7,0x89});

            // The ComTypes declaration turns a failing HRESULT into an exception, so a failed
            // lookup leaves m_ConnectionPoint and the list untouched and the next add tries again.
            m_ConnectionPointContainer.FindConnectionPoint(ref CookieGuid, out pConnectionPoint) ;
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pConnectionPoint ;
            // A new list on every Init, so a reconnect after full removal starts with no stale
            // sinks.
            m_aEventSinkHelpers = new ArrayList() ;
        }

        /// <summary>
        /// Each call creates its own sink, so adding the same handler twice gives two connections
        /// and two invocations per notification, and needs two removes.
        /// </summary>
        public void add_OnEraseDone(_DMCDBurnerEvents_OnEraseDoneEventHandler handler)
        {
            // Serialises registration with remove_ and Dispose, which read and reset the same two
            // fields.
            lock (this)
            {
                // First registration, or first after everything was removed or disposed.
                if (null == m_ConnectionPoint) { Init() ; }
                _DMCDBurnerEvents_SinkHelper _SinkHelper = new _DMCDBurnerEvents_SinkHelper() ;
                int cookie = 0 ;
                // The delegate is stored only after Advise returns, so a notification arriving in
                // between finds a null delegate and is dropped. If Advise throws, the sink is
                // never listed.
                m_ConnectionPoint.Advise(_SinkHelper, out cookie) ;
                _SinkHelper.m_dwCookie = cookie ;
                _SinkHelper.m_OnEraseDoneDelegate = handler ;
                // Listing the sink is what lets remove_ and Dispose find its cookie later.
                m_aEventSinkHelpers.Add(_SinkHelper) ;
            }
        }

        /// <summary>
        /// Disconnects one sink whose erase delegate equals handler; a handler that was never
        /// added, or was added only for the other event, matches nothing and the call does nothing.
        /// </summary>
        public void remove_OnEraseDone(_DMCDBurnerEvents_OnEraseDoneEventHandler handler)
        {
            lock (this)
            {
                // Nothing was ever added, or everything was already released.
                if (null == m_aEventSinkHelpers) return ; 
                // count is the size before removal. The loop stops right after the single
                // RemoveAt, so the shifting indices are never read.
                int count = m_aEventSinkHelpers.Count ;
                for (int i = 0; i < count; i++)
                {
                    _DMCDBurnerEvents_SinkHelper _SinkHelper = (_DMCDBurnerEvents_SinkHelper)m_aEventSinkHelpers[i] ;
                    // Delegate Equals matches on target and method. Sinks registered for the write
                    // event have a null erase field and are skipped.
                    if (_SinkHelper.m_OnEraseDoneDelegate != null && _SinkHelper.m_OnEraseDoneDelegate.Equals(handler))
                    {
                        // The entry leaves the list before Unadvise, so if Unadvise throws, the
                        // sink is already forgotten by this provider.
                        m_aEventSinkHelpers.RemoveAt(i) ;
                        m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie) ;
                        // Uses the count taken before removal: with one sink listed, count is 1
                        // and the list is now empty, so the connection point is released. With two
                        // sinks, count is 2 and the connection is kept for the remaining one.
                        if (1 >= count)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint) ;
                            m_ConnectionPoint = null ;
                            m_aEventSinkHelpers = null ;
                        }
                    // Only the first matching sink is removed per call.
                    break ;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnEraseDone, but the handler goes into the sink's write delegate; both
        /// events share one connection point and one list.
        /// </summary>
        public void add_OnWriteDone(_DMCDBurnerEvents_OnWriteDoneEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint) { Init() ; }
                _DMCDBurnerEvents_SinkHelper _SinkHelper = new _DMCDBurnerEvents_SinkHelper() ;
                int cookie = 0 ;
                m_ConnectionPoint.Advise(_SinkHelper, out cookie) ;
                _SinkHelper.m_dwCookie = cookie ;
                _SinkHelper.m_OnWriteDoneDelegate = handler ;
                m_aEventSinkHelpers.Add(_SinkHelper) ;
            }
        }

        /// <summary>
        /// Mirror of remove_OnEraseDone, matching on the write delegate; removing the last sink of
        /// either event releases the shared connection point.
        /// </summary>
        public void remove_OnWriteDone(_DMCDBurnerEvents_OnWriteDoneEventHandler handler)
        {
            lock (this)
            {
                if (null == m_aEventSinkHelpers) return ; 
                int count = m_aEventSinkHelpers.Count ;
                for (int i = 0; i < count; i++)
                {
                    _DMCDBurnerEvents_SinkHelper _SinkHelper = (_DMCDBurnerEvents_SinkHelper)m_aEventSinkHelpers[i] ;
                    if (_SinkHelper.m_OnWriteDoneDelegate != null && _SinkHelper.m_OnWriteDoneDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i) ;
                        m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie) ;
                        if (1 >= count)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint) ;
                            m_ConnectionPoint = null ;
                            m_aEventSinkHelpers = null ;
                        }
                    break ;
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the container; no connection is made until a handler is added. The cast
        /// queries the COM object for IConnectionPointContainer and throws InvalidCastException if
        /// it does not support it.
        /// </summary>
        public _DMCDBurnerEvents_EventProvider(Object container) 
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container ;
        }

        /// <summary>
        /// Unadvises every sink still listed, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // A null connection point means no sinks are listed either, so there is nothing to
                // unadvise.
                if (null != m_ConnectionPoint)
                {
                    foreach (_DMCDBurnerEvents_SinkHelper _SinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie) ;
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint) ;
                    m_ConnectionPoint = null ;
                    m_aEventSinkHelpers = null ;
                }
            }
            // Called whether or not anything was released.
            GC.SuppressFinalize(this) ;
        }
    }

    /// <summary>
    /// The coclass interface: `new MCDBurner()` creates MCDBurnerClass.
    /// </summary>
    [ComImport,
    Guid ("FCE89BE4-7915-4F87-8B9F-012C6A554DE4"),
    CoClass (typeof(MCDBurnerClass))]
    public interface MCDBurner : _DMCDBurner, _DMCDBurnerEvents_Event
    {
    }

    /// <summary>
    /// Creatable COM class that binds each extern member to the COM object by its DispId.
    /// ComSourceInterfaces names the outgoing interface the object raises events on.
    /// </summary>
    [ComImport,
    Guid ("5DB9C0B5-1105-48F3-9790-5F1BB8B11B28"),
    ComSourceInterfaces ("MCDBURNERCONLib._DMCDBurnerEvents"),
    ClassInterface(ClassInterfaceType.None),
    TypeLibType (TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class MCDBurnerClass : _DMCDBurner, MCDBurner, _DMCDBurnerEvents_Event
    {
        /// <summary>
        /// DispIds 1 to 35 must stay equal to those in _DMCDBurner, because dispatch calls are
        /// routed by id rather than by name or order.
        /// </summary>
        [DispId(1)] public virtual extern string AuthorizationKey { get; set; }
        [DispId(2)] public virtual extern string AuthorizationName { get; set; }
        [DispId(3)] public virtual extern int BlocksWritten { get; set; }
        [DispId(4)] public virtual extern string BootImage { get; set; }
        [DispId(5)] public virtual extern bool BurnProof { get; set; }
        [DispId(6)] public virtual extern int CachePosition { get; set; }
        [DispId(7)] public virtual extern int CacheSize { get; set; }
        [DispId(8)] public virtual extern int DeviceBufferPosition { get; set; }
        [DispId(9)] public virtual extern int DeviceBufferSize { get; set; }
        [DispId(10)] public virtual extern short DeviceCount { get; set; }
        [DispId(11)] public virtual extern short DeviceMaxReadSpeed { get; set; }
        [DispId(12)] public virtual extern short DeviceMaxWriteSpeed { get; set; }
        [DispId(13)] public virtual extern bool UDFBridge { get; set; }
        [DispId(14)] public virtual extern short DiscIs { get; set; }
        [DispId(15)] public virtual extern bool Erasable { get; set; }
        [DispId(16)] public virtual extern int ErrorNumber { get; set; }
        [DispId(17)] public virtual extern string ErrorString { get; set; }
        [DispId(18)] public virtual extern bool FinalizeDisc { get; set; }
        [DispId(19)] public virtual extern int FreeBlocksOnDisc { get; set; }
        [DispId(20)] public virtual extern string ErrorStringW { get; set; }
        [DispId(21)] public virtual extern int ImageSize { get; set; }
        [DispId(22)] public virtual extern bool JolietFileSystem { get; set; }
        /// <summary>
        /// Getter only, so this value cannot be assigned from managed code.
        /// </summary>
        [DispId(23)] public virtual extern string MCDBVersion { get; }
        [DispId(24)] public virtual extern short MaxWriteSpeed { get; set; }
        [DispId(25)] public virtual extern bool PerformOPC { get; set; }
        [DispId(26)] public virtual extern bool PostGap { get; set; }
        [DispId(27)] public virtual extern bool ReplaceFile { get; set; }
        [DispId(28)] public virtual extern short SessionsOnDisc { get; set; }
        [DispId(29)] public virtual extern int State { get; set; }
        [DispId(30)] public virtual extern bool TestWrite { get; set; }
        [DispId(31)] public virtual extern int TotalBlocksOnDisc { get; set; }
        [DispId(32)] public virtual extern string VolumeID { get; set; }
        [DispId(33)] public virtual extern short ReadSpeed { get; set; }
        [DispId(34)] public virtual extern bool Writable { get; set; }
        [DispId(35)] public virtual extern short WriteSpeed { get; set; }
        /// <summary>
        /// The indexed DeviceName property, read through its get_ method. Its DispId is not known from the tree.
        /// </summary>
        [DispId(64), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DeviceName(short id);
        /// <summary>
        /// Methods use DispIds 36 to 63, with get_DeviceName at 64 and AboutBox at -552. A changed
        /// id would invoke a different member of the COM object.
        /// </summary>
        [DispId(36), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void AbortBurn();
        [DispId(37), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool BuildISOImage([MarshalAs(UnmanagedType.BStr)] string ISOFileName);
        [DispId(38), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Burn();
        [DispId(39), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool BurnISOImage([MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(40), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ClearAll();
        [DispId(41), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool CreateDir([MarshalAs(UnmanagedType.BStr)] string dest_path, [MarshalAs(UnmanagedType.BStr)] string dir_name);
        /// <summary>
        /// In the W variants each string is a BSTR passed by reference in both directions, so the
        /// callee may replace the caller's variable. Callers must pass a variable, not a literal.
        /// </summary>
        [DispId(42), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool CreateDirW([MarshalAs(UnmanagedType.BStr), In, Out] ref string DestPath, [MarshalAs(UnmanagedType.BStr), In, Out] ref string DirName);
        [DispId(43), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool DeviceCan(short cID);
        [DispId(44), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool DeviceIsBurner();
        [DispId(45), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool EjectMedium();
        [DispId(46), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool EraseDisc(bool Quick);
        [DispId(47), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int ImportSession(short SessionNo, [MarshalAs(UnmanagedType.BStr)] string dest_dir);
        /// <summary>
        /// Returns an int rather than a bool, unlike the other insert and create calls.
        /// </summary>
        [DispId(48), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int ImportSessionW(short SessionNo, [MarshalAs(UnmanagedType.BStr), In, Out] ref string dest_dir);
        [DispId(49), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool InsertDir([MarshalAs(UnmanagedType.BStr)] string dest_path, [MarshalAs(UnmanagedType.BStr)] string file_path, [MarshalAs(UnmanagedType.BStr)] string file_specs, bool Recursive, bool SavePath);
        [DispId(50), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool InsertDirW([MarshalAs(UnmanagedType.BStr), In, Out] ref string dest_path, [MarshalAs(UnmanagedType.BStr), In, Out] ref string file_path, [MarshalAs(UnmanagedType.BStr), In, Out] ref string file_specs, bool Recursive, bool SavePath);
        [DispId(51), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool InsertFile([MarshalAs(UnmanagedType.BStr)] string dest_path, [MarshalAs(UnmanagedType.BStr)] string file_name);
        [DispId(52), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool InsertFileW([MarshalAs(UnmanagedType.BStr), In, Out] ref string dest_path, [MarshalAs(UnmanagedType.BStr), In, Out] ref string file_name);
        [DispId(53), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool InsertFileWithName([MarshalAs(UnmanagedType.BStr)] string dest_path, [MarshalAs(UnmanagedType.BStr)] string file_name, [MarshalAs(UnmanagedType.BStr)] string LongNameOnDisc, [MarshalAs(UnmanagedType.BStr)] string ShortNameOnDisc);
        [DispId(54), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool InsertFileWithNameW([MarshalAs(UnmanagedType.BStr), In, Out] ref string dest_path, [MarshalAs(UnmanagedType.BStr), In, Out] ref string file_name, [MarshalAs(UnmanagedType.BStr), In, Out] ref string LongNameOnDisc, [MarshalAs(UnmanagedType.BStr), In, Out] ref string ShortNameOnDisc);
        [DispId(55), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool LoadMedium();
        [DispId(56), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool LockMedium();
        [DispId(57), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Prepare();
        [DispId(58), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool SelectDevice(short Id);
        [DispId(59), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool TestUnitReady();
        [DispId(60), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool UnlockMedium();
        [DispId(61), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetVolumeIDW();
        [DispId(62), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetVolumeIDW([MarshalAs(UnmanagedType.BStr), In, Out] ref string VolumeID);
        [DispId(63), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetDeviceSpeed(short ReadSpeed, short WriteSpeed);
        /// <summary>
        /// -552 is the standard dispatch id for showing a control's About box.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
    }

    /// <summary>
    /// Dispatch-only interface: every call goes through IDispatch::Invoke using the DispId on the
    /// member. It shares its GUID with MCDBurner, so both name the same COM interface.
    /// </summary>
    [ComImport,
    Guid ("FCE89BE4-7915-4F87-8B9F-012C6A554DE4"),
    TypeLibType (TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden),
    InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DMCDBurner
    {
        /// <summary>
        /// Property DispIds 1 to 35; these ids, not the property names, select the member on the
        /// COM object, and MCDBurnerClass repeats them.
        /// </summary>
        [DispId(1)] string AuthorizationKey { get; set; }
        [DispId(2)] string AuthorizationName { get; set; }
        [DispId(3)] int BlocksWritten { get; set; }
        [DispId(4)] string BootImage { get; set; }
        [DispId(5)] bool BurnProof { get; set; }
        [DispId(6)] int CachePosition { get; set; }
        [DispId(7)] int CacheSize { get; set; }
        [DispId(8)] int DeviceBufferPosition { get; set; }
        [DispId(9)] int DeviceBufferSize { get; set; }
        [DispId(10)] short DeviceCount { get; set; }
        [DispId(11)] short DeviceMaxReadSpeed { get; set; }
        [DispId(12)] short DeviceMaxWriteSpeed { get; set; }
        [DispId(13)] bool UDFBridge { get; set; }
        [DispId(14)] short DiscIs { get; set; }
        [DispId(15)] bool Erasable { get; set; }
        [DispId(16)] int ErrorNumber { get; set; }
        [DispId(17)] string ErrorString { get; set; }
        [DispId(18)] bool FinalizeDisc { get; set; }
        [DispId(19)] int FreeBlocksOnDisc { get; set; }
        [DispId(20)] string ErrorStringW { get; set; }
        [DispId(21)] int ImageSize { get; set; }
        [DispId(22)] bool JolietFileSystem { get; set; }
        [DispId(23)] string MCDBVersion { get; }
        [DispId(24)] short MaxWriteSpeed { get; set; }
        [DispId(25)] bool PerformOPC { get; set; }
        [DispId(26)] bool PostGap { get; set; }
        [DispId(27)] bool ReplaceFile { get; set; }
        [DispId(28)] short SessionsOnDisc { get; set; }
        [DispId(29)] int State { get; set; }
        [DispId(30)] bool TestWrite { get; set; }
        [DispId(31)] int TotalBlocksOnDisc { get; set; }
        [DispId(32)] string VolumeID { get; set; }
        [DispId(33)] short ReadSpeed { get; set; }
        [DispId(34)] bool Writable { get; set; }
        [DispId(35)] short WriteSpeed { get; set; }
        /// <summary>
        /// DispId 64 sits after the method range, and this is the only member here that takes an
        /// index argument for a read.
        /// </summary>
        [DispId(64), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DeviceName(short id);
        /// <summary>
        /// Method DispIds 36 to 63 follow the properties in sequence.
        /// </summary>
        [DispId(36), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AbortBurn();
        [DispId(37), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool BuildISOImage([MarshalAs(UnmanagedType.BStr)] string ISOFileName);
        [DispId(38), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Burn();
        [DispId(39), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool BurnISOImage([MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(40), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ClearAll();
        [DispId(41), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool CreateDir([MarshalAs(UnmanagedType.BStr)] string dest_path, [MarshalAs(UnmanagedType.BStr)] string dir_name);
        /// <summary>
        /// DestPath and DirName are passed by reference both ways and may come back changed.
        /// </summary>
        [DispId(42), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool CreateDirW([MarshalAs(UnmanagedType.BStr), In, Out] ref string DestPath, [MarshalAs(UnmanagedType.BStr), In, Out] ref string DirName);
        [DispId(43), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool DeviceCan(short cID);
        [DispId(44), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool DeviceIsBurner();
        [DispId(45), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool EjectMedium();
        [DispId(46), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool EraseDisc(bool Quick);
        [DispId(47), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int ImportSession(short SessionNo, [MarshalAs(UnmanagedType.BStr)] string dest_dir);
        /// <summary>
        /// The destination directory may be rewritten by the callee on return.
        /// </summary>
        [DispId(48), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int ImportSessionW(short SessionNo, [MarshalAs(UnmanagedType.BStr), In, Out] ref string dest_dir);
        [DispId(49), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool InsertDir([MarshalAs(UnmanagedType.BStr)] string dest_path, [MarshalAs(UnmanagedType.BStr)] string file_path, [MarshalAs(UnmanagedType.BStr)] string file_specs, bool Recursive, bool SavePath);
        [DispId(50), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool InsertDirW([MarshalAs(UnmanagedType.BStr), In, Out] ref string dest_path, [MarshalAs(UnmanagedType.BStr), In, Out] ref string file_path, [MarshalAs(UnmanagedType.BStr), In, Out] ref string file_specs, bool Recursive, bool SavePath);
        [DispId(51), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool InsertFile([MarshalAs(UnmanagedType.BStr)] string dest_path, [MarshalAs(UnmanagedType.BStr)] string file_name);
        [DispId(52), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool InsertFileW([MarshalAs(UnmanagedType.BStr), In, Out] ref string dest_path, [MarshalAs(UnmanagedType.BStr), In, Out] ref string file_name);
        [DispId(53), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool InsertFileWithName([MarshalAs(UnmanagedType.BStr)] string dest_path, [MarshalAs(UnmanagedType.BStr)] string file_name, [MarshalAs(UnmanagedType.BStr)] string LongNameOnDisc, [MarshalAs(UnmanagedType.BStr)] string ShortNameOnDisc);
        [DispId(54), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool InsertFileWithNameW([MarshalAs(UnmanagedType.BStr), In, Out] ref string dest_path, [MarshalAs(UnmanagedType.BStr), In, Out] ref string file_name, [MarshalAs(UnmanagedType.BStr), In, Out] ref string LongNameOnDisc, [MarshalAs(UnmanagedType.BStr), In, Out] ref string ShortNameOnDisc);
        [DispId(55), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool LoadMedium();
        [DispId(56), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool LockMedium();
        [DispId(57), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int Prepare();
        [DispId(58), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool SelectDevice(short Id);
        [DispId(59), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool TestUnitReady();
        [DispId(60), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool UnlockMedium();
        [DispId(61), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVolumeIDW();
        /// <summary>
        /// VolumeID is passed by reference, so the caller's string may be replaced after the call.
        /// </summary>
        [DispId(62), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetVolumeIDW([MarshalAs(UnmanagedType.BStr), In, Out] ref string VolumeID);
        [DispId(63), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetDeviceSpeed(short ReadSpeed, short WriteSpeed);
        /// <summary>
        /// Standard About-box dispatch id, matching the coclass member.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AboutBox();
    }
}
