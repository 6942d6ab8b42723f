/*
 * Connects a COM object's connection-point events to the .NET ChangedState event. The first
 * subscription looks up the connection point on the wrapped container and advises a new sink
 * helper that carries the handler and its cookie. Unsubscribing finds that helper by delegate
 * equality and unadvises its cookie. Removing the last helper releases the connection point, so a
 * later subscription starts over. The finalizer, which Dispose also reaches, unadvises any helpers
 * still registered, and every accessor and the finalizer lock on the instance itself.
 */
namespace WELRANO{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class __Address_EventProvider : WELRANO.__Address_Event, IDisposable
    {
        /// <summary>
        /// Set only by the constructor; Init asks it for the connection point whenever the provider
        /// starts from an empty state.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per subscription, in subscription order; it is null before the first add and
        /// after the last remove, just like the connection point.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means there is no live subscription, which is how the add accessor knows Init has
        /// to run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Callers already hold the instance lock, so the lookup and the new helper list are set up
        /// without another thread seeing either half-done.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp;
            tmp = null;
            System.Guid g;
            g = new System.Guid(new byte[] {
                    132,
                    219,
                    199,
                    84,
                    80,
                    133,
                    169,
                    69,
                    187,
                    133,
                    137,
                    172,
                    58,
                    237,
                    124,
                    163});
            // If this call throws, tmp is never stored, so both fields stay null and the next add
            // tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }
        
        public event WELRANO.__Address_ChangedStateEventHandler ChangedState
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    WELRANO.__Address_SinkHelper helper;
                    helper = new WELRANO.__Address_SinkHelper();
                    int cookie;
                    cookie = 0;
                    // Advise runs before the helper is stored, so a failing Advise leaves no list
                    // entry without a cookie.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    // Unadvise accepts only this cookie, so the cookie has to travel with the
                    // helper.
                    helper.m_dwCookie = cookie;
                    helper.m_ChangedStateDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int helperIndex;
                        int helperCount;
                        // Count is read before RemoveAt, so a value of 1 means the helper being
                        // removed is the last one.
                        helperCount = this.m_aEventSinkHelpers.Count;
                        for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1))
                        {
                            WELRANO.__Address_SinkHelper helper;
                            helper = ((WELRANO.__Address_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            // Delegate equality compares target and method, so an equal handler
                            // matches even if it is a different instance; if a handler was added
                            // twice, each call removes only the first copy.
                            if (((helper.m_ChangedStateDelegate != null) 
                                        && helper.m_ChangedStateDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with one helper, count is 1, so the connection point is
                                // released and both fields reset, and the next add runs Init
                                // again.
                                if ((helperCount == 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Returning right after RemoveAt stops the loop from indexing past
                                // the shortened list; a handler that is not found changes nothing.
                                return;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the object lacks IConnectionPointContainer; no
        /// connection point is looked up until the first add.
        /// </summary>
        public __Address_EventProvider(object connectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(connectionPointContainer));
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__Address_EventProvider()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The connection point is null if nothing was subscribed or every handler was
                // already removed, and then there is nothing to release.
                if (this.m_ConnectionPoint != null)
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    for (int helperIndex = 0; helperIndex < helperCount; helperIndex++)
                    {
                        __Address_SinkHelper helper = (__Address_SinkHelper)this.m_aEventSinkHelpers[helperIndex];
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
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

        public void Dispose()
        {
            // Invoking Object.Finalize through reflection dispatches virtually to this class's
            // finalizer, so cleanup runs now; SuppressFinalize then stops the GC from running it a
            // second time.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
