/*
 * Declares a dual COM interface with a single Show method taking an int by value. Reordering
 * members changes vtable slots.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IMANEXT2Lib
{
	
	// Interface IPortableDbSelDlg
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid( "8A4C863C-BB2B-4FBA-86F3-16C10D27F989" )]
	[ComImport]
	public interface IPortableDbSelDlg
	{
		[MethodImpl(MethodImplOptions.InternalCall )]
		[DispId( 1 )]
		void Show( [In] int ParentWindow );
	}
}
