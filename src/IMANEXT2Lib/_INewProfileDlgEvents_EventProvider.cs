/*
 * Exposes the new-profile dialog's five COM events (OnOK, OnCancel, OnInitDialog, OnChange,
 * PostOnInitDialog) as .NET events over a COM object cast to IConnectionPointContainer. The
 * connection point is looked up lazily on the first add. Each add then advises a separate sink
 * helper carrying one delegate and records its cookie in a shared list. Each remove searches that
 * list for the first helper whose field for that event equals the handler, then unadvises and
 * drops it. When the list would become empty, the connection point is released and the state
 * resets so a later add starts over. A lock on the instance serializes all adds and removes.
 */
namespace IMANEXT2Lib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class _INewProfileDlgEvents_EventProvider : _INewProfileDlgEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept for the lifetime of the provider; Init queries it each time the connection point
        /// has to be found again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Shared by all five events, one entry per subscribed handler. It exists only while the
        /// connection point is held, and both are created by Init and cleared together.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Held from the first add until the last helper is removed. Every add tests it for null to
        /// decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only from an add accessor, under the lock, when no connection point is held, so
        /// replacing the list cannot discard live helpers. If FindConnectionPoint fails it throws,
        /// and both fields stay null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // Id of the outgoing event interface used to select the connection point. The bytes
            // are passed unchanged to Guid(byte[]).
            Guid id = new Guid(new byte[] { 0x43, 0x88, 0x6a, 30, 200, 0x54, 210, 0x11, 0xa6, 0xe2, 0, 0x60, 8, 0x3a, 0x94, 0x2d });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref id, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each subscription becomes its own COM connection, and each unsubscription tears down the
        /// first matching one. The four events after this one repeat the pattern with a different
        /// helper field.
        /// </summary>
        public event _INewProfileDlgEvents_OnOKEventHandler OnOK
        {
            add
            {
                // Serializes setup, advising and list edits against every other add or remove on
                // this instance.
                lock (this)
                {
                    // True on the very first add and again after a remove released the connection
                    // point.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // One helper per handler, not per event, so three handlers on OnOK give three
                    // helpers with three cookies.
                    _INewProfileDlgEvents_SinkHelper helper = new _INewProfileDlgEvents_SinkHelper();
                    int pdwCookie = 0;
                    // If Advise throws, the helper is never stored and the list is unchanged,
                    // apart from a setup Init may already have done.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Remove for OnOK later compares against this field; helpers created for other
                    // events fail its null test and are passed over.
                    helper.m_OnOKDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    // With no list there is nothing to unsubscribe, and the call returns quietly;
                    // an unknown handler is ignored in the same way.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // This is the size before removal; it bounds the scan and later decides
                        // whether this was the last helper.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while(true) {
                                _INewProfileDlgEvents_SinkHelper helper = (_INewProfileDlgEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                // The first helper whose OK delegate equals the handler is the one
                                // removed. For a handler added twice, one remove takes away one of
                                // its two connections.
                                if ((helper.m_OnOKDelegate != null) && helper.m_OnOKDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // The cookie returned by Advise identifies this connection to
                                    // the COM source.
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // Example: three helpers exist (two OnOK, one OnChange).
                                    // Removing an OnOK handler sees count 3 and keeps everything.
                                    // Only a removal made while count is 1 releases the connection
                                    // point.
                                    if (count <= 1)
                                    {
                                        // After the release both fields are cleared, so the next
                                        // add re-runs Init and a remove finds no list.
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    // Stops after the first match, so index never advances past
                                    // the shortened list.
                                    break;
                                }
                                index++;
                                // No match after checking all count entries ends the scan without
                                // changes.
                                if (index >= count)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as OnOK, using the helper's cancel delegate field.
        /// </summary>
        public event _INewProfileDlgEvents_OnCancelEventHandler OnCancel
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _INewProfileDlgEvents_SinkHelper helper = new _INewProfileDlgEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnCancelDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while(true) {
                                _INewProfileDlgEvents_SinkHelper helper = (_INewProfileDlgEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                if ((helper.m_OnCancelDelegate != null) && helper.m_OnCancelDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                                if (index >= count)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same steps, using the helper's init-dialog delegate field.
        /// </summary>
        public event _INewProfileDlgEvents_OnInitDialogEventHandler OnInitDialog
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _INewProfileDlgEvents_SinkHelper helper = new _INewProfileDlgEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnInitDialogDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while(true) {
                                _INewProfileDlgEvents_SinkHelper helper = (_INewProfileDlgEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                if ((helper.m_OnInitDialogDelegate != null) && helper.m_OnInitDialogDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                                if (index >= count)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same steps, using the helper's change delegate field.
        /// </summary>
        public event _INewProfileDlgEvents_OnChangeEventHandler OnChange
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _INewProfileDlgEvents_SinkHelper helper = new _INewProfileDlgEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while(true) {
                                _INewProfileDlgEvents_SinkHelper helper = (_INewProfileDlgEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                if ((helper.m_OnChangeDelegate != null) && helper.m_OnChangeDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                                if (index >= count)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same steps, using the helper's post-init-dialog delegate field, which only this
        /// provider's helper type carries among the shown files.
        /// </summary>
        public event _INewProfileDlgEvents_PostOnInitDialogEventHandler PostOnInitDialog
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _INewProfileDlgEvents_SinkHelper helper = new _INewProfileDlgEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_PostOnInitDialogDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while(true) {
                                _INewProfileDlgEvents_SinkHelper helper = (_INewProfileDlgEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                // Only helpers created by a PostOnInitDialog add have this field
                                // set, so handlers of the other four events are never matched
                                // here.
                                if ((helper.m_PostOnInitDialogDelegate != null) && helper.m_PostOnInitDialogDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // The last-helper test counts helpers of every event, so this
                                    // event's last handler leaves the connection point open while
                                    // any other event still has one.
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                                if (index >= count)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// The constructor only casts, throwing InvalidCastException if the COM object lacks
        /// IConnectionPointContainer. No COM connection is made until a handler is added.
        /// </summary>
        public _INewProfileDlgEvents_EventProvider(object RCWObject)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWObject;
        }
        
        /// <summary>
        /// Only suppresses finalization; it neither unadvises helpers nor releases the connection
        /// point.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
}
