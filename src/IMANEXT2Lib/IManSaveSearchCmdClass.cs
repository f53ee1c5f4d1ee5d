/*
 * Gives managed code a creatable wrapper for a COM coclass whose Guid is on the class; new fails
 * with a COMException if that class is not registered. Each member is extern and InternalCall, so
 * the runtime routes every call straight to the COM object. Strings cross as BSTRs, bitmaps as
 * VARIANTs, and context and sub-command collections as interface pointers. Matching get_ and set_
 * methods share a DispId, so IDispatch exposes each pair as one property. Events come through the
 * _ICommandEvents source interface named in ComSourceInterfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IMANEXT2Lib
{

	// Wrapper class for interface ICommand
	[ClassInterface(ClassInterfaceType.None)]
	[Guid( "DFF4B518-04A1-44C8-9DD6-E4CF723CBA97" )]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	[ComSourceInterfaces( "IMANEXT2Lib._ICommandEvents\0\0" )]
	public class IManSaveSearchCmdClass : IMANEXTLib.ICommand, IManSaveSearchCmd, _ICommandEvents_Event, IMANEXTLib.ICommand2, IMANEXTLib.ICommandCPSink
	{
		/// <summary>
		/// The returned BSTR becomes a managed string, and the marshaler releases the native copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 2 )]
		[return: MarshalAs( UnmanagedType.BStr )]
		virtual public extern string get_Name();
		/// <summary>
		/// Shares DispId 2 with get_Name. A null managed string is passed as a null BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 2 )]
		virtual public extern void set_Name( [In, MarshalAs( UnmanagedType.BStr )] string pVal );
		[SpecialName( ), DispId( 3 )]
		[return: MarshalAs( UnmanagedType.BStr )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern string get_Title();
		[SpecialName( ), DispId( 3 )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern void set_Title( [In, MarshalAs( UnmanagedType.BStr )] string pVal );
		/// <summary>
		/// CommandType is marshaled as its underlying integer, so no range check happens on the
		/// managed side.
		/// </summary>
		[SpecialName( ), DispId( 4 )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern IMANEXTLib.CommandType get_Type();
		[SpecialName( ), DispId( 4 )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern void set_Type( [In] IMANEXTLib.CommandType pVal );
		/// <summary>
		/// Status is a real C# property, unlike the get_/set_ pairs. The single DispId 5 applies to
		/// both accessors, and each accessor is marked InternalCall.
		/// </summary>
		[DispId( 5 )]
		virtual public extern int Status { [MethodImpl(MethodImplOptions.InternalCall )] get; [MethodImpl(MethodImplOptions.InternalCall )] set; }
		[SpecialName( ), DispId( 6 )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern int get_Options();
		[SpecialName( ), DispId( 6 )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern void set_Options( [In] int pVal );
		[DispId( 7 )]
		[SpecialName( )]
		[return: MarshalAs( UnmanagedType.BStr )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern string get_MenuText();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 7 )]
		virtual public extern void set_MenuText( [In, MarshalAs( UnmanagedType.BStr )] string pVal );
		/// <summary>
		/// Struct marshaling turns the object into a VARIANT. The getter returns the managed
		/// mapping of whatever VARIANT the COM side supplies.
		/// </summary>
		[SpecialName( ), DispId( 8 )]
		[return: MarshalAs( UnmanagedType.Struct )]
		[MethodImpl(MethodImplOptions.InternalCall )]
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
		[SpecialName( ), DispId( 10 )]
		[return: MarshalAs( UnmanagedType.BStr )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern string get_HelpText();
		[SpecialName( ), DispId( 10 )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern void set_HelpText( [In, MarshalAs( UnmanagedType.BStr )] string pVal );
		[SpecialName( ), DispId( 11 )]
		[return: MarshalAs( UnmanagedType.BStr )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern string get_HelpFile();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 11 )]
		virtual public extern void set_HelpFile( [In, MarshalAs( UnmanagedType.BStr )] string pVal );
		[SpecialName( ), DispId( 12 )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern int get_HelpID();
		[SpecialName( ), DispId( 12 )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern void set_HelpID( [In] int pVal );
		/// <summary>
		/// This is read-only in this class. Context reaches the object only through Initialize
		/// among the members shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 13 )]
		[return: MarshalAs( UnmanagedType.Interface )]
		virtual public extern IMANEXTLib.ContextItems get_Context();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[DispId( 14 )]
		[SpecialName( )]
		[return: MarshalAs( UnmanagedType.Interface )]
		virtual public extern IMANEXTLib.Commands get_SubCommands();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( ), DispId( 14 )]
		virtual public extern void set_SubCommands( [In, MarshalAs( UnmanagedType.Interface )] IMANEXTLib.Commands pVal );
		/// <summary>
		/// The ContextItems argument is passed as a plain COM interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		[DispId( 15 )]
		virtual public extern void Initialize( [In, MarshalAs( UnmanagedType.Interface )] IMANEXTLib.ContextItems Context );
		[DispId( 16 )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern void Update();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[DispId( 17 )]
		virtual public extern void Execute();
		/// <summary>
		/// The LargeBitmap and TextLabel accessors carry no DispId in this class. They use the same
		/// VARIANT and BSTR marshaling as Bitmap and the other string properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( )]
		virtual public extern void set_LargeBitmap( [In, MarshalAs( UnmanagedType.Struct )] object pVal );
		[SpecialName( )]
		[return: MarshalAs( UnmanagedType.Struct )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern object get_LargeBitmap();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( )]
		[return: MarshalAs( UnmanagedType.BStr )]
		virtual public extern string get_TextLabel();
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( )]
		virtual public extern void set_TextLabel( [In, MarshalAs( UnmanagedType.BStr )] string pVal );
		/// <summary>
		/// Each of these callbacks hands over its argument as an IDispatch pointer, so a managed
		/// object passed in must be visible to COM through IDispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern void OnOK( [MarshalAs( UnmanagedType.IDispatch )] object pMyInterface );
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern void OnCancel( [MarshalAs( UnmanagedType.IDispatch )] object pMyInterface );
		[MethodImpl(MethodImplOptions.InternalCall )]
		virtual public extern void OnInitDialog( [MarshalAs( UnmanagedType.IDispatch )] object pMyInterface );
	}
}
