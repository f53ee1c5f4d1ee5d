// Types that the coclasses of IMANEXT2Lib implement and that its callers use, declared nowhere else in the tree.
// IIDs and the IManBrowseCmdClass CLSID are new (UUID v5 of "urn:veltetix:interop:" + full type name); source interfaces keep the tree's.
namespace IMANEXT2Lib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using IMANEXTLib;

    /// <summary>
    /// No InterfaceType is given, so COM treats it as dual: IDispatch callers go by DispId and
    /// early-bound callers by member order, which therefore must not change.
    /// </summary>
    [ComImport, Guid("FE812EEF-2DF7-5797-B418-D13496FBC826")]
    public interface IIManFileOpenDlg
    {
        /// <summary>
        /// The parent window handle travels as a 32-bit int.
        /// </summary>
        [DispId(2)] void Show([In] int hwndParent);
    }

    /// <summary>
    /// The DispIds skip numbers, but for the vtable only declaration order counts, so a member
    /// inserted anywhere shifts the slot of every member after it.
    /// </summary>
    [ComImport, Guid("642A2A00-3DDD-5FD6-B719-9D5C8C53FAA0")]
    public interface IIManFileSaveDlg
    {
        [DispId(2)] void Show([In] int hwndParent);
        /// <summary>
        /// The value goes in as a VARIANT and the attribute is named by imProfileAttributeID,
        /// unlike the IMANEXTLib profile dialogs, which take AttributeID.
        /// </summary>
        [DispId(13)] void SetAttributeValueByID([In] IManage.imProfileAttributeID id, [In, MarshalAs(UnmanagedType.Struct)] object newVal, [In] bool flag);
        [DispId(15)] [return: MarshalAs(UnmanagedType.Struct)] object GetAttributeByID([In] IManage.imProfileAttributeID field);
        /// <summary>
        /// FileName and WindowHandle are write-only; the window handle is a 32-bit int like Show's
        /// parameter.
        /// </summary>
        [DispId(20)] string FileName { [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(21)] int WindowHandle { [param: In] set; }
        /// <summary>
        /// SaveFile returns its result as a BSTR string.
        /// </summary>
        [DispId(22)] [return: MarshalAs(UnmanagedType.BStr)] string SaveFile();
    }

    /// <summary>
    /// IIManFileSaveDlg2 and IIManFileSaveDlg3 declare no members, so they serve only as types to
    /// cast to, and each cast asks the COM object for that interface.
    /// </summary>
    [ComImport, Guid("D2AF1CC7-A740-5BC8-AC4F-CDDF6308791D")] public interface IIManFileSaveDlg2 { }

    [ComImport, Guid("73DE7239-B56E-5E72-954A-B5C47B7FBFC0")] public interface IIManFileSaveDlg3 { }

    /// <summary>
    /// IUnknown-based, so there are no DispIds: callers reach PreOnOK, PostOnOK, OnCancel and
    /// OnInitDialog by slot in this order, and a late-bound caller can't reach them at all.
    /// </summary>
    [ComImport, Guid("E859837B-2A09-542C-9EB7-C46AAF431D26"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICommandEventSink
    {
        /// <summary>
        /// pMyInterface is marshaled as an IDispatch pointer, so whatever is passed must be an
        /// object COM can expose through IDispatch.
        /// </summary>
        void PreOnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        void PostOnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// IUnknown-based with a single method that takes an IDispatch object.
    /// </summary>
    [ComImport, Guid("E00F03BF-3F9C-5B7B-A8CC-7A019229E0BE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IImportCmdExtraEventSink
    {
        void PostOnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// These _Event interfaces are hidden from COM; the ones with ComEventInterface tie .NET events
    /// to a source interface through the named provider type, while the two without it are empty
    /// markers.
    /// </summary>
    [ComVisible(false)] public interface _ICommandEvents_Event { }
    [ComVisible(false), ComEventInterface(typeof(_IDialogEvents), typeof(_IDialogEvents_EventProvider))] public interface _IDialogEvents_Event { }
    [ComVisible(false), ComEventInterface(typeof(_INewProfileDlgEvents), typeof(_INewProfileDlgEvents_EventProvider))] public interface _INewProfileDlgEvents_Event { }
    [ComVisible(false)] public interface _IPickOneDateDlgEvents_Event { }
    [ComVisible(false), ComEventInterface(typeof(_IPortableDbSelDlgEvents), typeof(_IPortableDbSelDlgEvents_EventProvider))] public interface _IPortableDbSelDlgEvents_Event { }
    [ComVisible(false), ComEventInterface(typeof(_IServerSelectionDlgEvents), typeof(_IServerSelectionDlgEvents_EventProvider))] public interface _IServerSelectionDlgEvents_Event { }

    /// <summary>
    /// Sink object for _IDialogEvents: each method calls its delegate field if one is set and
    /// otherwise returns, so an event whose handler is unset is dropped.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IDialogEvents_SinkHelper : _IDialogEvents
    {
        public _IDialogEvents_OnOKEventHandler m_OnOKDelegate;
        public _IDialogEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _IDialogEvents_OnInitDialogEventHandler m_OnInitDialogDelegate;
        public _IDialogEvents_OnChangeEventHandler m_OnChangeDelegate;
        /// <summary>
        /// Nothing in this class reads or writes m_dwCookie; it is left for the code that connects
        /// this sink.
        /// </summary>
        public int m_dwCookie;

        public void OnOK(object pMyInterface) { if (m_OnOKDelegate != null) m_OnOKDelegate(pMyInterface); }
        public void OnCancel(object pMyInterface) { if (m_OnCancelDelegate != null) m_OnCancelDelegate(pMyInterface); }
        public void OnInitDialog(object pMyInterface) { if (m_OnInitDialogDelegate != null) m_OnInitDialogDelegate(pMyInterface); }
        /// <summary>
        /// OnChange also passes on which attribute changed, as an IManage.AttributeID.
        /// </summary>
        public void OnChange(object pMyInterface, IManage.AttributeID field) { if (m_OnChangeDelegate != null) m_OnChangeDelegate(pMyInterface, field); }

        /// <summary>
        /// The internal constructor means only code in this assembly can create a sink helper.
        /// </summary>
        internal _IDialogEvents_SinkHelper() { }
    }

    /// <summary>
    /// Same forwarding scheme as the dialog sink above, with a fifth delegate for PostOnInitDialog.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _INewProfileDlgEvents_SinkHelper : _INewProfileDlgEvents
    {
        public _INewProfileDlgEvents_OnOKEventHandler m_OnOKDelegate;
        public _INewProfileDlgEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _INewProfileDlgEvents_OnInitDialogEventHandler m_OnInitDialogDelegate;
        public _INewProfileDlgEvents_OnChangeEventHandler m_OnChangeDelegate;
        public _INewProfileDlgEvents_PostOnInitDialogEventHandler m_PostOnInitDialogDelegate;
        public int m_dwCookie;

        public void OnOK(object pMyInterface) { if (m_OnOKDelegate != null) m_OnOKDelegate(pMyInterface); }
        public void OnCancel(object pMyInterface) { if (m_OnCancelDelegate != null) m_OnCancelDelegate(pMyInterface); }
        public void OnInitDialog(object pMyInterface) { if (m_OnInitDialogDelegate != null) m_OnInitDialogDelegate(pMyInterface); }
        public void OnChange(object pMyInterface, IManage.AttributeID field) { if (m_OnChangeDelegate != null) m_OnChangeDelegate(pMyInterface, field); }
        public void PostOnInitDialog(object pMyInterface) { if (m_PostOnInitDialogDelegate != null) m_PostOnInitDialogDelegate(pMyInterface); }

        internal _INewProfileDlgEvents_SinkHelper() { }
    }

    /// <summary>
    /// Only OnOK, OnCancel and OnInitDialog are forwarded here; there is no OnChange.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IPortableDbSelDlgEvents_SinkHelper : _IPortableDbSelDlgEvents
    {
        public _IPortableDbSelDlgEvents_OnOKEventHandler m_OnOKDelegate;
        public _IPortableDbSelDlgEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _IPortableDbSelDlgEvents_OnInitDialogEventHandler m_OnInitDialogDelegate;
        public int m_dwCookie;

        public void OnOK(object pMyInterface) { if (m_OnOKDelegate != null) m_OnOKDelegate(pMyInterface); }
        public void OnCancel(object pMyInterface) { if (m_OnCancelDelegate != null) m_OnCancelDelegate(pMyInterface); }
        public void OnInitDialog(object pMyInterface) { if (m_OnInitDialogDelegate != null) m_OnInitDialogDelegate(pMyInterface); }

        internal _IPortableDbSelDlgEvents_SinkHelper() { }
    }

    /// <summary>
    /// Same three-method forwarding as the portable database sink.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IServerSelectionDlgEvents_SinkHelper : _IServerSelectionDlgEvents
    {
        public _IServerSelectionDlgEvents_OnOKEventHandler m_OnOKDelegate;
        public _IServerSelectionDlgEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _IServerSelectionDlgEvents_OnInitDialogEventHandler m_OnInitDialogDelegate;
        public int m_dwCookie;

        public void OnOK(object pMyInterface) { if (m_OnOKDelegate != null) m_OnOKDelegate(pMyInterface); }
        public void OnCancel(object pMyInterface) { if (m_OnCancelDelegate != null) m_OnCancelDelegate(pMyInterface); }
        public void OnInitDialog(object pMyInterface) { if (m_OnInitDialogDelegate != null) m_OnInitDialogDelegate(pMyInterface); }

        internal _IServerSelectionDlgEvents_SinkHelper() { }
    }

    /// <summary>
    /// Each CoClass attribute lets C# write new on the interface, which creates the named class;
    /// the base list decides which interfaces a variable of that type can be used as.
    /// </summary>
    [ComImport, Guid("6B413B25-FCE2-54EC-88E5-100F34799A64"), CoClass(typeof(IManCreateShortcutsCmdClass))] public interface IManCreateShortcutsCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("6E9B1D7C-0656-5F5B-933B-0708A61B476A"), CoClass(typeof(IManDocumentSearchFolderCmdClass))] public interface IManDocumentSearchFolderCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("D0E23F87-C6C0-5AF9-B553-172AA73CC191"), CoClass(typeof(IManFileOpenCmdClass))] public interface IManFileOpenCmd : IMANEXTLib.ICommand, _ICommandEvents_Event, IMANEXTLib.ICommand2, IMANEXTLib.ICommandCPSink { }
    [ComImport, Guid("0C27DDB4-1A5A-5967-88C5-57C2DD1CBF22"), CoClass(typeof(IManFileOpenDlgClass))] public interface IManFileOpenDlg : IIManFileOpenDlg, _IDialogEvents_Event { }
    [ComImport, Guid("A67363E5-7DE1-5F54-A872-DAF9654AE02B"), CoClass(typeof(IManFileSaveCmdClass))] public interface IManFileSaveCmd : IMANEXTLib.ICommand, _ICommandEvents_Event, IMANEXTLib.ICommand2, IMANEXTLib.ICommandCPSink { }
    /// <summary>
    /// Joins the file-save members with the dialog event marker, both memberless save interfaces
    /// and both event sinks, so one object answers casts to all of them.
    /// </summary>
    [ComImport, Guid("EA95C76A-B858-5705-BD45-891614B2F85F"), CoClass(typeof(IManFileSaveDlgClass))] public interface IManFileSaveDlg : IIManFileSaveDlg, _IDialogEvents_Event, IIManFileSaveDlg2, IIManFileSaveDlg3, ICommandEventSink, IImportCmdExtraEventSink, IManDlgEventRouter { }
    [ComImport, Guid("B3B06051-19E0-562E-A3C6-3349511F8125"), CoClass(typeof(IManRefileCmdClass))] public interface IManRefileCmd : IMANEXTLib.ICommand, _ICommandEvents_Event, IMANEXTLib.ICommand2, IMANEXTLib.ICommandCPSink { }
    [ComImport, Guid("64939ACE-C42A-50C0-BB50-2F6B1BD721B2"), CoClass(typeof(IManSaveSearchCmdClass))] public interface IManSaveSearchCmd : IMANEXTLib.ICommand, _ICommandEvents_Event, IMANEXTLib.ICommand2, IMANEXTLib.ICommandCPSink { }
    /// <summary>
    /// The two OffSite command interfaces leave out ICommandCPSink, which the other commands here
    /// list.
    /// </summary>
    [ComImport, Guid("9E54DD40-32B3-5F40-B606-0F690AF27BBD"), CoClass(typeof(OffSiteCheckinCmdClass))] public interface OffSiteCheckinCmd : IMANEXTLib.ICommand, _ICommandEvents_Event, IMANEXTLib.ICommand2 { }
    [ComImport, Guid("3F34568A-DA86-51C4-910E-2E77FF0384EC"), CoClass(typeof(OffSiteDetailsCmdClass))] public interface OffSiteDetailsCmd : IMANEXTLib.ICommand, _ICommandEvents_Event, IMANEXTLib.ICommand2 { }
    /// <summary>
    /// OffSiteFileOpenDlg has the same shape as IManFileOpenDlg, and OffSiteFileSaveDlg the same as
    /// IManFileSaveDlg; they differ only in IID and coclass.
    /// </summary>
    [ComImport, Guid("15E846E8-F606-5DE6-82AF-8C14E70C2FDF"), CoClass(typeof(OffSiteFileOpenDlgClass))] public interface OffSiteFileOpenDlg : IIManFileOpenDlg, _IDialogEvents_Event { }
    [ComImport, Guid("81B29B02-8112-5FA7-A339-12CD9531BE07"), CoClass(typeof(OffSiteFileSaveDlgClass))] public interface OffSiteFileSaveDlg : IIManFileSaveDlg, _IDialogEvents_Event, IIManFileSaveDlg2, IIManFileSaveDlg3, ICommandEventSink, IImportCmdExtraEventSink, IManDlgEventRouter { }
    [ComImport, Guid("53899208-7995-5269-B154-F97CBBD2C7BF"), CoClass(typeof(IManBrowseCmdClass))] public interface IManBrowseCmd : IMANEXTLib.ICommand, _ICommandEvents_Event, IMANEXTLib.ICommand2, IMANEXTLib.ICommandCPSink { }

    /// <summary>
    /// Managed wrapper for a COM class: creating it uses its Guid as the CLSID, every extern member
    /// is forwarded by the runtime to the COM object, and ComSourceInterfaces names _ICommandEvents
    /// in a double-NUL-terminated list as its event source.
    /// </summary>
    [ComImport, Guid("59B6450B-068F-543C-BA63-DC8EC86E4A43"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IMANEXT2Lib._ICommandEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class IManBrowseCmdClass : IMANEXTLib.ICommand, IManBrowseCmd, _ICommandEvents_Event, IMANEXTLib.ICommand2, IMANEXTLib.ICommandCPSink
    {
        /// <summary>
        /// Status, Initialize, Update and Execute repeat the DispIds of IMANEXTLib.ICommand, so
        /// late-bound calls reach the same members on this class.
        /// </summary>
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        /// <summary>
        /// OnOK, OnCancel and OnInitDialog implement ICommandCPSink and carry no DispIds, since
        /// that interface is reached by slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
