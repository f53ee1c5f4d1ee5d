/*
 * Declares a COM dispatch interface with four callbacks, PreOnOK, PostOnOK, OnCancel and
 * OnInitDialog, each receiving one object marshaled as IDispatch. It also declares a
 * ComVisible(false) delegate that mirrors each callback's signature.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IMANEXTLib
{
    /// <summary>
    /// The Guid is the interface identity COM uses to match this declaration; altering it breaks
    /// the binding even if every member stays the same.
    /// </summary>
    [ComImport]
    [Guid("31679F04-3EBD-11D2-A6DD-0060083A942D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICommandEvents
    {
        /// <summary>
        /// PreOnOK and PostOnOK share a signature and differ only by DispId, 1 versus 2, so
        /// swapping those numbers would silently route each call to the other method.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PreOnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PostOnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// The delegates are listed alphabetically rather than by DispId; each must keep the exact
    /// parameter list of the method whose name it carries.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICommandEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ICommandEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ICommandEvents_PostOnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ICommandEvents_PreOnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

}
