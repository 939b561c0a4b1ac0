/*
 * Declares a dual COM interface to an external engine object. Because the interface is ComImport
 * and every method is InternalCall with no managed body, the runtime forwards each call through
 * COM interop. Most calls take the int handle that CMGetEngineHandle returns and that
 * CMFreeEngineHandle gives back. CMVersion, CMGetErrorText, CMGetStatusText and
 * CMSetEngineDLLSearchPath take no handle, so they can be called without one. Most calls report
 * their outcome as a bool. CMGetError reads three int codes for a handle, and CMGetErrorText turns
 * an Error and ExtError pair of the same types into text.
 */
namespace VELTETO.CMEngAL
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The Guid is the interface ID used when the runtime queries the object, so it must not
    /// change. FDual with FDispatchable lets callers reach the methods both early-bound through the
    /// vtable and late-bound through IDispatch by DispId. In a ComImport interface the declaration
    /// order fixes the vtable slots, so reordering, inserting or removing members breaks
    /// early-bound calls.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport, Guid("5B3333C3-FDA0-11CE-8B06-444553540000")]
    public interface IDualCMEngine
    {
        /// <summary>
        /// DispIds run from 1 to 31 in declaration order, some written in hex (0x10 is 16, 0x1f is
        /// 31). ProcessId crosses as a VARIANT and is marked optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        int CMGetEngineHandle([In, Optional, MarshalAs(UnmanagedType.Struct)] object ProcessId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        bool CMFreeEngineHandle([In] int hEngine);
        /// <summary>
        /// Strings cross as BSTRs: the in strings are copied for the call, and the callee allocates
        /// the out Result, which the marshaller turns into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        bool CMExec([In] int hEngine, [In, MarshalAs(UnmanagedType.BStr)] string DevIDList, [In, MarshalAs(UnmanagedType.BStr)] string Command, [Out, MarshalAs(UnmanagedType.BStr)] out string Result);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void CMGetError([In] int hEngine, out int ID, out int Error, out int ExtError);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CMVersion([Out, MarshalAs(UnmanagedType.BStr)] out string Version);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        bool CMLogNew([In] int hEngine, [In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CMLogAppend([In] int hEngine, [In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        bool CMLogSetLevel([In] int hEngine, [In] short Level);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        bool CMLogGetInfo([In] int hEngine, out short Level, [MarshalAs(UnmanagedType.BStr), Out] out string Filename);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CMLogWrite([In] int hEngine, [In, MarshalAs(UnmanagedType.BStr)] string Text);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CMDevScanForNew([In] int hEngine);
        /// <summary>
        /// ListSelect is a plain int, so ListSelectType members must be cast; since several of
        /// those members share a value, the engine cannot tell which name was used.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        bool CMDevGetList([In] int hEngine, [In] int ListSelect, [Out, MarshalAs(UnmanagedType.BStr)] out string List);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        bool CMDevLock([In] int hEngine, [In, MarshalAs(UnmanagedType.BStr)] string DevIDList);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CMDevUnlock([In] int hEngine, [In, MarshalAs(UnmanagedType.BStr)] string DevIDList);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CMGetErrorText([Out, MarshalAs(UnmanagedType.BStr)] out string ErrorText, [In] int Error, [In] int ExtError);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        bool CMGetStatusText([Out, MarshalAs(UnmanagedType.BStr)] out string StatusText, [In] short Register, [In] int Mask);
        /// <summary>
        /// LockInfo crosses as a VARIANT, as in CMSetLicInfo, while DevIDList stays a BSTR as in
        /// CMDevLock.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        bool CMDevLockEx([In] int hEngine, [In, MarshalAs(UnmanagedType.BStr)] string DevIDList, [In, MarshalAs(UnmanagedType.Struct)] object LockInfo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        bool CMOutUserApp([In] int hEngine, [In] int DevID, [In] int UserSigNo, [In, MarshalAs(UnmanagedType.BStr)] ref string Samples);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CMResLock([In] int hEngine, [In] int DevID, [In] int ResGroup, [In] int ResIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        bool CMResUnlock([In] int hEngine, [In] int DevID, [In] int ResGroup, [In] int ResIndex);
        /// <summary>
        /// ResGroup is a plain int, so ResGroupType members are passed cast to int here and in
        /// CMResLock and CMResUnlock.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CMResGetList([In] int hEngine, [In] int ListSelect, [In] int DevID, [In] int ResGroup, [Out, MarshalAs(UnmanagedType.BStr)] out string List);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CMSetLicInfo([In] int hEngine, [In] int DevID, [In, MarshalAs(UnmanagedType.Struct)] object LockInfo);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CMGetOfflineCfg([In] int hEngine, [In, MarshalAs(UnmanagedType.BStr)] string CmcType, [In, MarshalAs(UnmanagedType.BStr)] string AmpList, [Out, MarshalAs(UnmanagedType.BStr)] out string Result);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CMSetEngineDLLSearchPath([In, MarshalAs(UnmanagedType.BStr)] string EngineDLLSearchPath);
        /// <summary>
        /// Unlike the other handle calls, this returns a ushort rather than a bool and hands back a
        /// count through the out Blocks.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ushort CMRealtimeBegin([In] int hEngine, [In] int DevID, [In] double Freq, [In] int UseVs, [In] int UseIs, out int Blocks);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        bool CMRealtimeEnd([In] int hEngine);
        /// <summary>
        /// Block is a BSTR passed by reference, as in CMOutUserApp and CMTransientBlock, so its
        /// data travels as a string rather than a byte array.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CMRealtimeWrite([In] int hEngine, [In] int ChanNo, [In] int BlockNo, [In, MarshalAs(UnmanagedType.BStr)] ref string Block, [In] ushort Channel, [In] ushort NumChls, [In] bool CheckChl);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CMRealtimeStatus([In] int hEngine, [In] ushort Channel, out int Status);
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CMRealtimeSetCheckChl([In] int hEngine, [In] ushort Channel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(30)]
        bool CMTransientBlock([In] int hEngine, [In] int DevID, [In, MarshalAs(UnmanagedType.BStr)] ref string Block);
        /// <summary>
        /// Takes the same inputs as CMGetOfflineCfg but adds a second out string; it has its own
        /// DispId 31 and its own slot, so both remain callable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)]
        bool CMGetOfflineCfg2([In] int hEngine, [In, MarshalAs(UnmanagedType.BStr)] string CmcType, [In, MarshalAs(UnmanagedType.BStr)] string AmpList, [Out, MarshalAs(UnmanagedType.BStr)] out string Result, [MarshalAs(UnmanagedType.BStr), Out] out string Result2);
    }
}
