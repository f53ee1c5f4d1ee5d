namespace IMANEXTLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The CoClass attribute lets "new ExportDlg()" create ExportDlgClass.
    /// </summary>
    [Guid("FAB05273-EC51-11D2-AD20-00C04F6803D0"), ComImport, CoClass(typeof(ExportDlgClass))]
    public interface ExportDlg : IExportDlg, _IDialogEvents_Event, INRTHelp
    {
    }
}
