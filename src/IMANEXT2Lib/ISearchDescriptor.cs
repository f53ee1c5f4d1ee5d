/*
 * Declares a dual COM interface with a font setter and two callbacks that receive an object as
 * IDispatch. OnChange also receives an IManage.AttributeID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IMANEXT2Lib
{
	
	// Interface ISearchDescriptor
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid( "7FE807AE-17FA-4124-8ECE-078688C250EB" )]
	public interface ISearchDescriptor
	{
		/// <summary>
		/// The let_ prefix marks a by-value property put. The font crosses as a stdole IFontDisp
		/// interface pointer.
		/// </summary>
		[DispId( -512 )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		[SpecialName( )]
		void let_Font( [In, MarshalAs( UnmanagedType.Interface )] [ComAliasName( "stdole.IFontDisp" )] stdole.IFontDisp ppFont );
		[MethodImpl(MethodImplOptions.InternalCall )]
		[DispId( 3 )]
		void OnInitDialog( [MarshalAs( UnmanagedType.IDispatch )] object pMyInterface );
		[DispId( 4 )]
		[MethodImpl(MethodImplOptions.InternalCall )]
		void OnChange( [MarshalAs( UnmanagedType.IDispatch )] object pMyInterface, IManage.AttributeID attrID );
	}
}
