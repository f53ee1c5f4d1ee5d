/*
 * Declares a dual COM interface with one Show method, DispId 1, that is reached by casting a COM
 * object to it.
 */
namespace IMANEXTLib {
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("740C51BD-4837-11D2-A6DD-0060083A942D")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface ICheckinDlg {
        
        /// <summary>
        /// Show returns nothing; a failing HRESULT from the object surfaces in managed code as an
        /// exception such as COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Show([System.Runtime.InteropServices.InAttribute()] int ParentWindow);
    }
}
