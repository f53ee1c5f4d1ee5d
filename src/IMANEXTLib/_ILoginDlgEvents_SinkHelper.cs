/*
 * Implements _ILoginDlgEvents by handing each of its three calls, with the sender, to the matching
 * delegate field; a call whose field is null is ignored.
 */
namespace IMANEXTLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;

    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented interface to COM, and FHidden keeps the
    /// type out of type-library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ILoginDlgEvents_SinkHelper : _ILoginDlgEvents
    {
        public _ILoginDlgEvents_OnOKEventHandler m_OnOKDelegate;
        public _ILoginDlgEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _ILoginDlgEvents_OnInitDialogEventHandler m_OnInitDialogDelegate;
        public int m_dwCookie;

        public void OnOK(object sender)
        {
            // Without this check, a call arriving before a handler is assigned would throw
            // NullReferenceException.
            if (this.m_OnOKDelegate != null)
            {
                this.m_OnOKDelegate(sender);
            }
        }

        public void OnCancel(object sender)
        {
            if (this.m_OnCancelDelegate != null)
            {
                this.m_OnCancelDelegate(sender);
            }
        }

        public void OnInitDialog(object sender)
        {
            if (this.m_OnInitDialogDelegate != null)
            {
                this.m_OnInitDialogDelegate(sender);
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates the sink; m_dwCookie starts at 0 and every
        /// handler starts unset.
        /// </summary>
        internal _ILoginDlgEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnOKDelegate = null;
            this.m_OnCancelDelegate = null;
            this.m_OnInitDialogDelegate = null;
        }
    }
}
