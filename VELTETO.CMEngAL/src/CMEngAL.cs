/*
 * Declares the managed face of a COM engine server. ServerClass is a ComImport class whose extern
 * members the runtime forwards to the COM object named by its class GUID. Strings cross as BSTRs
 * and object parameters as VARIANTs. The int returned by CMGetEngineHandle has the type and role
 * of the hEngine parameter that most other members take, and CMFreeEngineHandle takes it back.
 * Events flow the other way: the server calls the methods of _ICMEngineEvents, which surface as
 * the two delegate-typed events on ServerClass, while three enums give names to integer constants.
 */
namespace VELTETO.CMEngAL {
    
    
    /// <summary>
    /// Class VELTETO.CMEngAL.ServerClass
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VELTETO.CMEngAL._ICMEngineEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("5B3333C0-FDA0-11CE-8B06-444553540000")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ServerClass : IDualCMEngine, Server, _ICMEngineEvents_Event, _ITrackClientProcess {
        /// <summary>
        /// Subscribing with += makes the runtime hook the handler to the COM source interface
        /// listed in ComSourceInterfaces. The server then raises it through the _ICMEngineEvents
        /// method of the same name with dispatch id 1, passing the Device, Module and Input numbers
        /// and the new Name.
        /// </summary>
        public virtual extern event _ICMEngineEvents_OnBinInpNameChangedEventHandler OnBinInpNameChanged;
        /// <summary>
        /// Wired the same way as OnBinInpNameChanged, but matched to dispatch id 2 of the source
        /// interface, and it carries an Output number instead of an Input.
        /// </summary>
        public virtual extern event _ICMEngineEvents_OnBinOutNameChangedEventHandler OnBinOutNameChanged;

        /// <summary>
        /// ProcessId is marshaled as a VARIANT and marked optional, so a C# caller may omit it and
        /// Type.Missing is sent in its place. Any boxed value passed is converted to the VARIANT
        /// type that matches it. The returned int has the type that later calls take as hEngine.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int CMGetEngineHandle([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ProcessId);

        /// <summary>
        /// No ServerClass member is marked PreserveSig, so a failing HRESULT from the server
        /// surfaces as a COMException rather than as a false return. Callers that only test the
        /// bool therefore do not see those failures.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMFreeEngineHandle([System.Runtime.InteropServices.InAttribute()] int hEngine);

        /// <summary>
        /// The two input strings, DevIDList and Command, travel as separate BSTRs, and a null
        /// string is sent as a null BSTR. Result is out, so it need not be set before the call and
        /// is replaced by the string the server returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMExec([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DevIDList, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Command, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Result);

        /// <summary>
        /// Returns nothing directly; all three values come back through out ints. Error and
        /// ExtError have the same names and types as the two int inputs of CMGetErrorText, so the
        /// pair read here can be passed straight on.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CMGetError([System.Runtime.InteropServices.InAttribute()] int hEngine, out int ID, out int Error, out int ExtError);

        /// <summary>
        /// Takes no handle, so it can be called before CMGetEngineHandle. The text comes back
        /// through the out BSTR, and the int return value is passed through exactly as the server
        /// gives it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int CMVersion([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Version);

        /// <summary>
        /// CMLogNew and CMLogAppend have identical signatures and differ only in dispatch id, 6
        /// against 7. Swapping one call for the other compiles without any warning.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMLogNew([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filename);

        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMLogAppend([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filename);

        /// <summary>
        /// Level is a 16-bit short, so an int must be cast. Unchecked, (short)40000 wraps to
        /// -25536; in a checked context the same cast throws OverflowException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMLogSetLevel([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()] short Level);

        /// <summary>
        /// Reads back, through two out parameters, a short level and a BSTR file name, the same
        /// types that CMLogSetLevel and CMLogNew take in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMLogGetInfo([System.Runtime.InteropServices.InAttribute()] int hEngine, out short Level, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Filename);

        /// <summary>
        /// Text goes over as one length-prefixed BSTR, so the whole managed string, including any
        /// embedded null characters, is handed to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMLogWrite([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMDevScanForNew([System.Runtime.InteropServices.InAttribute()] int hEngine);

        /// <summary>
        /// ListSelect is a plain int. The first enum below names the values lsFirst to lsLast, 0 to
        /// 8; using one of its members here needs an explicit cast, for example
        /// (int)lsLockedAssociated sends 2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMDevGetList([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()] int ListSelect, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string List);

        /// <summary>
        /// DevIDList is a single string, not an array, so every id for one call travels inside that
        /// one BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMDevLock([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DevIDList);

        /// <summary>
        /// Same signature as CMDevLock; only the dispatch id, 14 instead of 13, tells the two
        /// apart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMDevUnlock([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DevIDList);

        /// <summary>
        /// Unlike most members, the out text comes first and the two int inputs after it. No handle
        /// is taken, so the lookup does not depend on an open handle.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMGetErrorText([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ErrorText, [System.Runtime.InteropServices.InAttribute()] int Error, [System.Runtime.InteropServices.InAttribute()] int ExtError);

        /// <summary>
        /// Register is a short and Mask is an int. Like CMGetErrorText, it puts the out text first
        /// and takes no handle.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMGetStatusText([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string StatusText, [System.Runtime.InteropServices.InAttribute()] short Register, [System.Runtime.InteropServices.InAttribute()] int Mask);

        /// <summary>
        /// Adds LockInfo to the arguments of CMDevLock as a VARIANT: a boxed value or array becomes
        /// the matching VARIANT type, and null is sent as an empty VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMDevLockEx([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DevIDList, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object LockInfo);

        /// <summary>
        /// Samples is ref, so the string goes to the server and whatever BSTR the server leaves
        /// comes back into the caller's variable. The original string object is not changed; only
        /// the variable may be reassigned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMOutUserApp([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()] int DevID, [System.Runtime.InteropServices.InAttribute()] int UserSigNo, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Samples);

        /// <summary>
        /// ResGroup is a plain int. The third enum below names groups 1 to 15 between rgFirst and
        /// rgLast, with 0 as rgInvalid, and a member of it needs a cast to be passed here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMResLock([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()] int DevID, [System.Runtime.InteropServices.InAttribute()] int ResGroup, [System.Runtime.InteropServices.InAttribute()] int ResIndex);

        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMResUnlock([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()] int DevID, [System.Runtime.InteropServices.InAttribute()] int ResGroup, [System.Runtime.InteropServices.InAttribute()] int ResIndex);

        /// <summary>
        /// Of the first enum's members, lsFirstForRes and lsLastForRes bound 0 to 2: lsAll,
        /// lsUnlocked and lsLocked. That is a narrower range than the 0 to 8 named for lists
        /// overall.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMResGetList([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()] int ListSelect, [System.Runtime.InteropServices.InAttribute()] int DevID, [System.Runtime.InteropServices.InAttribute()] int ResGroup, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string List);

        /// <summary>
        /// LockInfo is marshaled as a VARIANT, as in CMDevLockEx, but the call targets a single int
        /// DevID rather than a DevIDList string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMSetLicInfo([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()] int DevID, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object LockInfo);

        /// <summary>
        /// Takes two input strings, CmcType and AmpList, and no device id. CMGetOfflineCfg2 has the
        /// same inputs and adds a second out string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMGetOfflineCfg([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CmcType, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AmpList, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Result);

        /// <summary>
        /// Void and handle-free, so there is no result to check. Only a failing HRESULT, raised as
        /// a COMException, signals a problem.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CMSetEngineDLLSearchPath([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EngineDLLSearchPath);

        /// <summary>
        /// Returns an unsigned 16-bit value rather than a bool, and hands back Blocks through an
        /// out int. Freq is a double, while UseVs and UseIs are ints, not bools.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ushort CMRealtimeBegin([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()] int DevID, [System.Runtime.InteropServices.InAttribute()] double Freq, [System.Runtime.InteropServices.InAttribute()] int UseVs, [System.Runtime.InteropServices.InAttribute()] int UseIs, out int Blocks);

        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMRealtimeEnd([System.Runtime.InteropServices.InAttribute()] int hEngine);

        /// <summary>
        /// Block is a ref BSTR, so the caller's variable may be replaced on return. Channel and
        /// NumChls are ushort, range 0 to 65535; an int of 70000 cast unchecked becomes 4464.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMRealtimeWrite([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()] int ChanNo, [System.Runtime.InteropServices.InAttribute()] int BlockNo, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Block, [System.Runtime.InteropServices.InAttribute()] ushort Channel, [System.Runtime.InteropServices.InAttribute()] ushort NumChls, [System.Runtime.InteropServices.InAttribute()] bool CheckChl);

        /// <summary>
        /// Channel is a ushort here, but ChanNo in CMRealtimeWrite is an int, so the same number
        /// may need a cast between the two calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMRealtimeStatus([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()] ushort Channel, out int Status);

        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMRealtimeSetCheckChl([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()] ushort Channel);

        /// <summary>
        /// Block is ref, as in CMRealtimeWrite: it is sent to the server and the returned BSTR is
        /// copied back into the caller's variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMTransientBlock([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()] int DevID, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Block);

        /// <summary>
        /// Both Result and Result2 are out, so both are assigned when the call returns normally.
        /// After a COMException, their values should not be relied on.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CMGetOfflineCfg2([System.Runtime.InteropServices.InAttribute()] int hEngine, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CmcType, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AmpList, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Result, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Result2);

        /// <summary>
        /// Has no DispId because it comes from _ITrackClientProcess, an IUnknown-based interface,
        /// and is reached through its vtable. ulProcessId is unsigned, so a signed int process id
        /// such as Process.Id needs a cast to uint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RegisterClient([System.Runtime.InteropServices.InAttribute()] uint ulProcessId);
    }
    
    /// <summary>
    /// Being IDispatch-based, the server reaches each method by its dispatch id, 1 or 2, not by
    /// name or order. Changing a DispId stops delivery of that event.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("4C6DB69A-186A-11D5-A371-00010213925A")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _ICMEngineEvents {
        
        /// <summary>
        /// Its four parameters match _ICMEngineEvents_OnBinInpNameChangedEventHandler one for one,
        /// so the arguments reach the handlers of ServerClass.OnBinInpNameChanged unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnBinInpNameChanged(int Device, int Module, int Input, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnBinOutNameChanged(int Device, int Module, int Output, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }
    
    /// <summary>
    /// ComVisible(false) keeps the delegate out of COM type export. Name reaches the handler as a
    /// managed string converted from the BSTR.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICMEngineEvents_OnBinInpNameChangedEventHandler(int Device, int Module, int Input, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICMEngineEvents_OnBinOutNameChangedEventHandler(int Device, int Module, int Output, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    
    /// <summary>
    /// A second dispatch event interface with one method. The ComSourceInterfaces attribute on
    /// ServerClass lists only _ICMEngineEvents, so ServerClass exposes no event for this one.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("BF6DF943-B441-48D2-8903-F8EE82A7A365")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _ILogControlEvents {
        
        /// <summary>
        /// TimeStampLow and TimeStampHigh arrive as two signed 32-bit ints. To rebuild one 64-bit
        /// number from them, cast the low half through uint, as in ((long)high &lt;&lt; 32) |
        /// (uint)low; otherwise a low half with its top bit set sign-extends and overwrites the
        /// high bits.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnNewLogEntry(int LogLevel, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Origin, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string LogText, int ProcessId, int TimeStampLow, int TimeStampHigh);
    }
    
    /// <summary>
    /// Mirrors OnNewLogEntry parameter for parameter, with both strings arriving as managed strings
    /// converted from BSTRs.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ILogControlEvents_OnNewLogEntryEventHandler(int LogLevel, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Origin, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string LogText, int ProcessId, int TimeStampLow, int TimeStampHigh);
    
    /// <summary>
    /// IUnknown-based, so calls go through the vtable and late-bound dispatch clients cannot reach
    /// it; its one method has no dispatch id.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("F4CDCB00-E289-4C14-82F7-AE1574A5B9EC")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _ITrackClientProcess {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RegisterClient([System.Runtime.InteropServices.InAttribute()] uint ulProcessId);
    }

/// <summary>
/// Several names share a value: lsAll, lsFirst and lsFirstForRes equal lsAllAssociated at 0, and
/// lsUnlocked and lsLocked equal 1 and 2. Enum.ToString and Enum.GetName may return any of the
/// names that share a value, so code should compare values, not names.
/// </summary>
public enum __MIDL___MIDL_itf_CMEngAL_0000_0000_0001 {
        lsAllAssociated = 0,
        lsUnlockedAssociated = 1,
        lsLockedAssociated = 2,
        lsAllUnassociated = 3,
        lsUnlockedUnassociated = 4,
        lsLockedUnassociated = 5,
        /// <summary>
        /// The Any members take 6 to 8, so the all, unlocked and locked pattern repeats in three
        /// groups of three: 0 to 2, 3 to 5 and 6 to 8.
        /// </summary>
        lsAllAssociatedAny = 6,
        lsUnlockedAssociatedAny = 7,
        lsLockedAssociatedAny = 8,
        lsAll = 0,
        lsUnlocked = 1,
        lsLocked = 2,
        lsFirst = 0,
        /// <summary>
        /// lsLast is 8, the highest value. A loop from lsFirst to lsLast inclusive visits nine
        /// values, each once, because the aliases add no new numbers.
        /// </summary>
        lsLast = 8,
        lsFirstForRes = 0,
        /// <summary>
        /// lsLastForRes is 2, so a range check from lsFirstForRes to lsLastForRes admits only 0, 1
        /// and 2.
        /// </summary>
        lsLastForRes = 2,
    }

/// <summary>
/// amDontCare and amFirstValid share 0, so the range from amFirstValid to amLastValid spans 0 to 4.
/// </summary>
public enum __MIDL___MIDL_itf_CMEngAL_0000_0000_0002 {
        amDontCare = 0,
        amPermanent = 1,
        amTemporary = 2,
        amPermanentAfterReboot = 3,
        amTimeLimit = 4,
        /// <summary>
        /// At 5, this member lies above amLastValid at 4, so a range check from amFirstValid to
        /// amLastValid rejects it.
        /// </summary>
        amPerClientAssociationLessMode = 5,
        amFirstValid = 0,
        amLastValid = 4,
    }

/// <summary>
/// rgInvalid is 0, the default of any unset field or array element of this enum type, so an
/// uninitialised value reads as rgInvalid.
/// </summary>
public enum __MIDL___MIDL_itf_CMEngAL_0000_0000_0003 {
        rgInvalid = 0,
        rgAnaOut = 1,
        rgAuxDC = 2,
        rgMultiInp = 3,
        rgBinInp = 4,
        rgBinOut = 5,
        rgTransOut = 6,
        rgDCInp = 7,
        rgCounter = 8,
        rgGPS = 9,
        rgSeq = 10,
        rgSampleBuf = 11,
        rgMeasDSP = 12,
        rgInternalCmds = 13,
        rgJustKeepConn = 14,
        rgIrigB = 15,
        /// <summary>
        /// rgFirst starts at 1 and skips rgInvalid, so iterating from rgFirst to rgLast covers the
        /// fifteen values 1 to 15.
        /// </summary>
        rgFirst = 1,
        rgLast = 15,
    }
}
