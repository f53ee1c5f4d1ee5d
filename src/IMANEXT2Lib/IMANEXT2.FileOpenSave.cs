/*
 * Declares managed wrappers for four creatable COM coclasses: a file-open command, a file-save
 * command, and the matching open and save dialogs. Every member is an extern InternalCall stub, so
 * no managed logic runs here and each call is forwarded by the runtime to the COM object created
 * from the class's Guid. The two command classes expose the same surface: display properties, an
 * Initialize that receives a context collection, and Update and Execute. The open dialog offers
 * only Show, while the save dialog adds profile attribute access, file name and window handle
 * setters, SaveFile, and event routing hooks. Event subscription uses the source interface named
 * in each ComSourceInterfaces attribute.
 */
namespace IMANEXT2Lib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because of ComImport plus Guid, `new IManFileOpenCmdClass()` creates the COM object
    /// registered under that CLSID, and FCanCreate marks it as creatable. ClassInterfaceType.None
    /// means no class interface is generated, so COM clients reach members only through the listed
    /// interfaces. The ComSourceInterfaces string is a null-separated list of event interface names
    /// ending in a double null, here naming a single source interface.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("EE701CEB-2591-46DF-BCD4-08C7DC981F1F"), ComSourceInterfaces("IMANEXT2Lib._ICommandEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class IManFileOpenCmdClass : IMANEXTLib.ICommand, IManFileOpenCmd, _ICommandEvents_Event, IMANEXTLib.ICommand2, IMANEXTLib.ICommandCPSink
    {
        /// <summary>
        /// get_Name and set_Name share DispId 2, and SpecialName marks them as the accessor pair of
        /// one COM property, so late-bound callers see a single Name property. The string crosses
        /// as a BSTR in both directions.
        /// </summary>
        [DispId(2), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(2)]
        public virtual extern void set_Name([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Title();
        [DispId(3), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Title([MarshalAs(UnmanagedType.BStr), In] string pVal);
        /// <summary>
        /// The CommandType enum is passed by value as its underlying integer, so it needs no
        /// MarshalAs attribute, unlike the string and object members.
        /// </summary>
        [DispId(4), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IMANEXTLib.CommandType get_Type();
        [DispId(4), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Type([In] IMANEXTLib.CommandType pVal);
        /// <summary>
        /// Status is written as a C# property instead of a get_/set_ method pair, but both
        /// accessors still bind to DispId 5 and to the COM object. It has the same shape as the
        /// other property pairs.
        /// </summary>
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Options is a raw int that is passed through unchanged. This wrapper applies no range or
        /// flag checks to it.
        /// </summary>
        [DispId(6), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Options();
        [DispId(6), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Options([In] int pVal);
        [SpecialName, DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MenuText();
        [DispId(7), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_MenuText([MarshalAs(UnmanagedType.BStr), In] string pVal);
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT. What the Bitmap value holds is
        /// therefore decided by the COM object, and the caller must inspect the returned object's
        /// type.
        /// </summary>
        [DispId(8), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Bitmap();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(8)]
        public virtual extern void set_Bitmap([MarshalAs(UnmanagedType.Struct), In] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(9)]
        public virtual extern int get_Accelerator();
        [DispId(9), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Accelerator([In] int pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_HelpText();
        [DispId(10), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_HelpText([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(11), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_HelpFile();
        [DispId(11), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_HelpFile([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(12)]
        public virtual extern int get_HelpID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(12)]
        public virtual extern void set_HelpID([In] int pVal);
        /// <summary>
        /// Context has only a getter at DispId 13, so the context collection can be read here but
        /// never replaced through this property.
        /// </summary>
        [DispId(13), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IMANEXTLib.ContextItems get_Context();
        /// <summary>
        /// SubCommands is marshalled as a COM interface pointer in both directions. Setting it
        /// hands the Commands collection reference to the COM object.
        /// </summary>
        [DispId(14), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IMANEXTLib.Commands get_SubCommands();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(14)]
        public virtual extern void set_SubCommands([In, MarshalAs(UnmanagedType.Interface)] IMANEXTLib.Commands pVal);
        /// <summary>
        /// Initialize takes a context collection at DispId 15. The next two methods use hexadecimal
        /// ids: 0x10 is 16 for Update and 0x11 is 17 for Execute, so ids 15 to 17 form one run.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] IMANEXTLib.ContextItems Context);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        /// <summary>
        /// These accessors carry no DispId here. With InternalCall they are still bound to the COM
        /// object through the interface that declares them, not through a dispatch id on this
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_LargeBitmap([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_LargeBitmap();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_TextLabel();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_TextLabel([In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// These three callbacks receive their argument as a raw IDispatch object. Any further
        /// calls on it are late-bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// The open dialog coclass exposes only Show directly. Its event source is the dialog events
    /// interface, not the command events interface used by the command classes.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("IMANEXT2Lib._IDialogEvents\0\0"), ClassInterface(ClassInterfaceType.None), Guid("0CA6E0BE-BE2E-47BE-8CD9-27C69E594D20")]
    public class IManFileOpenDlgClass : IIManFileOpenDlg, IManFileOpenDlg, _IDialogEvents_Event
    {
        /// <summary>
        /// Show takes the parent window handle as a 32-bit int, and the handle is passed straight
        /// to the COM object with DispId 2.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Show(int hwndParent);
    }

    /// <summary>
    /// This class matches the open command class member for member, with the same DispIds. It
    /// differs only in its CLSID and in implementing IManFileSaveCmd instead of IManFileOpenCmd.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("IMANEXT2Lib._ICommandEvents\0\0"), Guid("F2984223-2B6C-4594-9088-B320835F3E7B")]
    public class IManFileSaveCmdClass : IMANEXTLib.ICommand, IManFileSaveCmd, _ICommandEvents_Event, IMANEXTLib.ICommand2, IMANEXTLib.ICommandCPSink
    {
        [DispId(2), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name();
        [DispId(2), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(3), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Title();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(3)]
        public virtual extern void set_Title([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(4)]
        public virtual extern IMANEXTLib.CommandType get_Type();
        [DispId(4), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Type([In] IMANEXTLib.CommandType pVal);
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Options();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(6)]
        public virtual extern void set_Options([In] int pVal);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MenuText();
        [DispId(7), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_MenuText([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [SpecialName, DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Bitmap();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(8)]
        public virtual extern void set_Bitmap([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(9)]
        public virtual extern int get_Accelerator();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(9)]
        public virtual extern void set_Accelerator([In] int pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_HelpText();
        [DispId(10), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_HelpText([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_HelpFile();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(11)]
        public virtual extern void set_HelpFile([MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(12), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_HelpID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(12)]
        public virtual extern void set_HelpID([In] int pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IMANEXTLib.ContextItems get_Context();
        [DispId(14), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IMANEXTLib.Commands get_SubCommands();
        [DispId(14), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_SubCommands([MarshalAs(UnmanagedType.Interface), In] IMANEXTLib.Commands pVal);
        /// <summary>
        /// As in the open command class, Initialize, Update and Execute use DispIds 15, 0x10 (16)
        /// and 0x11 (17).
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMANEXTLib.ContextItems Context);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern void Update();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        /// <summary>
        /// LargeBitmap is marshalled as a VARIANT like Bitmap, but it carries no DispId on this
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_LargeBitmap([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_LargeBitmap();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_TextLabel();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_TextLabel([In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// OnOK, OnCancel and OnInitDialog each hand over an IDispatch argument, which keeps the
        /// callback signatures late-bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// The save dialog class implements eight interfaces through implicitly implemented extern
    /// members. Under C# rules, any interfaces that declare a member with the same name and
    /// signature are all served by the one matching member below.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("IMANEXT2Lib._IDialogEvents\0\0"), Guid("E542FDFC-F2F4-48A8-832C-098C8DD8CF72"), ClassInterface(ClassInterfaceType.None)]
    public class IManFileSaveDlgClass : IIManFileSaveDlg, IManFileSaveDlg, _IDialogEvents_Event, IIManFileSaveDlg2, IIManFileSaveDlg3, ICommandEventSink, IImportCmdExtraEventSink, IManDlgEventRouter
    {
        /// <summary>
        /// Show uses DispId 2 and takes the parent handle as an int, just as the open dialog's Show
        /// does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Show(int hwndParent);
        /// <summary>
        /// SetAttributeValueByID sends the new value as a VARIANT, so any type the COM side accepts
        /// for that attribute id can be passed. The bool flag is forwarded unchanged, and its
        /// effect is decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void SetAttributeValueByID([In] IManage.imProfileAttributeID id, [MarshalAs(UnmanagedType.Struct), In] object newVal, [In] bool flag);
        /// <summary>
        /// GetAttributeByID returns a VARIANT-marshalled object, so the caller must check or cast
        /// its runtime type for each attribute id.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAttributeByID([In] IManage.imProfileAttributeID @field);
        /// <summary>
        /// FileName has only a setter, so a name can be given to the dialog but not read back
        /// through this property. It is marshalled as a BSTR.
        /// </summary>
        [DispId(20)]
        public virtual extern string FileName { [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// WindowHandle is also set-only and takes the handle as a 32-bit int with DispId 21.
        /// </summary>
        [DispId(21)]
        public virtual extern int WindowHandle { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// SaveFile takes no arguments and returns a BSTR string from the COM object at DispId 22.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveFile();
        /// <summary>
        /// PreOnOK and PostOnOK split OK handling into two callbacks, each receiving the caller as
        /// IDispatch. Their order of invocation is set by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PreOnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PostOnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        /// <summary>
        /// PostOnInitDialog follows the same IDispatch callback shape as OnInitDialog, with no
        /// DispId on this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PostOnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        /// <summary>
        /// The Route_ methods take no arguments except Route_OnChange. They carry no DispId, so
        /// they are reached through the interface that declares them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Route_OnOK();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Route_OnCancel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Route_OnInitDialog();
        /// <summary>
        /// Route_OnChange passes the profile attribute id of the field being routed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Route_OnChange([In] IManage.imProfileAttributeID @field);
    }
}
