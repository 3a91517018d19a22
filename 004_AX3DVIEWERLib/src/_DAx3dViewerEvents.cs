/*
 * Declares the dispatch interface through which the control calls back into .NET. Update and
 * Notify share one signature, and Error carries only an ErrorCode.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AX3DVIEWERLib
{
    [Guid("49839648-C210-4572-8325-10850701AAC6")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DAx3dViewerEvents
    {
        /// <summary>
        /// varParam1 and varParam2 arrive as VARIANTs boxed to object, and the interface fixes
        /// neither type. A handler must check their runtime type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1)]
        void Update([In] Update3DCBMsg lCode, [In][MarshalAs(UnmanagedType.Struct)] object varParam1, [In][MarshalAs(UnmanagedType.Struct)] object varParam2);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(2)]
        void Notify([In] Update3DCBMsg lCode, [In][MarshalAs(UnmanagedType.Struct)] object varParam1, [In][MarshalAs(UnmanagedType.Struct)] object varParam2);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        void Error([In] ErrorCode lCode);
    }
}
