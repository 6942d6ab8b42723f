/*
 * Connects .NET event handlers to a COM connection point on the object given to the constructor.
 * Each add_ call finds the connection point through Init if none is held, advises a new sink
 * helper and keeps it in a list shared by both events. Each remove_ call unadvises the first
 * helper whose delegate equals the handler. Removing the last helper releases the connection point
 * and sets both fields to null, so the next add runs Init again. Add, remove, the finalizer and
 * Dispose all lock on the instance.
 */
#pragma warning disable 1591

namespace WELRANO
{
    internal sealed partial class __AccountManager_EventProvider : __AccountManager_Event, System.IDisposable
    {
        /// <summary>
        /// Set in the constructor and used only by Init to look up the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
            m_ConnectionPointContainer;
        /// <summary>
        /// Holds helpers for ChangedState and for LoseEditsOk, each with one delegate and one
        /// cookie. Init creates it together with m_ConnectionPoint, and cleanup sets both to null
        /// together.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only from the add methods while no connection point is held. It asks the container
        /// for the connection point matching this GUID and starts a new, empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid tmp = new System.Guid(new byte[] {
                                                   0x83, 0xd1, 0x02, 0x13, 0x10, 0x8e,
                                                   0xb2, 0x4c, 0xa9, 0x14, 0xdd, 0xc4,
                                                   0x51, 0x1a, 0x71, 0xE1});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new helper, even for a handler that is already added, so adding a
        /// handler twice makes two connections and needs two removes.
        /// </summary>
        public void add_ChangedState(__AccountManager_ChangedStateEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    this.Init();

                __AccountManager_SinkHelper eventSinkHelper = new __AccountManager_SinkHelper();
                int iCookie = 0;
                // Unadvise accepts only the cookie returned here, so it is stored on the helper.
                m_ConnectionPoint.Advise(eventSinkHelper, out iCookie);
                eventSinkHelper.m_dwCookie = iCookie;
                eventSinkHelper.m_ChangedStateDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Does nothing when no list exists, which is before any add or after the last helper was
        /// removed, or when no helper matches.
        /// </summary>
        public void remove_ChangedState(__AccountManager_ChangedStateEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int cEventSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cEventSinks; index++)
                    {
                        __AccountManager_SinkHelper eventSinkHelper = (__AccountManager_SinkHelper)m_aEventSinkHelpers[index];
                        // The null check skips helpers that hold only a LoseEditsOk delegate.
                        // Delegate Equals compares target and method.
                        if ((eventSinkHelper.m_ChangedStateDelegate != null) && eventSinkHelper.m_ChangedStateDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // The count includes helpers of both events. With 3 helpers, one is
                            // removed and 2 remain. With 1 helper, the connection point is
                            // released.
                            if (cEventSinks > 1)
                                break;

                            // Clean Up
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        public void add_LoseEditsOk(__AccountManager_LoseEditsOkEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    this.Init();

                __AccountManager_SinkHelper eventSinkHelper = new __AccountManager_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out iCookie);
                eventSinkHelper.m_dwCookie = iCookie;
                eventSinkHelper.m_LoseEditsOkDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Matches on the LoseEditsOk delegate, otherwise the same as remove_ChangedState.
        /// </summary>
        public void remove_LoseEditsOk(__AccountManager_LoseEditsOkEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int cEventSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cEventSinks; index++)
                    {
                        __AccountManager_SinkHelper eventSinkHelper = (__AccountManager_SinkHelper)m_aEventSinkHelpers[index];
                        if ((eventSinkHelper.m_LoseEditsOkDelegate != null) && eventSinkHelper.m_LoseEditsOkDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (cEventSinks > 1)
                                break;

                            // Clean Up
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only casts the object; no COM call is made before the first add.
        /// </summary>
        public __AccountManager_EventProvider(System.Object objectWithConnectionPoints)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objectWithConnectionPoints;
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__AccountManager_EventProvider()
        {
            try
            {
                lock (this)
                {
                    // Null if nothing is subscribed or if the finalizer already ran, so running it
                    // a second time does nothing.
                    if (m_ConnectionPoint != null)
                    {
                        int cEventSinks = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < cEventSinks; index++)
                        {
                            __AccountManager_SinkHelper eventSinkHelper = (__AccountManager_SinkHelper)m_aEventSinkHelpers[index];
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        public void Dispose()
        {
            // Finalize is protected, so it is called by reflection; the call dispatches to this
            // class's finalizer.
            typeof(System.Object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Stops the garbage collector from finalizing the object again.
            System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
