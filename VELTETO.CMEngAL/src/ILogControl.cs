/*
 * Declares a two-method dual COM interface, implemented by the runtime-supplied external object,
 * that starts logging at a short level and stops it; LogControlClass lists it first among its
 * interfaces.
 */
namespace VELTETO.CMEngAL
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("EA88E1DA-FA5D-49EB-A80A-669A74E587EB"), ComImport]
    public interface ILogControl
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartLogging([In] short LogLevel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void StopLogging();
    }
}
