/*
 * Forwards the wrapped COM object's ChangedState event to .NET handlers through the object's
 * connection point. add_ChangedState wraps each handler in its own sink helper, advises it and
 * keeps it with its cookie in a list. remove_ChangedState unadvises and drops the first helper
 * whose delegate equals the handler. The connection point is fetched on the first add and
 * released, with the list, when the list empties or the instance is torn down. Adding, removing
 * and teardown all run under a lock on the instance.
 */
namespace WELRANO
{
    using System;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class __SupplierInvoiceLines_EventProvider : __SupplierInvoiceLines_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Run from add_ChangedState under the lock when no connection point is held; the IID
        /// selects the outgoing interface whose point the container returns.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(new byte[] { 0x33, 0x9a, 100, 33, 0xea, 250, 0x99, 0x4e, 0x9d, 0xff, 0x74, 0xe1, 0x18, 0xa6, 150, 0x15 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);

            m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;

            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_ChangedState(__SupplierInvoiceLines_ChangedStateEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __SupplierInvoiceLines_SinkHelper tmpSinkHelper = new __SupplierInvoiceLines_SinkHelper();

                int tmpCookie = 0;
                // One Advise per handler, so adding the same handler twice yields two helpers with
                // separate cookies.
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

        public void remove_ChangedState(__SupplierInvoiceLines_ChangedStateEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                // Null before any add and after the last remove; the call then returns without
                // effect.
                if (m_aEventSinkHelpers == null)
                    return;

                int tmpCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmpCount; ++i)
                {
                    __SupplierInvoiceLines_SinkHelper tmpSinkHelper = (__SupplierInvoiceLines_SinkHelper)m_aEventSinkHelpers[i];

                    // Equals matches delegates with the same target and method; the loop removes
                    // only the first match.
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

                        // tmpCount is the count before RemoveAt, so a value of 1 means this was
                        // the last helper.
                        if (tmpCount <= 1)
                        {
                            // If this is the last sink helper release CP object
                            Marshal.ReleaseComObject(m_ConnectionPoint);

                            m_ConnectionPoint = null;
                            // Both fields null send the next add back through Init for a fresh
                            // connection point.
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

        public __SupplierInvoiceLines_EventProvider(object RCWObject)
        {
            // Defers every connection-point call to the first add; the cast alone queries for
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (IConnectionPointContainer)RCWObject;
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__SupplierInvoiceLines_EventProvider()
        {
            try
            {
                lock (this)
                {
                    if (m_ConnectionPoint != null)
                    {
                        // Every remaining cookie is unadvised before the connection point is
                        // released.
                        int tmpCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < tmpCount; i++)
                        {
                            __SupplierInvoiceLines_SinkHelper tmpSinkHelper = (__SupplierInvoiceLines_SinkHelper)m_aEventSinkHelpers[i];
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
            // Invoking object.Finalize by reflection runs this class's destructor through virtual
            // dispatch; SuppressFinalize then prevents a second run by the collector.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
