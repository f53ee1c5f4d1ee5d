/*
 * Wraps a creatable COM dialog that runs entirely in the COM object and declares no event source.
 */
namespace IMANEXTLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Creating an instance activates the COM class with this Guid.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6696E0F1-C53C-11D3-AA85-00C04F6803D1")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RegisterServerDlgClass : IRegisterServerDlg, RegisterServerDlg, INRTHelp, IRegisterServerDlg2, IRegisterServerDlg3 {
        
        // Methods
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Show([In()] int ParentWindow);
    }
}
