/*
 * Wraps a creatable COM dialog that raises _IFindListDlgEvents. It exposes calls to show the
 * dialog, add or delete search strings by index, and run FindNext against a window handle.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("IMANEXTLib._IFindListDlgEvents\0\0"), ClassInterface(ClassInterfaceType.None), Guid("1CB4BA3A-53EE-11D2-A6E2-0060083A942D")]
    [ComImport]
    public class FindListDlgClass : IFindListDlg, FindListDlg, _IFindListDlgEvents_Event, INRTHelp
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Show([In] int ParentWindow);
        /// <summary>
        /// The search string is marshaled as a BSTR, and the COM object interprets the int index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void AddSearchString([MarshalAs(UnmanagedType.BStr)] string bstrSearchString, int index);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteSearchString(int index);
        /// <summary>
        /// FindNext takes a window handle as a 32-bit int, as Show does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void FindNext(int hWnd);
    }
}
