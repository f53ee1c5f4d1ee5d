/*
 * Declares a dual COM interface of read-write settings: two colours, a font, a locale id, several
 * bool switches, two uint flag words and a string path. Managed code reads and writes them only
 * through property accessors that call into the COM object. Because the interface is dual, the
 * declaration order of the accessors fixes the vtable layout. Reordering, inserting or removing
 * one breaks early-bound calls even if every DispId stays the same. Late-bound callers use the
 * DispIds instead; the negative ones are standard OLE identifiers, and the large positive ones
 * rise by one per accessor.
 */
namespace IMANEXTLib {
    
    
    /// <summary>
    /// FDual and FDispatchable make the interface reachable both by vtable and through IDispatch.
    /// When a COM object is cast to this interface, the runtime queries for the IID in the Guid, so
    /// a wrong Guid makes that cast throw InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("B6EA2051-048A-11D1-82B9-00C04FB9942E")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IAxWinAmbientDispatch {
        
        /// <summary>
        /// 1610743808 starts the positive id sequence. Each later positive id equals it plus the
        /// number of accessors declared before that property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        bool AllowWindowlessActivation {
            // The getter and setter each take their own vtable slot in declaration order, getter
            // first. This pair therefore fills the first two slots after IDispatch's methods.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The uint holds an OLE_COLOR; ComAliasName only records the COM type name and does not
        /// change marshalling. ColorTranslator.ToOle(Color.Red) gives 255, because red sits in the
        /// low byte, and its int result must be cast to uint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-701)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint BackColor {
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
        /// ForeColor uses the same OLE_COLOR encoding as BackColor under its own standard DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-704)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint ForeColor {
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
        /// LocaleID carries a Windows LCID, for example 1033 for en-US. CultureInfo.LCID returns an
        /// int, so it needs a cast to uint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-705)]
        uint LocaleID {
            [System.Runtime.InteropServices.DispIdAttribute(-705)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(-705)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A bool in a COM interface marshals as VARIANT_BOOL by default, so true crosses as -1 and
        /// false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-709)]
        bool UserMode {
            [System.Runtime.InteropServices.DispIdAttribute(-709)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(-709)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(-713)]
        bool DisplayAsDefault {
            [System.Runtime.InteropServices.DispIdAttribute(-713)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(-713)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The font crosses as an IFontDisp interface pointer in both directions, which is what the
        /// MarshalAs on the return and on the setter's value request.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-703)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")]
        stdole.IFontDisp Font {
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
        
        [System.Runtime.InteropServices.DispIdAttribute(-706)]
        bool MessageReflect {
            [System.Runtime.InteropServices.DispIdAttribute(-706)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(-706)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// ShowGrabHandles has only a getter and so takes a single vtable slot. ShowHatching
        /// likewise advances the positive ids by one, not two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-711)]
        bool ShowGrabHandles {
            [System.Runtime.InteropServices.DispIdAttribute(-711)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(-712)]
        bool ShowHatching {
            [System.Runtime.InteropServices.DispIdAttribute(-712)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Trace: before DocHostFlags come eight two-accessor properties (16) plus two getters (2),
        /// giving 18. So its id is 1610743808 + 18 = 1610743826. The uint is a flag word whose bits
        /// are combined with bitwise OR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        uint DocHostFlags {
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// DocHostDoubleClickFlags follows DocHostFlags's two accessors, so its id is 1610743826 +
        /// 2 = 1610743828.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        uint DocHostDoubleClickFlags {
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// AllowContextMenu and AllowShowUI continue the sequence at 1610743830 and 1610743832.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        bool AllowContextMenu {
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        bool AllowShowUI {
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// OptionKeyPath crosses as a BSTR both ways, and a null string passes as a null BSTR. Its
        /// id, 1610743834, is the last in the sequence, after 26 accessors.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        string OptionKeyPath {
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
    }
}
