/*
 * Connects .NET delegates to the ChangedState event of a COM object through its connection point.
 * The constructor only stores the container. The first add call runs Init to find the connection
 * point, and each add then advises a new sink helper and keeps it in a list. Remove unadvises the
 * first matching helper and releases the connection point when the last helper goes, so a later
 * add connects again. Add, remove and the finalizer all lock on the instance, so they never
 * interleave.
 */
namespace WELRANO
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class __CustomTables_EventProvider : __CustomTables_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, each with its own cookie. It is null before
        /// the first Init and after each release.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        public void add_ChangedState(__CustomTables_ChangedStateEventHandler __ChangedStatedelegate)
        {
            Monitor.Enter(this);
            try
            {
                // If Init throws, both fields stay null and the next add tries to connect again.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __CustomTables_SinkHelper helper = new __CustomTables_SinkHelper();
                // Advise writes the cookie into the helper. Remove and the finalizer later pass
                // that cookie to Unadvise, which is why the helper stays in the list.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_ChangedStateDelegate = __ChangedStatedelegate;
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
        ~__CustomTables_EventProvider()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        __CustomTables_SinkHelper helper = (__CustomTables_SinkHelper)this.m_aEventSinkHelpers[index];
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
            // Runs the finalizer body on the calling thread, then stops the GC from running it
            // again. A repeat run would find a null connection point and do nothing.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        private void Init()
        {
            IConnectionPoint point;
            Guid guid = new Guid(new byte[] { 
                0xb9, 220, 0x35, 0x70, 0xf2, 0x95, 0x2d, 0x41, 0xb2, 0xf8, 0x16, 0x9b, 0xde, 0x71, 0xfd, 130
             });
            // Init takes no lock of its own. It is only reached from add, which already holds the
            // lock.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = (IConnectionPoint) point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void remove_ChangedState(__CustomTables_ChangedStateEventHandler __ChangedStatedelegate)
        {
            Monitor.Enter(this);
            try
            {
                // This is null if nothing was added or everything was released. In that case the
                // call does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            __CustomTables_SinkHelper helper = (__CustomTables_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Delegate equality matches the same method on the same target, and
                            // only the first match is removed, so a handler added twice needs two
                            // removes.
                            if ((helper.m_ChangedStateDelegate != null) && helper.m_ChangedStateDelegate.Equals(__ChangedStatedelegate))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count was read before RemoveAt, so this is true when the removed
                                // helper was the only one. Example: with helpers [A, B], removing
                                // B sees count 2 and keeps the connection. Removing A then sees
                                // count 1 and releases everything.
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
        /// The cast throws InvalidCastException if container does not implement
        /// IConnectionPointContainer. No connection is made here.
        /// </summary>
        public __CustomTables_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }
    }
}
