/*
 * Connects .NET handlers for four events to a COM connection point that is found through the
 * container passed to the constructor. Each add_ method wraps one handler in its own sink helper,
 * advises it, and caches it with its cookie in one list shared by all four events. Each remove_
 * method finds the first helper holding an equal handler, unadvises it and drops it from the list.
 * The connection point and the list are created together by Init on the first add and cleared
 * together when the last helper is removed, so a later add looks the connection point up again;
 * every add and remove runs under a lock on the instance.
 */
namespace IMANEXTLib
{
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System;
    using System.Runtime.InteropServices.ComTypes;
    
    
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    internal sealed partial class _IOpenCommandEvents_EventProvider : _IOpenCommandEvents_Event, IDisposable
    {
        
        // The connection point container that contains this connection point.
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        // An array to cache Event sinks.
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        // The connection point.
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point and starts an empty helper list. Callers run it only under
        /// the instance lock and only while m_ConnectionPoint is null, so a live connection and its
        /// helpers are never replaced.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint;
            // The 16 bytes form the GUID handed to FindConnectionPoint; changing any byte changes
            // which connection point is requested from the container.
            System.Guid id = new System.Guid(new byte[] { 117, 157, 70, 195, 189, 94, 213, 17, 129, 69, 0, 192, 79, 97, 14, 44 });
            m_ConnectionPointContainer.FindConnectionPoint(ref id, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // The list is created here rather than in the constructor so that it exists exactly
            // when m_ConnectionPoint does; the remove_ methods set both to null together.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_PreOnOK(_IOpenCommandEvents_PreOnOKEventHandler value)
        {
            // Locking on the instance serializes every add_ and remove_ call, so the lazy Init and
            // the shared list are never changed by two threads at once.
            System.Threading.Monitor.Enter(this);
            try
            {
                // This is null both before the first subscription and after the last one was
                // removed; in either case Init looks the connection point up afresh.
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // There is one helper per handler: each subscription gets its own Advise and
                // cookie, so adding the same handler twice yields two helpers and two separate
                // advises.
                _IOpenCommandEvents_SinkHelper sinkHelper = new _IOpenCommandEvents_SinkHelper();
                int cookie;
                // The helper is cached only after Advise returns. If Advise throws, nothing is
                // added, and the finally block still releases the lock.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this event's delegate field is set and the other fields stay null, which is
                // what lets the remove_ methods tell helpers for different events apart.
                sinkHelper.m_PreOnOKDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Does nothing when no handler was ever added or after a full teardown, when the list is
        /// null. It also does nothing when no helper holds an equal delegate.
        /// </summary>
        public void remove_PreOnOK(_IOpenCommandEvents_PreOnOKEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int index = 0;
                    // count is read before any removal, so count <= 1 below means the helper being
                    // removed was the last one in the list.
                    int count = m_aEventSinkHelpers.Count;
                    if ((index < count))
                    {
                        do
                        {
                            _IOpenCommandEvents_SinkHelper sinkHelper = ((_IOpenCommandEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Helpers for other events have a null m_PreOnOKDelegate and are
                            // skipped. Delegate.Equals matches on target and method, so a newly
                            // built delegate for the same method and object still removes the
                            // subscription.
                            if (((sinkHelper.m_PreOnOKDelegate != null) 
                                        && sinkHelper.m_PreOnOKDelegate.Equals(value)))
                            {
                                // Only the first match is removed before the loop breaks, so a
                                // handler added twice needs two remove calls.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with the list [PreOnOK helper, OnCancel helper],
                                // removing the OnCancel handler finds it at index 1 with count 2,
                                // so the connection stays. Removing the PreOnOK handler next reads
                                // count 1, releases the connection point and nulls both fields.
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
        
        public void add_PostOnOK(_IOpenCommandEvents_PostOnOKEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IOpenCommandEvents_SinkHelper sinkHelper = new _IOpenCommandEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // As in add_PreOnOK, only this event's field is filled, here m_PostOnOKDelegate.
                sinkHelper.m_PostOnOKDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_PostOnOK(_IOpenCommandEvents_PostOnOKEventHandler value)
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
                            _IOpenCommandEvents_SinkHelper sinkHelper = ((_IOpenCommandEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // This matches only helpers created by add_PostOnOK, since no other
                            // add_ method fills m_PostOnOKDelegate.
                            if (((sinkHelper.m_PostOnOKDelegate != null) 
                                        && sinkHelper.m_PostOnOKDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count includes helpers for all four events, so the connection
                                // survives while any other event still has a subscriber.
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
        
        public void add_OnCancel(_IOpenCommandEvents_OnCancelEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IOpenCommandEvents_SinkHelper sinkHelper = new _IOpenCommandEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler goes into m_OnCancelDelegate; the rest of the helper's delegate
                // fields stay null.
                sinkHelper.m_OnCancelDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnCancel(_IOpenCommandEvents_OnCancelEventHandler value)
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
                            _IOpenCommandEvents_SinkHelper sinkHelper = ((_IOpenCommandEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Helpers added for PreOnOK, PostOnOK or DocumentBeforeOpen leave this
                            // field null and are passed over.
                            if (((sinkHelper.m_OnCancelDelegate != null) 
                                        && sinkHelper.m_OnCancelDelegate.Equals(value)))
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
        
        public void add_DocumentBeforeOpen(_IOpenCommandEvents_DocumentBeforeOpenEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IOpenCommandEvents_SinkHelper sinkHelper = new _IOpenCommandEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler goes into m_DocumentBeforeOpenDelegate, following the same
                // advise-then-cache order as the other add_ methods.
                sinkHelper.m_DocumentBeforeOpenDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_DocumentBeforeOpen(_IOpenCommandEvents_DocumentBeforeOpenEventHandler value)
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
                            _IOpenCommandEvents_SinkHelper sinkHelper = ((_IOpenCommandEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // A match requires the same delegate that was passed to
                            // add_DocumentBeforeOpen; an equal delegate added to another event
                            // does not count.
                            if (((sinkHelper.m_DocumentBeforeOpenDelegate != null) 
                                        && sinkHelper.m_DocumentBeforeOpenDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    // ReleaseComObject drops the wrapper's reference to the
                                    // connection point; the field is nulled next so that no later
                                    // call reaches the released wrapper.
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
        public _IOpenCommandEvents_EventProvider(object container)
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
