namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Events come from the generic _IDialogEvents, not from a dialog-specific interface.
    /// </summary>
    [ComSourceInterfaces("IMANEXTLib._IDialogEvents\0\0"), Guid("FAB05275-EC51-11D2-AD20-00C04F6803D0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class ExportDlgClass : IExportDlg, ExportDlg, _IDialogEvents_Event, INRTHelp
    {
        /// <summary>
        /// ParentWindow is a window handle passed as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Show([In] int ParentWindow);
    }
}
