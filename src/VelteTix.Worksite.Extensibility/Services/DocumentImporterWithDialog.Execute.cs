using System.Runtime.InteropServices;
using System.Threading;
using IManage;
using ImExt2 = IMANEXT2Lib;

namespace VelteTix.Worksite.Extensibility.Services
{
    public partial class DocumentImporterWithDialog
    {
        /// <summary>
        /// Opens the client's save dialog with the file name, owner window and profile values filled
        /// in, and returns the id of the document it saved (null or empty when nothing was saved).
        /// </summary>
        public string Execute(IDocumentImporterWithDialogSettings settings)
        {
            ImExt2.IManFileSaveDlg saver = null;
            try
            {
                saver = new ImExt2.IManFileSaveDlgClass();
                var saverUi = (ImExt2.IIManFileSaveDlg) saver;
                saverUi.FileName = settings.FileName;
                saverUi.WindowHandle = settings.WindowHandle;
                // The profile attributes are set on a separate STA thread, and Join blocks until
                // that is done. SaveFile then runs on the caller's thread.
                var thread = new Thread(o =>
                {
                    var uiThreadSaver = (ImExt2.IManFileSaveDlg) o;
                    foreach (var attribute in settings.ProfileAttributes)
                        ((ImExt2.IIManFileSaveDlg) uiThreadSaver).SetAttributeValueByID((imProfileAttributeID) attribute.Key, attribute.Value, true);
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start(saver);
                thread.Join();
                return saver.SaveFile();
            }
            finally
            {
                if (null != saver && Marshal.IsComObject(saver)) Marshal.FinalReleaseComObject(saver);
            }
        }
    }
}
