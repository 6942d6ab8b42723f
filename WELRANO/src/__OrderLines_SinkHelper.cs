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

    public sealed class __OrderLines_SinkHelper : WELRANO.__OrderLines
    {
        /// <summary>
        /// This gets called when the event "ChangedState" on the sink interface is called. 
        /// This actually in turn fires the ChangedState event on the managed wrapper.  If you have several events on your sink interface 
        /// you will see more methods here with the proper delegates defined for each one, and every method here must be public.
        /// </summary>
        public void ChangedState()
        {
            // With no handler attached the event is dropped without error, so the COM source may
            // raise it before any wrapper has subscribed.
            if (m_ChangedStateDelegate != null)
            {
                // The delegate is invoked synchronously on the thread that raised the event, so an
                // exception or a long wait in a handler reaches the COM caller.
                m_ChangedStateDelegate();
            }
            return;
        }

        /// <summary>
        /// This keeps track of the connection number (the one you got back from IConnectionPoint.Advise(), the one singly created instance of this 
        /// SinkHelper class per __OrderLines class.
        /// </summary>
        public Int32 m_dwCookie;
        /// <summary>
        /// This is the delegates that the managed Wrapper will hook to, and that this class will call.
        /// </summary>
        public __OrderLines_ChangedStateEventHandler m_ChangedStateDelegate;

        /// <summary>
        /// The constructor set's the cookie to 0 and the delegate to null and that's all.
        /// </summary>
        internal __OrderLines_SinkHelper()
        {
            // Zero marks a helper not yet advised; the cookie is only meaningful once Advise has
            // returned and is needed again for Unadvise.
            m_dwCookie = 0;
            // The delegate starts null so ChangedState does nothing until the wrapper hooks a
            // handler.
            m_ChangedStateDelegate = null;
        }
    }
}
