/*
 * Declares four COM classes as managed types so that .NET code can create and drive off-site
 * check-in, details, file-open and file-save objects supplied by a COM server. Each class is a
 * ComImport shell whose Guid is the CLSID, so constructing it with new asks COM to create the
 * object. Every member is extern with no managed body, and calls go to the COM object through the
 * interfaces the class implements. The two command classes share one command surface, the dialog
 * classes expose Show, and only the save dialog adds profile-attribute access and event-sink entry
 * points.
 */
using System;
using System.Runtime.InteropServices;

namespace IMANEXT2Lib
{
    /// <summary>
    /// Guid is the CLSID used at construction, and FCanCreate marks the class as creatable; if no
    /// server is registered for that CLSID, construction throws rather than returning an object.
    /// ComSourceInterfaces names the source interface whose events are raised through
    /// _ICommandEvents_Event, and the null characters delimit that attribute's list of interfaces.
    /// </summary>
    [Guid("C725C071-2C58-4565-A15D-8D282DACE8B9")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    [ComSourceInterfaces("IMANEXT2Lib._ICommandEvents\0\0")]
    public class OffSiteCheckinCmdClass : IMANEXTLib.ICommand, OffSiteCheckinCmd, _ICommandEvents_Event, IMANEXTLib.ICommand2
    {
        /// <summary>
        /// Each get_/set_ pair with the same DispId is the two accessors of one COM property, so a
        /// late-bound caller reaches both through that single id.
        /// </summary>
        [DispId(2)]
        public virtual extern string get_Name();
        [DispId(2)]
        public virtual extern void set_Name([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(3)]
        public virtual extern string get_Title();
        [DispId(3)]
        public virtual extern void set_Title([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(4)]
        public virtual extern IMANEXTLib.CommandType get_Type();
        [DispId(4)]
        public virtual extern void set_Type([In] IMANEXTLib.CommandType pVal);
        /// <summary>
        /// Status is declared as a C# property instead of a get_/set_ pair, but it maps to dispatch
        /// id 5 in the same way.
        /// </summary>
        [DispId(5)]
        public virtual extern int Status { get; set; }
        [DispId(6)]
        public virtual extern int get_Options();
        [DispId(6)]
        public virtual extern void set_Options([In] int pVal);
        [DispId(7)]
        public virtual extern string get_MenuText();
        [DispId(7)]
        public virtual extern void set_MenuText([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(8)]
        public virtual extern object get_Bitmap();
        [DispId(8)]
        public virtual extern void set_Bitmap([MarshalAs(UnmanagedType.Struct), In] object pVal);
        [DispId(9)]
        public virtual extern int get_Accelerator();
        [DispId(9)]
        public virtual extern void set_Accelerator([In] int pVal);
        [DispId(10)]
        public virtual extern string get_HelpText();
        [DispId(10)]
        public virtual extern void set_HelpText([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(11)]
        public virtual extern string get_HelpFile();
        [DispId(11)]
        public virtual extern void set_HelpFile([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(12)]
        public virtual extern int get_HelpID();
        [DispId(12)]
        public virtual extern void set_HelpID([In] int pVal);
        [DispId(13)]
        public virtual extern IMANEXTLib.ContextItems get_Context();
        [DispId(14)]
        public virtual extern IMANEXTLib.Commands get_SubCommands();
        [DispId(14)]
        public virtual extern void set_SubCommands([MarshalAs(UnmanagedType.Interface), In] IMANEXTLib.Commands pVal);
        /// <summary>
        /// Initialize receives the context items from the caller, and get_Context exposes context
        /// items through dispatch id 13; Update and Execute take no arguments and return nothing,
        /// so any outcome has to be read afterwards through members such as Status.
        /// </summary>
        [DispId(15)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMANEXTLib.ContextItems Context);
        [DispId(16)]
        public virtual extern void Update();
        [DispId(17)]
        public virtual extern void Execute();
        /// <summary>
        /// These four LargeBitmap and TextLabel members have no DispId, unlike the rest, and are
        /// reached through the interfaces the class implements rather than by a dispatch id set
        /// here.
        /// </summary>
        public virtual extern void set_LargeBitmap([MarshalAs(UnmanagedType.Struct), In] object pVal);
        public virtual extern object get_LargeBitmap();
        public virtual extern string get_TextLabel();
        public virtual extern void set_TextLabel([MarshalAs(UnmanagedType.BStr), In] string pVal);
    }

    /// <summary>
    /// Has the same member list and dispatch ids as OffSiteCheckinCmdClass; only the CLSID and the
    /// OffSiteDetailsCmd interface differ, so any change to one command surface needs to be matched
    /// in the other.
    /// </summary>
    [ComImport]
    [Guid("4FAB29A8-5F8E-467A-B399-920683851FAA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IMANEXT2Lib._ICommandEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OffSiteDetailsCmdClass : IMANEXTLib.ICommand, OffSiteDetailsCmd, _ICommandEvents_Event, IMANEXTLib.ICommand2
    {
        [DispId(2)]
        public virtual extern string get_Name();
        [DispId(2)]
        public virtual extern void set_Name([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(3)]
        public virtual extern string get_Title();
        [DispId(3)]
        public virtual extern void set_Title([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(4)]
        public virtual extern IMANEXTLib.CommandType get_Type();
        [DispId(4)]
        public virtual extern void set_Type([In] IMANEXTLib.CommandType pVal);
        [DispId(5)]
        public virtual extern int Status { get; set; }
        [DispId(6)]
        public virtual extern int get_Options();
        [DispId(6)]
        public virtual extern void set_Options([In] int pVal);
        [DispId(7)]
        public virtual extern string get_MenuText();
        [DispId(7)]
        public virtual extern void set_MenuText([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(8)]
        public virtual extern object get_Bitmap();
        [DispId(8)]
        public virtual extern void set_Bitmap([MarshalAs(UnmanagedType.Struct), In] object pVal);
        [DispId(9)]
        public virtual extern int get_Accelerator();
        [DispId(9)]
        public virtual extern void set_Accelerator([In] int pVal);
        [DispId(10)]
        public virtual extern string get_HelpText();
        [DispId(10)]
        public virtual extern void set_HelpText([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(11)]
        public virtual extern string get_HelpFile();
        [DispId(11)]
        public virtual extern void set_HelpFile([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(12)]
        public virtual extern int get_HelpID();
        [DispId(12)]
        public virtual extern void set_HelpID([In] int pVal);
        [DispId(13)]
        public virtual extern IMANEXTLib.ContextItems get_Context();
        [DispId(14)]
        public virtual extern IMANEXTLib.Commands get_SubCommands();
        [DispId(14)]
        public virtual extern void set_SubCommands([MarshalAs(UnmanagedType.Interface), In] IMANEXTLib.Commands pVal);
        [DispId(15)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMANEXTLib.ContextItems Context);
        [DispId(16)]
        public virtual extern void Update();
        [DispId(17)]
        public virtual extern void Execute();
        public virtual extern void set_LargeBitmap([MarshalAs(UnmanagedType.Struct), In] object pVal);
        public virtual extern object get_LargeBitmap();
        public virtual extern string get_TextLabel();
        public virtual extern void set_TextLabel([MarshalAs(UnmanagedType.BStr), In] string pVal);
    }

    /// <summary>
    /// Implements only Show, and raises dialog events through _IDialogEvents_Event rather than
    /// command events.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("IMANEXT2Lib._IDialogEvents\0\0")]
    [Guid("193D186F-3F37-4E35-8F77-0909B7F7C2FE")]
    [ClassInterface(ClassInterfaceType.None)]
    public class OffSiteFileOpenDlgClass : IIManFileOpenDlg, OffSiteFileOpenDlg, _IDialogEvents_Event
    {
        /// <summary>
        /// The parent window handle is passed as a plain int.
        /// </summary>
        [DispId(2)]
        public virtual extern void Show(int hwndParent);
    }

    /// <summary>
    /// Besides showing the dialog, this class reads and writes profile attributes, accepts a file
    /// name and window handle, saves a file, and exposes sink and routing methods from the event
    /// interfaces it implements.
    /// </summary>
    [Guid("79108656-C5AA-4A07-9102-845F9E4C93F4")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    [ComSourceInterfaces("IMANEXT2Lib._IDialogEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class OffSiteFileSaveDlgClass : IIManFileSaveDlg, OffSiteFileSaveDlg, _IDialogEvents_Event, IIManFileSaveDlg2, IIManFileSaveDlg3, ICommandEventSink, IImportCmdExtraEventSink, IManDlgEventRouter
    {
        [DispId(2)]
        public virtual extern void Show(int hwndParent);
        /// <summary>
        /// The new value is marshalled as a VARIANT (UnmanagedType.Struct), so the managed object
        /// must be a type that COM can carry in one; the bool flag is passed through unchanged.
        /// </summary>
        [DispId(13)]
        public virtual extern void SetAttributeValueByID([In] IManage.imProfileAttributeID id, [MarshalAs(UnmanagedType.Struct), In] object newVal, [In] bool flag);
        [DispId(15)]
        public virtual extern object GetAttributeByID([In] IManage.imProfileAttributeID field);
        /// <summary>
        /// FileName and WindowHandle have setters only, so a caller can supply these values but
        /// cannot read them back through this class.
        /// </summary>
        [DispId(20)]
        public virtual extern string FileName { [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(21)]
        public virtual extern int WindowHandle { [param: In] set; }
        /// <summary>
        /// The return value is marshalled from a BSTR into a managed string.
        /// </summary>
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveFile();
        /// <summary>
        /// Each sink method receives its argument as an IDispatch object (UnmanagedType.IDispatch),
        /// so the argument must be a COM-visible object that supports late binding.
        /// </summary>
        public virtual extern void PreOnOK([MarshalAs(UnmanagedType.IDispatch), In] object pMyInterface);
        public virtual extern void PostOnOK([MarshalAs(UnmanagedType.IDispatch), In] object pMyInterface);
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch), In] object pMyInterface);
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch), In] object pMyInterface);
        public virtual extern void PostOnInitDialog([MarshalAs(UnmanagedType.IDispatch), In] object pMyInterface);
        /// <summary>
        /// The Route_ methods take no arguments except Route_OnChange, and they carry no DispId.
        /// </summary>
        public virtual extern void Route_OnOK();
        public virtual extern void Route_OnCancel();
        public virtual extern void Route_OnInitDialog();
        /// <summary>
        /// The field argument uses the same imProfileAttributeID enumeration as
        /// SetAttributeValueByID and GetAttributeByID.
        /// </summary>
        public virtual extern void Route_OnChange([In] IManage.imProfileAttributeID field);
    }
}
