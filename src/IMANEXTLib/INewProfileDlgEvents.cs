/*
 * Declares a COM dispatch interface with five callbacks, DispIds 1 to 5. OnOK, OnCancel,
 * OnInitDialog and PostOnInitDialog take one IDispatch-marshaled object, while OnChange also takes
 * an AttributeID. A delegate for each callback repeats its parameters, so managed handlers can be
 * typed against them.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IMANEXTLib
{
    /// <summary>
    /// InterfaceIsIDispatch plus FDispatchable makes every member reachable only through IDispatch
    /// by its DispId.
    /// </summary>
    [ComImport]
    [Guid("1E6A8843-54C8-11D2-A6E2-0060083A942D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _INewProfileDlgEvents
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

        /// <summary>
        /// OnChange passes an AttributeID as a second argument with default marshaling, so its
        /// delegate must keep both parameters in this order.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnChange([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);

        /// <summary>
        /// PostOnInitDialog sits at DispId 5, after the four callbacks at DispIds 1 to 4, and takes
        /// the same single argument as OnInitDialog.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PostOnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// There is one delegate for each of the five callbacks, listed alphabetically rather than by
    /// DispId.
    /// </summary>
    [ComVisible(false)]
    public delegate void _INewProfileDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _INewProfileDlgEvents_OnChangeEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);
    [ComVisible(false)]
    public delegate void _INewProfileDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _INewProfileDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    /// <summary>
    /// This delegate pairs with PostOnInitDialog, the fifth callback, and must follow any change to
    /// that method's parameters.
    /// </summary>
    [ComVisible(false)]
    public delegate void _INewProfileDlgEvents_PostOnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

}
