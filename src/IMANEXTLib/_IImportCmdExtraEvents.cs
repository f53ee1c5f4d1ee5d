/*
 * Declares a COM dispatch interface with a single callback, PostOnInitDialog at DispId 1, which
 * receives one object marshaled as an IDispatch pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IMANEXTLib
{
    [ComImport]
    [Guid("4C313A44-2ECF-46B2-B502-E29BA79AFF19")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IImportCmdExtraEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PostOnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

}
