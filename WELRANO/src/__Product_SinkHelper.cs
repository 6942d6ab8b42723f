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

    public sealed class __Product_SinkHelper : WELRANO.__Product
    {
        /// <summary>
        /// This gets called when the event "ChangedState" on the sink interface is called. 
        /// This actually in turn fires the ChangedState event on the managed wrapper.  If you have several events on your sink interface 
        /// you will see more methods here with the proper delegates defined for each one, and every method here must be public.
        /// </summary>
        public void ChangedState()
        {
            // Unsubscribed events are discarded silently so the source can fire at any time.
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
            }
            return;
        }

        /// <summary>
        /// This gets called when the event "LoseEditsOk" on the sink interface is called. 
        /// This actually in turn fires the LoseEditsOk event on the managed wrapper.  If you have several events on your sink interface 
        /// you will see more methods here with the proper delegates defined for each one, and every method here must be public.
        /// </summary>
        public void LoseEditsOk(ref Boolean a)
        {
            // With no handler the flag is returned to the source exactly as it came in, so the
            // source's own default decides whether edits may be discarded.
            if (m_LoseEditsOkDelegate != null)
            {
                // The flag is passed by reference so handlers can change it and the source reads
                // the result; with several handlers combined, the last one to set it wins.
                m_LoseEditsOkDelegate(ref a);
            }
            return;
        }

        /// <summary>
        /// This keeps track of the connection number (the one you got back from IConnectionPoint.Advise(), the one singly created instance of this 
        /// SinkHelper class per __Product class.
        /// </summary>
        public Int32 m_dwCookie;
        /// <summary>
        /// This is the delegates that the managed Wrapper will hook to, and that this class will call.
        /// </summary>
        public __Product_ChangedStateEventHandler m_ChangedStateDelegate;
        /// <summary>
        /// Each sink event needs its own delegate field; a new event on __Product needs a field
        /// here, a null reset in the constructor and a public forwarding method.
        /// </summary>
        public __Product_LoseEditsOkEventHandler m_LoseEditsOkDelegate;

        /// <summary>
        /// The constructor set's the cookie to 0 and the delegate to null and that's all.
        /// </summary>
        internal __Product_SinkHelper()
        {
            // The cookie stays zero until Advise assigns one, and Unadvise needs it back.
            m_dwCookie = 0;
            // Both delegates start null so each event is independently ignored until its handler
            // is hooked.
            m_ChangedStateDelegate = null;
            m_LoseEditsOkDelegate = null;
        }
    }
}
