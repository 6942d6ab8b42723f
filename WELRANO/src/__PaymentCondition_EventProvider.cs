/*
 * Lets .NET code subscribe to the wrapped COM object's ChangedState and LoseEditsOk events by
 * turning each handler into a sink advised on the object's connection point. Add methods create
 * one sink helper per handler, advise it and keep it, with its cookie, in a list shared by both
 * events. Remove methods unadvise and drop the first helper carrying an equal delegate for their
 * event. The connection point is looked up on demand and released along with the list when the
 * last helper goes or teardown runs. Adding, removing and teardown each hold a lock on the
 * instance.
 */
namespace WELRANO
{
    using System;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class __PaymentCondition_EventProvider : __PaymentCondition_Event, IDisposable
    {
        /// <summary>
        /// Comes from the constructor; the connection point is looked up from it only in Init.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last remove or teardown; the add methods
        /// test it to decide whether to run Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Must run under the lock before the first Advise, since it supplies both the connection
        /// point and the list that the add methods write to.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(new byte[] { 0xdb, 40, 0xa4, 0x69, 0x9a, 0xae, 0x74, 71, 0xa4, 0xb7, 240, 0x51, 0xbb, 0x3d, 0xf2, 0x19 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);

            m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;

            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_ChangedState(__PaymentCondition_ChangedStateEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                // A helper carries one delegate and one cookie, which is what lets a single
                // handler be unadvised on its own.
                __PaymentCondition_SinkHelper tmpSinkHelper = new __PaymentCondition_SinkHelper();

                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);

                // The cookie is kept on the helper because Unadvise needs it in the remove methods
                // and in teardown.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ChangedStateDelegate = handler;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public void remove_ChangedState(__PaymentCondition_ChangedStateEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                // Guards the case where no handler was ever added or all were removed; nothing is
                // unadvised.
                if (m_aEventSinkHelpers == null)
                    return;

                int tmpCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmpCount; ++i)
                {
                    __PaymentCondition_SinkHelper tmpSinkHelper = (__PaymentCondition_SinkHelper)m_aEventSinkHelpers[i];

                    // Helpers made by add_LoseEditsOk never get this field assigned, and the null
                    // check lets the loop pass over them.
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

                        // Compares the pre-removal count: a list of 1 has just become empty and
                        // the point is released, while 3 leaves 2 helpers still advised.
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

        public void add_LoseEditsOk(__PaymentCondition_LoseEditsOkEventHandler handler)
        {
            var syncRoot = this;
            Monitor.Enter(syncRoot);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __PaymentCondition_SinkHelper tmpSinkHelper = new __PaymentCondition_SinkHelper();

                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);

                // Stored right after Advise so the later Unadvise targets only this registration.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_LoseEditsOkDelegate = handler;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public void remove_LoseEditsOk(__PaymentCondition_LoseEditsOkEventHandler handler)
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
                    __PaymentCondition_SinkHelper tmpSinkHelper = (__PaymentCondition_SinkHelper)m_aEventSinkHelpers[i];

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

                        // Only the first equal delegate is removed; with the same handler added
                        // twice, a second remove is needed.
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public __PaymentCondition_EventProvider(object RCWObject)
        {
            // A COM object that does not support IConnectionPointContainer makes this cast throw
            // InvalidCastException.
            m_ConnectionPointContainer = (IConnectionPointContainer)RCWObject;
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__PaymentCondition_EventProvider()
        {
            try
            {
                lock (this)
                {
                    // Already null after the last remove or an earlier Dispose, in which case
                    // teardown does nothing.
                    if (m_ConnectionPoint != null)
                    {
                        int tmpCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < tmpCount; i++)
                        {
                            __PaymentCondition_SinkHelper tmpSinkHelper = (__PaymentCondition_SinkHelper)m_aEventSinkHelpers[i];
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        }
                        // Released only after every cookie is unadvised, since Unadvise is called
                        // on this object.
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
            // The virtual object.Finalize reaches this class's destructor through reflection, and
            // SuppressFinalize stops the collector from calling it a second time.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
