/*
 * Connects .NET handlers for a single ChangedState event to a COM source through its connection
 * point. The constructor keeps the source as an IConnectionPointContainer, and the first
 * add_ChangedState calls Init to find the connection point and create the helper list. Each add
 * advises a new sink helper carrying one delegate and its cookie. remove_ChangedState unadvises
 * the first matching helper and releases the connection point once the last helper is gone, so the
 * next add looks it up again. Dispose and the finalizer both funnel into Cleanup, and all of these
 * paths lock on this instance.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// Handles adding and removing __Stocks_Event event handlers by advising
    /// sink helpers on the connection point of the COM source.
    /// </summary>
    internal sealed class __Stocks_EventProvider : __Stocks_Event, IDisposable
    {

        /// <summary>
        /// Stored by the constructor and used only by Init to obtain the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Advised sink helpers in order; null before the first add and after the last remove or
        /// Cleanup.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Lazily initialized connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnPoint = null;
            // These bytes form the interface identifier that FindConnectionPoint looks up; they
            // must name the event interface the COM source exposes.
            System.Guid IID_IEvents = new System.Guid(new byte[] { (byte)0xDE, (byte)0xC7, (byte)0x6B, (byte)0x42, (byte)0x7A, (byte)0x66, (byte)0xD5, (byte)0x11, (byte)0x84, (byte)0x00, (byte)0x00, (byte)0xA0, (byte)0xC9, (byte)0xCA, (byte)0x15, (byte)0xAD });

            this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_IEvents, out pConnPoint);
            this.m_ConnectionPoint = pConnPoint;

            // Created together with the connection point so both are present or both are null.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adds an event handler for ChangedState.
        /// </summary>
        public void add_ChangedState(__Stocks_ChangedStateEventHandler handler)
        {
            // The lock makes the null check, Init and list update one step with respect to remove
            // and Cleanup.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                __Stocks_SinkHelper aHelper = new __Stocks_SinkHelper();
                int aHelperCookie = 0;
                // The cookie from Advise is stored on the helper because Unadvise needs it; if
                // Advise throws, nothing is added to the list.
                this.m_ConnectionPoint.Advise(aHelper, out aHelperCookie);
                aHelper.m_dwCookie = aHelperCookie;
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
        public void remove_ChangedState(__Stocks_ChangedStateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means no subscription exists, so the call has no effect.
                if (this.m_aEventSinkHelpers != null)
                {
                    int anEvCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < anEvCount; i++)
                    {
                        __Stocks_SinkHelper aHelper = (__Stocks_SinkHelper)m_aEventSinkHelpers[i];
                        // Equals on delegates compares target and method, and only the first equal
                        // helper is removed per call.
                        if (((aHelper.m_ChangedStateDelegate != null && (aHelper.m_ChangedStateDelegate.Equals(handler)))))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

                            // anEvCount is taken before RemoveAt. With one helper left it equals 1
                            // and the connection point is released; with two it is kept.
                            if (anEvCount == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);

                                this.m_ConnectionPoint = null;
                                // Both fields return to null, so a later add calls Init again.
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

        public __Stocks_EventProvider(object aContainer)
        {
            // The cast queries the source for IConnectionPointContainer and throws
            // InvalidCastException if it is not supported.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)aContainer;
        }

        ~__Stocks_EventProvider()
        {
            // Runs only if Dispose was never called.
            this.Cleanup();
        }

        private void Cleanup()
        {
            System.Threading.Monitor.Enter(this);
            // Exceptions from Unadvise or the release are caught and discarded below, so neither
            // caller sees them.
            try
            {
                // Once the connection point is null, Cleanup does nothing, which makes a second
                // Dispose harmless.
                if (this.m_ConnectionPoint != null)
                {
                    int anEvCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < anEvCount; i++)
                    {
                        __Stocks_SinkHelper aHelper = (__Stocks_SinkHelper)m_aEventSinkHelpers[i];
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
        /// Unadvises all sinks, releases the connection point and suppresses finalization of this provider.
        /// </summary>
        public void Dispose()
        {
            this.Cleanup();
            // With everything released, the finalizer is no longer needed.
            System.GC.SuppressFinalize(this);
        }
    }
}
