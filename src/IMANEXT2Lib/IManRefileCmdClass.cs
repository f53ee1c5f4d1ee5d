/*
 * Wraps a COM coclass, found by the Guid on the class, so managed code can create it with new and
 * drive it through the interfaces it lists. Creating it throws a COMException if that class is not
 * registered. Every member is extern with InternalCall, so no managed body runs: the runtime
 * forwards each call to the COM object and marshals arguments as BSTRs, VARIANTs or interface
 * pointers. Properties appear as get_/set_ pairs that share one DispId, so late-bound callers see
 * a single read/write property. Events are raised through the _ICommandEvents source interface
 * named in ComSourceInterfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IMANEXT2Lib
{

	// Wrapper class for interface ICommand
	[ComSourceInterfaces( "IMANEXT2Lib._ICommandEvents\0\0" )]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid( "E3AF501C-F89B-48AC-AFC8-636B4AE3BC1F" )]
	[ComImport]
	public class IManRefileCmdClass : IMANEXTLib.ICommand, IManRefileCmd, _ICommandEvents_Event, IMANEXTLib.ICommand2, IMANEXTLib.ICommandCPSink
	{
		/// <summary>
		/// The native BSTR is converted to a managed string and freed by the marshaler. The pair
		/// below uses the same DispId 2, so IDispatch sees one Name property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 2 )]
		[return: MarshalAs( UnmanagedType.BStr )]
		virtual public extern string get_Name();
		/// <summary>
		/// The managed string is marshaled into a BSTR for the call; a null string crosses as a
		/// null BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 2 )]
		virtual public extern void set_Name( [In, MarshalAs( UnmanagedType.BStr )] string pVal );
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 3 )]
		[return: MarshalAs( UnmanagedType.BStr )]
		virtual public extern string get_Title();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 3 )]
		virtual public extern void set_Title( [In, MarshalAs( UnmanagedType.BStr )] string pVal );
		/// <summary>
		/// The CommandType enum crosses as its underlying integer, so values unknown to the managed
		/// enum still arrive unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 4 )]
		virtual public extern IMANEXTLib.CommandType get_Type();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 4 )]
		virtual public extern void set_Type( [In] IMANEXTLib.CommandType pVal );
		/// <summary>
		/// This is declared as a C# property rather than a get_/set_ pair. DispId 5 covers both
		/// accessors, and each accessor needs its own InternalCall.
		/// </summary>
		[DispId( 5 )]
		virtual public extern int Status { [MethodImpl(MethodImplOptions.InternalCall )] get; [MethodImpl(MethodImplOptions.InternalCall )] set; }
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 6 )]
		virtual public extern int get_Options();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 6 )]
		virtual public extern void set_Options( [In] int pVal );
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 7 )]
		[return: MarshalAs( UnmanagedType.BStr )]
		virtual public extern string get_MenuText();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 7 )]
		virtual public extern void set_MenuText( [In, MarshalAs( UnmanagedType.BStr )] string pVal );
		/// <summary>
		/// UnmanagedType.Struct on an object marshals it as a VARIANT. The caller gets whatever
		/// managed type the runtime maps that VARIANT to, and the setter converts the other way.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 8 )]
		[return: MarshalAs( UnmanagedType.Struct )]
		virtual public extern object get_Bitmap();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 8 )]
		virtual public extern void set_Bitmap( [In, MarshalAs( UnmanagedType.Struct )] object pVal );
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 9 )]
		virtual public extern int get_Accelerator();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 9 )]
		virtual public extern void set_Accelerator( [In] int pVal );
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 10 )]
		[return: MarshalAs( UnmanagedType.BStr )]
		virtual public extern string get_HelpText();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 10 )]
		virtual public extern void set_HelpText( [In, MarshalAs( UnmanagedType.BStr )] string pVal );
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 11 )]
		[return: MarshalAs( UnmanagedType.BStr )]
		virtual public extern string get_HelpFile();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 11 )]
		virtual public extern void set_HelpFile( [In, MarshalAs( UnmanagedType.BStr )] string pVal );
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 12 )]
		virtual public extern int get_HelpID();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 12 )]
		virtual public extern void set_HelpID( [In] int pVal );
		/// <summary>
		/// There is no set_Context here, so Initialize is the only member shown that hands a
		/// ContextItems to the object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 13 )]
		[return: MarshalAs( UnmanagedType.Interface )]
		virtual public extern IMANEXTLib.ContextItems get_Context();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 14 )]
		[return: MarshalAs( UnmanagedType.Interface )]
		virtual public extern IMANEXTLib.Commands get_SubCommands();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 14 )]
		virtual public extern void set_SubCommands( [In, MarshalAs( UnmanagedType.Interface )] IMANEXTLib.Commands pVal );
		/// <summary>
		/// The context crosses as a COM interface pointer, not through IDispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		[DispId( 15 )]
		virtual public extern void Initialize( [In, MarshalAs( UnmanagedType.Interface )] IMANEXTLib.ContextItems Context );
		[MethodImpl(MethodImplOptions.InternalCall )]
		[DispId( 16 )]
		virtual public extern void Update();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[DispId( 17 )]
		virtual public extern void Execute();
		/// <summary>
		/// Unlike the members above, LargeBitmap and TextLabel declare no DispId here. They keep
		/// the VARIANT and BSTR marshaling used by Bitmap and the string properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( )]
		virtual public extern void set_LargeBitmap( [In, MarshalAs( UnmanagedType.Struct )] object pVal );
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( )]
		[return: MarshalAs( UnmanagedType.Struct )]
		virtual public extern object get_LargeBitmap();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( )]
		[return: MarshalAs( UnmanagedType.BStr )]
		virtual public extern string get_TextLabel();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( )]
		virtual public extern void set_TextLabel( [In, MarshalAs( UnmanagedType.BStr )] string pVal );
		/// <summary>
		/// The three dialog callbacks pass their argument as an IDispatch pointer, so any managed
		/// object given here must be exposable to COM through IDispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern void OnOK( [MarshalAs( UnmanagedType.IDispatch )] object pMyInterface );
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern void OnCancel( [MarshalAs( UnmanagedType.IDispatch )] object pMyInterface );
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern void OnInitDialog( [MarshalAs( UnmanagedType.IDispatch )] object pMyInterface );
	}
}
