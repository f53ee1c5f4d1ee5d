/*
 * Wraps a creatable COM object created from the Guid below. Its events arrive through
 * _IFolderACLDlgEvents, and INRTHelp and IFolderACLObject are reached by casting, which queries
 * the object.
 */
namespace IMANEXTLib
{
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._IFolderACLDlgEvents\0\0")]
    [System.Runtime.InteropServices.Guid("A91E7B5E-A4C1-11D2-A6E8-0060083A942D")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImport]
    public class FolderACLDlgClass : IFolderACLDlg, FolderACLDlg, _IFolderACLDlgEvents_Event, INRTHelp, IFolderACLObject
    {
        /// <summary>
        /// Show, DispId 1, takes the parent window as a 32-bit int. An IntPtr converted with
        /// ToInt32 throws OverflowException if its value is outside that range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Show([System.Runtime.InteropServices.InAttribute()] int ParentWindow);
    }
}
