/*
 * Connects .NET handlers for eight dialog events to a COM connection point that is found through
 * the container passed to the constructor. Each add_ method wraps its handler in a fresh sink
 * helper, advises it, and caches it with its cookie in one list shared by all eight events. Each
 * remove_ method scans that list for the first helper whose field for that event equals the
 * handler, unadvises it and removes it. Init looks up the connection point lazily on the first
 * add; the connection point and the list are released and forgotten together when the last helper
 * of any event goes, so the next add starts over. All of this runs under a lock on the instance.
 */
namespace IMANEXTLib
{
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System;
    using System.Runtime.InteropServices.ComTypes;
    
    
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    internal sealed partial class _IRegisterServerDlgEvents_EventProvider : _IRegisterServerDlgEvents_Event, IDisposable
    {
        
        // The connection point container that contains this connection point.
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        // An array to cache Event sinks.
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        // The connection point.
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only from an add_ method that holds the lock, and only while no connection point is
        /// held. The container reference kept by the constructor is what allows setup to be
        /// repeated after a full teardown.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint;
            // The byte array builds the GUID requested from the container, and all eight events
            // share the one connection point it selects.
            System.Guid id = new System.Guid(new byte[] { 11, 222, 8, 127, 59, 197, 211, 17, 170, 133, 0, 192, 79, 104, 3, 209 });
            // If this call throws, neither field is assigned, so m_ConnectionPoint stays null and
            // the next add tries the lookup again.
            m_ConnectionPointContainer.FindConnectionPoint(ref id, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // Starting a new list here keeps the rule that the list and the connection point are
            // either both set or both null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnOK(_IRegisterServerDlgEvents_OnOKEventHandler value)
        {
            // The instance itself is the lock object for every add_ and remove_ method of this
            // provider.
            System.Threading.Monitor.Enter(this);
            try
            {
                // This is true on the first subscription and again after the last helper has been
                // removed.
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IRegisterServerDlgEvents_SinkHelper sinkHelper = new _IRegisterServerDlgEvents_SinkHelper();
                int cookie;
                // Advise hands the helper to the event source and returns the cookie that Unadvise
                // later needs. Without storing that cookie on the helper, the subscription could
                // not be undone.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only m_OnOKDelegate is set, and the helper's other delegate fields stay null.
                sinkHelper.m_OnOKDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one subscription: the first helper, in subscription order, whose
        /// m_OnOKDelegate equals the handler.
        /// </summary>
        public void remove_OnOK(_IRegisterServerDlgEvents_OnOKEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before any add and after a teardown, in which case the call
                // returns without effect.
                if ((m_aEventSinkHelpers != null))
                {
                    int index = 0;
                    // count covers helpers of every event, not only OnOK, and is read once before
                    // any removal.
                    int count = m_aEventSinkHelpers.Count;
                    if ((index < count))
                    {
                        do
                        {
                            _IRegisterServerDlgEvents_SinkHelper sinkHelper = ((_IRegisterServerDlgEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // A helper added for another event has a null m_OnOKDelegate and never
                            // matches here, even if the same delegate object was added to that
                            // event.
                            if (((sinkHelper.m_OnOKDelegate != null) 
                                        && sinkHelper.m_OnOKDelegate.Equals(value)))
                            {
                                // The loop breaks right after this, so index and count need no
                                // adjustment for the shorter list.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with one OnOK helper and one OnLogon helper, removing
                                // the OnOK handler reads count 2, so the connection point is kept
                                // for the OnLogon helper.
                                if ((count <= 1))
                                {
                                    // ReleaseComObject drops the runtime callable wrapper's
                                    // reference to the connection point; the field is nulled next
                                    // so nothing calls the released wrapper.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void add_OnCancel(_IRegisterServerDlgEvents_OnCancelEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IRegisterServerDlgEvents_SinkHelper sinkHelper = new _IRegisterServerDlgEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The steps are the same as in add_OnOK, with the handler stored in
                // m_OnCancelDelegate.
                sinkHelper.m_OnCancelDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnCancel(_IRegisterServerDlgEvents_OnCancelEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int index = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((index < count))
                    {
                        do
                        {
                            _IRegisterServerDlgEvents_SinkHelper sinkHelper = ((_IRegisterServerDlgEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Example: handler H added to OnCancel twice gives two helpers, and
                            // one call to remove_OnCancel(H) removes only the first, leaving one
                            // subscription active.
                            if (((sinkHelper.m_OnCancelDelegate != null) 
                                        && sinkHelper.m_OnCancelDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count <= 1 means the list had exactly one entry, which has just
                                // been removed, so no subscription of any event remains.
                                if ((count <= 1))
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void add_OnInitDialog(_IRegisterServerDlgEvents_OnInitDialogEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    // If Init throws, the finally block still releases the lock and nothing is
                    // cached.
                    this.Init();
                }
                _IRegisterServerDlgEvents_SinkHelper sinkHelper = new _IRegisterServerDlgEvents_SinkHelper();
                int cookie;
                // If Advise throws right after a first-time Init, the helper is not cached, but
                // the connection point stays set and the list stays empty.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is kept in m_OnInitDialogDelegate, and that field is the only one
                // remove_OnInitDialog compares.
                sinkHelper.m_OnInitDialogDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnInitDialog(_IRegisterServerDlgEvents_OnInitDialogEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int index = 0;
                    int count = m_aEventSinkHelpers.Count;
                    // This guard lets the do-while run only for a non-empty list; an empty list,
                    // such as the one left when Advise failed after Init, is skipped.
                    if ((index < count))
                    {
                        do
                        {
                            _IRegisterServerDlgEvents_SinkHelper sinkHelper = ((_IRegisterServerDlgEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Delegate.Equals compares target and method, so a newly created
                            // delegate for the same instance method matches the one added earlier.
                            if (((sinkHelper.m_OnInitDialogDelegate != null) 
                                        && sinkHelper.m_OnInitDialogDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    // Nulling the list along with the connection point means the
                                    // next add_ call goes through Init and gets a new list.
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void add_OnAdd(_IRegisterServerDlgEvents_OnAddEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IRegisterServerDlgEvents_SinkHelper sinkHelper = new _IRegisterServerDlgEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is kept in m_OnAddDelegate; the cookie is set first so the cached
                // helper always carries both.
                sinkHelper.m_OnAddDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnAdd(_IRegisterServerDlgEvents_OnAddEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int index = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((index < count))
                    {
                        do
                        {
                            // index advances only when a helper does not match, because a match
                            // always ends the loop with break.
                            _IRegisterServerDlgEvents_SinkHelper sinkHelper = ((_IRegisterServerDlgEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnAddDelegate != null) 
                                        && sinkHelper.m_OnAddDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void add_OnDelete(_IRegisterServerDlgEvents_OnDeleteEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Each call creates a new helper, so the number of advises equals the number of
                // add calls made across all eight events.
                _IRegisterServerDlgEvents_SinkHelper sinkHelper = new _IRegisterServerDlgEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnDeleteDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnDelete(_IRegisterServerDlgEvents_OnDeleteEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int index = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((index < count))
                    {
                        do
                        {
                            _IRegisterServerDlgEvents_SinkHelper sinkHelper = ((_IRegisterServerDlgEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Only helpers filled by add_OnDelete can match, because no other add_
                            // method sets m_OnDeleteDelegate.
                            if (((sinkHelper.m_OnDeleteDelegate != null) 
                                        && sinkHelper.m_OnDeleteDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    // The container reference is kept, so releasing the connection
                                    // point here does not prevent a later Init.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void add_OnLogon(_IRegisterServerDlgEvents_OnLogonEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IRegisterServerDlgEvents_SinkHelper sinkHelper = new _IRegisterServerDlgEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is kept in m_OnLogonDelegate, and the helper is added to the shared
                // list in subscription order.
                sinkHelper.m_OnLogonDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnLogon(_IRegisterServerDlgEvents_OnLogonEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int index = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((index < count))
                    {
                        do
                        {
                            _IRegisterServerDlgEvents_SinkHelper sinkHelper = ((_IRegisterServerDlgEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnLogonDelegate != null) 
                                        && sinkHelper.m_OnLogonDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with the list [OnAdd helper, OnLogon helper],
                                // remove_OnLogon finds its helper at index 1 after skipping index
                                // 0, and count 2 keeps the connection. A later remove_OnAdd reads
                                // count 1 and releases it.
                                if ((count <= 1))
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void add_OnLogoff(_IRegisterServerDlgEvents_OnLogoffEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IRegisterServerDlgEvents_SinkHelper sinkHelper = new _IRegisterServerDlgEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is kept in m_OnLogoffDelegate; the delegate and the cookie are both
                // on the helper before it is cached.
                sinkHelper.m_OnLogoffDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnLogoff(_IRegisterServerDlgEvents_OnLogoffEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int index = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((index < count))
                    {
                        do
                        {
                            _IRegisterServerDlgEvents_SinkHelper sinkHelper = ((_IRegisterServerDlgEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // A handler passed here that was added only to OnLogon does not match,
                            // since this compares m_OnLogoffDelegate alone.
                            if (((sinkHelper.m_OnLogoffDelegate != null) 
                                        && sinkHelper.m_OnLogoffDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void add_OnProperties(_IRegisterServerDlgEvents_OnPropertiesEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IRegisterServerDlgEvents_SinkHelper sinkHelper = new _IRegisterServerDlgEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is kept in m_OnPropertiesDelegate, completing the eight per-event
                // fields that the add_ methods fill one at a time.
                sinkHelper.m_OnPropertiesDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnProperties(_IRegisterServerDlgEvents_OnPropertiesEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int index = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((index < count))
                    {
                        do
                        {
                            _IRegisterServerDlgEvents_SinkHelper sinkHelper = ((_IRegisterServerDlgEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnPropertiesDelegate != null) 
                                        && sinkHelper.m_OnPropertiesDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    // After this release the list is also nulled, so a later
                                    // remove_ call of any event finds no list and does nothing.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        // Constructor.
        public _IRegisterServerDlgEvents_EventProvider(object container)
        {
            // Remember the connection point container.
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Stops the finalizer from running; the provider has no finalization of its own.
        /// </summary>
        public void Dispose()
        {
            // Helpers that are still advised stay advised here; only the remove_ methods call
            // Unadvise or release the connection point.
            GC.SuppressFinalize(this);
        }
    }
}
