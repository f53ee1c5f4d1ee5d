/*
 * Declares managed wrappers for a COM type library so that .NET code can create two command
 * objects and call a dialog event router without writing any marshaling of its own. Both command
 * classes expose the same surface: the ICommand property pairs with Initialize, Update and
 * Execute, the ICommand2 large-bitmap and text-label pair, and the ICommandCPSink dialog
 * callbacks, while events declared by _ICommandEvents arrive through the generated event
 * interface. Every member is an extern with no managed body; the runtime routes each call to the
 * underlying COM object and converts strings, variants and interface pointers as the MarshalAs
 * attributes direct.
 */
namespace IMANEXT2Lib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using IMANEXTLib;

    /// <summary>
    /// Creatable COM class: constructing it with new asks COM to create the object registered under
    /// the Guid below, and because ClassInterfaceType.None is set, callers reach its members only
    /// through the interfaces it implements, not through a generated class interface.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IMANEXT2Lib._ICommandEvents\u0000\u0000")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("36ABB580-9D98-4E48-97B3-5E66420165C8")]
    public class IManCreateShortcutsCmdClass : ICommand, IManCreateShortcutsCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        /// <summary>
        /// The getter and setter of one COM property share a dispatch id, here 2, and late-bound
        /// callers pick get or put by that id, so each pair must keep matching ids. The BSTR result
        /// is turned into a managed string by the marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name();
        /// <summary>
        /// The managed string is copied into a BSTR for the call; a null string travels as a null
        /// BSTR.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([In][MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Title();
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Title([In][MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// CommandType is an enum from IMANEXTLib and crosses the boundary as its integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern CommandType get_Type();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void set_Type([In] CommandType pVal);
        /// <summary>
        /// Unlike its neighbours, dispatch id 5 is declared as a C# property, so callers use Status
        /// directly instead of get_ and set_ methods; both accessors still go to the COM object.
        /// </summary>
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern int get_Options();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void set_Options([In] int pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MenuText();
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_MenuText([In][MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// UnmanagedType.Struct marshals the value as a VARIANT, so the bitmap comes back as
        /// whatever boxed value or COM object the variant holds, and callers must check its type
        /// before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Bitmap();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void set_Bitmap([In][MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Accelerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void set_Accelerator([In] int pVal);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_HelpText();
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_HelpText([In][MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_HelpFile();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void set_HelpFile([In][MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_HelpID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void set_HelpID([In] int pVal);
        /// <summary>
        /// Context has a getter at id 13 but no setter here; the only member in this class that
        /// takes a ContextItems argument is Initialize at id 15.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ContextItems get_Context();
        /// <summary>
        /// SubCommands is marshaled as an interface pointer in both directions, so the returned
        /// Commands is a runtime wrapper around the COM collection.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Commands get_SubCommands();
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_SubCommands([In][MarshalAs(UnmanagedType.Interface)] Commands pVal);
        /// <summary>
        /// Initialize, Update and Execute use ids 15, 16 and 17 (0x10 and 0x11 in hex), continuing
        /// on from the property ids; a failing HRESULT from any of these calls surfaces as a
        /// managed exception.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In][MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x10)]
        public virtual extern void Update();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x11)]
        public virtual extern void Execute();
        /// <summary>
        /// The ICommand2 members carry no DispId, so they are reached through that interface's
        /// vtable layout; LargeBitmap is a VARIANT, like Bitmap.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_LargeBitmap([In][MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_LargeBitmap();
        /// <summary>
        /// TextLabel is a BSTR pair, marshaled the same way as Name and Title.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_TextLabel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_TextLabel([In][MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// ICommandCPSink callbacks each receive the caller's object as an IDispatch pointer, so
        /// any managed object passed in must be visible to COM through a dispatch interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        /// <summary>
        /// OnInitDialog takes the same IDispatch argument as OnOK and OnCancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// With no InterfaceType attribute, the runtime treats this imported interface as dual,
    /// matching the FDual and FDispatchable flags, so it can be called either through its vtable or
    /// through IDispatch using the ids below.
    /// </summary>
    [ComImport]
    [Guid("FF34ECA4-7407-4EAC-8BDB-0D913EF2E3C1")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IManDlgEventRouter
    {
        /// <summary>
        /// Route_OnOK, Route_OnCancel and Route_OnInitDialog take no arguments and use ids 1 to 3
        /// in that order.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Route_OnOK();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Route_OnCancel();
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Route_OnInitDialog();
        /// <summary>
        /// The changed field is passed as an imProfileAttributeID value, which crosses as its
        /// integer, so the managed enum values must match those in the type library.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Route_OnChange([In] IManage.imProfileAttributeID field);
    }

    /// <summary>
    /// Second creatable command class, with its own class Guid but the same interface set, event
    /// source and member layout as the shortcut command class, so code written against ICommand
    /// works with either.
    /// </summary>
    [ComSourceInterfaces("IMANEXT2Lib._ICommandEvents\u0000\u0000")]
    [Guid("34A9F9E9-8450-4F8B-9EAF-35122E4B44AC")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class IManDocumentSearchFolderCmdClass : ICommand, IManDocumentSearchFolderCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([In][MarshalAs(UnmanagedType.BStr)] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Title();
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Title([In][MarshalAs(UnmanagedType.BStr)] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern CommandType get_Type();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void set_Type([In] CommandType pVal);
        /// <summary>
        /// As in the first class, Status at id 5 is a property rather than a get_ and set_ pair.
        /// </summary>
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Options();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void set_Options([In] int pVal);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MenuText();
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_MenuText([In][MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// Bitmap is again a VARIANT in both directions, so its type must be checked after reading.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Bitmap();
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Bitmap([In][MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Accelerator();
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Accelerator([In] int pVal);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_HelpText();
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_HelpText([In][MarshalAs(UnmanagedType.BStr)] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_HelpFile();
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_HelpFile([In][MarshalAs(UnmanagedType.BStr)] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern int get_HelpID();
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_HelpID([In] int pVal);
        /// <summary>
        /// Context is read-only here as well; there is no setter at id 13.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ContextItems get_Context();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(14)]
        public virtual extern Commands get_SubCommands();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void set_SubCommands([In][MarshalAs(UnmanagedType.Interface)] Commands pVal);
        /// <summary>
        /// Initialize takes the ContextItems interface pointer, and ids 15 to 17 match those in the
        /// first class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void Initialize([In][MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        [DispId(0x10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        [DispId(0x11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        /// <summary>
        /// LargeBitmap and TextLabel come from ICommand2 and have no DispId, so they are reached
        /// through the vtable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_LargeBitmap([In][MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_LargeBitmap();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_TextLabel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_TextLabel([In][MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// OnOK, OnCancel and OnInitDialog mirror the first class's callbacks, each taking an
        /// IDispatch argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
