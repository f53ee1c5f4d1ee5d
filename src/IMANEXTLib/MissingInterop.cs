// Types that the coclasses of IMANEXTLib implement and that its callers use, declared nowhere else in the tree.
// IIDs and the ContextItemsClass CLSID are new (UUID v5 of "urn:veltetix:interop:" + full type name); source interfaces keep the tree's.
namespace stdole
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declares no members, so code can hold or pass an IFontDisp reference but can only call into
    /// it late-bound through IDispatch.
    /// </summary>
    [ComImport, Guid("BEF6E003-A874-101A-8BBA-00AA00300CAB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFontDisp { }
}

namespace IMANEXTLib
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual by default: Status get and set, Initialize, Update and Execute fill vtable slots in
    /// this order after IDispatch's, and the DispIds 5, 15, 16 and 17 are repeated on
    /// IManBrowseCmdClass in IMANEXT2Lib, so the two must change together.
    /// </summary>
    [ComImport, Guid("7AE01218-DEBD-5B9B-82DE-62D6E75154F9")]
    public interface ICommand
    {
        /// <summary>
        /// Status is typed int, so comparing it with an imCommandStatus value needs a cast.
        /// </summary>
        [DispId(5)] int Status { get; set; }
        /// <summary>
        /// Initialize takes the ContextItems coclass interface, the name-to-VARIANT collection
        /// declared below, marshaled as a plain interface pointer.
        /// </summary>
        [DispId(15)] void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        [DispId(16)] void Update();
        /// <summary>
        /// Execute holds the last slot; a member added to ICommand must go after it, and
        /// IManBrowseCmdClass would need the same member with the same DispId.
        /// </summary>
        [DispId(17)] void Execute();
    }

    /// <summary>
    /// No members: ICommand2 exists only as a type, so casting a command to it is a QueryInterface
    /// that either succeeds or throws InvalidCastException.
    /// </summary>
    [ComImport, Guid("8530609D-4B19-56A3-B4DB-EBF5C3E216AB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)] public interface ICommand2 { }

    /// <summary>
    /// IUnknown-based, so callers reach OnOK, OnCancel and OnInitDialog purely by slot; reordering
    /// them breaks every implementer and caller, and late-bound callers can't reach them at all.
    /// </summary>
    [ComImport, Guid("4BC921B9-E1CA-520F-929F-12B037E82910"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICommandCPSink
    {
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// Its first three slots repeat ICommandCPSink's in the same order; each of the six later
    /// callbacks receives one name as a BSTR.
    /// </summary>
    [ComImport, Guid("15033DC6-F177-56ED-BE0D-9346F890FBCC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRegisterServerDlgCPSink
    {
        void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        void OnAdd([MarshalAs(UnmanagedType.BStr)] string bstrName);
        void OnDelete([MarshalAs(UnmanagedType.BStr)] string bstrName);
        void OnLogon([MarshalAs(UnmanagedType.BStr)] string bstrServerName);
        void OnLogoff([MarshalAs(UnmanagedType.BStr)] string bstrName);
        void OnProperties([MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// OnBeforeLogoff holds the last slot, so any new callback must be appended after it to
        /// keep the existing ones where callers expect them.
        /// </summary>
        void OnBeforeLogoff([MarshalAs(UnmanagedType.BStr)] string bstrName);
    }

    /// <summary>
    /// DefaultMember("Item") together with DispId 0 makes Item the default member for late-bound
    /// callers; C# still calls Item by name.
    /// </summary>
    [ComImport, Guid("69361D3E-75A6-57A0-961E-4EDCB8FF609C"), DefaultMember("Item")]
    public interface ICommands
    {
        [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] ICommand Item([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// AddBefore is passed as a BSTR name along with the command.
        /// </summary>
        [DispId(2)] void Add([In, MarshalAs(UnmanagedType.Interface)] ICommand Command, [In, MarshalAs(UnmanagedType.BStr)] string AddBefore);
        [DispId(3)] void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// DispId -4 marks the enumerator member for COM; the custom marshaler, named by an
        /// assembly-qualified string that must load at run time, turns the returned IEnumVARIANT
        /// into the IEnumerator that foreach on Commands uses.
        /// </summary>
        [DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    [ComImport, Guid("4CBB07F8-12DE-5199-B53A-8B687D77FA4A")]
    public interface ICommandMgr
    {
        /// <summary>
        /// Source is typed object and marshaled as a VARIANT, so a string, a number or a COM object
        /// all fit the declaration.
        /// </summary>
        [DispId(3)] void Load([In, MarshalAs(UnmanagedType.Struct)] object Source);
        [DispId(4)] void Update();
    }

    /// <summary>
    /// A name-keyed bag whose values go in and out as VARIANTs, so boxed .NET values follow the
    /// standard VARIANT conversions; Item is the default member, as on ICommands.
    /// </summary>
    [ComImport, Guid("6C973DBB-5A38-58A6-BEF2-5C237950DA31"), DefaultMember("Item")]
    public interface IContextItems
    {
        [DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] object Item([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Add and Remove name the entry by a BSTR key.
        /// </summary>
        [DispId(2)] void Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Value);
        [DispId(3)] void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// With the CoClass attribute, new ContextItems() creates a ContextItemsClass, and IEnumerable
    /// lets foreach walk the result.
    /// </summary>
    [ComImport, Guid("443EF874-AF08-533F-A2BD-7672D6D7DCF2"), CoClass(typeof(ContextItemsClass))] public interface ContextItems : IContextItems, IEnumerable { }

    /// <summary>
    /// Managed wrapper for a COM class: its Guid is the CLSID used on creation, and each virtual
    /// extern member has no managed body, so the runtime forwards every call to the COM object
    /// using the same DispIds as IContextItems.
    /// </summary>
    [ComImport, Guid("2E0348FB-7A38-54D2-8577-1036CBE9860A"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Item")]
    public class ContextItemsClass : IContextItems, ContextItems, IEnumerable
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Value);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// GetEnumerator carries the enumerator DispId -4 and backs the IEnumerable this class
        /// declares.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The single-method dialogs from here down to ILoginDlg each put Show at DispId 1 and take the
    /// parent window handle as a 32-bit int; all are dual by default.
    /// </summary>
    [ComImport, Guid("FEFD4964-A7ED-55AB-B526-E48773EE27E2")]
    public interface ICheckoutDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
    }

    [ComImport, Guid("147DC27C-FE88-5AA1-8056-958A45348686")]
    public interface IExportDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
    }

    [ComImport, Guid("0FB050D2-631F-5594-9BC9-BB06246EA9D6")]
    public interface IFolderACLDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
    }

    [ComImport, Guid("0A468DE0-E76C-5769-B62F-D198C74990CA")]
    public interface IHistoryDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
    }

    [ComImport, Guid("CE35BCEA-013B-5840-B75B-7E8AFAC0796E")]
    public interface IPasswordChangeDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
    }

    [ComImport, Guid("D4DD4223-F196-5AA0-9601-F8DB0372140B")]
    public interface IRegisterServerDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
    }

    [ComImport, Guid("90034D09-5C6C-5C85-9FC7-14063CD56053")]
    public interface ISecTemplateDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
    }

    [ComImport, Guid("92563482-E0E2-58A2-B81F-8E93826FC42E")]
    public interface ISelectionDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
    }

    [ComImport, Guid("1B2947D5-2ADC-53F3-B05B-1F6A453E4991")]
    public interface ISynchronizeDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
    }

    [ComImport, Guid("C3426EC7-CF3F-5FC9-8439-5D1AE3C974F4")]
    public interface ILoginDlg
    {
        [DispId(1)] void Show([In] int ParentWnd);
    }

    /// <summary>
    /// The four write-only properties take VARIANTs, so arrays travel inside them as SAFEARRAYs;
    /// with no getters, nothing set here can be read back through this interface.
    /// </summary>
    [ComImport, Guid("48BD1AD2-8D49-5FE8-801A-AF7E84D1AA24")]
    public interface IUsrGrpSecurityDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
        /// <summary>
        /// DispIds 2 to 5 run user names, user rights, group names, group rights.
        /// </summary>
        [DispId(2)] object UserNameArray { [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(3)] object UserAccessRightsArray { [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(4)] object GroupNameArray { [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(5)] object GroupAccessRightsArray { [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }

    /// <summary>
    /// GetAttributeByID returns a VARIANT and GetAttributeTextByID a BSTR for the same AttributeID;
    /// the DispIds 5, 8 and 11 differ from INewProfileDlg's 5, 6 and 14, so declarations can't be
    /// copied between the profile dialogs.
    /// </summary>
    [ComImport, Guid("7EE51B00-382A-5B33-ABFE-96FAC6F019A3")]
    public interface IEditProfileDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
        /// <summary>
        /// AttributeNumber and the field parameters are all IManage.AttributeID, marshaled as the
        /// enum's integer value.
        /// </summary>
        [DispId(5)] [return: MarshalAs(UnmanagedType.Struct)] object GetAttributeByID([In] IManage.AttributeID AttributeNumber);
        /// <summary>
        /// The new value is marshaled as a VARIANT alongside a bool flag.
        /// </summary>
        [DispId(8)] void SetAttributeValueByID([In] IManage.AttributeID field, [In, MarshalAs(UnmanagedType.Struct)] object newVal, [In] bool flag);
        /// <summary>
        /// GetAttributeTextByID returns the attribute as a BSTR string, while GetAttributeByID
        /// keeps it as a VARIANT of whatever type the object returns.
        /// </summary>
        [DispId(11)] [return: MarshalAs(UnmanagedType.BStr)] string GetAttributeTextByID([In] IManage.AttributeID field);
    }

    /// <summary>
    /// Same four-member shape as IEditProfileDlg, with its own DispIds 1, 5, 6 and 14.
    /// </summary>
    [ComImport, Guid("DD14389E-36C9-5AA9-932E-FE5929635576")]
    public interface INewProfileDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
        [DispId(5)] [return: MarshalAs(UnmanagedType.Struct)] object GetAttributeByID([In] IManage.AttributeID field);
        [DispId(6)] void SetAttributeValueByID([In] IManage.AttributeID field, [In, MarshalAs(UnmanagedType.Struct)] object newVal, [In] bool flag);
        [DispId(14)] [return: MarshalAs(UnmanagedType.BStr)] string GetAttributeTextByID([In] IManage.AttributeID field);
    }

    /// <summary>
    /// DispIds 1, 5, 6 and 11: the setter's number matches INewProfileDlg and the text getter's
    /// matches IEditProfileDlg.
    /// </summary>
    [ComImport, Guid("076C8097-0A9A-5213-AFE6-D7F435AC707B")]
    public interface INewVersionDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
        [DispId(5)] [return: MarshalAs(UnmanagedType.Struct)] object GetAttributeByID([In] IManage.AttributeID field);
        [DispId(6)] void SetAttributeValueByID([In] IManage.AttributeID field, [In, MarshalAs(UnmanagedType.Struct)] object newVal, [In] bool flag);
        [DispId(11)] [return: MarshalAs(UnmanagedType.BStr)] string GetAttributeTextByID([In] IManage.AttributeID field);
    }

    /// <summary>
    /// AddSearchString and DeleteSearchString address entries by an int index, and FindNext takes a
    /// window handle as an int, like Show.
    /// </summary>
    [ComImport, Guid("5EDF6C79-B571-579C-8293-7366BF723BE0")]
    public interface IFindListDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
        [DispId(6)] void AddSearchString([In, MarshalAs(UnmanagedType.BStr)] string bstrSearchString, [In] int index);
        [DispId(7)] void DeleteSearchString([In] int index);
        [DispId(9)] void FindNext([In] int hWnd);
    }

    /// <summary>
    /// GetOCXCounts returns a 16-bit short; GetOCXByName takes the name as a BSTR by reference and
    /// returns an IDispatch object.
    /// </summary>
    [ComImport, Guid("69DA5A6D-496D-500B-A1BB-77B03C193C3C")]
    public interface ISearchDlg
    {
        [DispId(1)] void Show([In] int ParentWindow);
        [DispId(2)] short GetOCXCounts();
        /// <summary>
        /// Because the name is passed by ref, the caller must supply a string variable, not a
        /// literal.
        /// </summary>
        [DispId(3)] [return: MarshalAs(UnmanagedType.IDispatch)] object GetOCXByName([In, MarshalAs(UnmanagedType.BStr)] ref string pstr);
        /// <summary>
        /// Attribute get and set use AttributeID at DispIds 12 and 13, and ClearAll sits at 15.
        /// </summary>
        [DispId(12)] [return: MarshalAs(UnmanagedType.Struct)] object GetAttributeByID([In] IManage.AttributeID AttributeNumber);
        [DispId(13)] void SetAttributeValueByID([In] IManage.AttributeID field, [In, MarshalAs(UnmanagedType.Struct)] object newVal, [In] bool flag);
        [DispId(15)] void ClearAll();
    }

    /// <summary>
    /// Names attributes by imProfileAttributeID rather than ISearchDlg's AttributeID; SearchDlg
    /// lists this interface, so a cast from a SearchDlg reaches these members.
    /// </summary>
    [ComImport, Guid("1C4B072C-B680-5D72-840D-A4B19382EEF3")]
    public interface ISearchDlgExtra
    {
        [DispId(18)] void SetAttributeValueByIDEx([In] IManage.imProfileAttributeID id, [In, MarshalAs(UnmanagedType.Struct)] object newVal, [In] bool flag);
        /// <summary>
        /// Full-text options are set per imFullTextSearchLocation with a VARIANT value and a bool
        /// flag.
        /// </summary>
        [DispId(19)] void SetFullTextOptionsByID([In] IManage.imFullTextSearchLocation id, [In, MarshalAs(UnmanagedType.Struct)] object newVal, [In] bool flag);
    }

    /// <summary>
    /// Gets and sets profile attributes by imProfileAttributeID at DispIds 1 and 2, with the value
    /// a VARIANT both ways.
    /// </summary>
    [ComImport, Guid("CC72E992-1B6D-55D5-98C9-90574B1D204D")]
    public interface IFakeCallingObj
    {
        [DispId(1)] [return: MarshalAs(UnmanagedType.Struct)] object GetAttributeByID([In] IManage.imProfileAttributeID id);
        [DispId(2)] void SetAttributeValueByID([In] IManage.imProfileAttributeID id, [In, MarshalAs(UnmanagedType.Struct)] object newVal, [In] bool flag);
    }

    [ComImport, Guid("5E103C55-BFE9-5779-A731-75859DA0B10D")]
    public interface IMessageDlg
    {
        /// <summary>
        /// Show sits at DispId 11 and returns a MessageDlgButton value.
        /// </summary>
        [DispId(11)] MessageDlgButton Show([In] int ParentWnd);
    }

    /// <summary>
    /// IUnknown-based, with the indexed option written as explicit set_ and get_ methods, so
    /// set_OptionChecked takes the earlier slot and swapping the two changes the layout.
    /// </summary>
    [ComImport, Guid("5DD74FD4-87DC-5624-A555-556BD112B3CE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMessageDlg2
    {
        void set_OptionChecked([In] int index, [In] bool pVal);
        /// <summary>
        /// Both take the option's int index; get_OptionChecked returns the bool.
        /// </summary>
        bool get_OptionChecked([In] int index);
    }

    /// <summary>
    /// set_Clip and get_Clip share DispId 2 as the put and get of one VARIANT value, the setter
    /// taking it by ref; in the vtable the setter comes first.
    /// </summary>
    [ComImport, Guid("145A9F1A-D4FB-5306-A2F5-26D8E008EC8A")]
    public interface IProgressDlg
    {
        [DispId(2)] void set_Clip([In, MarshalAs(UnmanagedType.Struct)] ref object retval);
        [DispId(2)] [return: MarshalAs(UnmanagedType.Struct)] object get_Clip();
        /// <summary>
        /// Create and Show take ints, a parent window handle and a value named Delay; Hide, Pause
        /// and Continue take nothing.
        /// </summary>
        [DispId(8)] void Create([In] int ParentWnd);
        [DispId(9)] void Destroy();
        [DispId(10)] void Show([In] int Delay);
        [DispId(11)] void Hide();
        [DispId(12)] void Pause();
        /// <summary>
        /// Continue is the last member, at DispId 13.
        /// </summary>
        [DispId(13)] void Continue();
    }

    /// <summary>
    /// Repeats IProgressDlg's eight members with the same DispIds instead of deriving from it, then
    /// adds four more, so the two dialog interfaces share no interface type.
    /// </summary>
    [ComImport, Guid("A45AE1C2-7EA6-51CD-A72F-E0A25034E793")]
    public interface IOfflineProgressDlg
    {
        [DispId(2)] void set_Clip([In, MarshalAs(UnmanagedType.Struct)] ref object retval);
        /// <summary>
        /// get_Clip returns the value that set_Clip takes by ref, both at DispId 2 as in
        /// IProgressDlg.
        /// </summary>
        [DispId(2)] [return: MarshalAs(UnmanagedType.Struct)] object get_Clip();
        [DispId(8)] void Create([In] int ParentWnd);
        [DispId(9)] void Destroy();
        [DispId(10)] void Show([In] int Delay);
        [DispId(11)] void Hide();
        [DispId(12)] void Pause();
        [DispId(13)] void Continue();
        [DispId(15)] void ResetProgressBar();
        /// <summary>
        /// The two mode methods take plain ints.
        /// </summary>
        [DispId(16)] void ResetLastMode([In] int Mode);
        [DispId(17)] void SetCurrentMode([In] int Mode);
        /// <summary>
        /// AppendDetailMessage takes a BSTR at DispId 22, the highest in this interface; DispIds 14
        /// and 18 to 21 are not declared here.
        /// </summary>
        [DispId(22)] void AppendDetailMessage([In, MarshalAs(UnmanagedType.BStr)] string Message);
    }

    /// <summary>
    /// Works with IManage database and document objects passed as interface pointers.
    /// </summary>
    [ComImport, Guid("F1210497-A9FD-52DE-903C-56B8F017D90C")]
    public interface IPortableUpdate
    {
        /// <summary>
        /// WriteCaptions and WriteForms each take an INRTDatabase and return nothing.
        /// </summary>
        [DispId(1)] void WriteCaptions([In, MarshalAs(UnmanagedType.Interface)] IManage.INRTDatabase db);
        [DispId(2)] void WriteForms([In, MarshalAs(UnmanagedType.Interface)] IManage.INRTDatabase db);
        /// <summary>
        /// GetDocumentFromPath returns an IManage.NRTDocument interface for a path given as a BSTR.
        /// </summary>
        [DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] IManage.NRTDocument GetDocumentFromPath([In, MarshalAs(UnmanagedType.BStr)] string docPath);
        /// <summary>
        /// Returns a VARIANT and also sets the out bool docExists, so callers get two results from
        /// one call.
        /// </summary>
        [DispId(4)] [return: MarshalAs(UnmanagedType.Struct)] object GetDocAttributeFromPath([In, MarshalAs(UnmanagedType.BStr)] string docPath, [In] IManage.AttributeID attrID, out bool docExists);
        [DispId(5)] void MoveToEcho([In, MarshalAs(UnmanagedType.Interface)] IManage.NRTDocument doc);
        /// <summary>
        /// CreateLocalDocument and UpdateDocumentProfile each take a document plus a bool named
        /// bEcho.
        /// </summary>
        [DispId(6)] void CreateLocalDocument([In, MarshalAs(UnmanagedType.Interface)] IManage.NRTDocument pDoc, [In] bool bEcho);
        /// <summary>
        /// AreDocumentsCheckedout returns a bool for the given INRTDatabase.
        /// </summary>
        [DispId(7)] bool AreDocumentsCheckedout([In, MarshalAs(UnmanagedType.Interface)] IManage.INRTDatabase pDatabase);
        [DispId(8)] void UpdateDocumentProfile([In, MarshalAs(UnmanagedType.Interface)] IManage.NRTDocument pDoc, [In] bool bEcho);
    }

    /// <summary>
    /// These memberless interfaces, down through IRegisterServerDlg3, serve only as types in the
    /// coclass interfaces below; casting to one asks the object for its IID and exposes nothing
    /// callable.
    /// </summary>
    [ComImport, Guid("5D58DE82-82DC-5712-886A-B3A5DE9AAA7C")] public interface INRTHelp { }

    [ComImport, Guid("89880183-A2BD-5000-B8E1-F8438FF9A230")] public interface IEditProfileExtra { }

    [ComImport, Guid("A87A6B5E-A3C2-5D20-837F-9A6F800C5E1F")] public interface INewProfileExtra { }

    [ComImport, Guid("523F6188-302D-5AC7-BC66-0A176199DF88")] public interface ICheckinDlgSaveAsFormat { }

    [ComImport, Guid("C10C92EC-BEA6-5D85-936B-AAE206AADB18")] public interface IFolderACLObject { }

    [ComImport, Guid("43FA1F0F-885B-51B1-9BAE-6E9A06852D9F")] public interface IFakeCallingObjHwnd { }

    [ComImport, Guid("7342FCA7-FBE0-5AA9-BD7C-87FBBCA86F2E")] public interface ISelectionDlg2 { }

    [ComImport, Guid("B632F7A3-F3E4-57E3-B204-B25739956E66")] public interface IRegisterServerDlg2 { }

    [ComImport, Guid("4B717A7F-24F6-5CD0-9A73-E155BCCDCA4C")] public interface IRegisterServerDlg3 { }

    /// <summary>
    /// Hidden from COM, so COM clients never see these; most are empty markers with no events, and
    /// only the open-command and register-server ones carry ComEventInterface.
    /// </summary>
    [ComVisible(false)] public interface _ICheckedoutInfoDlgEvents_Event { }
    [ComVisible(false)] public interface _ICheckinDlgEvents_Event { }
    [ComVisible(false)] public interface _ICheckoutDlgEvents_Event { }
    /// <summary>
    /// This _ICommandEvents_Event is an empty marker, so the many command interfaces that inherit
    /// it gain no .NET events from it.
    /// </summary>
    [ComVisible(false)] public interface _ICommandEvents_Event { }
    [ComVisible(false)] public interface _IDialogEvents_Event { }
    [ComVisible(false)] public interface _IEditProfileDlgEvents_Event { }
    [ComVisible(false)] public interface _IFindListDlgEvents_Event { }
    [ComVisible(false)] public interface _IFolderACLDlgEvents_Event { }
    [ComVisible(false)] public interface _IHistoryDlgEvents_Event { }
    [ComVisible(false)] public interface _ILoginDlgEvents_Event { }
    [ComVisible(false)] public interface _INewProfileDlgEvents_Event { }
    [ComVisible(false)] public interface _INewVersionDlgEvents_Event { }
    /// <summary>
    /// Links the open-command event interface to _IOpenCommandEvents and its provider; OpenCmd
    /// below inherits it.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_IOpenCommandEvents), typeof(_IOpenCommandEvents_EventProvider))] public interface _IOpenCommandEvents_Event { }
    [ComVisible(false)] public interface _IPasswordChangeDlgEvents_Event { }
    /// <summary>
    /// Same link for the register-server events; RegisterServerCmd is the coclass interface that
    /// inherits it.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_IRegisterServerDlgEvents), typeof(_IRegisterServerDlgEvents_EventProvider))] public interface _IRegisterServerDlgEvents_Event { }
    [ComVisible(false)] public interface _ISearchDlgEvents_Event { }
    [ComVisible(false)] public interface _ISecTemplateDlgEvents_Event { }
    [ComVisible(false)] public interface _ISelectionDlgEvents_Event { }
    [ComVisible(false)] public interface _ISynchronizeDlgEvents_Event { }
    [ComVisible(false)] public interface _IUsrGrpSecurityDlgEvents_Event { }

    /// <summary>
    /// Sink for open-command events: each method calls its delegate if set and otherwise returns,
    /// so an unset delegate drops that event; there is no class interface, and only this assembly
    /// creates instances.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IOpenCommandEvents_SinkHelper : _IOpenCommandEvents
    {
        public _IOpenCommandEvents_PreOnOKEventHandler m_PreOnOKDelegate;
        public _IOpenCommandEvents_PostOnOKEventHandler m_PostOnOKDelegate;
        public _IOpenCommandEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _IOpenCommandEvents_DocumentBeforeOpenEventHandler m_DocumentBeforeOpenDelegate;
        /// <summary>
        /// m_dwCookie is not touched by any member here; it is storage for whoever connects the
        /// sink.
        /// </summary>
        public int m_dwCookie;

        public void PreOnOK(object pMyInterface) { if (m_PreOnOKDelegate != null) m_PreOnOKDelegate(pMyInterface); }
        public void PostOnOK(object pMyInterface) { if (m_PostOnOKDelegate != null) m_PostOnOKDelegate(pMyInterface); }
        public void OnCancel(object pMyInterface) { if (m_OnCancelDelegate != null) m_OnCancelDelegate(pMyInterface); }
        public void DocumentBeforeOpen(object pMyInterface) { if (m_DocumentBeforeOpenDelegate != null) m_DocumentBeforeOpenDelegate(pMyInterface); }

        internal _IOpenCommandEvents_SinkHelper() { }
    }

    /// <summary>
    /// Eight forwarding methods, three passing the object COM sends and five passing a single name
    /// string, each skipped when its delegate field is null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IRegisterServerDlgEvents_SinkHelper : _IRegisterServerDlgEvents
    {
        public _IRegisterServerDlgEvents_OnOKEventHandler m_OnOKDelegate;
        public _IRegisterServerDlgEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _IRegisterServerDlgEvents_OnInitDialogEventHandler m_OnInitDialogDelegate;
        /// <summary>
        /// One delegate field per forwarded method, each typed by its own handler delegate.
        /// </summary>
        public _IRegisterServerDlgEvents_OnAddEventHandler m_OnAddDelegate;
        public _IRegisterServerDlgEvents_OnDeleteEventHandler m_OnDeleteDelegate;
        public _IRegisterServerDlgEvents_OnLogonEventHandler m_OnLogonDelegate;
        public _IRegisterServerDlgEvents_OnLogoffEventHandler m_OnLogoffDelegate;
        public _IRegisterServerDlgEvents_OnPropertiesEventHandler m_OnPropertiesDelegate;
        public int m_dwCookie;

        public void OnOK(object pMyInterface) { if (m_OnOKDelegate != null) m_OnOKDelegate(pMyInterface); }
        public void OnCancel(object pMyInterface) { if (m_OnCancelDelegate != null) m_OnCancelDelegate(pMyInterface); }
        public void OnInitDialog(object pMyInterface) { if (m_OnInitDialogDelegate != null) m_OnInitDialogDelegate(pMyInterface); }
        /// <summary>
        /// The name strings are handed to the delegates unchanged.
        /// </summary>
        public void OnAdd(string bstrName) { if (m_OnAddDelegate != null) m_OnAddDelegate(bstrName); }
        public void OnDelete(string bstrName) { if (m_OnDeleteDelegate != null) m_OnDeleteDelegate(bstrName); }
        public void OnLogon(string bstrServerName) { if (m_OnLogonDelegate != null) m_OnLogonDelegate(bstrServerName); }
        public void OnLogoff(string bstrName) { if (m_OnLogoffDelegate != null) m_OnLogoffDelegate(bstrName); }
        public void OnProperties(string bstrName) { if (m_OnPropertiesDelegate != null) m_OnPropertiesDelegate(bstrName); }

        internal _IRegisterServerDlgEvents_SinkHelper() { }
    }

    /// <summary>
    /// Each line pairs an interface with its coclass through CoClass, so new
    /// AddEmailToContactsCmd() and the rest create their classes; most commands share the shape
    /// ICommand, command events, ICommand2 and ICommandCPSink.
    /// </summary>
    [ComImport, Guid("D939222D-631E-5DF1-99E5-404D947A83C3"), CoClass(typeof(AddEmailToContactsCmdClass))] public interface AddEmailToContactsCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("6735AC33-8AD4-547B-8558-E46561062B37"), CoClass(typeof(AddToFolderCmdClass))] public interface AddToFolderCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("E455CD6D-3D95-5C74-B76B-0A849C4CD27E"), CoClass(typeof(AppLookupCmdClass))] public interface AppLookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    /// <summary>
    /// AppModeCmd, like Command, CommentsCmd, LogoffCmd, O2KModeCmd and RSDMSCmd, inherits only
    /// ICommand and ICommand2, so it offers neither an event interface nor ICommandCPSink.
    /// </summary>
    [ComImport, Guid("8943A774-9D1F-588F-9B34-5B31B3A3742B"), CoClass(typeof(AppModeCmdClass))] public interface AppModeCmd : ICommand, ICommand2 { }
    [ComImport, Guid("9F0AEDAE-D47A-5DE6-AB76-6C1C5391DE80"), CoClass(typeof(AttachDocCmdClass))] public interface AttachDocCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("D448FBEA-8B94-5B78-8A29-B17B1BFF3971"), CoClass(typeof(AuthorLookupCmdClass))] public interface AuthorLookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("681FAB29-1DFA-557C-A723-E7304548E621"), CoClass(typeof(BrowseFoldersCmdClass))] public interface BrowseFoldersCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    /// <summary>
    /// Cancelable is the one coclass interface here built on ICancelable alone.
    /// </summary>
    [ComImport, Guid("3BE51DB8-A63E-53BF-9A66-74F2A620084D"), CoClass(typeof(CancelableClass))] public interface Cancelable : ICancelable { }
    [ComImport, Guid("ADD75C6F-61C9-5F97-B62B-3DB5D9C117CC"), CoClass(typeof(CheckedoutInfoCmdClass))] public interface CheckedoutInfoCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    /// <summary>
    /// The dialog coclass interfaces combine their dialog interface, its _Event marker and
    /// INRTHelp, some adding an extra interface such as ICheckinDlgSaveAsFormat.
    /// </summary>
    [ComImport, Guid("69FC8601-795A-5D33-A83E-2310AED27F4B"), CoClass(typeof(CheckedoutInfoDlgClass))] public interface CheckedoutInfoDlg : ICheckedoutInfoDlg, _ICheckedoutInfoDlgEvents_Event, INRTHelp { }
    [ComImport, Guid("34FED603-B2FA-5B68-AC44-611D36575C52"), CoClass(typeof(CheckinCmdClass))] public interface CheckinCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("2449B572-C611-5E93-B694-A64A2E4DC529"), CoClass(typeof(CheckinDlgClass))] public interface CheckinDlg : ICheckinDlg, _ICheckinDlgEvents_Event, INRTHelp, ICheckinDlgSaveAsFormat { }
    [ComImport, Guid("D115A258-EACA-5056-BF36-9DAEAC066F68"), CoClass(typeof(CheckinPortableCmdClass))] public interface CheckinPortableCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("ECD2C894-315C-5AD7-9000-78179FAE8502"), CoClass(typeof(CheckoutCmdClass))] public interface CheckoutCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("BBD18BEE-D79D-5964-B03B-B12D4D1E59F8"), CoClass(typeof(CheckoutDlgClass))] public interface CheckoutDlg : ICheckoutDlg, _ICheckoutDlgEvents_Event, INRTHelp { }
    [ComImport, Guid("3F105C04-DEC2-508C-AE87-E72DB4E9CAA1"), CoClass(typeof(ClassLookupCmdClass))] public interface ClassLookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    /// <summary>
    /// Commands adds IEnumerable to ICommands, so foreach over it uses the DispId -4 enumerator.
    /// </summary>
    [ComImport, Guid("CCB9644B-B352-59C8-B1F0-67D47ADD0CBA"), CoClass(typeof(CommandClass))] public interface Command : ICommand, ICommand2 { }
    [ComImport, Guid("1E385F7E-61CE-523B-B063-4CBB5F86ED52"), CoClass(typeof(CommandMgrClass))] public interface CommandMgr : ICommandMgr { }
    [ComImport, Guid("44DB26D8-F4A5-59DC-9FC7-A4E4C9F467F7"), CoClass(typeof(CommandsClass))] public interface Commands : ICommands, IEnumerable { }
    [ComImport, Guid("79A6360A-432C-5224-99FE-4D4B311E558C"), CoClass(typeof(CommentsCmdClass))] public interface CommentsCmd : ICommand, ICommand2 { }
    [ComImport, Guid("5C07DAD5-4BA8-5810-A5C7-FC3FD4985A62"), CoClass(typeof(CopyAndOpenCmdClass))] public interface CopyAndOpenCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("504A213E-385F-5674-9B98-E73565A1284B"), CoClass(typeof(CopyCmdClass))] public interface CopyCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    /// <summary>
    /// CopyNewVerOpenCmd and CopyNewVersionCmd list _ICommandEvents itself as a base where the
    /// other commands list ICommandCPSink.
    /// </summary>
    [ComImport, Guid("45F3C4EB-EC6D-5BFF-87F8-C7D3FA54D568"), CoClass(typeof(CopyNewVerOpenCmdClass))] public interface CopyNewVerOpenCmd : ICommand, _ICommandEvents_Event, ICommand2, _ICommandEvents { }
    [ComImport, Guid("6EC22893-3971-5D40-B98E-3FB97B99D11B"), CoClass(typeof(CopyNewVersionCmdClass))] public interface CopyNewVersionCmd : ICommand, _ICommandEvents_Event, ICommand2, _ICommandEvents { }
    /// <summary>
    /// Lookup commands are declared for Custom1 to 8, 10 to 12, 29 and 30, sorted as strings rather
    /// than by number.
    /// </summary>
    [ComImport, Guid("C49E1346-7828-50E4-B71F-9A323197D782"), CoClass(typeof(Custom10LookupCmdClass))] public interface Custom10LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("D028027D-C7B6-5CE4-906A-CFB1179FB472"), CoClass(typeof(Custom11LookupCmdClass))] public interface Custom11LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("4E4B332A-ABAB-5513-AD62-94F9C5887024"), CoClass(typeof(Custom12LookupCmdClass))] public interface Custom12LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("A939640D-40B5-5DF6-9C1F-3D1E23757678"), CoClass(typeof(Custom1LookupCmdClass))] public interface Custom1LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("FC5E3E36-4BEF-5FF4-A34F-9D580D0626F3"), CoClass(typeof(Custom29LookupCmdClass))] public interface Custom29LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("2CA99FA7-BFCD-54FE-A482-0C66C7431C01"), CoClass(typeof(Custom2LookupCmdClass))] public interface Custom2LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("3AAA32EC-6F80-5807-8A2E-2AD0C1FB7900"), CoClass(typeof(Custom30LookupCmdClass))] public interface Custom30LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("2FC79DAA-9C75-5AB5-8FE3-052E7B499B3B"), CoClass(typeof(Custom3LookupCmdClass))] public interface Custom3LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("D6986116-9D2B-5FD9-B52A-0597DEF3D161"), CoClass(typeof(Custom4LookupCmdClass))] public interface Custom4LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("8051E83A-3370-5205-BA34-096EE6DB641D"), CoClass(typeof(Custom5LookupCmdClass))] public interface Custom5LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("354E889B-3D31-588A-9314-1946B21A522B"), CoClass(typeof(Custom6LookupCmdClass))] public interface Custom6LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("52A39DBF-EFDA-56CF-99C0-B5FD5B81645F"), CoClass(typeof(Custom7LookupCmdClass))] public interface Custom7LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("62B0B742-0435-5E1C-AEA3-462E631D2876"), CoClass(typeof(Custom8LookupCmdClass))] public interface Custom8LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("5B1735CD-E7E4-5AD8-A45B-8E3272F743EA"), CoClass(typeof(FindListDlgClass))] public interface FindListDlg : IFindListDlg, _IFindListDlgEvents_Event, INRTHelp { }
    [ComImport, Guid("5BBD7BFF-D558-5DFA-88CA-67E3A9E79CEF"), CoClass(typeof(FolderACLCmdClass))] public interface FolderACLCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    /// <summary>
    /// FolderACLDlg adds IFolderACLObject, a memberless interface reachable only by cast.
    /// </summary>
    [ComImport, Guid("C64F6231-2F17-5B92-9F7C-0BFB1FE86A7D"), CoClass(typeof(FolderACLDlgClass))] public interface FolderACLDlg : IFolderACLDlg, _IFolderACLDlgEvents_Event, INRTHelp, IFolderACLObject { }
    [ComImport, Guid("AF8C6998-F9D7-59AC-8676-ECD806EE15E5"), CoClass(typeof(GenerateEmailCmdClass))] public interface GenerateEmailCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("A5CA404D-C0A5-5978-BD0D-F4A6460A062C"), CoClass(typeof(GroupLookupCmdClass))] public interface GroupLookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    /// <summary>
    /// HistoryCmd and HistoryDlg, like the other command and dialog pairs here, are separate
    /// coclass interfaces with separate IIDs.
    /// </summary>
    [ComImport, Guid("7147284C-7536-5116-8956-3ADCC89B86CF"), CoClass(typeof(HistoryCmdClass))] public interface HistoryCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("65F7E361-9D84-5262-BBED-04519D6839E6"), CoClass(typeof(HistoryDlgClass))] public interface HistoryDlg : IHistoryDlg, _IHistoryDlgEvents_Event, INRTHelp { }
    [ComImport, Guid("29995B8E-986E-51F4-BBC2-66E97CE4461B"), CoClass(typeof(LocalUserLookupCmdClass))] public interface LocalUserLookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    /// <summary>
    /// LogRuleEventsCmd takes command events but no ICommandCPSink.
    /// </summary>
    [ComImport, Guid("95848A7A-A1A0-51A4-B5F3-B93CD04ADDEC"), CoClass(typeof(LogRuleEventsCmdClass))] public interface LogRuleEventsCmd : ICommand, _ICommandEvents_Event, ICommand2 { }
    [ComImport, Guid("EB9DFB17-85A7-5BAD-A2F0-66433A778CE8"), CoClass(typeof(LoginCmdClass))] public interface LoginCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("E82B5008-89BD-57B7-BDED-E8A065FA8D49"), CoClass(typeof(LoginDlgClass))] public interface LoginDlg : ILoginDlg, _ILoginDlgEvents_Event, INRTHelp { }
    [ComImport, Guid("CD2D2A0E-DC65-5C79-9047-F4603484865A"), CoClass(typeof(LogoffCmdClass))] public interface LogoffCmd : ICommand, ICommand2 { }
    /// <summary>
    /// MessageDlg joins IMessageDlg and IMessageDlg2 with no _Event marker, so a cast to
    /// IMessageDlg2 on the same object reaches the option accessors.
    /// </summary>
    [ComImport, Guid("0692FE5C-D685-59B7-BE3B-03D488A19E8A"), CoClass(typeof(MessageDlgClass))] public interface MessageDlg : IMessageDlg, IMessageDlg2 { }
    [ComImport, Guid("75EF70A5-48EC-5617-9048-AA5BCA3C1F59"), CoClass(typeof(NewMessageCmdClass))] public interface NewMessageCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("77DF2AF6-0306-56BA-8081-28222FC4E094"), CoClass(typeof(NewProfileCmdClass))] public interface NewProfileCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    /// <summary>
    /// NewProfileDlg adds INewProfileExtra, which PortableNewProfileDlg further down does not list.
    /// </summary>
    [ComImport, Guid("3748DA6D-6075-5D17-A976-A3A620365E94"), CoClass(typeof(NewProfileDlgClass))] public interface NewProfileDlg : INewProfileDlg, _INewProfileDlgEvents_Event, INRTHelp, INewProfileExtra { }
    [ComImport, Guid("3507F41E-6997-528C-B328-15502F28F142"), CoClass(typeof(NewVersionCmdClass))] public interface NewVersionCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("DA8AD951-3EE9-5687-AAD3-23AC20414141"), CoClass(typeof(NewVersionDlgClass))] public interface NewVersionDlg : INewVersionDlg, _INewVersionDlgEvents_Event, INRTHelp { }
    [ComImport, Guid("C6BB2BBD-2D91-541B-91BA-856376455E4E"), CoClass(typeof(O2KModeCmdClass))] public interface O2KModeCmd : ICommand, ICommand2 { }
    /// <summary>
    /// OfflineProgressDlg, ProgressDlg and PortableUpdate each expose just their one interface,
    /// with no event or help interface.
    /// </summary>
    [ComImport, Guid("55EBD5E9-7A4D-5C63-8848-94F15CC6427B"), CoClass(typeof(OfflineProgressDlgClass))] public interface OfflineProgressDlg : IOfflineProgressDlg { }
    /// <summary>
    /// OpenCmd takes its events through _IOpenCommandEvents_Event rather than the command events.
    /// </summary>
    [ComImport, Guid("288A6F31-97C4-51CA-AD37-AFF2FE96F933"), CoClass(typeof(OpenCmdClass))] public interface OpenCmd : ICommand, _IOpenCommandEvents_Event, ICommand2 { }
    [ComImport, Guid("92726682-4AFA-5D43-97C9-1E410F956F73"), CoClass(typeof(OpenNewFileCmdClass))] public interface OpenNewFileCmd : ICommand, _ICommandEvents_Event, ICommand2 { }
    [ComImport, Guid("A2453451-1FB5-537A-A144-545DB18E126B"), CoClass(typeof(OpenROCmdClass))] public interface OpenROCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("82DF4AD2-5AB6-5EB1-BAF9-9DD56EE78980"), CoClass(typeof(OperatorLookupCmdClass))] public interface OperatorLookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("C06DFFF0-16EE-5232-99BE-B252087A432A"), CoClass(typeof(PasswordChangeCmdClass))] public interface PasswordChangeCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("C218F59A-FC68-59C8-8FD3-8A9DACE5E86F"), CoClass(typeof(PasswordChangeDlgClass))] public interface PasswordChangeDlg : IPasswordChangeDlg, _IPasswordChangeDlgEvents_Event, INRTHelp { }
    /// <summary>
    /// PortableEditProfileDlg and PortableProfileDlg share the IEditProfileDlg shape and differ
    /// only in IID and coclass.
    /// </summary>
    [ComImport, Guid("133B063B-8D88-58D6-B648-0C4D60DA783F"), CoClass(typeof(PortableEditProfileDlgClass))] public interface PortableEditProfileDlg : IEditProfileDlg, _IEditProfileDlgEvents_Event, INRTHelp { }
    [ComImport, Guid("863E7393-F670-5AFD-BB15-CCE7FA1A6C3E"), CoClass(typeof(PortableNewProfileDlgClass))] public interface PortableNewProfileDlg : INewProfileDlg, _INewProfileDlgEvents_Event, INRTHelp { }
    [ComImport, Guid("DBBD2359-6A9B-504E-A549-A0E2D5067F82"), CoClass(typeof(PortableProfileDlgClass))] public interface PortableProfileDlg : IEditProfileDlg, _IEditProfileDlgEvents_Event, INRTHelp { }
    [ComImport, Guid("25EF90A5-3ADD-52EB-84ED-AEE900C5C213"), CoClass(typeof(PortableUpdateClass))] public interface PortableUpdate : IPortableUpdate { }
    [ComImport, Guid("C4AEC0AC-B7E2-5010-86B6-45E415DE0FDD"), CoClass(typeof(PrintCmdClass))] public interface PrintCmd : ICommand, _ICommandEvents_Event, ICommand2 { }
    [ComImport, Guid("1238CAA3-2751-5521-A368-D8859C492F44"), CoClass(typeof(ProgressDlgClass))] public interface ProgressDlg : IProgressDlg { }
    [ComImport, Guid("30D36B72-CE92-5507-BBC0-47B66908B958"), CoClass(typeof(PropertiesCmdClass))] public interface PropertiesCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("39FB4C8F-FC6C-5878-A765-9DEB07E5D26C"), CoClass(typeof(PurgeCmdClass))] public interface PurgeCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("F3BAD543-97B9-583C-92F7-E725B4BEDD48"), CoClass(typeof(QuickViewCmdClass))] public interface QuickViewCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("9C997A67-05C7-5BDD-AA80-2FB8EEF99BD9"), CoClass(typeof(RSDMSCmdClass))] public interface RSDMSCmd : ICommand, ICommand2 { }
    /// <summary>
    /// RegisterServerCmd pairs the register-server events with IRegisterServerDlgCPSink in place of
    /// ICommandCPSink.
    /// </summary>
    [ComImport, Guid("0D1E4AD3-C2E3-5C95-9716-495C2C1AF8F4"), CoClass(typeof(RegisterServerCmdClass))] public interface RegisterServerCmd : ICommand, _IRegisterServerDlgEvents_Event, ICommand2, IRegisterServerDlgCPSink { }
    /// <summary>
    /// RegisterServerDlg lists no _Event interface, only INRTHelp and its two memberless
    /// extensions.
    /// </summary>
    [ComImport, Guid("9B966A40-3E7D-5CA2-B321-7FB85B5244EF"), CoClass(typeof(RegisterServerDlgClass))] public interface RegisterServerDlg : IRegisterServerDlg, INRTHelp, IRegisterServerDlg2, IRegisterServerDlg3 { }
    [ComImport, Guid("5FCD10AB-A662-5F4B-913E-3DBFB7EE94E5"), CoClass(typeof(RelatedDocsCmdClass))] public interface RelatedDocsCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("83B8E9D7-B07B-5D11-A469-4343BB99B51E"), CoClass(typeof(SaveAsOptionCmdClass))] public interface SaveAsOptionCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("FDE31872-7A1F-5CA2-983F-7499F88EB1ED"), CoClass(typeof(SaveEmailCmdClass))] public interface SaveEmailCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("83CB2BC5-6814-538F-9B48-6BE983919E31"), CoClass(typeof(SearchCmdClass))] public interface SearchCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    /// <summary>
    /// SearchDlg includes ISearchDlgExtra, so a cast from it reaches the imProfileAttributeID
    /// setter and the full-text options.
    /// </summary>
    [ComImport, Guid("38DB4BE4-7973-58E2-9B3A-FD245EEC8F6D"), CoClass(typeof(SearchDlgClass))] public interface SearchDlg : ISearchDlg, _ISearchDlgEvents_Event, INRTHelp, ISearchDlgExtra { }
    [ComImport, Guid("01CE0614-0056-5112-88FB-335E7F806B46"), CoClass(typeof(SecTemplateCmdClass))] public interface SecTemplateCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("12B85916-794B-511F-B8E6-D939952932FA"), CoClass(typeof(SecTemplateDlgClass))] public interface SecTemplateDlg : ISecTemplateDlg, _ISecTemplateDlgEvents_Event, INRTHelp { }
    [ComImport, Guid("45970861-1EAC-5456-B93C-DFE243550ECB"), CoClass(typeof(SelectionDlgClass))] public interface SelectionDlg : ISelectionDlg, _ISelectionDlgEvents_Event, ISelectionDlg2, INRTHelp { }
    [ComImport, Guid("D000FC2B-03D3-5A0A-AE32-3E637EE80B82"), CoClass(typeof(SendDocCopyCmdClass))] public interface SendDocCopyCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("43CBBADE-B74A-5C08-A463-ADD7DCE3E44A"), CoClass(typeof(SendDocLinkCmdClass))] public interface SendDocLinkCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("4AC6177C-99BA-5F7A-BFE2-4487BA8CFAE6"), CoClass(typeof(SendDocUrlLinkCmdClass))] public interface SendDocUrlLinkCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("C3D6E521-2646-522B-A40D-2950495EB614"), CoClass(typeof(SendFolderURLLinkCmdClass))] public interface SendFolderURLLinkCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("7C7BA727-B6B6-55F8-8AFF-E12BEB1C7D7E"), CoClass(typeof(SendLinkCmdClass))] public interface SendLinkCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("39819F92-19DC-5E74-8A06-E95C245A77F2"), CoClass(typeof(ShowWebViewCmdClass))] public interface ShowWebViewCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("4A53554A-B583-559E-A7CE-AA701A98EDCE"), CoClass(typeof(SubClassLookupCmdClass))] public interface SubClassLookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("E7C3FD0D-187A-583D-99A4-85F3220445D4"), CoClass(typeof(SynchronizeCmdClass))] public interface SynchronizeCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("845E8914-F49C-5D77-BE6E-D459EE0ACAB5"), CoClass(typeof(SynchronizeDlgClass))] public interface SynchronizeDlg : ISynchronizeDlg, _ISynchronizeDlgEvents_Event, INRTHelp { }
    [ComImport, Guid("CDE9175A-9659-585F-9AA4-96CDCDEDD1DA"), CoClass(typeof(TypeLookupCmdClass))] public interface TypeLookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    /// <summary>
    /// UnlockCmd, like OpenNewFileCmd, PrintCmd and ViewCmd, has command events but no
    /// ICommandCPSink.
    /// </summary>
    [ComImport, Guid("7F7F77AD-A016-54B6-AD3A-45EE62E49F70"), CoClass(typeof(UnlockCmdClass))] public interface UnlockCmd : ICommand, _ICommandEvents_Event, ICommand2 { }
    [ComImport, Guid("6F122638-53E2-5011-9EB2-084FBDFC0F1E"), CoClass(typeof(UserSelectionCmdClass))] public interface UserSelectionCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    /// <summary>
    /// UsrGrpSecurityDlg is the coclass interface that exposes the write-only name and rights
    /// arrays.
    /// </summary>
    [ComImport, Guid("9AD12AEB-6D1A-59FA-A8BC-62F66DA77B9F"), CoClass(typeof(UsrGrpSecurityCmdClass))] public interface UsrGrpSecurityCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("7C526A31-A4B0-5235-8D2D-B0E10047825B"), CoClass(typeof(UsrGrpSecurityDlgClass))] public interface UsrGrpSecurityDlg : IUsrGrpSecurityDlg, _IUsrGrpSecurityDlgEvents_Event, INRTHelp { }
    [ComImport, Guid("68C0F87C-1572-52D6-9311-A475B7198BCA"), CoClass(typeof(VersionsCmdClass))] public interface VersionsCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink { }
    [ComImport, Guid("16516594-2489-57C2-9384-544122B5557D"), CoClass(typeof(ViewCmdClass))] public interface ViewCmd : ICommand, _ICommandEvents_Event, ICommand2 { }

    /// <summary>Command status as the callers compare it with ICommand.Status; the values are those of CommandStatus.</summary>
    public enum imCommandStatus { imCommandEnabled = CommandStatus.nrActiveCommand, imCommandInvisible = CommandStatus.nrInactiveCommand }
}
