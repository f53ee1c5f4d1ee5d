/*
 * Declares a dual COM interface whose one method passes two strings as BSTRs and a third argument
 * as an IDispatch pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IMANEXT2Lib
{
	
	// Interface IReplaceLink
	[ComImport]
	[Guid( "B288E462-1501-42F2-81AB-572F0214E85C" )]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IReplaceLink
	{
		[MethodImpl(MethodImplOptions.InternalCall )]
		[DispId( 1 )]
		void ReplaceLinks( [In, MarshalAs( UnmanagedType.BStr )] string CompoundFilePath, [In, MarshalAs( UnmanagedType.BStr )] string IniFilePath, [In, MarshalAs( UnmanagedType.IDispatch )] object newVal );
	}
}
