/*
 * Connects the COM object's ChangedState and LoseEditsOk events to .NET delegates through one
 * lazily found connection point. Both events share one list of sink helpers. Each add, of either
 * kind, advises a new helper that holds one delegate and its cookie. Each remove unadvises the
 * first helper whose matching delegate field equals the argument. The connection point is released
 * only when no helpers of either kind remain. The finalizer, also run by Dispose, unadvises
 * everything left. Every path locks on the instance, so the shared list and connection point stay
 * consistent.
 */
namespace WELRANO
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class __Supplier_EventProvider : __Supplier_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// The list mixes helpers for both events. It is null before the first Init and after the
        /// connection point has been released.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        public void add_ChangedState(__Supplier_ChangedStateEventHandler __ChangedStatedelegate)
        {
            Monitor.Enter(this);
            try
            {
                // Whichever add comes first opens the connection. A later add of the other kind
                // reuses it.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __Supplier_SinkHelper helper = new __Supplier_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                // This helper gets only the ChangedState delegate. Its LoseEditsOk field is not
                // assigned here, so remove_LoseEditsOk skips it through its null check.
                helper.m_ChangedStateDelegate = __ChangedStatedelegate;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_LoseEditsOk(__Supplier_LoseEditsOkEventHandler __LoseEditsOkdelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __Supplier_SinkHelper helper = new __Supplier_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                // Same steps as add_ChangedState. The only difference is which delegate field the
                // new helper holds.
                helper.m_LoseEditsOkDelegate = __LoseEditsOkdelegate;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__Supplier_EventProvider()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Every helper is unadvised by its own cookie, whichever event it serves,
                    // before the connection point is released.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        __Supplier_SinkHelper helper = (__Supplier_SinkHelper)this.m_aEventSinkHelpers[index];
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
            // The cleanup is shared with the finalizer by calling it through reflection.
            // SuppressFinalize keeps the GC from running it again, though a second run would find
            // a null connection point anyway.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        private void Init()
        {
            IConnectionPoint point;
            Guid guid = new Guid(new byte[] { 
                0x87, 0xd1, 9, 0xc6, 0x70, 0x76, 0x94, 0x4a, 0x97, 0x18, 2, 0xb1, 0xac, 0x74, 0x7c, 0xb3
             });
            // The connection point is requested by the interface ID in the bytes above. An
            // exception here leaves the fields null for the next add to retry.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = (IConnectionPoint) point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void remove_ChangedState(__Supplier_ChangedStateEventHandler __ChangedStatedelegate)
        {
            Monitor.Enter(this);
            try
            {
                // A null list means nothing is subscribed, so there is nothing to unadvise.
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            __Supplier_SinkHelper helper = (__Supplier_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The null test skips LoseEditsOk helpers and avoids calling Equals on
                            // an unset field. Only the first equal delegate is removed.
                            if ((helper.m_ChangedStateDelegate != null) && helper.m_ChangedStateDelegate.Equals(__ChangedStatedelegate))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // This check counts both kinds of helper. Example: with two
                                // ChangedState helpers and one LoseEditsOk helper, count is 3 and
                                // the connection stays. Only the removal that sees count 1
                                // releases it.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_LoseEditsOk(__Supplier_LoseEditsOkEventHandler __LoseEditsOkdelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            __Supplier_SinkHelper helper = (__Supplier_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Matching here uses only the LoseEditsOk field, so ChangedState
                            // helpers are passed over.
                            if ((helper.m_LoseEditsOkDelegate != null) && helper.m_LoseEditsOkDelegate.Equals(__LoseEditsOkdelegate))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The test uses the shared count taken before RemoveAt. The
                                // connection point is released only if this was the final helper
                                // of either event.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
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
        /// The constructor casts and stores the container; an object without
        /// IConnectionPointContainer fails here with InvalidCastException.
        /// </summary>
        public __Supplier_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }
    }
}
