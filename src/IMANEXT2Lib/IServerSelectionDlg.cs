/*
 * Declares a dual COM interface with a single Show method that passes an int by value. Member
 * order fixes vtable slots.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IMANEXT2Lib
{
	
	// Interface IServerSelectionDlg
	[ComImport]
	[Guid( "C2DAA974-83CD-4734-B8AF-117CFAA25836" )]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IServerSelectionDlg
	{
		[MethodImpl(MethodImplOptions.InternalCall )]
		[DispId( 1 )]
		void Show( [In] int ParentWindow );
	}
}
