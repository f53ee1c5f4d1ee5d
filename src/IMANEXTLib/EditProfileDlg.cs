/*
 * Interface whose CoClass attribute lets new EditProfileDlg() create an EditProfileDlgClass COM
 * object.
 */
namespace IMANEXTLib
{
    using System.Runtime.InteropServices;

    [Guid("1E6A883D-54C8-11D2-A6E2-0060083A942D"), ComImport, CoClass(typeof(EditProfileDlgClass))]
    public interface EditProfileDlg : IEditProfileDlg, _IEditProfileDlgEvents_Event, IEditProfileExtra, INRTHelp
    {
    }
}
