/*
 * Exposes the .NET events ChangedState and LoseEditsOk over one COM connection point of the
 * wrapped container. Each subscription advises its own sink helper and adds it to a list shared by
 * both events, with only the delegate field for that event set. Unsubscribing finds a helper whose
 * field for the same event equals the handler, unadvises its cookie, and releases the connection
 * point once the list empties. The finalizer, also run by Dispose, unadvises any helpers left, and
 * every path locks on the instance.
 */
namespace WELRANO{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class __Organization_EventProvider : WELRANO.__Organization_Event, IDisposable
    {
        /// <summary>
        /// Stored by the constructor and used by Init each time the connection point has to be
        /// looked up again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Shared by both events, so its count includes ChangedState and LoseEditsOk subscriptions
        /// alike.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Non-null while at least one helper from either event is registered; both add accessors
        /// test it to decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Every caller holds the instance lock, so the connection point and the new list are
        /// created together.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp;
            tmp = null;
            System.Guid g;
            g = new System.Guid(new byte[] {
                    113,
                    150,
                    62,
                    113,
                    16,
                    219,
                    83,
                    65,
                    166,
                    146,
                    182,
                    150,
                    89,
                    9,
                    57,
                    78});
            // A throwing lookup leaves both fields null, so a later add starts over.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }
        
        public event WELRANO.__Organization_ChangedStateEventHandler ChangedState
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
                    WELRANO.__Organization_SinkHelper helper;
                    helper = new WELRANO.__Organization_SinkHelper();
                    int cookie;
                    cookie = 0;
                    // Advise runs before the helper joins the list, so a failed Advise leaves no
                    // helper without a cookie.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // The LoseEditsOk field stays null on this helper, which keeps the LoseEditsOk
                    // remove accessor from matching it.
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
                        // The count covers helpers of both events, read before the removal below.
                        helperCount = this.m_aEventSinkHelpers.Count;
                        for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1))
                        {
                            WELRANO.__Organization_SinkHelper helper;
                            helper = ((WELRANO.__Organization_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            // Helpers subscribed through LoseEditsOk have a null ChangedState
                            // field and are skipped here.
                            if (((helper.m_ChangedStateDelegate != null) 
                                        && helper.m_ChangedStateDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: one ChangedState helper plus one LoseEditsOk helper
                                // gives a count of 2, so removing either one keeps the connection
                                // point.
                                if ((helperCount == 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first equal handler is removed per call, and a handler
                                // that is not found leaves the list unchanged.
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
        
        public event WELRANO.__Organization_LoseEditsOkEventHandler LoseEditsOk
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // A LoseEditsOk subscription can be the one that performs the lookup;
                    // ChangedState then reuses the same connection point.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    WELRANO.__Organization_SinkHelper helper;
                    helper = new WELRANO.__Organization_SinkHelper();
                    int cookie;
                    cookie = 0;
                    // Each subscription gets its own cookie from Advise, so adding one handler
                    // twice produces two separate helpers.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_LoseEditsOkDelegate = value;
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
                    // Null before any add and after the last removal, and then removing does
                    // nothing.
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int helperIndex;
                        int helperCount;
                        helperCount = this.m_aEventSinkHelpers.Count;
                        for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1))
                        {
                            WELRANO.__Organization_SinkHelper helper;
                            helper = ((WELRANO.__Organization_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            // Matches by delegate equality, and only against helpers created by
                            // the LoseEditsOk add accessor.
                            if (((helper.m_LoseEditsOkDelegate != null) 
                                        && helper.m_LoseEditsOkDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Only an emptied list triggers the release, which also resets the
                                // state the add accessors check.
                                if ((helperCount == 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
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
        /// Only casts and stores the container; the cast throws InvalidCastException if the object
        /// does not implement IConnectionPointContainer.
        /// </summary>
        public __Organization_EventProvider(object connectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(connectionPointContainer));
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__Organization_EventProvider()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing is registered when the connection point is null, so the cleanup is
                // skipped.
                if (this.m_ConnectionPoint != null)
                {
                    // Walks the helpers of both events, detaching every subscription still
                    // present.
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    for (int helperIndex = 0; helperIndex < helperCount; helperIndex++)
                    {
                        __Organization_SinkHelper helper = (__Organization_SinkHelper)this.m_aEventSinkHelpers[helperIndex];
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
            // The reflective Finalize call dispatches to this class's finalizer, so the cleanup
            // runs immediately; SuppressFinalize prevents a second run by the GC.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
