/*
 * Delivers the wrapped COM object's EntryAdded, EntryChanged, EntryDeleted and StateChanged events
 * to .NET handlers over one COM connection point. Each add method builds a sink helper for a
 * single handler, advises it, stores the returned cookie on it and appends it to a list shared by
 * all four events. Each remove method finds the first helper whose delegate for its own event
 * equals the handler, unadvises it and removes it. The connection point is obtained on the first
 * add and released with the list when the list empties or on teardown. Every add and remove
 * method, and the teardown, lock on the instance.
 */
namespace WELRANO
{
    using System;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class __FteCustomerEntries_EventProvider : __FteCustomerEntries_Event, IDisposable
    {
        /// <summary>
        /// Stored by the constructor; Init is its only reader.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds helpers for all four events in one list, in the order they were added; null before
        /// the first add and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by the four events; each helper records which event it serves only through which
        /// delegate field is set.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called by the add methods under the lock when m_ConnectionPoint is null;
        /// FindConnectionPoint returns the point for the outgoing interface named by the IID.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(new byte[] { 0x1c, 0xc4, 240, 9, 0x11, 0x9c, 0xcf, 70, 0xbf, 0xb8, 9, 0xfc, 0xb2, 0x3c, 0x87, 0x4d });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);

            m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;

            // The list is created alongside the connection point so both are present whenever an
            // add method reaches Advise.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_EntryAdded(__FteCustomerEntries_EntryAddedEventHandler handler)
        {
            // Same lock object as every other add and remove method, and as the finalizer's lock
            // on this.
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                // Also true again after the last remove released everything, so subscribing then
                // starts over.
                if (m_ConnectionPoint == null)
                    Init();

                __FteCustomerEntries_SinkHelper tmpSinkHelper = new __FteCustomerEntries_SinkHelper();

                int tmpCookie = 0;
                // Each handler gets its own Advise call and cookie; three handlers mean three
                // sinks on the same connection point.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the EntryAdded field is assigned, so the remove methods for the other
                // events pass over this helper.
                tmpSinkHelper.m_EntryAddedDelegate = handler;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public void remove_EntryAdded(__FteCustomerEntries_EntryAddedEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                // A null list means no subscription exists; removing an unknown handler is
                // silently ignored, as is one with no match in the loop.
                if (m_aEventSinkHelpers == null)
                    return;

                int tmpCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmpCount; ++i)
                {
                    __FteCustomerEntries_SinkHelper tmpSinkHelper = (__FteCustomerEntries_SinkHelper)m_aEventSinkHelpers[i];

                    // The null check skips helpers added for other events; Equals then matches a
                    // delegate with the same target and method.
                    if
                    (
                        tmpSinkHelper.m_EntryAddedDelegate != null &&
                        tmpSinkHelper.m_EntryAddedDelegate.Equals(handler)
                    )
                    {
                        // Remove sink helper from our collection.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Unadvise from ConnectionPoint
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        // tmpCount holds the size before RemoveAt: 1 means the list just emptied,
                        // so the connection point is released.
                        if (tmpCount <= 1)
                        {
                            // If this is the last sink helper release CP object
                            Marshal.ReleaseComObject(m_ConnectionPoint);

                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        // Stops at the first match, so a handler added twice needs two removes; it
                        // also keeps the loop from reading past the shortened list.
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public void add_EntryChanged(__FteCustomerEntries_EntryChangedEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __FteCustomerEntries_SinkHelper tmpSinkHelper = new __FteCustomerEntries_SinkHelper();

                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // EntryChanged helpers share the list and connection point with the other three
                // events.
                tmpSinkHelper.m_EntryChangedDelegate = handler;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public void remove_EntryChanged(__FteCustomerEntries_EntryChangedEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int tmpCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmpCount; ++i)
                {
                    __FteCustomerEntries_SinkHelper tmpSinkHelper = (__FteCustomerEntries_SinkHelper)m_aEventSinkHelpers[i];

                    if
                    (
                        tmpSinkHelper.m_EntryChangedDelegate != null &&
                        tmpSinkHelper.m_EntryChangedDelegate.Equals(handler)
                    )
                    {
                        // Remove sink helper from our collection.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Unadvise from ConnectionPoint
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        // Example: helpers for EntryAdded and EntryChanged give tmpCount 2, so
                        // removing the EntryChanged one leaves the point in place for EntryAdded.
                        if (tmpCount <= 1)
                        {
                            // If this is the last sink helper release CP object
                            Marshal.ReleaseComObject(m_ConnectionPoint);

                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public void add_EntryDeleted(__FteCustomerEntries_EntryDeletedEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __FteCustomerEntries_SinkHelper tmpSinkHelper = new __FteCustomerEntries_SinkHelper();

                int tmpCookie = 0;
                // If Advise throws, the exception leaves the method after the lock is released and
                // no helper is stored.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);

                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_EntryDeletedDelegate = handler;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public void remove_EntryDeleted(__FteCustomerEntries_EntryDeletedEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int tmpCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmpCount; ++i)
                {
                    __FteCustomerEntries_SinkHelper tmpSinkHelper = (__FteCustomerEntries_SinkHelper)m_aEventSinkHelpers[i];

                    if
                    (
                        tmpSinkHelper.m_EntryDeletedDelegate != null &&
                        tmpSinkHelper.m_EntryDeletedDelegate.Equals(handler)
                    )
                    {
                        // Remove sink helper from our collection.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Unadvise from ConnectionPoint
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        // Release happens only when this was the last helper of any event, not
                        // merely the last EntryDeleted one.
                        if (tmpCount <= 1)
                        {
                            // If this is the last sink helper release CP object
                            Marshal.ReleaseComObject(m_ConnectionPoint);

                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public void add_StateChanged(__FteCustomerEntries_StateChangedEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __FteCustomerEntries_SinkHelper tmpSinkHelper = new __FteCustomerEntries_SinkHelper();

                int tmpCookie = 0;
                // The cookie comes back from Advise and is the only handle Unadvise accepts later.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);

                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_StateChangedDelegate = handler;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public void remove_StateChanged(__FteCustomerEntries_StateChangedEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int tmpCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmpCount; ++i)
                {
                    __FteCustomerEntries_SinkHelper tmpSinkHelper = (__FteCustomerEntries_SinkHelper)m_aEventSinkHelpers[i];

                    if
                    (
                        tmpSinkHelper.m_StateChangedDelegate != null &&
                        tmpSinkHelper.m_StateChangedDelegate.Equals(handler)
                    )
                    {
                        // Remove sink helper from our collection.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Unadvise from ConnectionPoint
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        if (tmpCount <= 1)
                        {
                            // If this is the last sink helper release CP object
                            Marshal.ReleaseComObject(m_ConnectionPoint);

                            m_ConnectionPoint = null;
                            // After this, m_aEventSinkHelpers is null and every remove returns at
                            // once until an add runs Init again.
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public __FteCustomerEntries_EventProvider(object RCWObject)
        {
            // No connection-point work happens here; it waits for the first add.
            m_ConnectionPointContainer = (IConnectionPointContainer)RCWObject;
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__FteCustomerEntries_EventProvider()
        {
            try
            {
                lock (this)
                {
                    // Skips everything when no subscription is active or teardown already ran.
                    if (m_ConnectionPoint != null)
                    {
                        int tmpCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < tmpCount; i++)
                        {
                            __FteCustomerEntries_SinkHelper tmpSinkHelper = (__FteCustomerEntries_SinkHelper)m_aEventSinkHelpers[i];
                            // Unadvises helpers of all four events by their stored cookies before
                            // releasing the point.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(m_ConnectionPoint);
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
            // Reflection on object.Finalize dispatches virtually to this destructor;
            // SuppressFinalize keeps the collector from calling it again, and a second Dispose
            // finds the point null.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
