/*
 * Connects .NET handlers for the ChangedState and LoseEditsOk events to a COM source through one
 * shared connection point. The constructor keeps the source as an IConnectionPointContainer.
 * Whichever add method runs first calls Init, which finds the connection point and starts the
 * helper list. Each add advises its own sink helper that holds only that event's delegate and the
 * returned cookie, so helpers for both events sit in the same list. A remove unadvises the first
 * helper whose delegate for its event matches, and the connection point is given up only when the
 * list held one helper of either kind. Dispose and the finalizer share Cleanup, and all of these
 * paths lock on this instance.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// Handles adding and removing __CustomerInvoice_Event event handlers by advising
    /// sink helpers on the connection point of the COM source.
    /// </summary>
    internal sealed class __CustomerInvoice_EventProvider : __CustomerInvoice_Event, IDisposable
    {

        /// <summary>
        /// Assigned only by the constructor and used only by Init to look up the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the helpers for both events in advise order; null until the first add of either
        /// kind and again after the last removal or Cleanup.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Lazily initialized connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnPoint = null;
            // This byte array is the interface identifier passed to FindConnectionPoint; it must
            // match the event interface the COM source offers.
            System.Guid IID_IEvents = new System.Guid(new byte[] { (byte)0xAC, (byte)0x85, (byte)0x25, (byte)0xFA, (byte)0x25, (byte)0xE5, (byte)0x4B, (byte)0x45, (byte)0xBE, (byte)0xDD, (byte)0xA9, (byte)0x63, (byte)0xBE, (byte)0x45, (byte)0xEE, (byte)0x42 });

            this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_IEvents, out pConnPoint);
            this.m_ConnectionPoint = pConnPoint;

            // The list starts empty alongside the connection point, so the two are set and cleared
            // as a pair.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adds an event handler for ChangedState.
        /// </summary>
        public void add_ChangedState(__CustomerInvoice_ChangedStateEventHandler handler)
        {
            // The lock covers both the lazy Init and the list update, so two first adds on
            // different threads cannot each run Init.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                __CustomerInvoice_SinkHelper aHelper = new __CustomerInvoice_SinkHelper();
                int aHelperCookie = 0;
                // The cookie that Advise returns identifies this helper's subscription and is what
                // Unadvise later needs; an exception from Advise leaves the list unchanged.
                this.m_ConnectionPoint.Advise(aHelper, out aHelperCookie);
                aHelper.m_dwCookie = aHelperCookie;
                // Only the ChangedState delegate is set, and the LoseEditsOk field on this helper
                // stays null.
                aHelper.m_ChangedStateDelegate = handler;
                m_aEventSinkHelpers.Add(aHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an event handler for ChangedState.
        /// </summary>
        public void remove_ChangedState(__CustomerInvoice_ChangedStateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // With no list, nothing has been advised, so the call returns without effect.
                if (this.m_aEventSinkHelpers != null)
                {
                    int anEvCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < anEvCount; i++)
                    {
                        __CustomerInvoice_SinkHelper aHelper = (__CustomerInvoice_SinkHelper)m_aEventSinkHelpers[i];
                        // The null check skips helpers that were added for LoseEditsOk, whose
                        // ChangedState delegate is null.
                        if (((aHelper.m_ChangedStateDelegate != null && (aHelper.m_ChangedStateDelegate.Equals(handler)))))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

                            // The count spans both events. If one ChangedState and one LoseEditsOk
                            // helper exist, anEvCount is 2 and the connection point stays. It is
                            // released only when this was the sole helper of either kind.
                            if (anEvCount == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);

                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            // The loop stops after the first match, which also keeps RemoveAt from
                            // shifting entries under the index that is still counting up.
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
        /// Adds an event handler for LoseEditsOk.
        /// </summary>
        public void add_LoseEditsOk(__CustomerInvoice_LoseEditsOkEventHandler handler)
        {
            // Runs under the same lock as the ChangedState methods, since both events share one
            // list and one connection point.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                __CustomerInvoice_SinkHelper aHelper = new __CustomerInvoice_SinkHelper();
                int aHelperCookie = 0;
                // Each LoseEditsOk subscription gets its own helper and cookie, even when the same
                // handler is added again.
                this.m_ConnectionPoint.Advise(aHelper, out aHelperCookie);
                aHelper.m_dwCookie = aHelperCookie;
                // Only the LoseEditsOk delegate is set, so remove_ChangedState's null check passes
                // over this helper.
                aHelper.m_LoseEditsOkDelegate = handler;
                m_aEventSinkHelpers.Add(aHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an event handler for LoseEditsOk.
        /// </summary>
        public void remove_LoseEditsOk(__CustomerInvoice_LoseEditsOkEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int anEvCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < anEvCount; i++)
                    {
                        __CustomerInvoice_SinkHelper aHelper = (__CustomerInvoice_SinkHelper)m_aEventSinkHelpers[i];
                        // The null check skips ChangedState helpers, and Equals matches by target
                        // and method.
                        if (((aHelper.m_LoseEditsOkDelegate != null && (aHelper.m_LoseEditsOkDelegate.Equals(handler)))))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

                            // As in remove_ChangedState, the value before RemoveAt is compared, so
                            // only the removal of the single remaining helper releases the
                            // connection point.
                            if (anEvCount == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);

                                this.m_ConnectionPoint = null;
                                // With both fields null, the next add of either event runs Init
                                // again.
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

        public __CustomerInvoice_EventProvider(object aContainer)
        {
            // The cast queries the given object for IConnectionPointContainer and throws
            // InvalidCastException when the object does not support it.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)aContainer;
        }

        ~__CustomerInvoice_EventProvider()
        {
            // Runs only when Dispose was skipped, because Dispose suppresses finalization.
            this.Cleanup();
        }

        private void Cleanup()
        {
            System.Threading.Monitor.Enter(this);
            // Exceptions from Unadvise or the release are swallowed by the empty catch, so cleanup
            // never throws to Dispose or the finalizer.
            try
            {
                // Cleanup is a no-op once the connection point is null, so calling Dispose twice
                // is harmless.
                if (this.m_ConnectionPoint != null)
                {
                    int anEvCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < anEvCount; i++)
                    {
                        __CustomerInvoice_SinkHelper aHelper = (__CustomerInvoice_SinkHelper)m_aEventSinkHelpers[i];
                        // Every helper is unadvised regardless of which event it serves.
                        this.m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
                    }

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
        /// Unadvises all sink helpers, releases the connection point and suppresses finalization of this provider.
        /// </summary>
        public void Dispose()
        {
            this.Cleanup();
            // Cleanup has already released everything, so finalization is skipped.
            System.GC.SuppressFinalize(this);
        }
    }
}
