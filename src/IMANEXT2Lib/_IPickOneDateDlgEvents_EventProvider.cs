/*
 * Wraps the pick-one-date dialog's COM object as an IConnectionPointContainer. Init looks up the
 * event connection point and starts an empty helper list. The constructor only casts and stores,
 * and Dispose only suppresses finalization.
 */
namespace IMANEXT2Lib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class _IPickOneDateDlgEvents_EventProvider : _IPickOneDateDlgEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Sets the connection point and a fresh helper list together; a failing lookup throws
        /// first.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid id = new Guid(new byte[] { 230, 0x91, 0x17, 0x3e, 0xbb, 0x20, 0xb9, 0x4e, 0xac, 0x54, 12, 0x25, 0xea, 0x3f, 0xcd, 0x4d });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref id, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Throws InvalidCastException if the object lacks IConnectionPointContainer.
        /// </summary>
        public _IPickOneDateDlgEvents_EventProvider(object RCWObject)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWObject;
        }
        
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
}
