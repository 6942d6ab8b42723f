/*
 * Exposes the COM events ChangedState, LoseEditsOk, AccountKeyChanged, AmountCurChanged,
 * DescriptionChanged, DebetOrCreditChanged and GetAmount as .NET add_/remove_ pairs over a single
 * connection point. The constructor keeps only the container, and the first add_ of any event runs
 * Init to find the connection point and create the helper list. Each add_ advises a new
 * __SupplierInvoiceLine_SinkHelper, sets just one of its delegate fields, stores the cookie and
 * appends it to the list. Each remove_ looks for the first helper whose field for that event
 * equals the handler, removes and unadvises it, and releases the connection point if the list is
 * now empty. The destructor, also run by Dispose, unadvises whatever is left and releases the
 * connection point. All add_, remove_ and teardown paths lock on this, so the list and the
 * connection point change together.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;
    using CultureInfo = System.Globalization.CultureInfo;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    internal sealed partial class __SupplierInvoiceLine_EventProvider : __SupplierInvoiceLine_Event, IDisposable
    {

        /// <summary>
        /// Assigned only in the constructor. It stays set after release so that Init can fetch the
        /// connection point again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the helpers for every event in the order they were added; the seven event kinds
        /// share this one list. It is null until the first Init and again after the last helper is
        /// removed or teardown runs.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The single connection point behind all seven events. It is released and set to null when
        /// no helper remains, and fetched again by the next add_.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the fixed interface ID below and starts a new empty
        /// list. It is reached only from add_ methods that see m_ConnectionPoint as null. A
        /// throwing lookup leaves both fields unchanged, so the next add_ repeats it.
        /// </summary>
        private void Init()
        {
            IConnectionPoint aConnectionPoint = null;
            Guid aIID = new Guid(new byte[] { 0xCF, 0x24, 0x1C, 0xEF, 0x84, 0xE8, 0xE3, 0x42, 0x89, 0x63, 0x69, 0x2E, 0x99, 0x65, 0xA7, 0x77 });
            m_ConnectionPointContainer.FindConnectionPoint(ref aIID, out aConnectionPoint);
            m_ConnectionPoint = aConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// If Init or Advise throws, no helper is added. Registering the same handler twice yields
        /// two helpers, two cookies and two separate deliveries.
        /// </summary>
        public void add_ChangedState(__SupplierInvoiceLine_ChangedStateEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __SupplierInvoiceLine_SinkHelper aSinkHelper = new __SupplierInvoiceLine_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                // remove_ and the destructor can only disconnect a helper through this stored
                // cookie.
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_ChangedStateDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// Removes only the first helper whose ChangedState field equals handler. Helpers created
        /// for other events have this field unset, so they never match here.
        /// </summary>
        public void remove_ChangedState(__SupplierInvoiceLine_ChangedStateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aCount = m_aEventSinkHelpers.Count;
                    for (Int32 aSinkHelperIndex = 0; aSinkHelperIndex < aCount; ++aSinkHelperIndex)
                    {
                        __SupplierInvoiceLine_SinkHelper aSinkHelper = (__SupplierInvoiceLine_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
                        if (aSinkHelper.m_ChangedStateDelegate != null && aSinkHelper.m_ChangedStateDelegate.Equals(handler))
                        {
                            // The loop must stop after this removal, because aCount no longer
                            // matches the list and the remaining entries have shifted down one
                            // index.
                            m_aEventSinkHelpers.RemoveAt(aSinkHelperIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // aCount is the size before removal, so 1 means this was the last
                            // helper of any event. Example: with ChangedState and GetAmount each
                            // added once, removing ChangedState sees 2 and keeps the connection
                            // point, then removing GetAmount sees 1 and releases it.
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
        /// Lazy setup plus a dedicated Advise, the same as for every event here. Only
        /// m_LoseEditsOkDelegate is set on the new helper.
        /// </summary>
        public void add_LoseEditsOk(__SupplierInvoiceLine_LoseEditsOkEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __SupplierInvoiceLine_SinkHelper aSinkHelper = new __SupplierInvoiceLine_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_LoseEditsOkDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// A null handler never matches, because the delegate field is tested before Equals is
        /// called. The call then returns without changing anything.
        /// </summary>
        public void remove_LoseEditsOk(__SupplierInvoiceLine_LoseEditsOkEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aCount = m_aEventSinkHelpers.Count;
                    for (Int32 aSinkHelperIndex = 0; aSinkHelperIndex < aCount; ++aSinkHelperIndex)
                    {
                        __SupplierInvoiceLine_SinkHelper aSinkHelper = (__SupplierInvoiceLine_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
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
        /// An AccountKeyChanged subscription keeps the shared connection point alive, even if no
        /// other event has subscribers.
        /// </summary>
        public void add_AccountKeyChanged(__SupplierInvoiceLine_AccountKeyChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __SupplierInvoiceLine_SinkHelper aSinkHelper = new __SupplierInvoiceLine_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_AccountKeyChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// This compares only m_AccountKeyChangedDelegate. Passing a handler that was registered
        /// for a different event removes nothing.
        /// </summary>
        public void remove_AccountKeyChanged(__SupplierInvoiceLine_AccountKeyChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aCount = m_aEventSinkHelpers.Count;
                    for (Int32 aSinkHelperIndex = 0; aSinkHelperIndex < aCount; ++aSinkHelperIndex)
                    {
                        __SupplierInvoiceLine_SinkHelper aSinkHelper = (__SupplierInvoiceLine_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
                        if (aSinkHelper.m_AccountKeyChangedDelegate != null && aSinkHelper.m_AccountKeyChangedDelegate.Equals(handler))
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
        /// Each AmountCurChanged handler gets its own helper and cookie, the same as the other
        /// events.
        /// </summary>
        public void add_AmountCurChanged(__SupplierInvoiceLine_AmountCurChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __SupplierInvoiceLine_SinkHelper aSinkHelper = new __SupplierInvoiceLine_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_AmountCurChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// Only one matching helper is removed per call, so a handler added n times needs n remove_
        /// calls before the connection point can be released.
        /// </summary>
        public void remove_AmountCurChanged(__SupplierInvoiceLine_AmountCurChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aCount = m_aEventSinkHelpers.Count;
                    for (Int32 aSinkHelperIndex = 0; aSinkHelperIndex < aCount; ++aSinkHelperIndex)
                    {
                        __SupplierInvoiceLine_SinkHelper aSinkHelper = (__SupplierInvoiceLine_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
                        if (aSinkHelper.m_AmountCurChangedDelegate != null && aSinkHelper.m_AmountCurChangedDelegate.Equals(handler))
                        {
                            // The helper is taken out of the list before Unadvise. If Unadvise
                            // throws, the helper is already gone from the list and the connection
                            // point stays open.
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
        /// Only m_DescriptionChangedDelegate is set on this helper. Its other delegate fields are
        /// never assigned here.
        /// </summary>
        public void add_DescriptionChanged(__SupplierInvoiceLine_DescriptionChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __SupplierInvoiceLine_SinkHelper aSinkHelper = new __SupplierInvoiceLine_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_DescriptionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// This walks the whole shared list in subscription order, skipping helpers whose
        /// DescriptionChanged field is null.
        /// </summary>
        public void remove_DescriptionChanged(__SupplierInvoiceLine_DescriptionChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aCount = m_aEventSinkHelpers.Count;
                    for (Int32 aSinkHelperIndex = 0; aSinkHelperIndex < aCount; ++aSinkHelperIndex)
                    {
                        __SupplierInvoiceLine_SinkHelper aSinkHelper = (__SupplierInvoiceLine_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
                        if (aSinkHelper.m_DescriptionChangedDelegate != null && aSinkHelper.m_DescriptionChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(aSinkHelperIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (aCount <= 1)
                            {
                                // Releasing the reference here means the next add_ must run Init
                                // again, which is why the list is also reset to null just below.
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
        /// Lazy setup as elsewhere. The handler is stored on the helper only after Advise has
        /// returned its cookie.
        /// </summary>
        public void add_DebetOrCreditChanged(__SupplierInvoiceLine_DebetOrCreditChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __SupplierInvoiceLine_SinkHelper aSinkHelper = new __SupplierInvoiceLine_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_DebetOrCreditChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// This matches on m_DebetOrCreditChangedDelegate only, with the same first-match-then-stop
        /// rule as the other remove_ methods.
        /// </summary>
        public void remove_DebetOrCreditChanged(__SupplierInvoiceLine_DebetOrCreditChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aCount = m_aEventSinkHelpers.Count;
                    for (Int32 aSinkHelperIndex = 0; aSinkHelperIndex < aCount; ++aSinkHelperIndex)
                    {
                        __SupplierInvoiceLine_SinkHelper aSinkHelper = (__SupplierInvoiceLine_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
                        if (aSinkHelper.m_DebetOrCreditChangedDelegate != null && aSinkHelper.m_DebetOrCreditChangedDelegate.Equals(handler))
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
        /// Subscribes a GetAmount handler through its own helper and cookie, like every other
        /// event.
        /// </summary>
        public void add_GetAmount(__SupplierInvoiceLine_GetAmountEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __SupplierInvoiceLine_SinkHelper aSinkHelper = new __SupplierInvoiceLine_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_GetAmountDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// This is the last of the seven remove_ methods. Like the others, it releases the
        /// connection point only when the removed helper was the only one left.
        /// </summary>
        public void remove_GetAmount(__SupplierInvoiceLine_GetAmountEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 aCount = m_aEventSinkHelpers.Count;
                    for (Int32 aSinkHelperIndex = 0; aSinkHelperIndex < aCount; ++aSinkHelperIndex)
                    {
                        __SupplierInvoiceLine_SinkHelper aSinkHelper = (__SupplierInvoiceLine_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
                        if (aSinkHelper.m_GetAmountDelegate != null && aSinkHelper.m_GetAmountDelegate.Equals(handler))
                        {
                            // The break two statements below depends on this removal, since the
                            // list is now one entry shorter than aCount.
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
        /// Stores the container without looking anything up. The cast throws InvalidCastException
        /// if container does not implement IConnectionPointContainer.
        /// </summary>
        public __SupplierInvoiceLine_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__SupplierInvoiceLine_EventProvider()
        {
            try
            {
                lock (this)
                {
                    // Null means every helper was already removed, or teardown has already run.
                    if (m_ConnectionPoint != null)
                    {
                        // Helpers for all seven events are unadvised in list order. A throwing
                        // Unadvise jumps to the catch, leaving later helpers advised and both
                        // fields set.
                        int aCount = m_aEventSinkHelpers.Count;
                        for (int aSinkHelperIndex = 0; aSinkHelperIndex < aCount; aSinkHelperIndex++)
                        {
                            __SupplierInvoiceLine_SinkHelper aSinkHelper = (__SupplierInvoiceLine_SinkHelper)m_aEventSinkHelpers[aSinkHelperIndex];
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                        }
                        // After this, with both fields null, an add_ on this object would run Init
                        // again through the retained container.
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
            // Invoke dispatches virtually, so the destructor above runs synchronously here.
            // SuppressFinalize afterward stops the finalizer thread from repeating the teardown.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }

}
