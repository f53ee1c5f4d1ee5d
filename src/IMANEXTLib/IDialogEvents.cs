/*
 * Declares a COM dispatch interface whose four callbacks cover OK, Cancel, dialog initialisation
 * and a change notification. The first three take one IDispatch-marshaled object, and OnChange
 * adds an AttributeID. A delegate with a matching parameter list is declared for each callback.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IMANEXTLib
{
    /// <summary>
    /// InterfaceIsIDispatch means the interface has no vtable layout of its own, so every call is
    /// an Invoke carrying a DispId.
    /// </summary>
    [ComImport]
    [Guid("FAB05274-EC51-11D2-AD20-00C04F6803D0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IDialogEvents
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
        /// OnChange is the only callback here with a second parameter, and its AttributeID value
        /// has no MarshalAs attribute, so it crosses with the default marshaling for that type.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnChange([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);
    }

    [ComVisible(false)]
    public delegate void _IDialogEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    /// <summary>
    /// This delegate carries the extra AttributeID parameter, so it must change together with
    /// OnChange.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDialogEvents_OnChangeEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);
    [ComVisible(false)]
    public delegate void _IDialogEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IDialogEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

}
