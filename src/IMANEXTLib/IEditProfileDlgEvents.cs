/*
 * Declares a COM dispatch interface with callbacks OnOK, OnCancel, OnInitDialog and OnChange, plus
 * one delegate per callback. The delegates repeat each callback's parameters, including the
 * IDispatch marshaling on the object argument.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IMANEXTLib
{
    /// <summary>
    /// TypeLibType(FDispatchable) records that the interface is reachable through IDispatch, which
    /// agrees with the InterfaceIsIDispatch setting above it.
    /// </summary>
    [ComImport]
    [Guid("1E6A883F-54C8-11D2-A6E2-0060083A942D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IEditProfileDlgEvents
    {
        /// <summary>
        /// MethodImplOptions.InternalCall marks these as bodiless stubs whose calls the runtime
        /// carries out, so no managed implementation belongs here.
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

        /// <summary>
        /// DispId 4 carries both the object and an AttributeID value, so a caller's Invoke must
        /// supply two arguments in this order.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnChange([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);
    }

    [ComVisible(false)]
    public delegate void _IEditProfileDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    /// <summary>
    /// A handler built on this delegate receives the same two arguments OnChange does, in the same
    /// order.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IEditProfileDlgEvents_OnChangeEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);
    [ComVisible(false)]
    public delegate void _IEditProfileDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IEditProfileDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

}
