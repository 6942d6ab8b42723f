/*
 * Routes the wrapped COM object's ChangedState and LoseEditsOk notifications to .NET delegates
 * using the COM connection-point protocol. A subscription creates a sink helper holding the
 * delegate, advises it on one shared connection point and records it with its cookie in a list. An
 * unsubscription searches that list for a helper whose delegate for the same event equals the
 * given one, unadvises its cookie and removes it. The connection point and list come into being on
 * the first subscription and are released together when the last helper leaves or on teardown. A
 * lock on the instance guards all of these paths.
 */
namespace WELRANO
{
    using System;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class __DeliveryCondition_EventProvider : __DeliveryCondition_Event, IDisposable
    {
        /// <summary>
        /// Set once from the constructor argument and used only by Init to look up the connection
        /// point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Lazy setup run by an add method under the lock when m_ConnectionPoint is null; the IID
        /// picks which outgoing interface's connection point the container hands back.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(new byte[] { 0x1a, 0x37, 0xe7, 0x47, 0xea, 0x3e, 0xd5, 0x11, 0x84, 0x0, 0x0, 0xa0, 0xc9, 0xca, 0x15, 0xad });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);

            m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;

            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_ChangedState(__DeliveryCondition_ChangedStateEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __DeliveryCondition_SinkHelper tmpSinkHelper = new __DeliveryCondition_SinkHelper();

                int tmpCookie = 0;
                // Advise registers the helper as a sink and returns the cookie that Unadvise later
                // needs to cancel exactly this registration.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the ChangedState field is assigned here; the remove methods skip helpers
                // whose field for their event is null.
                tmpSinkHelper.m_ChangedStateDelegate = handler;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public void remove_ChangedState(__DeliveryCondition_ChangedStateEventHandler handler)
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
                    __DeliveryCondition_SinkHelper tmpSinkHelper = (__DeliveryCondition_SinkHelper)m_aEventSinkHelpers[i];

                    if
                    (
                        tmpSinkHelper.m_ChangedStateDelegate != null &&
                        tmpSinkHelper.m_ChangedStateDelegate.Equals(handler)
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

        public void add_LoseEditsOk(__DeliveryCondition_LoseEditsOkEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __DeliveryCondition_SinkHelper tmpSinkHelper = new __DeliveryCondition_SinkHelper();

                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);

                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_LoseEditsOkDelegate = handler;

                // The helper joins the list only after Advise succeeded, so every listed helper
                // carries a cookie Advise returned.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public void remove_LoseEditsOk(__DeliveryCondition_LoseEditsOkEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                // Removing before any add, or after the last remove, finds a null list and
                // returns.
                if (m_aEventSinkHelpers == null)
                    return;

                int tmpCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmpCount; ++i)
                {
                    __DeliveryCondition_SinkHelper tmpSinkHelper = (__DeliveryCondition_SinkHelper)m_aEventSinkHelpers[i];

                    // Equals compares target and method, so distinct delegate instances for the
                    // same method on the same object still match; only the first match is removed.
                    if
                    (
                        tmpSinkHelper.m_LoseEditsOkDelegate != null &&
                        tmpSinkHelper.m_LoseEditsOkDelegate.Equals(handler)
                    )
                    {
                        // Remove sink helper from our collection.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Unadvise from ConnectionPoint
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        // Example: with one LoseEditsOk helper, tmpCount is 1 and the connection
                        // point is released; with that helper plus a ChangedState one, tmpCount is
                        // 2 and it stays.
                        if (tmpCount <= 1)
                        {
                            // If this is the last sink helper release CP object
                            Marshal.ReleaseComObject(m_ConnectionPoint);

                            m_ConnectionPoint = null;
                            // With both fields null, the next add runs Init again and fetches a
                            // fresh connection point.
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

        /// <summary>
        /// The cast queries the object for IConnectionPointContainer and throws
        /// InvalidCastException if it lacks it; nothing else runs until the first add.
        /// </summary>
        public __DeliveryCondition_EventProvider(object RCWObject)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)RCWObject;
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__DeliveryCondition_EventProvider()
        {
            try
            {
                // The same instance lock as add and remove, so teardown cannot interleave with a
                // subscription in progress.
                lock (this)
                {
                    if (m_ConnectionPoint != null)
                    {
                        // Unadvises every remaining helper's cookie, of either event, before the
                        // connection point itself is released.
                        int tmpCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < tmpCount; i++)
                        {
                            __DeliveryCondition_SinkHelper tmpSinkHelper = (__DeliveryCondition_SinkHelper)m_aEventSinkHelpers[i];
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
            // Calls the destructor through the virtual object.Finalize, then SuppressFinalize so
            // the garbage collector skips it; a repeat call finds m_ConnectionPoint null and does
            // nothing.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
