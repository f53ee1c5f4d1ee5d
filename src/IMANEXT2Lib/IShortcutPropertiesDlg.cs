/*
 * Declares a dual COM interface with one Show method. Its int argument has no [In], which is
 * already the default for values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IMANEXT2Lib
{
	
	// Interface IShortcutPropertiesDlg
	[ComImport]
	[Guid( "589AA0F2-F4E7-4C48-8066-725F444A0A13" )]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IShortcutPropertiesDlg
	{
		[MethodImpl(MethodImplOptions.InternalCall )]
		[DispId( 1 )]
		void Show( int hwndParent );
	}
}
