/*
 * Declares a COM dispatch interface with callbacks OnOK, OnCancel, OnInitDialog and OnChange,
 * where OnChange takes an object and an AttributeID and the others take only the object. One
 * delegate per callback is declared with the same parameters.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IMANEXTLib
{
    /// <summary>
    /// The Guid and DispIds define the contract, so a DispId that is edited or duplicated misroutes
    /// calls.
    /// </summary>
    [ComImport]
    [Guid("1E6A8847-54C8-11D2-A6E2-0060083A942D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _INewVersionDlgEvents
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
        /// OnChange at DispId 4 takes two arguments; its AttributeID carries no MarshalAs and uses
        /// default marshaling.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnChange([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);
    }

    [ComVisible(false)]
    public delegate void _INewVersionDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    /// <summary>
    /// This delegate's two parameters must stay in step with OnChange above.
    /// </summary>
    [ComVisible(false)]
    public delegate void _INewVersionDlgEvents_OnChangeEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);
    [ComVisible(false)]
    public delegate void _INewVersionDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _INewVersionDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

}
