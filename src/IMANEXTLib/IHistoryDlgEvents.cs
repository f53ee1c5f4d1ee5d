/*
 * Declares a COM dispatch interface of three callbacks, OnOK at DispId 1, OnCancel at 2 and
 * OnInitDialog at 3, and one matching delegate per callback. Every parameter is a single object
 * marshaled as IDispatch.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IMANEXTLib
{
    /// <summary>
    /// Because this is a pure dispatch interface, DispIds rather than method positions decide which
    /// member an incoming call reaches.
    /// </summary>
    [ComImport]
    [Guid("8B1D59E9-4F14-11D2-A6E1-0060083A942D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IHistoryDlgEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// Keep each delegate's parameter list identical to its callback, including the MarshalAs
    /// attribute.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IHistoryDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IHistoryDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IHistoryDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

}
