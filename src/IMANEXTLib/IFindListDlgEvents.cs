/*
 * Declares a COM dispatch interface with OnOK, OnCancel and OnInitDialog at DispIds 1 to 3, each
 * taking one IDispatch-marshaled object. It also declares three ComVisible(false) delegates that
 * copy those signatures for managed handlers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IMANEXTLib
{
    /// <summary>
    /// The Guid and DispIds together form the contract, and a mismatch with the COM side makes the
    /// calls fail to bind.
    /// </summary>
    [ComImport]
    [Guid("1CB4BA3B-53EE-11D2-A6E2-0060083A942D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFindListDlgEvents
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
    /// Each delegate mirrors one callback, so adding a callback without its delegate leaves managed
    /// handlers no matching type.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFindListDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IFindListDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IFindListDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

}
