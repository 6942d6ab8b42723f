/*
 * Exposes four .NET events, PaymentAdded, PaymentChanged, PaymentDeleted and StateChanged, over
 * one COM connection point of the wrapped container. Each subscription, for whichever event,
 * advises its own sink helper and stores it in a single shared list, with only the delegate field
 * for that event set. Unsubscribing scans the shared list for a helper whose field for the same
 * event equals the handler, then unadvises it. The connection point is released only when the list
 * empties, whatever event the last helper belonged to. Every accessor, the finalizer and Dispose
 * serialize on the instance lock, so subscriptions to different events never interleave.
 */
namespace WELRANO{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class __FteCustomerPayments_EventProvider : WELRANO.__FteCustomerPayments_Event, IDisposable
    {
        /// <summary>
        /// Kept for the provider's whole life; it is consulted again after each full teardown
        /// because Init looks the connection point up afresh.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds helpers for all four events together, so its Count reflects subscriptions across
        /// every event, not just one.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by all four events; it becomes non-null on the first add to any event and null
        /// again only when the list empties.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Must run under the instance lock, which every caller already holds; it builds a fresh
        /// empty list each time it runs.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp;
            tmp = null;
            System.Guid g;
            g = new System.Guid(new byte[] {
                    154,
                    244,
                    163,
                    230,
                    145,
                    16,
                    31,
                    79,
                    176,
                    47,
                    143,
                    6,
                    45,
                    232,
                    115,
                    173});
            // If the lookup throws, neither field is assigned, so the next subscription to any
            // event retries Init.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }
        
        public event WELRANO.__FteCustomerPayments_PaymentAddedEventHandler PaymentAdded
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Any of the four add accessors can be the one that triggers the lookup; the
                    // others then reuse the same connection point.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    WELRANO.__FteCustomerPayments_SinkHelper helper;
                    helper = new WELRANO.__FteCustomerPayments_SinkHelper();
                    int cookie;
                    cookie = 0;
                    // Each subscription gets its own Advise and cookie, even when several handlers
                    // are added to one event.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // Only this event's field is set, leaving the other three delegate fields
                    // null; the remove accessors rely on that to tell helpers apart.
                    helper.m_PaymentAddedDelegate = value;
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
                        // This count covers helpers from all four events, so a value of 1 means
                        // this is the provider's only remaining subscription.
                        helperCount = this.m_aEventSinkHelpers.Count;
                        for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1))
                        {
                            WELRANO.__FteCustomerPayments_SinkHelper helper;
                            helper = ((WELRANO.__FteCustomerPayments_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            // The null check skips helpers that belong to the other three events,
                            // since their PaymentAdded field was never assigned.
                            if (((helper.m_PaymentAddedDelegate != null) 
                                        && helper.m_PaymentAddedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with one PaymentAdded helper and one StateChanged
                                // helper, count is 2, so removing the PaymentAdded handler keeps
                                // the connection point for the StateChanged one.
                                if ((helperCount == 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The method leaves after the first match, so a handler added
                                // twice has to be removed twice.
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
        
        public event WELRANO.__FteCustomerPayments_PaymentChangedEventHandler PaymentChanged
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Subscribing here after every handler was removed finds the connection point
                    // null again and repeats the lookup.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    WELRANO.__FteCustomerPayments_SinkHelper helper;
                    helper = new WELRANO.__FteCustomerPayments_SinkHelper();
                    int cookie;
                    cookie = 0;
                    // Advise comes before the helper is stored, so if it fails, the list holds no
                    // entry lacking a cookie.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_PaymentChangedDelegate = value;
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
                    // The list is null before any add and after a full teardown, and removing then
                    // does nothing.
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int helperIndex;
                        int helperCount;
                        helperCount = this.m_aEventSinkHelpers.Count;
                        for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1))
                        {
                            WELRANO.__FteCustomerPayments_SinkHelper helper;
                            helper = ((WELRANO.__FteCustomerPayments_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            // Matches on delegate equality, so any equal handler removes the
                            // entry, but only for PaymentChanged subscriptions.
                            if (((helper.m_PaymentChangedDelegate != null) 
                                        && helper.m_PaymentChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                // The entry leaves the list before Unadvise; if Unadvise throws,
                                // the helper is already gone from the list and the lock is still
                                // released by the finally block.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
        
        public event WELRANO.__FteCustomerPayments_PaymentDeletedEventHandler PaymentDeleted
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
                    WELRANO.__FteCustomerPayments_SinkHelper helper;
                    helper = new WELRANO.__FteCustomerPayments_SinkHelper();
                    int cookie;
                    cookie = 0;
                    // The cookie from this call is the only key that can later detach this
                    // particular helper.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_PaymentDeletedDelegate = value;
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
                        helperCount = this.m_aEventSinkHelpers.Count;
                        for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1))
                        {
                            WELRANO.__FteCustomerPayments_SinkHelper helper;
                            helper = ((WELRANO.__FteCustomerPayments_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            // As in the other remove accessors, helpers with a null PaymentDeleted
                            // field belong to other events and are passed over.
                            if (((helper.m_PaymentDeletedDelegate != null) 
                                        && helper.m_PaymentDeletedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Releasing the connection point here also means the next
                                // subscription to any event calls Init again.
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
        
        public event WELRANO.__FteCustomerPayments_StateChangedEventHandler StateChanged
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
                    WELRANO.__FteCustomerPayments_SinkHelper helper;
                    helper = new WELRANO.__FteCustomerPayments_SinkHelper();
                    int cookie;
                    cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // StateChanged subscriptions share the list and the connection point with the
                    // three payment events.
                    helper.m_StateChangedDelegate = value;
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
                        // The count is read before RemoveAt, so the last-helper test below sees
                        // the size the list had before this removal.
                        helperCount = this.m_aEventSinkHelpers.Count;
                        for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1))
                        {
                            WELRANO.__FteCustomerPayments_SinkHelper helper;
                            helper = ((WELRANO.__FteCustomerPayments_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            if (((helper.m_StateChangedDelegate != null) 
                                        && helper.m_StateChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Teardown happens only when this removal empties the list,
                                // however many events had been in use.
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
        /// The container is only stored here, so construction makes no COM calls; an object without
        /// IConnectionPointContainer makes the cast throw.
        /// </summary>
        public __FteCustomerPayments_EventProvider(object connectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(connectionPointContainer));
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__FteCustomerPayments_EventProvider()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means no event has a subscriber, so there is nothing to
                // unadvise.
                if (this.m_ConnectionPoint != null)
                {
                    // The list holds helpers from every event, so the loop detaches all remaining
                    // subscriptions of all four events.
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    for (int helperIndex = 0; helperIndex < helperCount; helperIndex++)
                    {
                        __FteCustomerPayments_SinkHelper helper = (__FteCustomerPayments_SinkHelper)this.m_aEventSinkHelpers[helperIndex];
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
            // The reflective call runs this class's finalizer through virtual dispatch, detaching
            // every event now; SuppressFinalize then keeps the GC from running it again.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
