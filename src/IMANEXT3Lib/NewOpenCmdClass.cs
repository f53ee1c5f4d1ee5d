/*
 * Wraps a COM command object that the runtime creates from the class GUID. Every member is extern
 * with InternalCall and has no managed body, so each call is forwarded by the runtime to the
 * underlying COM object. Most members come as get_/set_ pairs that share a DispId, and each pair
 * exposes one COM property: name, title, menu text, bitmap, help data or subcommands. Initialize,
 * Update and Execute are the only members that act on the command instead of reading or writing
 * one of its values. Events raised by the object reach managed handlers through the source
 * interface named on the class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IMANEXT3Lib {
    // Summary:
    //     The CoClass NewOpenCmdClass is associated to the NewOpenCmd interface.
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IMANEXT3Lib._INewOpenCommandEvents\0\0")]
    [GuidAttribute("F4081D27-444B-45F7-B250-B2F685365380")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class NewOpenCmdClass : IMANEXTLib.ICommand, NewOpenCmd, _INewOpenCommandEvents_Event, IMANEXTLib.ICommand2 {
        
        /// <summary>
        /// Returns the name as a string converted from a COM BSTR. DispId 2 is shared with
        /// set_Name, so a late-bound caller sees one read/write property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name();
        
        /// <summary>
        /// Converts the managed string to a BSTR for the COM side. A null string is passed as a
        /// null BSTR instead of raising an error here.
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
        /// The CommandType enum has no MarshalAs, so it crosses the boundary as its underlying
        /// integer value.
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
        /// Declared as a C# property with individually extern accessors, unlike the explicit
        /// get_/set_ pairs around it. The single DispId 5 covers both the read and the write.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// Options is a plain 32-bit integer. Any meaning of its individual values is defined on
        /// the COM side, not here.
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
        /// MarshalAs Struct on an object return means a VARIANT. The managed result is whatever
        /// type the variant holds, so callers must check its type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Bitmap();
        
        /// <summary>
        /// The value is packed into a VARIANT, so any value the COM side accepts for a bitmap may
        /// be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(8)]
        public virtual extern void set_Bitmap([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// The accelerator travels as a raw integer with no conversion in managed code.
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
        /// Returns a COM interface pointer wrapped as ContextItems. No setter exists, and
        /// Initialize is the only shown member that passes a ContextItems in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IMANEXTLib.ContextItems get_Context();
        
        /// <summary>
        /// SubCommands travels as an interface pointer in both directions. The getter and
        /// set_SubCommands share DispId 14.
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
        /// Hands the context collection to the COM object as an interface pointer. The method
        /// returns nothing, and any outcome shows up only through the properties or events.
        /// </summary>
        [DispIdAttribute(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] IMANEXTLib.ContextItems Context);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any change it makes is visible only through
        /// the properties.
        /// </summary>
        [DispIdAttribute(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        
        /// <summary>
        /// Runs the command on the COM side. Failures surface as COM exceptions raised by the
        /// runtime, not as a return value.
        /// </summary>
        [DispIdAttribute(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        
        /// <summary>
        /// Unlike the members above, LargeBitmap carries no DispId attribute. Like Bitmap, it is
        /// marshalled as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_LargeBitmap([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_LargeBitmap();
        
        /// <summary>
        /// TextLabel also has no DispId attribute. Its string crosses as a BSTR like Name and
        /// Title.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_TextLabel();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_TextLabel([In, MarshalAs(UnmanagedType.BStr)] string pVal);
    }
}
