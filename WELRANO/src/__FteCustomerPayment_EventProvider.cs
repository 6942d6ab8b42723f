/*
 * Connects StateChanged handlers to a COM connection point on the object given to the constructor.
 * add_StateChanged finds the connection point through Init if none is held, advises a new sink
 * helper and keeps it in a list. remove_StateChanged unadvises the first helper whose delegate
 * matches. Removing the last helper releases the connection point and sets both fields to null, so
 * a later add runs Init again. All of these paths lock on the instance.
 */
#pragma warning disable 1591

namespace WELRANO
{
    internal sealed partial class __FteCustomerPayment_EventProvider : __FteCustomerPayment_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
            m_ConnectionPointContainer;
        /// <summary>
        /// Created and set to null together with m_ConnectionPoint. Each entry holds one delegate
        /// and its cookie.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only from add_StateChanged while no connection point is held. It looks up the
        /// connection point matching this GUID.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid tmp = new System.Guid(new byte[] {
                                                   0xB3, 0x4B, 0xC3, 0x8E, 0x59, 0x08,
                                                   0x71, 0x46, 0x9D, 0x60, 0xD9, 0x55,
                                                   0x44, 0x3B, 0x8C, 0x46});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new helper, so adding a handler twice needs two removes.
        /// </summary>
        public void add_StateChanged(__FteCustomerPayment_StateChangedEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    this.Init();

                __FteCustomerPayment_SinkHelper eventSinkHelper = new __FteCustomerPayment_SinkHelper();
                int iCookie = 0;
                // The cookie is kept on the helper because Unadvise requires it.
                m_ConnectionPoint.Advise(eventSinkHelper, out iCookie);
                eventSinkHelper.m_dwCookie = iCookie;
                eventSinkHelper.m_StateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Does nothing when the list is null or when no delegate equals the handler. Delegate
        /// Equals compares target and method.
        /// </summary>
        public void remove_StateChanged(__FteCustomerPayment_StateChangedEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int cEventSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cEventSinks; index++)
                    {
                        __FteCustomerPayment_SinkHelper eventSinkHelper = (__FteCustomerPayment_SinkHelper)m_aEventSinkHelpers[index];
                        if ((eventSinkHelper.m_StateChangedDelegate != null) && eventSinkHelper.m_StateChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // With 2 or more helpers, only the matched one is removed. With 1
                            // helper, the connection point is also released.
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
        public __FteCustomerPayment_EventProvider(System.Object objectWithConnectionPoints)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objectWithConnectionPoints;
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__FteCustomerPayment_EventProvider()
        {
            try
            {
                lock (this)
                {
                    // Null when nothing is subscribed or after an earlier run, so a repeat run
                    // does nothing.
                    if (m_ConnectionPoint != null)
                    {
                        int cEventSinks = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < cEventSinks; index++)
                        {
                            __FteCustomerPayment_SinkHelper eventSinkHelper = (__FteCustomerPayment_SinkHelper)m_aEventSinkHelpers[index];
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
            // Finalize is protected, so reflection invokes it, and the call dispatches to this
            // class's finalizer.
            typeof(System.Object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Stops the garbage collector from finalizing the object a second time.
            System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
