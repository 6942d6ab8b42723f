/*
 * Connects LineNumberChanged handlers to a COM connection point on the object given to the
 * constructor. The add method finds the connection point through Init if none is held, advises a
 * new sink helper and keeps it in a list. The remove method unadvises the first helper whose
 * delegate matches. Removing the last helper releases the connection point and sets both fields to
 * null, so the next add runs Init again. All of these paths lock on the instance.
 */
#pragma warning disable 1591

namespace WELRANO
{
    internal sealed partial class __JournalEntryLine_EventProvider : __JournalEntryLine_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
            m_ConnectionPointContainer;
        /// <summary>
        /// Created and set to null together with m_ConnectionPoint. Each entry holds one delegate
        /// and its cookie.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only from the add method while no connection point is held. It looks up the
        /// connection point matching this GUID.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid tmp = new System.Guid(new byte[] {
                                                   0x3c, 0x15, 0xa7, 0x53, 0x10, 0x7c,
                                                   0x72, 0x41, 0xa6, 0x6b, 0x30, 0x36,
                                                   0x1f, 0x3a, 0x39, 0xae});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new helper, so a handler added twice must be removed twice.
        /// </summary>
        public void add_LineNumberChanged(__JournalEntryLine_LineNumberChangedEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    this.Init();

                __JournalEntryLine_SinkHelper eventSinkHelper = new __JournalEntryLine_SinkHelper();
                int iCookie = 0;
                // The cookie is stored because Unadvise needs it later.
                m_ConnectionPoint.Advise(eventSinkHelper, out iCookie);
                eventSinkHelper.m_dwCookie = iCookie;
                eventSinkHelper.m_LineNumberChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Does nothing when the list is null or when no delegate equals the handler. Delegate
        /// Equals compares target and method.
        /// </summary>
        public void remove_LineNumberChanged(__JournalEntryLine_LineNumberChangedEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int cEventSinks = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cEventSinks; index++)
                    {
                        __JournalEntryLine_SinkHelper eventSinkHelper = (__JournalEntryLine_SinkHelper)m_aEventSinkHelpers[index];
                        if ((eventSinkHelper.m_LineNumberChangedDelegate != null) && eventSinkHelper.m_LineNumberChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // With 2 or more helpers, only the matched one is removed. With 1
                            // helper, the connection point is also released.
                            if (cEventSinks > 1)
                                break;

                            // Clean Up
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only casts the object; the connection point is looked up on the first add.
        /// </summary>
        public __JournalEntryLine_EventProvider(System.Object objectWithConnectionPoints)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objectWithConnectionPoints;
        }

        /// <summary>
        /// Unadvises all sink helpers and releases the connection point. Dispose runs this
        /// through Finalize. Errors are swallowed: on the finalizer thread they would end the
        /// process.
        /// </summary>
        ~__JournalEntryLine_EventProvider()
        {
            try
            {
                lock (this)
                {
                    // Null when nothing is subscribed or after an earlier run, so a repeat run
                    // does nothing.
                    if (m_ConnectionPoint != null)
                    {
                        int cEventSinks = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < cEventSinks; index++)
                        {
                            __JournalEntryLine_SinkHelper eventSinkHelper = (__JournalEntryLine_SinkHelper)m_aEventSinkHelpers[index];
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        public void Dispose()
        {
            // Finalize is protected, so reflection invokes it, and the call dispatches to this
            // class's finalizer.
            typeof(System.Object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Prevents a second finalization by the garbage collector.
            System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
