/*
 * Exposes an unmanaged COM coclass to managed code. The runtime creates the unmanaged object from
 * the GUID below and routes each extern call to it, so no member here has a managed body. The
 * calls cover device scanning and listing, device and resource locking, command execution,
 * logging, realtime block transfer, and device association and registration. Most calls name a
 * device by an integer DevID. Strings cross as BSTRs and object arguments as VARIANTs, and two
 * events reach managed handlers through the source interface named in ComSourceInterfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELTETO.CMEngAL
{
	/// <summary>
	/// With ComImport and this Guid, `new CMEngineClass()` performs COM activation rather than
	/// managed construction. ClassInterfaceType.None means no class interface is generated, so
	/// callers reach members through the implemented interfaces. The ComSourceInterfaces string is
	/// a null-separated list of event interface names, ended by the trailing double null.
	/// </summary>
	[ComImport]
	[Guid("E71D8F6D-C582-4380-A9F3-7EDCB575D141")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("VELTETO.CMEngAL._ICMEngineEvents\0\0")]
	public class CMEngineClass : ICMEngine, CMEngine, _ICMEngineEvents_Event, _ITrackClientProcess
	{
		/// <summary>
		/// Adding a handler makes the runtime attach a sink to the object's connection point for
		/// the source interface. The handler then runs when the unmanaged side fires the matching
		/// callback.
		/// </summary>
		public virtual extern event _ICMEngineEvents_OnBinInpNameChangedEventHandler OnBinInpNameChanged;
		/// <summary>
		/// Bound the same way as OnBinInpNameChanged, through the same source interface.
		/// </summary>
		public virtual extern event _ICMEngineEvents_OnBinOutNameChangedEventHandler OnBinOutNameChanged;

		/// <summary>
		/// The version text comes back through the out BSTR, while the int is a separate return
		/// value.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int Version([MarshalAs(UnmanagedType.BStr)] out string Version);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetExtError();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetStatusText([In] short Register, [In] int Mask);

		/// <summary>
		/// Callers that omit the argument pass true.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DevScanForNew([In] bool ErrorWhenNoDeviceFound = true);

		/// <summary>
		/// ComAliasName records the type-library alias of the enum; the value itself crosses as the
		/// enum's underlying integer.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string DevGetList([In] [ComAliasName("VELTETO.CMEngAL.ListSelectType")] ListSelectType ListSelect);

		/// <summary>
		/// UnmanagedType.Struct marshals the object as a VARIANT, so LockInfo may hold any value a
		/// VARIANT can carry.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetLicInfo([In] int DevID, [In] [MarshalAs(UnmanagedType.Struct)] object LockInfo);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DevLock([In] int DevID);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DevUnlock([In] int DevID);

		/// <summary>
		/// A resource is addressed by the triple of device, group and index; ResUnlock takes the
		/// same triple.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResLock([In] int DevID, [In] [ComAliasName("VELTETO.CMEngAL.ResGroupType")] ResGroupType ResGroup, [In] int ResIndex);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResUnlock([In] int DevID, [In] [ComAliasName("VELTETO.CMEngAL.ResGroupType")] ResGroupType ResGroup, [In] int ResIndex);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ResGetList([In] [ComAliasName("VELTETO.CMEngAL.ListSelectType")] ListSelectType ListSelect, [In] int DevID, [In] [ComAliasName("VELTETO.CMEngAL.ResGroupType")] ResGroupType ResGroup);

		/// <summary>
		/// Both the command and the reply cross as BSTRs.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Exec([In] int DevID, [In] [MarshalAs(UnmanagedType.BStr)] string Command);

		/// <summary>
		/// Samples is declared by reference with [In], so the BSTR is marshaled into the call.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OutUserApp([In] int DevID, [In] int UserSigNo, [In] [MarshalAs(UnmanagedType.BStr)] ref string Samples);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetOfflineCfg([In] [MarshalAs(UnmanagedType.BStr)] string CmcType, [In] [MarshalAs(UnmanagedType.BStr)] string AmpList);

		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LogNew([In] [MarshalAs(UnmanagedType.BStr)] string Filename);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LogAppend([In] [MarshalAs(UnmanagedType.BStr)] string Filename);

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LogSetLevel([In] short Level);

		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LogGetInfo(out short Level, [MarshalAs(UnmanagedType.BStr)] out string Filename);

		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LogWrite([In] [MarshalAs(UnmanagedType.BStr)] string Text);

		/// <summary>
		/// This is the only realtime call that names a device; RealtimeEnd, RealtimeWrite,
		/// RealtimeStatus and RealtimeSetCheckChl take no DevID. Block count is returned through
		/// the out parameter alongside the ushort result.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ushort RealtimeBegin([In] int DevID, [In] double Freq, [In] int UseVs, [In] int UseIs, out int Blocks);

		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RealtimeEnd();

		/// <summary>
		/// The block is addressed by ChanNo and BlockNo, and the BSTR is passed by reference with
		/// [In].
		/// </summary>
		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RealtimeWrite([In] int ChanNo, [In] int BlockNo, [In] [MarshalAs(UnmanagedType.BStr)] ref string Block, [In] ushort Channel, [In] ushort NumChls, [In] bool CheckChl);

		/// <summary>
		/// Status is reported per ushort channel through the out int.
		/// </summary>
		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RealtimeStatus([In] ushort Channel, out int Status);

		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RealtimeSetCheckChl([In] ushort Channel);

		/// <summary>
		/// SpecialName get_ methods with a DevID argument are accessors of parameterized COM
		/// properties. C# cannot declare such properties outside indexers, so they appear as
		/// ordinary methods taking the device id.
		/// </summary>
		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern short get_DeviceAddress([In] int DevID);

		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_IPAddress([In] int DevID);

		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		public virtual extern string get_DeviceType([In] int DevID);

		[DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		public virtual extern string get_SerialNumber([In] int DevID);

		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DevAssociationRequest([In] int DevID);

		[DispId(32)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DevAssociationRequestCancel([In] int DevID);

		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DevAssociateAppend([In] int DevID);

		/// <summary>
		/// Same as DevAssociateAppend but with an explicit MAC address string, which has no [In]
		/// attribute.
		/// </summary>
		[DispId(34)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DevAssociateAppendSpecific([In] int DevID, [MarshalAs(UnmanagedType.BStr)] string MACAddress);

		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DevDisassociate([In] int DevID);

		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DevDisassociateSpecific([In] int DevID, [MarshalAs(UnmanagedType.BStr)] string MACAddress);

		[DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern bool get_Associated([In] int DevID);

		/// <summary>
		/// The getter and set_FriendlyName share DispId 38, as a COM property get and put do;
		/// IDispatch tells them apart by invoke kind, not by id.
		/// </summary>
		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_FriendlyName([In] int DevID);

		[SpecialName]
		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_FriendlyName([In] int DevID, [In] [MarshalAs(UnmanagedType.BStr)] string FriendlyName);

		/// <summary>
		/// Getter and setter share DispId 39, and the value crosses as the AssociationModeType
		/// enum.
		/// </summary>
		[DispId(39)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: ComAliasName("VELTETO.CMEngAL.AssociationModeType")]
		public virtual extern AssociationModeType get_AssociationMode([In] int DevID);

		[DispId(39)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_AssociationMode([In] int DevID, [In] [ComAliasName("VELTETO.CMEngAL.AssociationModeType")] AssociationModeType AssociationMode);

		/// <summary>
		/// Getter and setter share DispId 40.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(40)]
		public virtual extern int get_MaxAssociationTime([In] int DevID);

		[SpecialName]
		[DispId(40)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_MaxAssociationTime([In] int DevID, [In] int AssociationTime);

		[SpecialName]
		[DispId(41)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int get_DevAssociationCount([In] int DevID);

		/// <summary>
		/// Index selects one entry, presumably in the range given by get_DevAssociationCount for
		/// the same DevID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(42)]
		public virtual extern string get_DevAssociationInfo([In] int DevID, [In] int Index);

		/// <summary>
		/// The DateTime result is marshaled from a COM DATE value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(43)]
		[SpecialName]
		public virtual extern DateTime get_DevAssociationTime([In] int DevID, [In] int Index);

		/// <summary>
		/// Registered devices are addressed by Index here and in RegDevItemInfo, not by DevID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(45)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_RegDevItemIPAddress([In] int Index);

		/// <summary>
		/// One call returns three BSTRs for the registered item at Index, through out parameters.
		/// </summary>
		[DispId(46)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RegDevItemInfo([In] int Index, [MarshalAs(UnmanagedType.BStr)] out string DeviceType, [MarshalAs(UnmanagedType.BStr)] out string SerialNumber, [MarshalAs(UnmanagedType.BStr)] out string FriendlyName);

		/// <summary>
		/// Registration and removal are keyed by the IP address string, and GetDevIDbyIPAddress
		/// maps that string to a DevID.
		/// </summary>
		[DispId(47)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddRegDev([In] [MarshalAs(UnmanagedType.BStr)] string IPAddress);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(48)]
		public virtual extern void RemoveRegDev([In] [MarshalAs(UnmanagedType.BStr)] string strIPAddress);

		[DispId(49)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern int get_MinReqImgVersion([In] [MarshalAs(UnmanagedType.BStr)] string CmcType);

		/// <summary>
		/// The returned DevID is the integer the device-level calls above take.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		public virtual extern int GetDevIDbyIPAddress([In] [MarshalAs(UnmanagedType.BStr)] string IPAddress);

		[DispId(51)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemoveDevice([In] int DevID);

		[SpecialName]
		[DispId(52)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_ImgDevTypePrefix([In] [MarshalAs(UnmanagedType.BStr)] string CmcType);

		/// <summary>
		/// Block is a BSTR passed by reference with [In], as in RealtimeWrite.
		/// </summary>
		[DispId(53)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void TransientBlock([In] int DevID, [In] [MarshalAs(UnmanagedType.BStr)] ref string Block);

		/// <summary>
		/// Returns one BSTR as the result and a second through the out Return parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(54)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetOfflineCfg2([In] [MarshalAs(UnmanagedType.BStr)] string CmcType, [In] [MarshalAs(UnmanagedType.BStr)] string AmpList, [MarshalAs(UnmanagedType.BStr)] out string Return);

		/// <summary>
		/// Takes the same VARIANT-marshaled LockInfo shape as SetLicInfo, with an int result.
		/// </summary>
		[DispId(55)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetLicInfo([In] int DevID, [In] [MarshalAs(UnmanagedType.Struct)] object LockInfo);

		[DispId(56)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern bool get_IsValidImage([In] [MarshalAs(UnmanagedType.BStr)] string CmcType, [In] [MarshalAs(UnmanagedType.BStr)] string imageFilePath);

		/// <summary>
		/// Data is marshaled as a VARIANT, like LockInfo.
		/// </summary>
		[DispId(57)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetClientData([In] int DevID, [In] [MarshalAs(UnmanagedType.Struct)] object Data);

		/// <summary>
		/// Takes a process id as an unsigned 32-bit value and, unlike every other method here,
		/// carries no DispId attribute.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RegisterClient([In] uint ulProcessId);
	}
}
