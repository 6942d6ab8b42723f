/*
 * Connects .NET-style event subscriptions to COM connection points for five event sources, each
 * provider wrapping an object that must implement IConnectionPointContainer. The constructor only
 * stores the container. The first add_ call runs Init, which looks up one connection point by a
 * fixed interface identifier and creates the list of sink helpers. Each add_ call advises a new
 * sink helper and records its cookie and delegate; each remove_ call unadvises the first matching
 * helper and drops the connection point once its last helper is gone. Every method locks on the
 * instance, so subscription changes and cleanup on one provider run one at a time.
 */
namespace WELRANO
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;

    [ComVisible(false)]
    internal sealed partial class __ProductDescriptions_EventProvider : __ProductDescriptions_Event, IDisposable
    {
        // Fields
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers currently advised, one per add_ call. It is null before the first add_ and
        /// again after the last helper is removed, and remove_ relies on that null to know there is
        /// nothing to undo.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point fetched by Init. Null means either not yet connected or already
        /// released, and add_ uses that test to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // Methods
        private void Init()
        {
            // Only reached from add_ while the instance lock is held and m_ConnectionPoint is
            // null, so it runs once per connect cycle.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
            // The 16 bytes form the identifier of the outgoing interface requested from the
            // container. It must match what the COM object exposes for the lookup to succeed.
            Guid guid = new Guid(new byte[] { 160, 0x36, 0xe7, 0x47, 0xea, 0x3e, 0xd5, 0x11, 0x84, 0, 0, 160, 0xc9, 0xca, 0x15, 0xad });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)ppCP;
            // The list is created alongside the connection point, and remove_ and cleanup null
            // both together, so outside the lock the two are either both set or both null.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Subscribes value by advising a fresh sink helper on the connection point. Subscribing
        /// the same delegate twice creates two helpers with two cookies, and each remove_ then
        /// takes away one of them. A null value is advised too, but remove_ skips helpers with a
        /// null delegate, so such a helper is only unadvised by cleanup.
        /// </summary>
        public void add_ChangedState(__ProductDescriptions_ChangedStateEventHandler value)
        {
            // Locking on the instance makes this method wait for remove_ and the finalizer, which
            // read and replace the same two fields.
            Monitor.Enter(this);
            try
            {
                // Connects lazily. Init runs on the first subscription, and again after remove_
                // has released the connection point along with its last helper.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __ProductDescriptions_SinkHelper helper = new __ProductDescriptions_SinkHelper();
                int pdwCookie = 0;
                // Advise gives the helper to the COM object and returns the cookie that Unadvise
                // later needs to disconnect exactly this helper.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangedStateDelegate = value;
                // If Advise throws, the helper never reaches the list, and the finally block still
                // releases the lock.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes by scanning helpers in list order and removing only the first whose
        /// delegate equals value. An unmatched value, or a list that is null, leaves everything
        /// unchanged.
        /// </summary>
        public void remove_ChangedState(__ProductDescriptions_ChangedStateEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is read before removal, so the count <= 1 test below means the helper
                    // being removed was the last one. Example: with 3 helpers and a match at index
                    // 1, RemoveAt leaves 2 and the connection point stays. With 1 helper, the
                    // match empties the list and the connection point is released.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ProductDescriptions_SinkHelper helper = (__ProductDescriptions_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, and invocation lists for
                        // combined delegates, so a newly built delegate over the same method and
                        // target still matches.
                        if ((helper.m_ChangedStateDelegate != null) && helper.m_ChangedStateDelegate.Equals(value))
                        {
                            // The helper leaves the list before Unadvise runs, so if Unadvise
                            // throws, the helper is already gone from the list and the exception
                            // propagates after the finally block releases the lock.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                // Releasing and nulling both fields returns the provider to its
                                // unconnected state, so the next add_ runs Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // break is needed because RemoveAt shifted the list while the loop
                            // bound still holds the old count.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException when the object does not implement
        /// IConnectionPointContainer. No COM call is made until the first add_.
        /// </summary>
        public __ProductDescriptions_EventProvider(object connectionPointContainerObject)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainerObject;
        }


        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__ProductDescriptions_EventProvider()
        {
            // Takes the same lock as add_ and remove_, so an explicit Dispose waits for any
            // subscription change in progress on another thread.
            Monitor.Enter(this);
            try
            {
                // A null connection point means nothing was advised or every helper was already
                // removed. In that case nothing is undone and the null list is not touched.
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ProductDescriptions_SinkHelper helper = (__ProductDescriptions_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Unadvises each remaining helper by its cookie, including helpers with a
                        // null delegate that remove_ cannot match.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // After this release and the nulling below, a later pass, such as a second
                    // Dispose, finds m_ConnectionPoint null and does nothing.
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
                Monitor.Exit(this);
            }
        }

        public void Dispose()
        {
            // MethodInfo.Invoke on Object.Finalize dispatches virtually, so it reaches this
            // class's finalizer body rather than Object's empty one.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Cleanup has already run, so SuppressFinalize keeps the garbage collector from
            // queuing it again on the finalizer thread.
            GC.SuppressFinalize(this);
        }
    }


    [ComVisible(false)]
    internal sealed partial class __FinTransEntries_EventProvider : __FinTransEntries_Event, IDisposable
    {
        // Fields
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds helpers for all four events in one list. Each add_ method sets only its own
        /// delegate field on the helper it creates.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// One connection point serves all four events, so Init runs again only when no event has a
        /// subscriber left.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // Methods
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
            // Same lookup as in the other providers, with this class's own interface identifier.
            Guid guid = new Guid(new byte[] { 11, 0xcc, 0xfc, 0xed, 0x67, 0x18, 0xcc, 0x4c, 140, 0x8b, 0xa8, 0xd7, 0x91, 0x29, 0x98, 0x65 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }


        /// <summary>
        /// Creates and advises its own helper. A client that subscribes to all four events
        /// therefore holds four separate cookies on the same connection point.
        /// </summary>
        public void add_EntryAdded(__FinTransEntries_EntryAddedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __FinTransEntries_SinkHelper helper = new __FinTransEntries_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_EntryAddedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only a helper whose EntryAdded field equals value is matched. Helpers added for the
        /// other three events are passed over unless that field happens to match.
        /// </summary>
        public void remove_EntryAdded(__FinTransEntries_EntryAddedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __FinTransEntries_SinkHelper helper = (__FinTransEntries_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((helper.m_EntryAddedDelegate != null) && helper.m_EntryAddedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count covers helpers of all four events, so the connection point is
                            // released only when this removal leaves no subscriber to any of them.
                            // Example: one EntryAdded helper and one StateChanged helper give
                            // count 2; removing the EntryAdded one keeps the connection point for
                            // StateChanged.
                            if (count <= 1)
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
                Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Follows the same advise-and-record steps as add_EntryAdded but stores the delegate in
        /// the EntryChanged field, which is the field remove_EntryChanged looks at.
        /// </summary>
        public void add_EntryChanged(__FinTransEntries_EntryChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __FinTransEntries_SinkHelper helper = new __FinTransEntries_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_EntryChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the EntryChanged field only. The first equal helper is unadvised, and the
        /// shared connection point is released if it was the last helper of any event.
        /// </summary>
        public void remove_EntryChanged(__FinTransEntries_EntryChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __FinTransEntries_SinkHelper helper = (__FinTransEntries_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((helper.m_EntryChangedDelegate != null) && helper.m_EntryChangedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Runs after RemoveAt, so a throwing Unadvise still leaves the helper
                            // out of the list.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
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
                Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Stores the delegate in the EntryDeleted field. A handler added here can only be removed
        /// through remove_EntryDeleted, even if the same delegate was also added to another event.
        /// </summary>
        public void add_EntryDeleted(__FinTransEntries_EntryDeletedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __FinTransEntries_SinkHelper helper = new __FinTransEntries_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_EntryDeletedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the EntryDeleted field only, using the pre-removal count to decide whether
        /// the shared connection point goes too.
        /// </summary>
        public void remove_EntryDeleted(__FinTransEntries_EntryDeletedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __FinTransEntries_SinkHelper helper = (__FinTransEntries_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((helper.m_EntryDeletedDelegate != null) && helper.m_EntryDeletedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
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
                Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Stores the delegate in the StateChanged field on a new helper advised on the shared
        /// connection point.
        /// </summary>
        public void add_StateChanged(__FinTransEntries_StateChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __FinTransEntries_SinkHelper helper = new __FinTransEntries_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_StateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the StateChanged field only. With no helpers left for any event the list is
        /// null and this returns without work.
        /// </summary>
        public void remove_StateChanged(__FinTransEntries_StateChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __FinTransEntries_SinkHelper helper = (__FinTransEntries_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((helper.m_StateChangedDelegate != null) && helper.m_StateChangedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container. Init runs on the first add_ for any of the four events.
        /// </summary>
        public __FinTransEntries_EventProvider(object connectionPointContainerObject)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainerObject;
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__FinTransEntries_EventProvider()
        {
            // Unlike remove_, this does not look at delegate fields. It unadvises every helper of
            // all four events in one pass.
            Monitor.Enter(this);
            try
            {
                // Checks the connection point rather than the list, and both are nulled together.
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __FinTransEntries_SinkHelper helper = (__FinTransEntries_SinkHelper)this.m_aEventSinkHelpers[i];
                        // An exception from any Unadvise jumps to the empty catch, so later
                        // helpers are not unadvised and the connection point is not released in
                        // that pass.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
                Monitor.Exit(this);
            }
        }

        public void Dispose()
        {
            // Invokes the finalizer body through Object.Finalize so that Dispose and finalization
            // share one cleanup path.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Prevents a second, redundant cleanup pass during garbage collection.
            GC.SuppressFinalize(this);
        }
    }

    [ComVisible(false)]
    internal sealed partial class __ProductSupplier_EventProvider : __ProductSupplier_Event, IDisposable
    {
        // Fields
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Helpers for the single ChangedState event. Null whenever no subscription is active.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for this provider's interface, or null while unconnected.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // Methods
            private void Init()
            {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
            // Identifier requested from the container for this provider's event interface. It must
            // match the COM object's outgoing interface for the lookup to succeed.
            Guid guid = new Guid(new byte[] { 0x39, 0xd9, 0x12, 0x2f, 0x86, 4, 0x48, 0x48, 0x83, 0x44, 70, 0x93, 70, 0x37, 0x72, 0x26 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Advises one new helper per call and keeps its cookie on the helper, so remove_ can
        /// unadvise precisely that subscription.
        /// </summary>
        public void add_ChangedState(__ProductSupplier_ChangedStateEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __ProductSupplier_SinkHelper helper = new __ProductSupplier_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangedStateDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose delegate equals value. Helpers added later with the same
        /// delegate stay advised.
        /// </summary>
        public void remove_ChangedState(__ProductSupplier_ChangedStateEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    // With a single helper, count is 1, so a match releases the connection point
                    // and nulls the list. The next add_ then reconnects through Init.
                    for (int i = 0; i < count; i++)
                    {
                        __ProductSupplier_SinkHelper helper = (__ProductSupplier_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((helper.m_ChangedStateDelegate != null) && helper.m_ChangedStateDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Uses the cookie that Advise returned in add_ for this same helper.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container. The cast fails at once if the object lacks
        /// IConnectionPointContainer.
        /// </summary>
        public __ProductSupplier_EventProvider(object connectionPointContainerObject)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainerObject;
        }


        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__ProductSupplier_EventProvider()
        {
            // Shares the instance lock with add_ and remove_, so cleanup never overlaps a
            // subscription change on this provider.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    // The list is non-null whenever the connection point is non-null, so reading
                    // Count here is valid inside this branch.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ProductSupplier_SinkHelper helper = (__ProductSupplier_SinkHelper)this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs the finalizer body directly, then tells the garbage collector not to run it again.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }


    [ComVisible(false)]
    internal sealed partial class __Account_EventProvider : __Account_Event, IDisposable
    {
        // Fields
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One list for both ChangedState and LoseEditsOk helpers. A helper belongs to whichever
        /// event's add_ set its delegate field.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // Methods
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
            // Identifier requested from the container for this provider's event interface.
            Guid guid = new Guid(new byte[] { 0x8d, 0x9f, 0x23, 0xc6, 0xe9, 0x62, 0x62, 0x4e, 0x9d, 0x16, 0x11, 50, 0xc7, 0xbf, 0xd5, 0x2d });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }


        /// <summary>
        /// Creates a helper carrying only a ChangedState delegate and advises it on the connection
        /// point shared with LoseEditsOk.
        /// </summary>
        public void add_ChangedState(__Account_ChangedStateEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __Account_SinkHelper helper = new __Account_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangedStateDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the ChangedState field. The connection point stays while any LoseEditsOk
        /// helper remains, because count includes helpers of both events.
        /// </summary>
        public void remove_ChangedState(__Account_ChangedStateEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __Account_SinkHelper helper = (__Account_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((helper.m_ChangedStateDelegate != null) && helper.m_ChangedStateDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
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
                Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Creates a helper carrying only a LoseEditsOk delegate. Each call adds a separate advise
        /// cookie even when the delegate was added before.
        /// </summary>
        public void add_LoseEditsOk(__Account_LoseEditsOkEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __Account_SinkHelper helper = new __Account_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_LoseEditsOkDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the LoseEditsOk field and removes at most one helper per call.
        /// </summary>
        public void remove_LoseEditsOk(__Account_LoseEditsOkEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __Account_SinkHelper helper = (__Account_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((helper.m_LoseEditsOkDelegate != null) && helper.m_LoseEditsOkDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: one ChangedState helper and one LoseEditsOk helper give
                            // count 2. Removing either keeps the connection point, and removing
                            // the remaining one later releases it.
                            if (count <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container. Init runs when either event gets its first subscriber.
        /// </summary>
        public __Account_EventProvider(object connectionPointContainerObject)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainerObject;
        }


        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__Account_EventProvider()
        {
            // Unadvises helpers of both events. Its empty catch means a failure partway leaves the
            // rest unadvised and the fields unchanged.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __Account_SinkHelper helper = (__Account_SinkHelper)this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs the finalizer body through Object.Finalize, then suppresses finalization so cleanup
        /// is not repeated.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }


    [ComVisible(false)]
    internal sealed partial class __CostCentre_EventProvider : __CostCentre_Event, IDisposable
    {
        // Fields
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One list for both ChangedState and LoseEditsOk helpers on this provider.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // Methods
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
            // Identifier requested from the container for this provider's event interface.
            Guid guid = new Guid(new byte[] { 0x93, 0x43, 0x79, 0xf9, 0x22, 0x6c, 0xb5, 0x49, 0xa7, 0x9a, 0x85, 0x8f, 0x8b, 0xa3, 240, 0xa2 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }


        /// <summary>
        /// Advises a new helper holding only the ChangedState delegate, reconnecting through Init
        /// if the shared connection point was released.
        /// </summary>
        public void add_ChangedState(__CostCentre_ChangedStateEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __CostCentre_SinkHelper helper = new __CostCentre_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangedStateDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the ChangedState field and removes at most one helper per call.
        /// </summary>
        public void remove_ChangedState(__CostCentre_ChangedStateEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __CostCentre_SinkHelper helper = (__CostCentre_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((helper.m_ChangedStateDelegate != null) && helper.m_ChangedStateDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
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
                Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Advises a new helper holding only the LoseEditsOk delegate on the same connection point
        /// that ChangedState uses.
        /// </summary>
        public void add_LoseEditsOk(__CostCentre_LoseEditsOkEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __CostCentre_SinkHelper helper = new __CostCentre_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_LoseEditsOkDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the LoseEditsOk field. A value never added, or already removed, leaves the
        /// list unchanged.
        /// </summary>
        public void remove_LoseEditsOk(__CostCentre_LoseEditsOkEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __CostCentre_SinkHelper helper = (__CostCentre_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((helper.m_LoseEditsOkDelegate != null) && helper.m_LoseEditsOkDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count includes helpers of both events, so this releases the
                            // connection point only when the removed helper was the last one
                            // overall.
                            if (count <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container. No COM call is made until the first add_.
        /// </summary>
        public __CostCentre_EventProvider(object connectionPointContainerObject)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainerObject;
        }


        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__CostCentre_EventProvider()
        {
            // Unadvises helpers of both events under the instance lock and ignores any exception
            // so the finalizer thread keeps running.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __CostCentre_SinkHelper helper = (__CostCentre_SinkHelper)this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Shares the single cleanup path with the finalizer, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
