/*
 * Connects .NET handlers for four events to a COM object's connection point. The constructor only
 * stores the container. The first subscription runs Init, which finds one connection point that
 * all four events share and creates the helper list. Each add advises its own sink helper and
 * keeps it with its cookie. Each remove unadvises the matching helper, and when that helper was
 * the last one it releases the connection point, so the next add goes through Init again.
 */
namespace IMANEXT3Lib
{
    internal sealed partial class _ICommandEvents_EventProvider : _ICommandEvents_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one advised helper per added handler. It is null before the first add and again
        /// after the last removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Add tests this for null to decide whether Init must run. Remove nulls it after releasing
        /// the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Builds a Guid from a fixed 16-byte array and asks the container for the connection point
        /// with that id. Only the add accessors call it, and they hold the lock while they do.
        /// </summary>
        private void Init() { System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null; System.Guid id = new System.Guid(new byte[] { 0x04, 0x9f, 0x67, 0x31, 0xbd, 0x3e, 0xd2, 0x11, 0xa6, 0xdd, 0x00, 0x60, 0x08, 0x3a, 0x94, 0x2d }); m_ConnectionPointContainer.FindConnectionPoint(ref id, out connectionPoint); m_ConnectionPoint = connectionPoint; m_aEventSinkHelpers = new System.Collections.ArrayList(); }
        public event _ICommandEvents_PreOnOKEventHandler PreOnOK
        {
            // A fresh helper is advised on every call, so adding the same delegate twice creates
            // two sinks with two cookies. The cookie is kept so that Unadvise can later detach
            // exactly this sink.
            add { System.Threading.Monitor.Enter(this); try { if (m_ConnectionPoint == null) { Init(); } _ICommandEvents_SinkHelper helper = new _ICommandEvents_SinkHelper(); int cookie = 0; m_ConnectionPoint.Advise(helper, out cookie); helper.m_dwCookie = cookie; helper.m_PreOnOKDelegate = value; m_aEventSinkHelpers.Add(helper); } finally { System.Threading.Monitor.Exit(this); } }
            // Removes only the first helper whose PreOnOK delegate equals value. Count is read
            // before RemoveAt, so count <= 1 means the list has just emptied. With two helpers,
            // removing one keeps the connection point, and removing the other then releases it.
            remove { System.Threading.Monitor.Enter(this); try { if (m_aEventSinkHelpers != null) { int count = m_aEventSinkHelpers.Count; int index = 0; if (index < count) { do { _ICommandEvents_SinkHelper helper = (_ICommandEvents_SinkHelper)m_aEventSinkHelpers[index]; if ((helper.m_PreOnOKDelegate != null) && helper.m_PreOnOKDelegate.Equals(value)) { m_aEventSinkHelpers.RemoveAt(index); m_ConnectionPoint.Unadvise(helper.m_dwCookie); if (count <= 1) { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; m_aEventSinkHelpers = null; } break; } ++index; } while (index < count); } } } finally { System.Threading.Monitor.Exit(this); } }
        }
        public event _ICommandEvents_PostOnOKEventHandler PostOnOK
        {
            add { System.Threading.Monitor.Enter(this); try { if (m_ConnectionPoint == null) { Init(); } _ICommandEvents_SinkHelper helper = new _ICommandEvents_SinkHelper(); int cookie = 0; m_ConnectionPoint.Advise(helper, out cookie); helper.m_dwCookie = cookie; helper.m_PostOnOKDelegate = value; m_aEventSinkHelpers.Add(helper); } finally { System.Threading.Monitor.Exit(this); } }
            remove { System.Threading.Monitor.Enter(this); try { if (m_aEventSinkHelpers != null) { int count = m_aEventSinkHelpers.Count; int index = 0; if (index < count) { do { _ICommandEvents_SinkHelper helper = (_ICommandEvents_SinkHelper)m_aEventSinkHelpers[index]; if ((helper.m_PostOnOKDelegate != null) && helper.m_PostOnOKDelegate.Equals(value)) { m_aEventSinkHelpers.RemoveAt(index); m_ConnectionPoint.Unadvise(helper.m_dwCookie); if (count <= 1) { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; m_aEventSinkHelpers = null; } break; } ++index; } while (index < count); } } } finally { System.Threading.Monitor.Exit(this); } }
        }
        public event _ICommandEvents_OnCancelEventHandler OnCancel
        {
            add { System.Threading.Monitor.Enter(this); try { if (m_ConnectionPoint == null) { Init(); } _ICommandEvents_SinkHelper helper = new _ICommandEvents_SinkHelper(); int cookie = 0; m_ConnectionPoint.Advise(helper, out cookie); helper.m_dwCookie = cookie; helper.m_OnCancelDelegate = value; m_aEventSinkHelpers.Add(helper); } finally { System.Threading.Monitor.Exit(this); } }
            // Delegate.Equals compares the target and method, so a separately built delegate for
            // the same handler still matches.
            remove { System.Threading.Monitor.Enter(this); try { if (m_aEventSinkHelpers != null) { int count = m_aEventSinkHelpers.Count; int index = 0; if (index < count) { do { _ICommandEvents_SinkHelper helper = (_ICommandEvents_SinkHelper)m_aEventSinkHelpers[index]; if ((helper.m_OnCancelDelegate != null) && helper.m_OnCancelDelegate.Equals(value)) { m_aEventSinkHelpers.RemoveAt(index); m_ConnectionPoint.Unadvise(helper.m_dwCookie); if (count <= 1) { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; m_aEventSinkHelpers = null; } break; } ++index; } while (index < count); } } } finally { System.Threading.Monitor.Exit(this); } }
        }
        public event _ICommandEvents_OnInitDialogEventHandler OnInitDialog
        {
            add { System.Threading.Monitor.Enter(this); try { if (m_ConnectionPoint == null) { Init(); } _ICommandEvents_SinkHelper helper = new _ICommandEvents_SinkHelper(); int cookie = 0; m_ConnectionPoint.Advise(helper, out cookie); helper.m_dwCookie = cookie; helper.m_OnInitDialogDelegate = value; m_aEventSinkHelpers.Add(helper); } finally { System.Threading.Monitor.Exit(this); } }
            remove { System.Threading.Monitor.Enter(this); try { if (m_aEventSinkHelpers != null) { int count = m_aEventSinkHelpers.Count; int index = 0; if (index < count) { do { _ICommandEvents_SinkHelper helper = (_ICommandEvents_SinkHelper)m_aEventSinkHelpers[index]; if ((helper.m_OnInitDialogDelegate != null) && helper.m_OnInitDialogDelegate.Equals(value)) { m_aEventSinkHelpers.RemoveAt(index); m_ConnectionPoint.Unadvise(helper.m_dwCookie); if (count <= 1) { System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; m_aEventSinkHelpers = null; } break; } ++index; } while (index < count); } } } finally { System.Threading.Monitor.Exit(this); } }
        }

        /// <summary>
        /// Makes no COM call yet. An object that lacks IConnectionPointContainer fails this cast
        /// here, not at the first subscription.
        /// </summary>
        public _ICommandEvents_EventProvider(object container) { m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container; }
        /// <summary>
        /// Stops the finalizer from running; the provider has no finalization of its own.
        /// </summary>
        public void Dispose() { System.GC.SuppressFinalize(this); }
    }
}
