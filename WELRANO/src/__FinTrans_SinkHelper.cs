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

    public sealed class __FinTrans_SinkHelper : WELRANO.__FinTrans
    {
        /// <summary>
        /// This gets called when the event "StateChanged" on the sink interface is called. 
        /// This actually in turn fires the StateChanged event on the managed wrapper.  If you have several events on your sink interface 
        /// you will see more methods here with the proper delegates defined for each one, and every method here must be public.
        /// </summary>
        public void StateChanged()
        {
            // Null means nothing is subscribed, and the event is dropped rather than raising an
            // exception back into COM.
            if (m_StateChangedDelegate != null)
            {
                // Invoked synchronously, so the COM source waits for all handlers before it
                // continues.
                m_StateChangedDelegate();
            }
            return;
        }

        /// <summary>
        /// This keeps track of the connection number (the one you got back from IConnectionPoint.Advise(), the one singly created instance of this 
        /// SinkHelper class per __FinTrans class.
        /// </summary>
        public Int32 m_dwCookie;
        /// <summary>
        /// This is the delegates that the managed Wrapper will hook to, and that this class will call.
        /// </summary>
        public __FinTrans_StateChangedEventHandler m_StateChangedDelegate;

        /// <summary>
        /// The constructor set's the cookie to 0 and the delegate to null and that's all.
        /// </summary>
        internal __FinTrans_SinkHelper()
        {
            // The cookie stays zero until Advise returns one; Unadvise needs that exact value to
            // disconnect this helper.
            m_dwCookie = 0;
            // Events raised before a handler is hooked are ignored because this starts null.
            m_StateChangedDelegate = null;
        }
    }
}
