/*
 * Declares a hidden dual COM interface with two calls, Start and End, where End carries a success
 * flag. Both run in whatever COM object is cast to this interface.
 */
namespace IMANEXTLib {
    
    
    /// <summary>
    /// FNonExtensible means the object's IDispatch exposes only these members, and FHidden keeps
    /// the interface out of type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("99C7044B-CE1F-11D5-8185-00C04F610E2C")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface ICancelable {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Start();
        
        /// <summary>
        /// Succeeded marshals as a VARIANT_BOOL by default, so true crosses as -1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void End([System.Runtime.InteropServices.InAttribute()] bool Succeeded);
    }
}
