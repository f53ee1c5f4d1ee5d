/*
 * Implements _ISecTemplateDlgEvents by forwarding OnOK, OnCancel and OnInitDialog, each with its
 * sender, to the delegate field of the same name, so callers subscribe by assigning those fields.
 */
namespace IMANEXTLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISecTemplateDlgEvents_SinkHelper : _ISecTemplateDlgEvents
    {
        /// <summary>
        /// The delegate fields are public so other code can assign or clear a handler at any time;
        /// each method reads its field only when called.
        /// </summary>
        public _ISecTemplateDlgEvents_OnOKEventHandler m_OnOKDelegate;
        public _ISecTemplateDlgEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _ISecTemplateDlgEvents_OnInitDialogEventHandler m_OnInitDialogDelegate;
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
            // An unset handler makes OnCancel a no-op instead of an error.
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
        /// m_dwCookie is set to 0 here, and the shown code never reads or changes it afterwards.
        /// </summary>
        internal _ISecTemplateDlgEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnOKDelegate = null;
            this.m_OnCancelDelegate = null;
            this.m_OnInitDialogDelegate = null;
        }
    }
}
