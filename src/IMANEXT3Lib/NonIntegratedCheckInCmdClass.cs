/*
 * Wraps a COM command object that the runtime creates from its class GUID. It adds dialog
 * callbacks to the same command property and method set found in the other command wrapper. Each
 * member is an extern InternalCall, so every call goes straight to the COM object and no managed
 * logic runs. The get_/set_ pairs share DispIds, so each pair forms one COM property. The class
 * also implements ICommandCPSink, whose OnInitDialog, OnOK and OnCancel members are called with
 * the dialog's IDispatch pointer. Events come back through the _ICommandEvents source interface
 * named on the class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IMANEXT3Lib {
    // Summary:
    //     The CoClass NonIntegratedCheckInCmdClass is associated to the NonIntegratedCheckInCmd
    //     interface.
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IMANEXT3Lib._ICommandEvents\0\0")]
    [GuidAttribute("49E23456-184C-40F5-B5D1-492FD36722D9")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class NonIntegratedCheckInCmdClass : IMANEXTLib.ICommand, NonIntegratedCheckInCmd, _ICommandEvents_Event, IMANEXTLib.ICommand2, IMANEXTLib.ICommandCPSink {
        
        /// <summary>
        /// Returns the command name, converted from a BSTR. DispId 2 ties it to set_Name as one
        /// late-bound property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name();
        
        /// <summary>
        /// Sends the name to the COM object as a BSTR. A null string becomes a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(2)]
        public virtual extern void set_Name([In, MarshalAs(UnmanagedType.BStr)] string pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Title();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(3)]
        public virtual extern void set_Title([In, MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// CommandType crosses as its underlying integer because no MarshalAs is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(4)]
        public virtual extern IMANEXTLib.CommandType get_Type();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(4)]
        public virtual extern void set_Type([In] IMANEXTLib.CommandType pVal);
        
        /// <summary>
        /// A C# property with separate extern accessors rather than explicit get_/set_ methods.
        /// DispId 5 applies to both the getter and the setter.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// A raw integer with no managed validation. Any allowed range is enforced only by the COM
        /// object, if at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(6)]
        public virtual extern int get_Options();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(6)]
        public virtual extern void set_Options([In] int pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MenuText();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(7)]
        public virtual extern void set_MenuText([In, MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Returned through a VARIANT, so the managed object's runtime type depends on what the COM
        /// side stored. Callers must test it before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Bitmap();
        
        /// <summary>
        /// Packs the value into a VARIANT before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(8)]
        public virtual extern void set_Bitmap([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// The accelerator is exchanged as a plain integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(9)]
        public virtual extern int get_Accelerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(9)]
        public virtual extern void set_Accelerator([In] int pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_HelpText();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(10)]
        public virtual extern void set_HelpText([In, MarshalAs(UnmanagedType.BStr)] string pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_HelpFile();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(11)]
        public virtual extern void set_HelpFile([In, MarshalAs(UnmanagedType.BStr)] string pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(12)]
        public virtual extern int get_HelpID();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(12)]
        public virtual extern void set_HelpID([In] int pVal);
        
        /// <summary>
        /// Read-only here. Of the shown members, only Initialize supplies a ContextItems to the
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IMANEXTLib.ContextItems get_Context();
        
        /// <summary>
        /// Exchanged as an interface pointer. It shares DispId 14 with set_SubCommands.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IMANEXTLib.Commands get_SubCommands();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(14)]
        public virtual extern void set_SubCommands([In, MarshalAs(UnmanagedType.Interface)] IMANEXTLib.Commands pVal);
        
        /// <summary>
        /// Passes the context collection as an interface pointer. With no return value, results are
        /// read back through the properties or events.
        /// </summary>
        [DispIdAttribute(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] IMANEXTLib.ContextItems Context);
        
        /// <summary>
        /// Takes no input and returns nothing. Its effects show only in later property reads.
        /// </summary>
        [DispIdAttribute(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        
        /// <summary>
        /// Runs the command in the COM object. An error is raised by the runtime as a COM exception
        /// rather than returned.
        /// </summary>
        [DispIdAttribute(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        
        /// <summary>
        /// Carries no DispId attribute, unlike the ICommand members. The value is marshalled as a
        /// VARIANT, the same as Bitmap.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_LargeBitmap([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_LargeBitmap();
        
        /// <summary>
        /// Also without a DispId. The label crosses as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_TextLabel();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_TextLabel([In, MarshalAs(UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// A sink callback for the OK action. The argument is marshalled as an IDispatch pointer,
        /// so managed code sees only an object and must call it late-bound or cast it to a known
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        /// <summary>
        /// The cancel counterpart of OnOK. It receives the same kind of IDispatch argument and
        /// returns nothing to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        /// <summary>
        /// Called when the dialog is set up. Its IDispatch argument can be used the same way as in
        /// OnOK and OnCancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
