/*
 * Adapts a COM connection point to .NET event subscription for the ChangedState and LoseEditsOk
 * events. The constructor only stores the container, and the first add_ call looks up the
 * connection point and creates the helper list. Each add_ call advises one new
 * __CustomerInvoiceLine_SinkHelper that holds a single delegate, and records it with its cookie.
 * Each remove_ call unadvises the first helper whose delegate equals the handler. When the last
 * helper is removed, or the object is disposed or finalized, the connection point is released and
 * both fields are reset to null, so a later add_ starts over with Init. Every add_, remove_ and
 * teardown path runs under lock (this).
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;
    using CultureInfo = System.Globalization.CultureInfo;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    internal sealed partial class __CustomerInvoiceLine_EventProvider : __CustomerInvoiceLine_Event, IDisposable
    {

        /// <summary>
        /// Set once by the constructor and never cleared, so Init can run again after the
        /// connection point has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one entry per successful add_ call, in subscription order. It is null before the
        /// first add_ and again after the last remove_ or teardown.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only while m_ConnectionPoint is null. If FindConnectionPoint throws, both fields
        /// keep their old values, so the next add_ tries the lookup again.
        /// </summary>
        private void Init()
        {
            IConnectionPoint aConnectionPoint = null;
            Guid aIID = new Guid(new byte[] { 0x67, 0x45, 0xCF, 0xE2, 0x9D, 0x52, 0x50, 0x45, 0xB0, 0xB0, 0x2D, 0x4D, 0x29, 0x32, 0x71, 0x02 });
            m_ConnectionPointContainer.FindConnectionPoint(ref aIID, out aConnectionPoint);
            m_ConnectionPoint = aConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// If Advise throws, the helper never reaches the list, so nothing later tries to unadvise
        /// it. Adding the same handler twice creates two helpers with two separate cookies.
        /// </summary>
        public void add_ChangedState(__CustomerInvoiceLine_ChangedStateEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __CustomerInvoiceLine_SinkHelper aSinkHelper = new __CustomerInvoiceLine_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                // Unadvise accepts only this cookie, so it must be stored on the helper that
                // remove_ and the destructor later read.
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_ChangedStateDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// Removes at most one subscription: the first helper, in list order, whose ChangedState
        /// delegate equals handler. A null or unknown handler, or a provider with no subscribers,
        /// leaves everything unchanged.
        /// </summary>
        public void remove_ChangedState(__CustomerInvoiceLine_ChangedStateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aCount = m_aEventSinkHelpers.Count;
                    for (Int32 aSinkHelperIndex = 0; aSinkHelperIndex < aCount; ++aSinkHelperIndex)
                    {
                        __CustomerInvoiceLine_SinkHelper aSinkHelper = (__CustomerInvoiceLine_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
                        if (aSinkHelper.m_ChangedStateDelegate != null && aSinkHelper.m_ChangedStateDelegate.Equals(handler))
                        {
                            // The break below is required because aCount was read before RemoveAt,
                            // and the later entries have shifted down by one index.
                            m_aEventSinkHelpers.RemoveAt(aSinkHelperIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // aCount is the count before removal, so a value of 1 means the list
                            // is now empty. For example, with two subscriptions the first remove_
                            // sees 2 and keeps the connection point, while the second sees 1 and
                            // releases it.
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
        /// The helper carries only the LoseEditsOk delegate, so remove_ChangedState never matches
        /// it even when the same connection point serves both events.
        /// </summary>
        public void add_LoseEditsOk(__CustomerInvoiceLine_LoseEditsOkEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __CustomerInvoiceLine_SinkHelper aSinkHelper = new __CustomerInvoiceLine_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_LoseEditsOkDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// The connection point is shared by both events, so it is released only once no helper of
        /// either kind is left.
        /// </summary>
        public void remove_LoseEditsOk(__CustomerInvoiceLine_LoseEditsOkEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aCount = m_aEventSinkHelpers.Count;
                    for (Int32 aSinkHelperIndex = 0; aSinkHelperIndex < aCount; ++aSinkHelperIndex)
                    {
                        __CustomerInvoiceLine_SinkHelper aSinkHelper = (__CustomerInvoiceLine_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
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
        /// The cast throws InvalidCastException if container does not implement
        /// IConnectionPointContainer. No lookup happens until the first add_.
        /// </summary>
        public __CustomerInvoiceLine_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__CustomerInvoiceLine_EventProvider()
        {
            try
            {
                lock (this)
                {
                    // A null connection point means nothing is advised, so there is nothing to
                    // unadvise or release.
                    if (m_ConnectionPoint != null)
                    {
                        int aCount = m_aEventSinkHelpers.Count;
                        for (int aSinkHelperIndex = 0; aSinkHelperIndex < aCount; aSinkHelperIndex++)
                        {
                            __CustomerInvoiceLine_SinkHelper aSinkHelper = (__CustomerInvoiceLine_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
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
            // MethodInfo.Invoke dispatches virtually, so this runs the destructor above on the
            // caller's thread. SuppressFinalize then stops the finalizer from repeating it.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }

}
