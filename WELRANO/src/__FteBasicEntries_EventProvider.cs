/*
 * Connects .NET handlers for four events, EntryAdded, EntryChanged, EntryDeleted and StateChanged,
 * to a COM source through one shared connection point. The constructor stores the source as an
 * IConnectionPointContainer. The first add for any of the four runs Init, which finds the
 * connection point and starts the shared helper list. Every add advises a new sink helper that
 * carries one delegate for its event and the cookie needed to unadvise it. Each remove searches
 * the whole list for the first helper whose delegate for that event matches, and the connection
 * point is released only when the list held one helper in total. Dispose and the finalizer both
 * call Cleanup, and every add, remove and cleanup path locks on this instance.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// Handles adding and removing __FteBasicEntries_Event event handlers by advising
    /// sink helpers on the connection point of the COM source.
    /// </summary>
    internal sealed class __FteBasicEntries_EventProvider : __FteBasicEntries_Event, IDisposable
    {

        /// <summary>
        /// Written once in the constructor and read only in Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One list holds helpers for all four events in advise order. It is null before the first
        /// add and after the last removal or Cleanup.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Lazily initialized connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnPoint = null;
			// The byte array is the interface identifier handed to FindConnectionPoint; it has to
			// match the event interface that the COM source exposes.
			System.Guid IID_IEvents = new System.Guid(new byte [] { (byte)0x54, (byte)0x31, (byte)0x9F, (byte)0xC0, (byte)0xA5, (byte)0xDD, (byte)0xAC, (byte)0x4F, (byte)0x8D, (byte)0xC4, (byte)0x77, (byte)0x7C, (byte)0x36, (byte)0x97, (byte)0x74, (byte)0xBC });

			this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_IEvents, out pConnPoint);
            this.m_ConnectionPoint = pConnPoint;

            // The list and the connection point are set together here and cleared together later,
            // which the null checks in add, remove and Cleanup depend on.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adds an event handler for EntryAdded.
        /// </summary>
        public void add_EntryAdded(__FteBasicEntries_EntryAddedEventHandler handler)
        {
            // Locking on this instance makes the lazy Init and the list update atomic with respect
            // to the other add, remove and cleanup methods.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Only the very first add across all four events finds this null, unless the last
                // helper was removed or Cleanup ran, in which case Init runs again.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                __FteBasicEntries_SinkHelper aHelper = new __FteBasicEntries_SinkHelper();
                int aHelperCookie = 0;
                // Advise registers the helper with the COM source and returns a cookie, and the
                // cookie is stored so Unadvise can target exactly this subscription later.
                this.m_ConnectionPoint.Advise(aHelper, out aHelperCookie);
                aHelper.m_dwCookie = aHelperCookie;
                // Only EntryAdded is set on this helper, and its other three delegate fields stay
                // null.
                aHelper.m_EntryAddedDelegate = handler;
                // The helper is listed only after Advise succeeds, so an exception there leaves
                // the list unchanged.
                m_aEventSinkHelpers.Add(aHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an event handler for EntryAdded.
        /// </summary>
        public void remove_EntryAdded(__FteBasicEntries_EntryAddedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means no helper is advised, so the method returns without effect.
                if (this.m_aEventSinkHelpers != null)
                {
                    int anEvCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < anEvCount; i++)
                    {
                        __FteBasicEntries_SinkHelper aHelper = (__FteBasicEntries_SinkHelper)m_aEventSinkHelpers[i];
                        // The null check skips helpers that belong to the other three events, and
                        // Equals matches on target and method.
                        if (((aHelper.m_EntryAddedDelegate != null && (aHelper.m_EntryAddedDelegate.Equals(handler)))))
                        {
                            // Removing before the break keeps the index valid, because the loop
                            // ends right after this shift.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

                            // anEvCount counts helpers for all four events before the removal.
                            // With three helpers for different events, removing this one leaves
                            // the connection point in place; only a lone helper triggers the
                            // release.
                            if (anEvCount == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);

                                this.m_ConnectionPoint = null;
                                // Nulling both fields returns the provider to its initial state,
                                // so the next add of any event calls Init.
                                this.m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an event handler for EntryChanged.
        /// </summary>
        public void add_EntryChanged(__FteBasicEntries_EntryChangedEventHandler handler)
        {
            // Shares the lock, list and connection point with the other three event pairs.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                __FteBasicEntries_SinkHelper aHelper = new __FteBasicEntries_SinkHelper();
                int aHelperCookie = 0;
                // A second add of the same handler still creates a separate helper and cookie, so
                // it has to be removed twice.
                this.m_ConnectionPoint.Advise(aHelper, out aHelperCookie);
                aHelper.m_dwCookie = aHelperCookie;
                // Only the EntryChanged field of this helper is filled.
                aHelper.m_EntryChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an event handler for EntryChanged.
        /// </summary>
        public void remove_EntryChanged(__FteBasicEntries_EntryChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Without a list nothing is subscribed, so nothing can be removed.
                if (this.m_aEventSinkHelpers != null)
                {
                    int anEvCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < anEvCount; i++)
                    {
                        __FteBasicEntries_SinkHelper aHelper = (__FteBasicEntries_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers for other events have a null EntryChanged delegate and are
                        // passed over.
                        if (((aHelper.m_EntryChangedDelegate != null && (aHelper.m_EntryChangedDelegate.Equals(handler)))))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

                            // The comparison uses the count before RemoveAt, so the release
                            // happens only when this was the final helper of any kind.
                            if (anEvCount == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);

                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an event handler for EntryDeleted.
        /// </summary>
        public void add_EntryDeleted(__FteBasicEntries_EntryDeletedEventHandler handler)
        {
            // Under the shared lock, Init runs here only if no helper of any event is currently
            // advised.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                __FteBasicEntries_SinkHelper aHelper = new __FteBasicEntries_SinkHelper();
                int aHelperCookie = 0;
                // The cookie from Advise is the only handle kept for this subscription and is what
                // Unadvise needs.
                this.m_ConnectionPoint.Advise(aHelper, out aHelperCookie);
                aHelper.m_dwCookie = aHelperCookie;
                // Only EntryDeleted is filled in, so the other three removes never match this
                // helper.
                aHelper.m_EntryDeletedDelegate = handler;
                m_aEventSinkHelpers.Add(aHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an event handler for EntryDeleted.
        /// </summary>
        public void remove_EntryDeleted(__FteBasicEntries_EntryDeletedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int anEvCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < anEvCount; i++)
                    {
                        __FteBasicEntries_SinkHelper aHelper = (__FteBasicEntries_SinkHelper)m_aEventSinkHelpers[i];
                        // Only helpers created by add_EntryDeleted have this field set, and the
                        // first one equal to the handler is chosen.
                        if (((aHelper.m_EntryDeletedDelegate != null && (aHelper.m_EntryDeletedDelegate.Equals(handler)))))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

                            // If two helpers existed before this removal, anEvCount is 2 and the
                            // connection point stays; it is released only when the count was 1.
                            if (anEvCount == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);

                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an event handler for StateChanged.
        /// </summary>
        public void add_StateChanged(__FteBasicEntries_StateChangedEventHandler handler)
        {
            // Follows the same lazy-initialization and locking pattern as the other three add
            // methods.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                __FteBasicEntries_SinkHelper aHelper = new __FteBasicEntries_SinkHelper();
                int aHelperCookie = 0;
                this.m_ConnectionPoint.Advise(aHelper, out aHelperCookie);
                aHelper.m_dwCookie = aHelperCookie;
                // Only StateChanged is set on this helper.
                aHelper.m_StateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an event handler for StateChanged.
        /// </summary>
        public void remove_StateChanged(__FteBasicEntries_StateChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int anEvCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < anEvCount; i++)
                    {
                        __FteBasicEntries_SinkHelper aHelper = (__FteBasicEntries_SinkHelper)m_aEventSinkHelpers[i];
                        // The null check filters out helpers for the other events before Equals
                        // compares target and method.
                        if (((aHelper.m_StateChangedDelegate != null && (aHelper.m_StateChangedDelegate.Equals(handler)))))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

                            // Because anEvCount covers all four events, StateChanged handlers
                            // alone cannot release the connection point while any other event
                            // still has a helper.
                            if (anEvCount == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);

                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            // Only one matching helper is removed per call, even when the same
                            // handler was added several times.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public __FteBasicEntries_EventProvider(object aContainer)
        {
            // The cast queries the object for IConnectionPointContainer and throws
            // InvalidCastException if the object does not implement it.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)aContainer;
        }

        ~__FteBasicEntries_EventProvider()
        {
            // Reached only when Dispose was not called, since Dispose suppresses finalization.
            this.Cleanup();
        }

        private void Cleanup()
        {
            System.Threading.Monitor.Enter(this);
            // The empty catch below drops any exception from Unadvise or the release, so cleanup
            // never propagates an error to Dispose or the finalizer.
            try
            {
                // A null connection point means nothing is held, so repeated calls do nothing.
                if (this.m_ConnectionPoint != null)
                {
                    int anEvCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < anEvCount; i++)
                    {
                        __FteBasicEntries_SinkHelper aHelper = (__FteBasicEntries_SinkHelper)m_aEventSinkHelpers[i];
                        // Every listed helper is unadvised with its own cookie, whatever event it
                        // serves.
                        this.m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
                    }
                    // After every helper is unadvised, the connection point's COM reference is
                    // released and both fields are reset.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises all sink helpers, releases the connection point and suppresses finalization
        /// of this provider.
        /// </summary>
        public void Dispose()
        {
            this.Cleanup();
            // Once Cleanup has run there is nothing left for the finalizer, so it is suppressed.
            System.GC.SuppressFinalize(this);
        }
    }
}
