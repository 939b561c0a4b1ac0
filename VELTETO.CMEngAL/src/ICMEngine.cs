/*
 * Declares the managed COM binding for an engine object. The runtime routes each call through the
 * interface to the COM server, which does all the work; nothing here holds state. A dual interface
 * can be called two ways: by vtable slot, which follows declaration order, or late-bound through
 * IDispatch by the DispId on each member. Because no member is marked PreserveSig, a failure
 * HRESULT reaches managed code as an exception, and a declared return value is the COM [out,
 * retval] parameter.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELTETO.CMEngAL {
    /// <summary>
    /// The GUID is the interface ID used in QueryInterface, so casting a COM object to this
    /// interface only succeeds if the server implements this exact ID. The flags mark the interface
    /// as dual, non-extensible and dispatchable, matching its type library description.
    /// </summary>
    [GuidAttribute("88EA9BB4-CAF0-4165-806C-72AAF1600E88")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface ICMEngine {

        /// <summary>
        /// Under the HRESULT-to-exception mapping, the int result and the Version string are both
        /// out values that the server fills in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        int Version([MarshalAs(UnmanagedType.BStr)] out string Version);

        /// <summary>
        /// Has no parameters, so any value it reports comes from server-side state left by an
        /// earlier call on the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        int GetExtError();

        /// <summary>
        /// Register and Mask are passed by value as a 16-bit and a 32-bit integer, and the text
        /// comes back as a BSTR that the marshaler turns into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetStatusText([InAttribute()] short Register, [InAttribute()] int Mask);

        /// <summary>
        /// The default of true is a C# optional argument, compiled into each caller. Omitting the
        /// argument passes true; COM clients see only the plain boolean parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        void DevScanForNew([InAttribute()] bool ErrorWhenNoDeviceFound = true);

        /// <summary>
        /// ComAliasName keeps only the type-library alias of the enum for metadata, while the value
        /// is passed as the enum's underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DevGetList(
                        [InAttribute()]
                        [ComAliasName("VELTETO.CMEngAL.ListSelectType")]
                        ListSelectType ListSelect);

        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so LockInfo can
        /// carry any value a VARIANT can hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(6)]
        void SetLicInfo([InAttribute()] int DevID, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object LockInfo);

        /// <summary>
        /// DevLock and DevUnlock take only the device ID, which is the same int identifier passed
        /// to the other device-scoped members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        void DevLock([InAttribute()] int DevID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(8)]
        void DevUnlock([InAttribute()] int DevID);

        /// <summary>
        /// ResLock and ResUnlock select a resource by device ID, group and index within that group.
        /// All three values are passed in unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(9)]
        void ResLock([InAttribute()] int DevID,
                        [InAttribute()]
                        [ComAliasName("VELTETO.CMEngAL.ResGroupType")]
                        ResGroupType ResGroup,
                        [InAttribute()] int ResIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(10)]
        void ResUnlock([InAttribute()] int DevID,
                        [InAttribute()]
                        [ComAliasName("VELTETO.CMEngAL.ResGroupType")]
                        ResGroupType ResGroup,
                        [InAttribute()] int ResIndex);

        /// <summary>
        /// ListSelect comes first, ahead of DevID, unlike the other device-scoped members, and
        /// callers must keep this positional order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ResGetList(
                        [InAttribute()]
                        [ComAliasName("VELTETO.CMEngAL.ListSelectType")]
                        ListSelectType ListSelect, [InAttribute()] int DevID,
                        [InAttribute()]
                        [ComAliasName("VELTETO.CMEngAL.ResGroupType")]
                        ResGroupType ResGroup);

        /// <summary>
        /// Command goes in as a BSTR and the server's reply comes back as a new managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Exec([InAttribute()] int DevID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Command);

        /// <summary>
        /// Samples is passed by reference as a BSTR, so the server receives a pointer to the string
        /// rather than a copy of its value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(13)]
        void OutUserApp([InAttribute()] int DevID, [InAttribute()] int UserSigNo, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] ref string Samples);

        /// <summary>
        /// GetOfflineCfg returns the result string directly, while GetOfflineCfg2 further down also
        /// hands back a second string through an out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(14)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetOfflineCfg([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string CmcType, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string AmpList);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        void LogNew([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Filename);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        void LogAppend([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Filename);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        void LogSetLevel([InAttribute()] short Level);

        /// <summary>
        /// Both values are out-only; the server writes Level as a 16-bit integer and Filename as a
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(18)]
        void LogGetInfo(out short Level, [MarshalAs(UnmanagedType.BStr)] out string Filename);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(19)]
        void LogWrite([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Text);

        /// <summary>
        /// The ushort result is the retval, and Blocks is a separate out int. Both are written by
        /// the server in a single call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(20)]
        ushort RealtimeBegin([InAttribute()] int DevID, [InAttribute()] double Freq,
                        [InAttribute()] int UseVs, [InAttribute()] int UseIs,
                        out int Blocks);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(21)]
        void RealtimeEnd();

        /// <summary>
        /// Block is a BSTR passed by reference. Channel and NumChls are unsigned 16-bit values.
        /// CheckChl is marshaled as a COM boolean (VARIANT_BOOL) by default interop rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(22)]
        void RealtimeWrite([InAttribute()] int ChanNo, [InAttribute()] int BlockNo,
                        [InAttribute()] [MarshalAs(UnmanagedType.BStr)] ref string Block,
                        [InAttribute()] ushort Channel,
                        [InAttribute()] ushort NumChls, [InAttribute()] bool CheckChl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(23)]
        void RealtimeStatus([InAttribute()] ushort Channel, out int Status);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(24)]
        void RealtimeSetCheckChl([InAttribute()] ushort Channel);

        /// <summary>
        /// The get_ and set_ prefixed members are COM property accessors exposed as plain methods,
        /// so managed callers invoke them as methods instead of properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(27)]
        short get_DeviceAddress([InAttribute()] int DevID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(28)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_IPAddress([InAttribute()] int DevID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(29)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DeviceType([InAttribute()] int DevID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(30)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SerialNumber([InAttribute()] int DevID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(31)]
        void DevAssociationRequest([InAttribute()] int DevID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(32)]
        void DevAssociationRequestCancel([InAttribute()] int DevID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(33)]
        void DevAssociateAppend([InAttribute()] int DevID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(34)]
        void DevAssociateAppendSpecific([InAttribute()] int DevID, [MarshalAs(UnmanagedType.BStr)] string MACAddress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(35)]
        void DevDisassociate([InAttribute()] int DevID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(36)]
        void DevDisassociateSpecific([InAttribute()] int DevID, [MarshalAs(UnmanagedType.BStr)] string MACAddress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(37)]
        bool get_Associated([InAttribute()] int DevID);

        /// <summary>
        /// get_FriendlyName and set_FriendlyName share DispId 38, as a property getter and setter
        /// do under IDispatch, where the invoke kind tells them apart. Each one still has its own
        /// vtable slot in declaration order.
        /// </summary>
        [DispIdAttribute(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FriendlyName([InAttribute()] int DevID);

        /// <summary>
        /// The setter takes the device ID plus the new name, so the property is indexed by DevID.
        /// </summary>
        [DispIdAttribute(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_FriendlyName([InAttribute()] int DevID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string FriendlyName);

        /// <summary>
        /// The getter and setter share DispId 39, and the value crosses as the integer behind
        /// AssociationModeType.
        /// </summary>
        [DispIdAttribute(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("VELTETO.CMEngAL.AssociationModeType")]
        AssociationModeType get_AssociationMode([InAttribute()] int DevID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(39)]
        void set_AssociationMode([InAttribute()] int DevID,
                        [InAttribute()]
                        [ComAliasName("VELTETO.CMEngAL.AssociationModeType")]
                        AssociationModeType AssociationMode);

        /// <summary>
        /// DispId 40 covers this getter and the following setter, an integer property indexed by
        /// device.
        /// </summary>
        [DispIdAttribute(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_MaxAssociationTime([InAttribute()] int DevID);

        [DispIdAttribute(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_MaxAssociationTime([InAttribute()] int DevID, [InAttribute()] int AssociationTime);

        [DispIdAttribute(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_DevAssociationCount([InAttribute()] int DevID);

        [DispIdAttribute(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DevAssociationInfo([InAttribute()] int DevID, [InAttribute()] int Index);

        /// <summary>
        /// The COM DATE value the server returns is turned into a managed DateTime by the standard
        /// OLE Automation date conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(43)]
        System.DateTime get_DevAssociationTime([InAttribute()] int DevID, [InAttribute()] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(45)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_RegDevItemIPAddress([InAttribute()] int Index);

        /// <summary>
        /// The three strings are out-only BSTRs filled by the server for the registered-device
        /// entry at Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(46)]
        void RegDevItemInfo([InAttribute()] int Index, [MarshalAs(UnmanagedType.BStr)] out string DeviceType, [MarshalAs(UnmanagedType.BStr)] out string SerialNumber, [MarshalAs(UnmanagedType.BStr)] out string FriendlyName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(47)]
        void AddRegDev([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string IPAddress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(48)]
        void RemoveRegDev([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string strIPAddress);

        /// <summary>
        /// A plain int retval; CmcType is the same string parameter that the offline-configuration
        /// and image-check members take.
        /// </summary>
        [DispIdAttribute(49)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_MinReqImgVersion([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string CmcType);

        /// <summary>
        /// Maps an address string to the integer DevID used by the device-scoped members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(50)]
        int GetDevIDbyIPAddress([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string IPAddress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(51)]
        void RemoveDevice([InAttribute()] int DevID);

        [DispIdAttribute(52)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ImgDevTypePrefix([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string CmcType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(53)]
        void TransientBlock([InAttribute()] int DevID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] ref string Block);

        /// <summary>
        /// Returns one BSTR and writes another through the out Return parameter, so a caller
        /// receives two strings from one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(54)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetOfflineCfg2([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string CmcType, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string AmpList, [MarshalAs(UnmanagedType.BStr)] out string Return);

        /// <summary>
        /// Unlike SetLicInfo, this member returns an int. LockInfo is still an in-only VARIANT
        /// here, so the declaration gives no direction for the server to hand a changed value back
        /// through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(55)]
        int GetLicInfo([InAttribute()] int DevID, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object LockInfo);

        /// <summary>
        /// Takes two strings and returns a VARIANT_BOOL, which interop converts to a managed bool.
        /// </summary>
        [DispIdAttribute(56)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_IsValidImage([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string CmcType, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string imageFilePath);

        /// <summary>
        /// Data is marshaled as a VARIANT, in the same way as LockInfo in the licensing members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(57)]
        void SetClientData([InAttribute()] int DevID, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Data);
    }
}
