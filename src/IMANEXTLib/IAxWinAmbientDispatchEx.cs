/*
 * Extends the ambient settings interface with a single new method, SetAmbientDispatch. COM interop
 * interfaces do not inherit vtable slots from a base interface. That is why every base accessor is
 * redeclared here with new, in the same order and with the same DispIds, before the added method.
 * Removing or reordering any redeclared member shifts SetAmbientDispatch into the wrong slot.
 * Counting from the first slot after IDispatch's methods, the 28 redeclared accessors fill slots 1
 * to 28 and SetAmbientDispatch takes slot 29.
 */
namespace IMANEXTLib {
    
    
    /// <summary>
    /// The Guid is this interface's own IID, distinct from the base's. Casting succeeds only on
    /// objects that answer a query for it.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("B2D0778B-AC99-4C58-A5C8-E7724E5316B5")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IAxWinAmbientDispatchEx : IAxWinAmbientDispatch {
        
        /// <summary>
        /// new only hides the base member in C#. A call through this interface uses this
        /// interface's vtable, while a call through the base interface uses the base's. With order
        /// and DispIds matching, both reach the same COM property. AllowWindowlessActivation fills
        /// slots 1 and 2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        new bool AllowWindowlessActivation {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// BackColor fills slots 3 and 4 and keeps the OLE_COLOR alias and DispId -701 of the base
        /// declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-701)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        new uint BackColor {
            [System.Runtime.InteropServices.DispIdAttribute(-701)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(-701)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            set;
        }
        
        /// <summary>
        /// ForeColor fills slots 5 and 6.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-704)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        new uint ForeColor {
            [System.Runtime.InteropServices.DispIdAttribute(-704)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(-704)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            set;
        }
        
        /// <summary>
        /// LocaleID fills slots 7 and 8; an LCID such as 1033 is passed as a uint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-705)]
        new uint LocaleID {
            [System.Runtime.InteropServices.DispIdAttribute(-705)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(-705)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// UserMode fills slots 9 and 10, and its bool marshals as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-709)]
        new bool UserMode {
            [System.Runtime.InteropServices.DispIdAttribute(-709)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(-709)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// DisplayAsDefault fills slots 11 and 12.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-713)]
        new bool DisplayAsDefault {
            [System.Runtime.InteropServices.DispIdAttribute(-713)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(-713)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Font fills slots 13 and 14. The IFontDisp marshalling attributes must match the base so
        /// both paths pass the same pointer type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-703)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")]
        new stdole.IFontDisp Font {
            [System.Runtime.InteropServices.DispIdAttribute(-703)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(-703)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")]
            set;
        }
        
        /// <summary>
        /// MessageReflect fills slots 15 and 16.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-706)]
        new bool MessageReflect {
            [System.Runtime.InteropServices.DispIdAttribute(-706)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(-706)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// ShowGrabHandles is get-only, so it fills slot 17 alone. Adding a setter here would shift
        /// every later slot by one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-711)]
        new bool ShowGrabHandles {
            [System.Runtime.InteropServices.DispIdAttribute(-711)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ShowHatching is also get-only and fills slot 18.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-712)]
        new bool ShowHatching {
            [System.Runtime.InteropServices.DispIdAttribute(-712)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DocHostFlags fills slots 19 and 20. Its id, 1610743826, equals 1610743808 plus the 18
        /// accessors before it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        new uint DocHostFlags {
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// DocHostDoubleClickFlags fills slots 21 and 22.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        new uint DocHostDoubleClickFlags {
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// AllowContextMenu fills slots 23 and 24.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        new bool AllowContextMenu {
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// AllowShowUI fills slots 25 and 26.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        new bool AllowShowUI {
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// OptionKeyPath fills slots 27 and 28 and crosses as a BSTR, with a null string sent as a
        /// null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        new string OptionKeyPath {
            [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// SetAmbientDispatch is slot 29, the only member added here. It carries the explicit
        /// DispId 100 rather than a number from the positive sequence. A managed object passed in
        /// reaches COM through a COM callable wrapper, and null goes as a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAmbientDispatch([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pDispatch);
    }
}
