/*
 * Declares the COM dispatch event interfaces raised by several dialogs, with a .NET delegate for
 * each event and the integer enums those dialogs use. Every interface is imported by its GUID and
 * called late-bound through IDispatch, so the runtime matches each call to a method by its DispId,
 * not by name or order. The delegates repeat each event method's parameter list and marshaling one
 * for one, giving .NET code a typed handler shape. The enums keep explicit values because they
 * cross the COM boundary as plain integers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IManage;
namespace IMANEXTLib
{
    /// <summary>
    /// FDispatchable, InterfaceIsIDispatch and ComImport together mean this interface is defined in
    /// an existing type library, not built here. Calls to it go through IDispatch::Invoke. The GUID
    /// must match the one the COM source registers, or no event reaches an implementer.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("3D534571-E6CC-11D2-A6EF-0060083A942D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _IPasswordChangeDlgEvents
    {
        /// <summary>
        /// InternalCall leaves the body to the runtime's COM interop layer. DispId 1 is the number
        /// the dialog sends through Invoke. Changing it, or swapping it with another method's,
        /// silently routes the event to the wrong handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
    /// <summary>
    /// ComVisible(false) keeps these delegates out of any type library exported from this assembly.
    /// They are .NET-side signatures only, and each has exactly the parameters and marshaling of
    /// the same-named interface method.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPasswordChangeDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IPasswordChangeDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IPasswordChangeDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    /// <summary>
    /// Beyond the OK, Cancel and InitDialog trio (DispIds 1 to 3), this interface adds five events
    /// that receive a string instead of an IDispatch object.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("7F08DE0B-C53B-11D3-AA85-00C04F6803D1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _IRegisterServerDlgEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        /// <summary>
        /// BStr marshaling turns the COM BSTR into a managed string. A null BSTR arrives as null,
        /// so handlers should check for it before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void OnAdd([MarshalAs(UnmanagedType.BStr)] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void OnDelete([MarshalAs(UnmanagedType.BStr)] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void OnLogon([MarshalAs(UnmanagedType.BStr)] string bstrServerName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void OnLogoff([MarshalAs(UnmanagedType.BStr)] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void OnProperties([MarshalAs(UnmanagedType.BStr)] string bstrName);
    }
    [ComVisible(false)]
    public delegate void _IRegisterServerDlgEvents_OnAddEventHandler([MarshalAs(UnmanagedType.BStr)] string bstrName);
    [ComVisible(false)]
    public delegate void _IRegisterServerDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IRegisterServerDlgEvents_OnDeleteEventHandler([MarshalAs(UnmanagedType.BStr)] string bstrName);
    [ComVisible(false)]
    public delegate void _IRegisterServerDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IRegisterServerDlgEvents_OnLogoffEventHandler([MarshalAs(UnmanagedType.BStr)] string bstrName);
    [ComVisible(false)]
    public delegate void _IRegisterServerDlgEvents_OnLogonEventHandler([MarshalAs(UnmanagedType.BStr)] string bstrServerName);
    [ComVisible(false)]
    public delegate void _IRegisterServerDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IRegisterServerDlgEvents_OnPropertiesEventHandler([MarshalAs(UnmanagedType.BStr)] string bstrName);
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("740C51BB-4837-11D2-A6DD-0060083A942D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _ISearchDlgEvents
    {
        /// <summary>
        /// Each dialog event interface has its own GUID, so a sink built for one dialog does not
        /// receive another dialog's events, even where DispIds 1 to 3 have the same names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        /// <summary>
        /// OnChange is the only event here with two parameters. The second is an AttributeID value
        /// from the imported namespace and is passed by value as that enum's integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void OnChange([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, AttributeID @field);
    }
    [ComVisible(false)]
    public delegate void _ISearchDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    /// <summary>
    /// The two-argument order must stay the same as OnChange above so a handler built from this
    /// delegate can forward its arguments unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISearchDlgEvents_OnChangeEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, AttributeID @field);
    [ComVisible(false)]
    public delegate void _ISearchDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ISearchDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    /// <summary>
    /// This interface follows the same three-event pattern as the password-change interface, but
    /// under a separate GUID.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("A81AC2D4-F286-11D2-AD21-00C04F6803D0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _ISecTemplateDlgEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
    [ComVisible(false)]
    public delegate void _ISecTemplateDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ISecTemplateDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ISecTemplateDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    /// <summary>
    /// This interface also uses DispIds 1 to 3 for OK, Cancel and InitDialog, the same numbering as
    /// the other three-event interfaces.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("1CB4BA3F-53EE-11D2-A6E2-0060083A942D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _ISelectionDlgEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
    [ComVisible(false)]
    public delegate void _ISelectionDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ISelectionDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ISelectionDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    /// <summary>
    /// This interface also uses DispIds 1 to 3, so its dispatch numbering matches the other dialog
    /// sinks in this file.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("C86A9756-0499-11D3-AD2A-00C04F6803D0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _ISynchronizeDlgEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
    [ComVisible(false)]
    public delegate void _ISynchronizeDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ISynchronizeDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _ISynchronizeDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    /// <summary>
    /// This is the last of the dialog event interfaces. Like the others, it is matched to its COM
    /// source only by the GUID above.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("5AECD6FB-7FE5-11D2-A6E4-0060083A942D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _IUsrGrpSecurityDlgEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
    [ComVisible(false)]
    public delegate void _IUsrGrpSecurityDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IUsrGrpSecurityDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)]
    public delegate void _IUsrGrpSecurityDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    /// <summary>
    /// The values are fixed at 0 to 3 because the integer is what crosses to COM. Renumbering would
    /// change what the COM side receives.
    /// </summary>
    public enum enumAppMode
    {
        nrDontCare = 0,
        nrOnline = 1,
        nrOffline = 2,
        nrOffSite = 3
    }
    /// <summary>
    /// These values are passed to COM as integers 0 to 3. An integer outside this range can still
    /// be cast to this type, but it matches no named value.
    /// </summary>
    public enum enumAppModeExec
    {
        nrQueryAppMode = 0,
        nrCreateOnlineAppModeWindow = 1,
        nrCreateOfflineAppModeWindow = 2,
        nrDestroyAppModeWindow = 3
    }
    /// <summary>
    /// The explicit values 0, 1 and 2 are the integers exchanged with COM, so their order here must
    /// not be changed.
    /// </summary>
    public enum enumNWConnectionStatus
    {
        imNWNotConnected = 0,
        imNWConnected = 1,
        imNWUnknown = 2
    }
    /// <summary>
    /// These values 0, 1 and 2 are sent as integers, so their numbers must stay fixed.
    /// </summary>
    public enum imSynchronizeOption
    {
        imQuickSynch = 0,
        imFullSynch = 1,
        imSynchItem = 2
    }
    /// <summary>
    /// Unlike the other enums, this one starts at -1 and skips from 3 to 9, so 4 to 8 have no
    /// names. A cast from such an integer still succeeds but produces an unnamed value.
    /// </summary>
    public enum tagSaveAsDisposition
    {
        /// <summary>
        /// A negative value is allowed here, so code that treats this enum as unsigned or as an
        /// array index will mis-handle -1.
        /// </summary>
        imCancel = -1,
        imNewVersion = 0,
        imNewDocument = 1,
        imReplaceOriginal = 2,
        imReplaceDocumentOnly = 3,
        /// <summary>
        /// 9 is assigned explicitly, with no members between it and 3, so adding a member after
        /// imReplaceDocumentOnly without an explicit value would give it 4, not 10.
        /// </summary>
        imLocal = 9
    }
}
