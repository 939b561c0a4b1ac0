/*
 * Declares the creatable COM class behind the logging interface. The runtime creates it by CLSID
 * and routes every extern member to the external object. ComSourceInterfaces lets OnNewLogEntry
 * handlers be attached through the object's connection points.
 */
namespace VELTETO.CMEngAL
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The Guid is the CLSID used for creation. The ComSourceInterfaces string is a
    /// double-NUL-terminated list that names one event interface.
    /// </summary>
    [ComImport, Guid("D72FA02C-53D3-4247-9C67-E3B1CD0AF949"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("VELTETO.CMEngAL._ILogControlEvents\0\0")]
    public class LogControlClass : ILogControl, LogControl, _ILogControlEvents_Event, _ITrackClientProcess
    {
        public virtual extern event _ILogControlEvents_OnNewLogEntryEventHandler OnNewLogEntry;

        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartLogging([In] short LogLevel);

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StopLogging();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RegisterClient([In] uint ulProcessId);
    }
}
