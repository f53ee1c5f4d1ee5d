/*
 * Declares a COM dispatch interface with three single-argument callbacks, OnOK, OnCancel and
 * OnInitDialog, and three delegates with matching parameters. Every argument is marshaled as an
 * IDispatch pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IMANEXTLib
{
    [ComImport]
    [Guid("A91E7B5F-A4C1-11D2-A6E8-0060083A942D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFolderACLDlgEvents
    {
        /// <summary>
        /// MarshalAs(UnmanagedType.IDispatch) passes the argument as an IDispatch pointer, so
        /// managed code gets a COM object it can only call late-bound unless it casts to a known
        /// interface.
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
    /// These delegates are hidden from COM and match the callbacks above one-for-one by name suffix
    /// and parameters.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFolderACLDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IFolderACLDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IFolderACLDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

}
