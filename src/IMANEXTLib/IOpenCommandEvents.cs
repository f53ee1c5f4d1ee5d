/*
 * Declares a COM dispatch interface with four callbacks, PreOnOK, PostOnOK, OnCancel and
 * DocumentBeforeOpen, each taking one IDispatch-marshaled object. A ComVisible(false) delegate
 * mirrors each callback's signature.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IMANEXTLib
{
    /// <summary>
    /// DispIds are scoped to each interface, so DispId 4 here is DocumentBeforeOpen, while in the
    /// command events interface the same number maps to OnInitDialog.
    /// </summary>
    [ComImport]
    [Guid("C3469D75-5EBD-11D5-8145-00C04F610E2C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IOpenCommandEvents
    {
        /// <summary>
        /// PreOnOK at DispId 1 and PostOnOK at 2 have identical signatures, so only the DispId
        /// separates them.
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
        void DocumentBeforeOpen([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// The delegates follow alphabetical order; each must match the callback named in its suffix.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IOpenCommandEvents_DocumentBeforeOpenEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IOpenCommandEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IOpenCommandEvents_PostOnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IOpenCommandEvents_PreOnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

}
