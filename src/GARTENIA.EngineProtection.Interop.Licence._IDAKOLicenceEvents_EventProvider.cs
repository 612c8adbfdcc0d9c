/*
 * Connects licence events from a COM object to .NET handlers. The constructor keeps the object as
 * a connection point container. The first handler added looks up the connection point for the
 * _IDAKOLicenceEvents interface, and each added handler gets its own sink helper advised on that
 * point. Removing a handler unadvises its helper and, if no other helpers were left, releases the
 * connection point so that a later add starts over. Adds and removes both lock on the instance, so
 * they cannot interleave.
 */
namespace GARTENIA.Interop.Licence
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    internal sealed partial class _IDAKOLicenceEvents_EventProvider : global::GARTENIA.Interop.Licence._IDAKOLicenceEvents_Event, System.IDisposable {
        /// <summary>
        /// Set only by the constructor and read by Init each time the connection point needs to be
        /// found again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first handler is added, and null again after the last helper is removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        private void Init() {
            System.Guid eventsInterfaceId = typeof(global::GARTENIA.Interop.Licence._IDAKOLicenceEvents).GUID;
            // Finds the connection point by the GUID of the events interface and starts an empty
            // helper list for it.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }
    
        public void add_InvalidLicence(global::GARTENIA.Interop.Licence._IDAKOLicenceEvents_InvalidLicenceEventHandler handler) {
            // enter lock to ensure atomicity
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                
                // create an event sink for this connection point
                GARTENIA.Interop.Licence._IDAKOLicenceEvents_SinkHelper helper = new GARTENIA.Interop.Licence._IDAKOLicenceEvents_SinkHelper();
                // Advise returns a cookie that is stored on the helper, because
                // remove_InvalidLicence must pass it to Unadvise.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_InvalidLicenceDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_InvalidLicence(global::GARTENIA.Interop.Licence._IDAKOLicenceEvents_InvalidLicenceEventHandler handler) {
            // enter lock to ensure atomicity
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // try to find helper with this event
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        GARTENIA.Interop.Licence._IDAKOLicenceEvents_SinkHelper helper = ((GARTENIA.Interop.Licence._IDAKOLicenceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Handlers are matched by delegate equality, and only the first matching
                        // helper is removed, so a handler added twice needs two removes.
                        if (((helper.m_InvalidLicenceDelegate != null) 
                                    && helper.m_InvalidLicenceDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count was read before RemoveAt, so a value above 1 means other
                            // helpers remain: with 2 helpers the point is kept, and with 1 it is
                            // released and both fields are reset so the next add calls Init.
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public _IDAKOLicenceEvents_EventProvider(object pUnkCP) {
            // The cast requires the object to support IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pUnkCP));
        }
        
    	#region IDisposable Members
        public void Dispose() {
    		this.Finalize();
    		System.GC.SuppressFinalize(this);
    	}
    	#endregion
    
    }
}
