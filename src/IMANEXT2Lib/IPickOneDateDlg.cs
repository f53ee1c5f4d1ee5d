/*
 * Declares a dual COM interface with one Show method taking an int by value. Member order fixes
 * the vtable slots.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IMANEXT2Lib
{

	// Interface IPickOneDateDlg
	[ComImport]
	[Guid( "62DD7A92-C1C7-425D-B3F8-3E1822F7075F" )]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IPickOneDateDlg
	{
		[MethodImpl(MethodImplOptions.InternalCall )]
		[DispId( 1 )]
		void Show( [In] int ParentWindow );
	}
}
