using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// SinkHelper is an internal class which implements the sink (or Event) interface that is defined by
    /// your component. Since the events are actually called on this interface, all the methods on it are stubbed out here.
    /// The only thing these methods can actually do is to fire the event on the Managed Wrapper class, which was hooked up
    /// to listen to these events.
    /// </summary>

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]

    public sealed class __FteBasicEntry_SinkHelper : WELRANO.__FteBasicEntry
    {
        /// <summary>
        /// This gets called when the event "StateChanged" on the sink interface is called. 
        /// This actually in turn fires the StateChanged event on the managed wrapper.  If you have several events on your sink interface 
        /// you will see more methods here with the proper delegates defined for each one, and every method here must be public.
        /// </summary>
        public void StateChanged()
        {
            // Without a subscribed handler the call returns quietly, so events fired early are
            // lost rather than failing.
            if (m_StateChangedDelegate != null)
            {
                // Handlers run on the caller's thread and block it; exceptions surface to the COM
                // source.
                m_StateChangedDelegate();
            }
            return;
        }

        /// <summary>
        /// This keeps track of the connection number (the one you got back from IConnectionPoint.Advise(), the one singly created instance of this 
        /// SinkHelper class per __FteBasicEntry class.
        /// </summary>
        public Int32 m_dwCookie;
        /// <summary>
        /// This is the delegates that the managed Wrapper will hook to, and that this class will call.
        /// </summary>
        public __FteBasicEntry_StateChangedEventHandler m_StateChangedDelegate;

        /// <summary>
        /// The constructor set's the cookie to 0 and the delegate to null and that's all.
        /// </summary>
        internal __FteBasicEntry_SinkHelper()
        {
            // Zero means not yet connected; the value returned by Advise must be stored here for
            // the later Unadvise.
            m_dwCookie = 0;
            // Starts with no handler, so StateChanged does nothing until one is attached.
            m_StateChangedDelegate = null;
        }
    }
}
