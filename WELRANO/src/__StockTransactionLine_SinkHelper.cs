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

    public sealed class __StockTransactionLine_SinkHelper : WELRANO.__StockTransactionLine
    {
        /// <summary>
        /// This gets called when the event "ChangedState" on the sink interface is called. 
        /// This actually in turn fires the ChangedState event on the managed wrapper.  If you have several events on your sink interface 
        /// you will see more methods here with the proper delegates defined for each one, and every method here must be public.
        /// </summary>
        public void ChangedState()
        {
            // A missing handler makes ChangedState a no-op rather than a failure, since the source
            // may fire before subscription.
            if (m_ChangedStateDelegate != null)
            {
                // Runs every handler combined into the delegate, in order, on the raising thread;
                // an exception stops the rest and propagates back to the source.
                m_ChangedStateDelegate();
            }
            return;
        }

        /// <summary>
        /// This keeps track of the connection number (the one you got back from IConnectionPoint.Advise(), the one singly created instance of this 
        /// SinkHelper class per __StockTransactionLine class.
        /// </summary>
        public Int32 m_dwCookie;
        /// <summary>
        /// This is the delegates that the managed Wrapper will hook to, and that this class will call.
        /// </summary>
        public __StockTransactionLine_ChangedStateEventHandler m_ChangedStateDelegate;

        /// <summary>
        /// The constructor set's the cookie to 0 and the delegate to null and that's all.
        /// </summary>
        internal __StockTransactionLine_SinkHelper()
        {
            // A zero cookie means no connection point has been advised yet; keep it until Unadvise
            // is called with the same value.
            m_dwCookie = 0;
            // No handler is attached yet, so events arriving now are ignored.
            m_ChangedStateDelegate = null;
        }
    }
}
