/*
 * Connects the COM connection-point events of the wrapped container to the .NET ChangedState
 * event. The first subscription looks up the connection point and advises a sink helper holding
 * the handler and its cookie, and later subscriptions each add their own helper. Unsubscribing
 * locates the helper by delegate equality and unadvises it, and when the last one goes, the
 * connection point is released so the next add looks it up again. The finalizer, also reached
 * through Dispose, detaches any helpers left, and all of these paths lock on the instance.
 */
namespace WELRANO{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class __ProductSuppliers_EventProvider : WELRANO.__ProductSuppliers_Event, IDisposable
    {
        /// <summary>
        /// Assigned once in the constructor; Init queries it each time the provider starts from no
        /// subscriptions.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per ChangedState subscription and is null whenever the connection point
        /// is null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value signals that the next add must call Init first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only from the add accessor while the instance lock is held, and replaces the list
        /// with a new empty one.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp;
            tmp = null;
            System.Guid g;
            g = new System.Guid(new byte[] {
                    198,
                    54,
                    231,
                    71,
                    234,
                    62,
                    213,
                    17,
                    132,
                    0,
                    0,
                    160,
                    201,
                    202,
                    21,
                    173});
            // If the lookup throws, tmp is never stored, so both fields remain null and the next
            // add calls Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }
        
        public event WELRANO.__ProductSuppliers_ChangedStateEventHandler ChangedState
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
                    WELRANO.__ProductSuppliers_SinkHelper helper;
                    helper = new WELRANO.__ProductSuppliers_SinkHelper();
                    int cookie;
                    cookie = 0;
                    // Advise precedes adding the helper to the list, so a failed Advise leaves
                    // nothing registered.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    // Unadvise later needs exactly this cookie to detach the helper.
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
                        // Read before RemoveAt, so a count of 1 means this removal empties the
                        // list.
                        helperCount = this.m_aEventSinkHelpers.Count;
                        for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1))
                        {
                            WELRANO.__ProductSuppliers_SinkHelper helper;
                            helper = ((WELRANO.__ProductSuppliers_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            // Equality compares delegate target and method; a handler added twice
                            // needs two remove calls.
                            if (((helper.m_ChangedStateDelegate != null) 
                                        && helper.m_ChangedStateDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: after two adds and one remove, the count here is 2 and
                                // the connection point stays; on the second remove the count is 1
                                // and it is released.
                                if ((helperCount == 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Leaving immediately after RemoveAt avoids indexing into the
                                // shortened list; an unknown handler changes nothing.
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
        /// Makes no COM calls besides the cast, which throws InvalidCastException when the object
        /// lacks IConnectionPointContainer.
        /// </summary>
        public __ProductSuppliers_EventProvider(object connectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(connectionPointContainer));
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__ProductSuppliers_EventProvider()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The connection point is null when there were no subscriptions or all were
                // removed, so the cleanup is skipped.
                if (this.m_ConnectionPoint != null)
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    for (int helperIndex = 0; helperIndex < helperCount; helperIndex++)
                    {
                        __ProductSuppliers_SinkHelper helper = (__ProductSuppliers_SinkHelper)this.m_aEventSinkHelpers[helperIndex];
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
            // Object.Finalize invoked by reflection dispatches to this class's finalizer, so
            // cleanup happens now, and SuppressFinalize stops the GC from repeating it.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
