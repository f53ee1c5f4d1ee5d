/*
 * Routes four dialog events from a COM connection point to .NET handlers. The connection point and
 * the helper list are created lazily on the first add and are shared by every event. Each
 * subscription becomes its own advised sink helper, identified by the cookie that Advise returns.
 * Removal disconnects that one sink. Removing the last sink releases the connection point and
 * resets both fields, so the next add starts over through Init.
 */
namespace IMANEXT3Lib
{
    internal sealed partial class _IDialogEvents_EventProvider : _IDialogEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set only by the constructor. Init reads it each time it has to find the connection point
        /// again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add, and null again once the last helper has been removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Creates the helper list together with the connection point, so the list and the
        /// connection point are both null or both set.
        /// </summary>
        private void Init() { System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null; System.Guid id = new System.Guid(new byte[] { 0x74, 0x52, 0xb0, 0xfa, 0x51, 0xec, 0xd2, 0x11, 0xad, 0x32, 0x00, 0xc0, 0x4f, 0x68, 0x03, 0xd0 }); m_ConnectionPointContainer.FindConnectionPoint(ref id, out connectionPoint); m_ConnectionPoint = connectionPoint; m_aEventSinkHelpers = new System.Collections.ArrayList(); }
        public event _IDialogEvents_OnOKEventHandler OnOK
        {
            // Every body locks the provider instance. Exit sits in finally, so an exception from
            // Init or Advise still releases the lock.
            add { System.Threading.Monitor.Enter(this); try { if (m_ConnectionPoint == null) { Init(); } _IDialogEvents_SinkHelper helper = new _IDialogEvents_SinkHelper(); int cookie = 0; m_ConnectionPoint.Advise(helper, out cookie); helper.m_dwCookie = cookie; helper.m_OnOKDelegate = value; m_aEventSinkHelpers.Add(helper); } finally { System.Threading.Monitor.Exit(this); } }
            // Stops after the first match. If one delegate was added twice, a single removal
            // leaves the second sink still advised.
            remove { System.Threading.Monitor.Enter(this); try { if (m_aEventSinkHelpers != null) { int count = m_aEventSinkHelpers.Count; int index = 0; if (index < count) { do { _IDialogEvents_SinkHelper helper = (_IDialogEvents_SinkHelper)m_aEventSinkHelpers[index]; if ((helper.m_OnOKDelegate != null) && helper.m_OnOKDelegate.Equals(value)) { m_aEventSinkHelpers.RemoveAt(index); m_ConnectionPoint.Unadvise(helper.m_dwCookie); if (count <= 1) { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; m_aEventSinkHelpers = null; } break; } ++index; } while (index < count); } } } finally { System.Threading.Monitor.Exit(this); } }
        }
        public event _IDialogEvents_OnCancelEventHandler OnCancel
        {
            add { System.Threading.Monitor.Enter(this); try { if (m_ConnectionPoint == null) { Init(); } _IDialogEvents_SinkHelper helper = new _IDialogEvents_SinkHelper(); int cookie = 0; m_ConnectionPoint.Advise(helper, out cookie); helper.m_dwCookie = cookie; helper.m_OnCancelDelegate = value; m_aEventSinkHelpers.Add(helper); } finally { System.Threading.Monitor.Exit(this); } }
            // Unlike the other accessors, this null test skips helpers whose OnCancel field is
            // unset before Equals is called.
            remove { System.Threading.Monitor.Enter(this); try { if (m_aEventSinkHelpers != null) { int count = m_aEventSinkHelpers.Count; int index = 0; if (index < count) { do { _IDialogEvents_SinkHelper helper = (_IDialogEvents_SinkHelper)m_aEventSinkHelpers[index]; if ((helper.m_OnCancelDelegate != null) && helper.m_OnCancelDelegate.Equals(value)) { m_aEventSinkHelpers.RemoveAt(index); m_ConnectionPoint.Unadvise(helper.m_dwCookie); if (count <= 1) { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; m_aEventSinkHelpers = null; } break; } ++index; } while (index < count); } } } finally { System.Threading.Monitor.Exit(this); } }
        }
        public event _IDialogEvents_OnInitDialogEventHandler OnInitDialog
        {
            add { System.Threading.Monitor.Enter(this); try { if (m_ConnectionPoint == null) { Init(); } _IDialogEvents_SinkHelper helper = new _IDialogEvents_SinkHelper(); int cookie = 0; m_ConnectionPoint.Advise(helper, out cookie); helper.m_dwCookie = cookie; helper.m_OnInitDialogDelegate = value; m_aEventSinkHelpers.Add(helper); } finally { System.Threading.Monitor.Exit(this); } }
            // Once the connection point is released, a later add calls Init again and gets a new
            // connection point from the stored container.
            remove { System.Threading.Monitor.Enter(this); try { if (m_aEventSinkHelpers != null) { int count = m_aEventSinkHelpers.Count; int index = 0; if (index < count) { do { _IDialogEvents_SinkHelper helper = (_IDialogEvents_SinkHelper)m_aEventSinkHelpers[index]; if ((helper.m_OnInitDialogDelegate != null) && helper.m_OnInitDialogDelegate.Equals(value)) { m_aEventSinkHelpers.RemoveAt(index); m_ConnectionPoint.Unadvise(helper.m_dwCookie); if (count <= 1) { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; m_aEventSinkHelpers = null; } break; } ++index; } while (index < count); } } } finally { System.Threading.Monitor.Exit(this); } }
        }
        public event _IDialogEvents_OnChangeEventHandler OnChange
        {
            add { System.Threading.Monitor.Enter(this); try { if (m_ConnectionPoint == null) { Init(); } _IDialogEvents_SinkHelper helper = new _IDialogEvents_SinkHelper(); int cookie = 0; m_ConnectionPoint.Advise(helper, out cookie); helper.m_dwCookie = cookie; helper.m_OnChangeDelegate = value; m_aEventSinkHelpers.Add(helper); } finally { System.Threading.Monitor.Exit(this); } }
            // A value that was never added, or a removal while the list is null, leaves everything
            // unchanged.
            remove { System.Threading.Monitor.Enter(this); try { if (m_aEventSinkHelpers != null) { int count = m_aEventSinkHelpers.Count; int index = 0; if (index < count) { do { _IDialogEvents_SinkHelper helper = (_IDialogEvents_SinkHelper)m_aEventSinkHelpers[index]; if ((helper.m_OnChangeDelegate != null) && helper.m_OnChangeDelegate.Equals(value)) { m_aEventSinkHelpers.RemoveAt(index); m_ConnectionPoint.Unadvise(helper.m_dwCookie); if (count <= 1) { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; m_aEventSinkHelpers = null; } break; } ++index; } while (index < count); } } } finally { System.Threading.Monitor.Exit(this); } }
        }

        /// <summary>
        /// Keeps only the container; no connection is made until a handler is added.
        /// </summary>
        public _IDialogEvents_EventProvider(object container) { m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container; }
        /// <summary>
        /// Stops the finalizer from running; the provider has no finalization of its own.
        /// </summary>
        public void Dispose() { System.GC.SuppressFinalize(this); }
    }
}
