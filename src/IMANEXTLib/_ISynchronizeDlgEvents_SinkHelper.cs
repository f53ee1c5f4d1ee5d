/*
 * Implements _ISynchronizeDlgEvents by relaying its three calls, with their sender argument, to
 * whichever delegate fields are currently assigned, and silently drops calls for fields left null.
 */
namespace IMANEXTLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISynchronizeDlgEvents_SinkHelper : _ISynchronizeDlgEvents
    {
        /// <summary>
        /// Each field holds at most one delegate; assigning a new one replaces the old rather than
        /// adding to it.
        /// </summary>
        public _ISynchronizeDlgEvents_OnOKEventHandler m_OnOKDelegate;
        public _ISynchronizeDlgEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _ISynchronizeDlgEvents_OnInitDialogEventHandler m_OnInitDialogDelegate;
        public int m_dwCookie;

        public void OnOK(object sender)
        {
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
            // OnInitDialog, like the other two methods, returns without action when its handler is
            // null.
            if (this.m_OnInitDialogDelegate != null)
            {
                this.m_OnInitDialogDelegate(sender);
            }
        }

        /// <summary>
        /// Only code inside this assembly can construct the sink, and it begins with no handlers
        /// and m_dwCookie at 0.
        /// </summary>
        internal _ISynchronizeDlgEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnOKDelegate = null;
            this.m_OnCancelDelegate = null;
            this.m_OnInitDialogDelegate = null;
        }
    }
}
