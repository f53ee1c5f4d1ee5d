/*
 * Declares a dual COM interface whose single Show call, DispId 1, runs in the object it is cast
 * from.
 */
namespace IMANEXTLib {
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("714A4B91-1849-11D3-AD2D-00C04F6803D0")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface ICheckedoutInfoDlg {
        
        /// <summary>
        /// ParentWindow is a 32-bit int, so a window value held as IntPtr must be converted before
        /// the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Show([System.Runtime.InteropServices.InAttribute()] int ParentWindow);
    }
}
