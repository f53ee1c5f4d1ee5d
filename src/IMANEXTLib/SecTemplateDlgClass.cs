/*
 * Wraps a creatable COM dialog whose Show call and events are all served by the COM object.
 */
namespace IMANEXTLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A81AC2D5-F286-11D2-AD21-00C04F6803D0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("IMANEXTLib._ISecTemplateDlgEvents\0\0")]
    public class SecTemplateDlgClass : ISecTemplateDlg, SecTemplateDlg, _ISecTemplateDlgEvents_Event, INRTHelp {
        
        /// <summary>
        /// The runtime forwards Show to dispatch member 1, passing the parent window as an int.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Show([In()] int ParentWindow);
    }
}
