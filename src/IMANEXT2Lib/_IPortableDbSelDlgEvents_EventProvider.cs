/*
 * Lets managed code subscribe to three COM events (OnOK, OnCancel, OnInitDialog) from an object
 * that exposes connection points. Each add call creates its own sink helper, advises it on one
 * shared connection point and records it in a list. Each remove call finds the first sink holding
 * an equal delegate, unadvises it and drops it from the list. The connection point is looked up
 * lazily by Init on the first add and released when the last sink is removed, so the next add
 * looks it up again. All add and remove calls lock on this instance, so they are serialized.
 */
namespace IMANEXT2Lib {
    using System;
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    internal sealed partial class _IPortableDbSelDlgEvents_EventProvider : _IPortableDbSelDlgEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and kept for the provider's lifetime, so Init can look the
        /// connection point up again after a release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink per successful add, across all three events. It is null before the first
        /// add and again after the last sink is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value is the signal for the add methods to call Init first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only under the lock and only when m_ConnectionPoint is null. Replacing the list
        /// here is sound because the list is nulled whenever the connection point is released.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // Identifies the outgoing event interface whose connection point is requested from the
            // container.
            System.Guid id = new System.Guid(new byte[] {
                        55,
                        138,
                        36,
                        147,
                        86,
                        215,
                        66,
                        71,
                        147,
                        252,
                        11,
                        117,
                        149,
                        181,
                        122,
                        170});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref id, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Adding the same handler twice advises two separate sinks, and the handler then needs two
        /// remove calls.
        /// </summary>
        public void add_OnOK(_IPortableDbSelDlgEvents_OnOKEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IPortableDbSelDlgEvents_SinkHelper helper = new _IPortableDbSelDlgEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper is never added to the list, so the list only holds
                // sinks that have a valid cookie.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is kept on the helper because Unadvise needs it during removal.
                helper.m_dwCookie = cookie;
                helper.m_OnOKDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Nothing happens when the list is null (no add yet, or all sinks removed) or when no sink
        /// holds an equal delegate. Delegate Equals matches the same target and method, not only
        /// the same instance.
        /// </summary>
        public void remove_OnOK(_IPortableDbSelDlgEvents_OnOKEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < count); 
                    i = (i + 1)) {
                        // Sinks for the other two events have a null OnOK delegate here, so the
                        // null check skips them.
                        _IPortableDbSelDlgEvents_SinkHelper helper = ((_IPortableDbSelDlgEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_OnOKDelegate != null) 
                                    && helper.m_OnOKDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count was read before RemoveAt. A value of 1 means no sink for any of
                            // the three events remains, so the connection point is released and
                            // reset to null. The next add will call Init again.
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first matching sink is removed. Stopping here also avoids
                            // using count after the list has shrunk.
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnOK, but the handler is stored in the cancel slot of a new sink.
        /// </summary>
        public void add_OnCancel(_IPortableDbSelDlgEvents_OnCancelEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IPortableDbSelDlgEvents_SinkHelper helper = new _IPortableDbSelDlgEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCancelDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: with one OnOK sink and one OnCancel sink, removing OnOK sees count 2 and keeps
        /// the connection point. A later OnCancel removal sees count 1 and releases it.
        /// </summary>
        public void remove_OnCancel(_IPortableDbSelDlgEvents_OnCancelEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < count); 
                    i = (i + 1)) {
                        _IPortableDbSelDlgEvents_SinkHelper helper = ((_IPortableDbSelDlgEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_OnCancelDelegate != null) 
                                    && helper.m_OnCancelDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // As in remove_OnOK, count holds the size before RemoveAt.
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnOK, but the handler is stored in the init-dialog slot of a new sink.
        /// </summary>
        public void add_OnInitDialog(_IPortableDbSelDlgEvents_OnInitDialogEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IPortableDbSelDlgEvents_SinkHelper helper = new _IPortableDbSelDlgEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnInitDialogDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes only the first sink whose init-dialog delegate equals the handler. The other
        /// events' sinks are skipped because that slot is null on them.
        /// </summary>
        public void remove_OnInitDialog(_IPortableDbSelDlgEvents_OnInitDialogEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < count); 
                    i = (i + 1)) {
                        _IPortableDbSelDlgEvents_SinkHelper helper = ((_IPortableDbSelDlgEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_OnInitDialogDelegate != null) 
                                    && helper.m_OnInitDialogDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // As in remove_OnOK, the last removal releases the shared connection
                            // point for all three events.
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer. The connection point is not looked up until the first add.
        /// </summary>
        public _IPortableDbSelDlgEvents_EventProvider(object connectionPointContainer) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer));
        }
        
        /// <summary>
        /// Only suppresses finalization. Advised sinks stay connected until they are removed
        /// through the remove methods.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
}
