/*
 * Connects .NET handlers for the ChangedState and LoseEditsOk events to the wrapped COM object
 * through its connection point. Each add call wraps one handler in its own sink helper, advises it
 * and stores the helper with its cookie. Each remove call unadvises and drops the first helper
 * whose delegate for that event equals the handler. The connection point is fetched on the first
 * add and released, together with the helper list, once the last helper is removed or the instance
 * is torn down. Adding, removing and teardown all run under a lock on the instance.
 */
namespace WELRANO
{
    using System;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class __CostUnit_EventProvider : __CostUnit_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Helpers currently advised, one per added handler; created by Init and set to null
        /// together with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by every subscription; a null value tells the add methods to run Init first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface named by the fixed IID and starts
        /// an empty helper list; called only from the add methods with the lock held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(new byte[] { 0x6a, 0x8f, 0xf5, 11, 0xf4, 0x16, 0xac, 70, 0xb1, 0xc5, 0xc4, 0x7b, 0x75, 0x1b, 0x10, 0xa9 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);

            m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;

            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_ChangedState(__CostUnit_ChangedStateEventHandler handler)
        {
            // Locking on the instance serializes this method with the remove methods and the
            // finalizer, which take the same lock.
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                // One helper per handler, so each handler gets its own cookie and can be unadvised
                // alone.
                __CostUnit_SinkHelper tmpSinkHelper = new __CostUnit_SinkHelper();

                int tmpCookie = 0;
                // If Advise throws, the helper never reaches the list, so later teardown does not
                // try to unadvise it.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);

                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ChangedStateDelegate = handler;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public void remove_ChangedState(__CostUnit_ChangedStateEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                // Null when nothing was added yet or the last helper was already removed; the call
                // then does nothing.
                if (m_aEventSinkHelpers == null)
                    return;

                int tmpCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmpCount; ++i)
                {
                    __CostUnit_SinkHelper tmpSinkHelper = (__CostUnit_SinkHelper)m_aEventSinkHelpers[i];

                    // Delegate equality matches the same method on the same target, so a handler
                    // added twice leaves two helpers and one remove takes out only the first; the
                    // break also stops the loop before shifted indices are read.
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

                        // tmpCount was taken before RemoveAt, so 1 means the list is now empty;
                        // with 2 helpers the connection point is kept.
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

        public void add_LoseEditsOk(__CostUnit_LoseEditsOkEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __CostUnit_SinkHelper tmpSinkHelper = new __CostUnit_SinkHelper();

                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);

                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_LoseEditsOkDelegate = handler;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public void remove_LoseEditsOk(__CostUnit_LoseEditsOkEventHandler handler)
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
                    __CostUnit_SinkHelper tmpSinkHelper = (__CostUnit_SinkHelper)m_aEventSinkHelpers[i];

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

        /// <summary>
        /// Only stores the container; no COM call happens until the first add.
        /// </summary>
        public __CostUnit_EventProvider(object RCWObject)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)RCWObject;
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__CostUnit_EventProvider()
        {
            try
            {
                lock (this)
                {
                    // Null if nothing was subscribed or everything is already released, which
                    // makes a second teardown a no-op.
                    if (m_ConnectionPoint != null)
                    {
                        int tmpCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < tmpCount; i++)
                        {
                            __CostUnit_SinkHelper tmpSinkHelper = (__CostUnit_SinkHelper)m_aEventSinkHelpers[i];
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
            // object.Finalize is virtual, so invoking it by reflection runs this class's
            // destructor; SuppressFinalize then stops the garbage collector from running it again.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
