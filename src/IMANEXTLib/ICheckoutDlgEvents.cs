/*
 * Declares a COM dispatch interface with three callbacks, OnOK, OnCancel and OnInitDialog, each
 * taking one object marshaled as an IDispatch pointer. Alongside it sits one delegate per callback
 * with the same parameter list, so managed handlers can be built to match each callback.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IMANEXTLib
{
    /// <summary>
    /// Calls reach this interface through IDispatch by DispId, so the Guid and the DispIds must
    /// stay as COM defines them; reordering the members alone changes nothing.
    /// </summary>
    [ComImport]
    [Guid("740C51B7-4837-11D2-A6DD-0060083A942D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICheckoutDlgEvents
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
    /// ComVisible(false) keeps these delegates out of any exported COM type library, because they
    /// serve only managed code.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICheckoutDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ICheckoutDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ICheckoutDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

}
