/*
 * Declares a COM dispatch interface with callbacks OnOK, OnCancel and OnInitDialog, each receiving
 * one IDispatch-marshaled object. A ComVisible(false) delegate shaped like each callback
 * accompanies it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IMANEXTLib
{
    /// <summary>
    /// COM matches this declaration by Guid, so changing the Guid breaks that match even when every
    /// member is unchanged.
    /// </summary>
    [ComImport]
    [Guid("BC0F70C6-03E0-11D3-AD29-00C04F6803D0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ILocalAppDlgEvents
    {
        /// <summary>
        /// InternalCall stubs carry no managed body; the runtime forwards each call by its DispId.
        /// </summary>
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
    /// The delegates appear alphabetically, not by DispId.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ILocalAppDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ILocalAppDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ILocalAppDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

}
