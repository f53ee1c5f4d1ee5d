/*
 * Wraps a creatable COM object made from the Guid below. It raises events through
 * _IHistoryDlgEvents, and INRTHelp is reached by casting.
 */
namespace IMANEXTLib
{
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._IHistoryDlgEvents\0\0")]
    [System.Runtime.InteropServices.Guid("8B1D59E8-4F14-11D2-A6E1-0060083A942D")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImport]
    public class HistoryDlgClass : IHistoryDlg, HistoryDlg, _IHistoryDlgEvents_Event, INRTHelp
    {
        /// <summary>
        /// ParentWindow is a 32-bit int, so a value held as IntPtr has to be narrowed first.
        /// IntPtr.ToInt32 throws OverflowException when the value does not fit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Show([System.Runtime.InteropServices.InAttribute()] int ParentWindow);
    }
}
