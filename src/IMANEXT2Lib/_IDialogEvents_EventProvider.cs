/*
 * Exposes the dialog's COM events (OnOK, OnCancel, OnInitDialog, OnChange) as .NET events over a
 * COM object that must implement IConnectionPointContainer. Construction only stores the
 * container. The first handler added looks up the connection point and starts a helper list. Each
 * add creates its own sink helper, advises it and keeps its cookie. Each remove unadvises the
 * first helper whose delegate for that event matches. When the last helper of any event goes, the
 * connection point is released and both fields return to null, so a later add repeats the setup.
 * All add and remove bodies run under a lock on the instance.
 */
namespace IMANEXT2Lib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class _IDialogEvents_EventProvider : _IDialogEvents_Event, IDisposable
    {
        /// <summary>
        /// Set by the constructor and read only by Init to look up the connection point; nothing
        /// here releases it.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per subscribed handler, for all four events in a single list. It
        /// is null until the first add, and null again once the last helper has been removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null doubles as the not-set-up flag. Each add calls Init while it is null, and the
        /// remove path puts it back to null after releasing it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the event connection point and starts an empty helper list. It is reached only
        /// under the lock and only while m_ConnectionPoint is null, so a list holding advised
        /// helpers is never replaced. A failing lookup throws before either field is assigned.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // Interface id of the outgoing event interface whose connection point is requested.
            // The bytes are used exactly as the Guid(byte[]) constructor reads them.
            Guid id = new Guid(new byte[] { 0x74, 0x52, 0xb0, 250, 0x51, 0xec, 210, 0x11, 0xad, 0x20, 0, 0xc0, 0x4f, 0x68, 3, 0xd0 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref id, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Add advises a new sink for the handler; remove unadvises the first sink whose OK
        /// delegate equals it. The other three events repeat these steps and differ only in which
        /// delegate field of the helper they set and test.
        /// </summary>
        public event _IDialogEvents_OnOKEventHandler OnOK
        {
            add
            {
                // The lock spans the lazy setup, the Advise call and the list update, so two
                // concurrent adds cannot both run Init or interleave their list changes.
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // A fresh helper per handler gives each handler its own COM connection and
                    // cookie. Adding the same handler twice therefore creates two helpers and two
                    // connections.
                    _IDialogEvents_SinkHelper helper = new _IDialogEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Advise registers the helper with the COM source and returns the cookie that
                    // Unadvise needs later. If Advise throws, the helper is never added, so the
                    // list holds only advised helpers.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Only this event's delegate field is set here. Removes for other events skip
                    // this helper because they first test their own field for null.
                    helper.m_OnOKDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    // This is null when nothing was ever added or after the last helper was
                    // removed, and the remove then does nothing, just as when no helper matches.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // count is taken before any RemoveAt. The loop stops right after a
                        // removal, so this pre-removal size is used only for the last-helper test.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while(true) {
                                _IDialogEvents_SinkHelper helper = (_IDialogEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                // Matching uses delegate equality, so a handler with the same
                                // method and target as the one added will match. Only the
                                // lowest-index match is removed, so a handler added twice needs
                                // two removes.
                                if ((helper.m_OnOKDelegate != null) && helper.m_OnOKDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // The stored cookie tells the COM source which connection to
                                    // drop, so this helper stops being called.
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // count is the size before removal, so this holds only when
                                    // the removed helper was the last one of any event. Example:
                                    // OnOK and OnCancel have one handler each, so count is 2.
                                    // Removing the OnOK handler keeps the connection point;
                                    // removing the OnCancel handler then sees count 1 and releases
                                    // it.
                                    if (count <= 1)
                                    {
                                        // Releases the runtime wrapper of the connection point and
                                        // clears both fields, so the next add goes through Init
                                        // again.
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
        /// Same add and remove steps as OnOK, keyed on the helper's cancel delegate field.
        /// </summary>
        public event _IDialogEvents_OnCancelEventHandler OnCancel
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _IDialogEvents_SinkHelper helper = new _IDialogEvents_SinkHelper();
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
                                _IDialogEvents_SinkHelper helper = (_IDialogEvents_SinkHelper) this.m_aEventSinkHelpers[index];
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
        /// Same steps again, keyed on the helper's init-dialog delegate field.
        /// </summary>
        public event _IDialogEvents_OnInitDialogEventHandler OnInitDialog
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _IDialogEvents_SinkHelper helper = new _IDialogEvents_SinkHelper();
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
                                _IDialogEvents_SinkHelper helper = (_IDialogEvents_SinkHelper) this.m_aEventSinkHelpers[index];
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
        /// Same steps, keyed on the helper's change delegate field.
        /// </summary>
        public event _IDialogEvents_OnChangeEventHandler OnChange
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _IDialogEvents_SinkHelper helper = new _IDialogEvents_SinkHelper();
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
                                _IDialogEvents_SinkHelper helper = (_IDialogEvents_SinkHelper) this.m_aEventSinkHelpers[index];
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
        /// The cast throws InvalidCastException if the COM object does not support
        /// IConnectionPointContainer. No connection point is requested until the first add.
        /// </summary>
        public _IDialogEvents_EventProvider(object RCWObject)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWObject;
        }
        
        /// <summary>
        /// Only suppresses finalization. Any advised helpers and the connection point are left as
        /// they are, so connections end only through the remove accessors.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
}
