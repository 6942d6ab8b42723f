/*
 * Connects .NET handlers for the ChangedState, LoseEditsOk and FiscalYearChanged events to a COM
 * connection point found through the container passed to the constructor. Nothing is looked up
 * until the first add_ call, which runs Init to fetch the connection point and start an empty list
 * of __FinancialTransaction_SinkHelper objects. Every add_ call advises its own new helper
 * carrying one delegate and stores the returned cookie on it. A remove_ call finds the first
 * matching helper, drops it from the list and unadvises it. Removing the last helper, Dispose, or
 * finalization releases the connection point and nulls both fields, after which any add_ runs Init
 * again. All three event pairs share one list, one connection point and the lock on this.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;
    using CultureInfo = System.Globalization.CultureInfo;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    internal sealed partial class __FinancialTransaction_EventProvider : __FinancialTransaction_Event, IDisposable
    {

        /// <summary>
        /// Kept for the object's lifetime, because a released connection point is fetched again
        /// from here on the next add_.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per live subscription, for all three events together. It is null whenever no
        /// subscription has been set up or the last one was removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Non-null only between a successful Init and the release that follows the last remove_,
        /// Dispose or finalization.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Fetches the connection point for the interface ID built below and replaces the helper
        /// list with an empty one. It runs only from add_ calls that find m_ConnectionPoint null.
        /// If the lookup throws, neither field is assigned, so a later add_ retries it.
        /// </summary>
        private void Init()
        {
            IConnectionPoint aConnectionPoint = null;
            Guid aIID = new Guid(new byte[] { 0x76, 0x0B, 0x16, 0xF8, 0xA9, 0x3A, 0xE0, 0x41, 0x87, 0xD7, 0x16, 0x06, 0x2F, 0xCD, 0x65, 0x57 });
            m_ConnectionPointContainer.FindConnectionPoint(ref aIID, out aConnectionPoint);
            m_ConnectionPoint = aConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Runs Init first if needed, then gives the new helper its own Advise call. If Advise
        /// throws, the helper is not added, and the list and connection point are left as they were
        /// after Init.
        /// </summary>
        public void add_ChangedState(__FinancialTransaction_ChangedStateEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __FinancialTransaction_SinkHelper aSinkHelper = new __FinancialTransaction_SinkHelper();
                int aCookie = 0;
                // Each helper is advised separately, so the COM side holds one connection per
                // handler rather than one per provider.
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_ChangedStateDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// Matches only helpers whose ChangedState delegate is set and equal to handler, using
        /// delegate equality of target and method. Helpers for the other two events are skipped.
        /// When two identical subscriptions exist, one call removes only the first.
        /// </summary>
        public void remove_ChangedState(__FinancialTransaction_ChangedStateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aCount = m_aEventSinkHelpers.Count;
                    for (Int32 aSinkHelperIndex = 0; aSinkHelperIndex < aCount; ++aSinkHelperIndex)
                    {
                        __FinancialTransaction_SinkHelper aSinkHelper = (__FinancialTransaction_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
                        if (aSinkHelper.m_ChangedStateDelegate != null && aSinkHelper.m_ChangedStateDelegate.Equals(handler))
                        {
                            // After this, the loop must not continue: aCount is stale and every
                            // later entry has moved down one index.
                            m_aEventSinkHelpers.RemoveAt(aSinkHelperIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // aCount was read before RemoveAt. For example, after one
                            // FiscalYearChanged add_ and one ChangedState add_, removing the
                            // ChangedState handler sees aCount 2 and keeps the connection point
                            // open for the remaining helper.
                            if (aCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same lazy setup as add_ChangedState. The helper carries only the LoseEditsOk delegate,
        /// which is the field remove_LoseEditsOk compares.
        /// </summary>
        public void add_LoseEditsOk(__FinancialTransaction_LoseEditsOkEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __FinancialTransaction_SinkHelper aSinkHelper = new __FinancialTransaction_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_LoseEditsOkDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// A handler that was never added, or a null handler, matches nothing, and the call returns
        /// without touching the connection point.
        /// </summary>
        public void remove_LoseEditsOk(__FinancialTransaction_LoseEditsOkEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aCount = m_aEventSinkHelpers.Count;
                    for (Int32 aSinkHelperIndex = 0; aSinkHelperIndex < aCount; ++aSinkHelperIndex)
                    {
                        __FinancialTransaction_SinkHelper aSinkHelper = (__FinancialTransaction_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
                        if (aSinkHelper.m_LoseEditsOkDelegate != null && aSinkHelper.m_LoseEditsOkDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(aSinkHelperIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (aCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribing to FiscalYearChanged alone is enough to trigger Init and hold the shared
        /// connection point open.
        /// </summary>
        public void add_FiscalYearChanged(__FinancialTransaction_FiscalYearChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __FinancialTransaction_SinkHelper aSinkHelper = new __FinancialTransaction_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_FiscalYearChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// Like the other remove_ methods, this releases the connection point only when the removed
        /// helper was the last of any kind in the list.
        /// </summary>
        public void remove_FiscalYearChanged(__FinancialTransaction_FiscalYearChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aCount = m_aEventSinkHelpers.Count;
                    for (Int32 aSinkHelperIndex = 0; aSinkHelperIndex < aCount; ++aSinkHelperIndex)
                    {
                        __FinancialTransaction_SinkHelper aSinkHelper = (__FinancialTransaction_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
                        if (aSinkHelper.m_FiscalYearChangedDelegate != null && aSinkHelper.m_FiscalYearChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(aSinkHelperIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (aCount <= 1)
                            {
                                // The list is set to null together with the connection point, so
                                // the null checks in the remove_ methods and in the destructor
                                // both see the empty state.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the container only. The cast throws InvalidCastException if the object does not
        /// implement IConnectionPointContainer.
        /// </summary>
        public __FinancialTransaction_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__FinancialTransaction_EventProvider()
        {
            try
            {
                lock (this)
                {
                    // If a remove_ already released the connection point, this is null and
                    // teardown does nothing.
                    if (m_ConnectionPoint != null)
                    {
                        // Helpers are unadvised in subscription order. If one Unadvise throws, the
                        // catch ends teardown, so later helpers stay advised and the fields keep
                        // their values.
                        int aCount = m_aEventSinkHelpers.Count;
                        for (int aSinkHelperIndex = 0; aSinkHelperIndex < aCount; aSinkHelperIndex++)
                        {
                            __FinancialTransaction_SinkHelper aSinkHelper = (__FinancialTransaction_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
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
            // Invoking object.Finalize through reflection dispatches to the destructor above.
            // Calling SuppressFinalize afterward keeps the garbage collector from running it a
            // second time.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }

}
