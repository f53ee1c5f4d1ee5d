/*
 * Exposes the server-selection dialog's COM events (OnOK, OnCancel, OnInitDialog) as .NET events
 * through the connection point of a COM object cast to IConnectionPointContainer. Setup is lazy:
 * the first add finds the connection point and creates the helper list. Each handler then gets its
 * own advised sink helper and cookie in that list. A remove unadvises the first helper whose
 * delegate for that event matches. Once the final helper is removed, the connection point is
 * released and the state cleared for a fresh start. Adds and removes are serialized by a lock on
 * the instance.
 */
namespace IMANEXT2Lib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class _IServerSelectionDlgEvents_EventProvider : _IServerSelectionDlgEvents_Event, IDisposable
    {
        /// <summary>
        /// Stored at construction and consulted by Init whenever the connection point must be found
        /// again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per handler across all three events. It is created and cleared together with
        /// m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no connection is held; adds check this to trigger Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called under the lock only when the connection point is null, so no advised helper is
        /// lost when the list is recreated.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // Interface id selecting the event connection point, passed unchanged to Guid(byte[]).
            Guid id = new Guid(new byte[] { 0x4c, 0xae, 0x1b, 0xf9, 0x5c, 0xad, 0x10, 0x40, 0x99, 0x9e, 0x2b, 0x4f, 0x7d, 0x6f, 0x7b, 0x49 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref id, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Add opens a separate COM connection per handler; remove closes the first one whose OK
        /// delegate equals the handler. OnCancel and OnInitDialog use the same steps with their own
        /// helper field.
        /// </summary>
        public event _IServerSelectionDlgEvents_OnOKEventHandler OnOK
        {
            add
            {
                // Keeps setup, Advise and list changes atomic relative to other adds and removes
                // on this instance.
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _IServerSelectionDlgEvents_SinkHelper helper = new _IServerSelectionDlgEvents_SinkHelper();
                    int pdwCookie = 0;
                    // The cookie returned here is the only handle for later Unadvise. If Advise
                    // throws, the helper is not stored.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Only the OK field is filled, so removes for the other two events skip this
                    // helper on their null test.
                    helper.m_OnOKDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    // Nothing subscribed yet, or everything already removed; the call then has no
                    // effect.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Size before removal, used both to bound the scan and to detect removal
                        // of the last helper.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while(true) {
                                _IServerSelectionDlgEvents_SinkHelper helper = (_IServerSelectionDlgEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                // Delegate equality picks the first matching entry. A handler
                                // subscribed twice must be removed twice.
                                if ((helper.m_OnOKDelegate != null) && helper.m_OnOKDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // Example: one OnOK and one OnInitDialog handler give count 2,
                                    // so removing the OnOK handler keeps the connection point. The
                                    // later OnInitDialog removal sees count 1 and releases it.
                                    if (count <= 1)
                                    {
                                        // Releasing the wrapper and clearing both fields makes the
                                        // next add look the connection point up again.
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                                if (index >= count)
                                {
                                    // No helper matched within count entries, so the list and
                                    // connection stay unchanged.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same steps as OnOK, keyed on the helper's cancel delegate field.
        /// </summary>
        public event _IServerSelectionDlgEvents_OnCancelEventHandler OnCancel
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _IServerSelectionDlgEvents_SinkHelper helper = new _IServerSelectionDlgEvents_SinkHelper();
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
                                _IServerSelectionDlgEvents_SinkHelper helper = (_IServerSelectionDlgEvents_SinkHelper) this.m_aEventSinkHelpers[index];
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
        /// Same steps, keyed on the helper's init-dialog delegate field.
        /// </summary>
        public event _IServerSelectionDlgEvents_OnInitDialogEventHandler OnInitDialog
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _IServerSelectionDlgEvents_SinkHelper helper = new _IServerSelectionDlgEvents_SinkHelper();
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
                                _IServerSelectionDlgEvents_SinkHelper helper = (_IServerSelectionDlgEvents_SinkHelper) this.m_aEventSinkHelpers[index];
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
        /// The cast throws InvalidCastException if the object lacks IConnectionPointContainer, and
        /// no connection point is sought until a handler is added.
        /// </summary>
        public _IServerSelectionDlgEvents_EventProvider(object RCWObject)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWObject;
        }
        
        /// <summary>
        /// Only suppresses finalization; held connections are ended solely by the remove accessors.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
}
