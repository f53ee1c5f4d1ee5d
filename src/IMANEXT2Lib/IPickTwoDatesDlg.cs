/*
 * Declares a dual COM interface whose only method, Show, passes an int by value. Member order sets
 * vtable layout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IMANEXT2Lib
{
	
	// Interface IPickTwoDatesDlg
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid( "77817CF3-0F4C-42C7-B7D4-C41818004306" )]
	public interface IPickTwoDatesDlg
	{
		[MethodImpl(MethodImplOptions.InternalCall )]
		[DispId( 1 )]
		void Show( [In] int ParentWindow );
	}
}
