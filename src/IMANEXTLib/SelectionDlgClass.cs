/*
 * Wraps a creatable COM selection dialog whose Show call and events are served by the COM object.
 */
namespace IMANEXTLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Activated through COM by this Guid.
    /// </summary>
    [ComImport]
    [Guid("1CB4BA3E-53EE-11D2-A6E2-0060083A942D")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("IMANEXTLib._ISelectionDlgEvents\0\0")]
    public class SelectionDlgClass : ISelectionDlg, SelectionDlg, _ISelectionDlgEvents_Event, ISelectionDlg2, INRTHelp {
        
        /// <summary>
        /// Show has no managed body; the runtime forwards it to dispatch member 1.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Show([In()] int ParentWindow);
    }
}
