/*
 * Declares dispatch-only COM event interfaces for database selection, a generic dialog, import
 * command extras, new profiles, portable database selection and server selection. A managed sink
 * implements one of these interfaces, and the COM source calls it through IDispatch::Invoke.
 * Because of this, the DispId on each method decides which method a callback reaches, not the
 * method's name or its position. Each interface carries a fixed Guid, which must equal the
 * interface identifier the source advertises for its connection point, or the sink cannot be
 * connected.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IMANEXT2Lib
{
    /// <summary>
    /// ComImport with InterfaceIsIDispatch gives the interface no custom vtable layout beyond
    /// IDispatch, so the runtime routes incoming calls by DispId alone. FDispatchable marks the
    /// type library interface as supporting IDispatch.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("6D69EB72-1C20-4A89-9D7B-8E892F116120")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IDbSelectionDlgEvents
    {
        /// <summary>
        /// DispIds 1, 2 and 3 mean OK, Cancel and InitDialog here and in every other interface
        /// below that has those callbacks. Renumbering one of them would send the source's call to
        /// a different handler.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    [Guid("FAB05274-EC51-11D2-AD20-00C04F6803D0")]

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IDialogEvents
    {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        /// <summary>
        /// The second argument, an IManage.AttributeID enumeration value, identifies which
        /// attribute field changed, so one handler can serve every field.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnChange([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);
    }

    /// <summary>
    /// Holds a single callback with DispId 1, while PostOnInitDialog in _INewProfileDlgEvents has
    /// DispId 5. Each DispId is resolved only within its own interface, so the two numbers do not
    /// conflict.
    /// </summary>
    [Guid("4C313A44-2ECF-46B2-B502-E29BA79AFF19")]

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IImportCmdExtraEvents
    {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PostOnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    [Guid("1E6A8843-54C8-11D2-A6E2-0060083A942D")]

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _INewProfileDlgEvents
    {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnChange([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);

        /// <summary>
        /// DispId 5 comes after OnChange and is a separate callback from OnInitDialog (DispId 3),
        /// so work placed in one of these handlers does not run for the other.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PostOnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    [Guid("93248A37-D756-4742-93FC-0B7595B57AAA")]

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IPortableDbSelDlgEvents
    {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    [Guid("F91BAE4C-AD5C-4010-999E-2B4F7D6F7B49")]

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IServerSelectionDlgEvents
    {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
