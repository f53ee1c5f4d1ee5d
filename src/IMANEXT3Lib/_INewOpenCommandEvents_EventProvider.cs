/*
 * Exposes four events from a COM connection point as .NET events, covering the confirm, cancel and
 * before-open steps. Subscribing creates the connection state on demand, then advises a separate
 * sink helper for the handler and records its cookie in a shared list. Unsubscribing finds the
 * first helper holding an equal delegate for that event, unadvises it, and tears the connection
 * down when no helpers remain. A lock on the instance serializes all add and remove calls.
 */
namespace IMANEXT3Lib
{
    internal sealed partial class _INewOpenCommandEvents_EventProvider : _INewOpenCommandEvents_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the advised helpers in the order they were added. Remove walks this list from
        /// index zero.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by PreOnOK, PostOnOK, OnCancel and DocumentBeforeOpen. Releasing it for the last
        /// handler therefore detaches all four events at once.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only when the connection point is null, under the caller's lock. It looks up the
        /// connection point by a fixed 16-byte Guid and starts an empty helper list.
        /// </summary>
        private void Init() { System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null; System.Guid id = new System.Guid(new byte[] { 0x54, 0xc7, 0x9b, 0x88, 0xb0, 0x7e, 0xd0, 0x46, 0xb2, 0x20, 0xad, 0xf9, 0x32, 0xe2, 0xf7, 0x46 }); m_ConnectionPointContainer.FindConnectionPoint(ref id, out connectionPoint); m_ConnectionPoint = connectionPoint; m_aEventSinkHelpers = new System.Collections.ArrayList(); }
        public event _INewOpenCommandEvents_PreOnOKEventHandler PreOnOK
        {
            // Advise is called before the helper enters the list. If Advise throws, no helper
            // without a cookie is left behind.
            add { System.Threading.Monitor.Enter(this); try { if (m_ConnectionPoint == null) { Init(); } _INewOpenCommandEvents_SinkHelper helper = new _INewOpenCommandEvents_SinkHelper(); int cookie = 0; m_ConnectionPoint.Advise(helper, out cookie); helper.m_dwCookie = cookie; helper.m_PreOnOKDelegate = value; m_aEventSinkHelpers.Add(helper); } finally { System.Threading.Monitor.Exit(this); } }
            // Only the PreOnOK field of each helper is compared, so handlers subscribed to other
            // events are never removed here.
            remove { System.Threading.Monitor.Enter(this); try { if (m_aEventSinkHelpers != null) { int count = m_aEventSinkHelpers.Count; int index = 0; if (index < count) { do { _INewOpenCommandEvents_SinkHelper helper = (_INewOpenCommandEvents_SinkHelper)m_aEventSinkHelpers[index]; if ((helper.m_PreOnOKDelegate != null) && helper.m_PreOnOKDelegate.Equals(value)) { m_aEventSinkHelpers.RemoveAt(index); m_ConnectionPoint.Unadvise(helper.m_dwCookie); if (count <= 1) { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; m_aEventSinkHelpers = null; } break; } ++index; } while (index < count); } } } finally { System.Threading.Monitor.Exit(this); } }
        }
        public event _INewOpenCommandEvents_PostOnOKEventHandler PostOnOK
        {
            add { System.Threading.Monitor.Enter(this); try { if (m_ConnectionPoint == null) { Init(); } _INewOpenCommandEvents_SinkHelper helper = new _INewOpenCommandEvents_SinkHelper(); int cookie = 0; m_ConnectionPoint.Advise(helper, out cookie); helper.m_dwCookie = cookie; helper.m_PostOnOKDelegate = value; m_aEventSinkHelpers.Add(helper); } finally { System.Threading.Monitor.Exit(this); } }
            remove { System.Threading.Monitor.Enter(this); try { if (m_aEventSinkHelpers != null) { int count = m_aEventSinkHelpers.Count; int index = 0; if (index < count) { do { _INewOpenCommandEvents_SinkHelper helper = (_INewOpenCommandEvents_SinkHelper)m_aEventSinkHelpers[index]; if ((helper.m_PostOnOKDelegate != null) && helper.m_PostOnOKDelegate.Equals(value)) { m_aEventSinkHelpers.RemoveAt(index); m_ConnectionPoint.Unadvise(helper.m_dwCookie); if (count <= 1) { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; m_aEventSinkHelpers = null; } break; } ++index; } while (index < count); } } } finally { System.Threading.Monitor.Exit(this); } }
        }
        public event _INewOpenCommandEvents_OnCancelEventHandler OnCancel
        {
            add { System.Threading.Monitor.Enter(this); try { if (m_ConnectionPoint == null) { Init(); } _INewOpenCommandEvents_SinkHelper helper = new _INewOpenCommandEvents_SinkHelper(); int cookie = 0; m_ConnectionPoint.Advise(helper, out cookie); helper.m_dwCookie = cookie; helper.m_OnCancelDelegate = value; m_aEventSinkHelpers.Add(helper); } finally { System.Threading.Monitor.Exit(this); } }
            // Count is taken before RemoveAt. For example, a list of three helpers gives count =
            // 3, so removing one keeps the connection point. When only one helper is left, count =
            // 1 and the release branch runs.
            remove { System.Threading.Monitor.Enter(this); try { if (m_aEventSinkHelpers != null) { int count = m_aEventSinkHelpers.Count; int index = 0; if (index < count) { do { _INewOpenCommandEvents_SinkHelper helper = (_INewOpenCommandEvents_SinkHelper)m_aEventSinkHelpers[index]; if ((helper.m_OnCancelDelegate != null) && helper.m_OnCancelDelegate.Equals(value)) { m_aEventSinkHelpers.RemoveAt(index); m_ConnectionPoint.Unadvise(helper.m_dwCookie); if (count <= 1) { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; m_aEventSinkHelpers = null; } break; } ++index; } while (index < count); } } } finally { System.Threading.Monitor.Exit(this); } }
        }
        public event _INewOpenCommandEvents_DocumentBeforeOpenEventHandler DocumentBeforeOpen
        {
            // Each DocumentBeforeOpen handler gets its own helper and cookie, just as the other
            // three events do.
            add { System.Threading.Monitor.Enter(this); try { if (m_ConnectionPoint == null) { Init(); } _INewOpenCommandEvents_SinkHelper helper = new _INewOpenCommandEvents_SinkHelper(); int cookie = 0; m_ConnectionPoint.Advise(helper, out cookie); helper.m_dwCookie = cookie; helper.m_DocumentBeforeOpenDelegate = value; m_aEventSinkHelpers.Add(helper); } finally { System.Threading.Monitor.Exit(this); } }
            // After Unadvise the helper is no longer referenced by the provider. When the list has
            // just emptied, the connection point is released and both fields are set to null.
            remove { System.Threading.Monitor.Enter(this); try { if (m_aEventSinkHelpers != null) { int count = m_aEventSinkHelpers.Count; int index = 0; if (index < count) { do { _INewOpenCommandEvents_SinkHelper helper = (_INewOpenCommandEvents_SinkHelper)m_aEventSinkHelpers[index]; if ((helper.m_DocumentBeforeOpenDelegate != null) && helper.m_DocumentBeforeOpenDelegate.Equals(value)) { m_aEventSinkHelpers.RemoveAt(index); m_ConnectionPoint.Unadvise(helper.m_dwCookie); if (count <= 1) { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; m_aEventSinkHelpers = null; } break; } ++index; } while (index < count); } } } finally { System.Threading.Monitor.Exit(this); } }
        }

        /// <summary>
        /// Stores the container after casting it. The cast fails here if the object does not
        /// support IConnectionPointContainer.
        /// </summary>
        public _INewOpenCommandEvents_EventProvider(object container) { m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container; }
        /// <summary>
        /// Stops the finalizer from running; the provider has no finalization of its own.
        /// </summary>
        public void Dispose() { System.GC.SuppressFinalize(this); }
    }
}
