/*
 * Connects .NET event handlers to a COM connection point on the object given to the constructor.
 * Each add_ call finds the connection point through Init if none is held, advises a new sink
 * helper and stores it in one list shared by both events. Each remove_ call unadvises the first
 * helper whose delegate equals the handler. When the last helper is removed, the connection point
 * is released and both fields are set to null, so a later add calls Init again. Add, remove, the
 * finalizer and Dispose all lock on the instance.
 */
#pragma warning disable 1591

namespace WELRANO
{
    internal sealed partial class __Language_EventProvider : __Language_Event, System.IDisposable
    {
        /// <summary>
        /// Set in the constructor and read only by Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
            m_ConnectionPointContainer;
        /// <summary>
        /// Holds helpers for both events, each with one delegate and its cookie. This list is
        /// created and set to null together with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add methods while no connection point is held. It looks up the
        /// connection point matching this GUID and starts an empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid tmp = new System.Guid(new byte[] {
                                                   0x27, 0x37, 0xe7, 0x47, 0xea, 0x3e,
                                                   0xd5, 0x11, 0x84, 0x00, 0x00, 0xa0,
                                                   0xc9, 0xca, 0x15, 0xad});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises its own helper, so the same handler added twice is connected twice.
        /// </summary>
        public void add_ChangedState(__Language_ChangedStateEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    this.Init();

                __Language_SinkHelper eventSinkHelper = new __Language_SinkHelper();
                int iCookie = 0;
                // The cookie is stored on the helper because Unadvise needs it later.
                m_ConnectionPoint.Advise(eventSinkHelper, out iCookie);
                eventSinkHelper.m_dwCookie = iCookie;
                eventSinkHelper.m_ChangedStateDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Does nothing when the list is null, which is before any add or after the last removal,
        /// or when no helper matches.
        /// </summary>
        public void remove_ChangedState(__Language_ChangedStateEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int cEventSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cEventSinks; index++)
                    {
                        __Language_SinkHelper eventSinkHelper = (__Language_SinkHelper)m_aEventSinkHelpers[index];
                        // The null check skips helpers registered for LoseEditsOk. Delegate Equals
                        // compares target and method.
                        if ((eventSinkHelper.m_ChangedStateDelegate != null) && eventSinkHelper.m_ChangedStateDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // The count includes helpers of both events. Removing one of 2 helpers
                            // stops here. Removing the only helper goes on to release the
                            // connection point.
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
        /// Same as add_ChangedState, except the handler is stored in the LoseEditsOk slot.
        /// </summary>
        public void add_LoseEditsOk(__Language_LoseEditsOkEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    this.Init();

                __Language_SinkHelper eventSinkHelper = new __Language_SinkHelper();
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
        public void remove_LoseEditsOk(__Language_LoseEditsOkEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int cEventSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cEventSinks; index++)
                    {
                        __Language_SinkHelper eventSinkHelper = (__Language_SinkHelper)m_aEventSinkHelpers[index];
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
        /// Only casts the object; the connection point is not looked up until the first add.
        /// </summary>
        public __Language_EventProvider(System.Object objectWithConnectionPoints)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objectWithConnectionPoints;
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__Language_EventProvider()
        {
            try
            {
                lock (this)
                {
                    // Null when nothing is subscribed or after an earlier run, so the cleanup
                    // happens once.
                    if (m_ConnectionPoint != null)
                    {
                        int cEventSinks = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < cEventSinks; index++)
                        {
                            __Language_SinkHelper eventSinkHelper = (__Language_SinkHelper)m_aEventSinkHelpers[index];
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
            // Finalize is protected, so it is invoked by reflection and dispatches to this class's
            // finalizer.
            typeof(System.Object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Prevents a second finalization by the garbage collector.
            System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
