/*
 * Forwards the ChangedState and LoseEditsOk callbacks of __Journal to two public delegate fields,
 * and ignores any callback whose field is null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace WELRANO
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __Journal_SinkHelper : __Journal
    {
        
        public __Journal_ChangedStateEventHandler m_ChangedStateDelegate;
        public __Journal_LoseEditsOkEventHandler m_LoseEditsOkDelegate;
        public int m_dwCookie;
        
        
        // __Journal Members

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
                return;
            }
        }

        public void LoseEditsOk(ref bool a)
        {
            if (m_LoseEditsOkDelegate != null)
            {
                // Because a is passed by reference, a handler can change the flag the caller gets
                // back. With no handler, the flag comes back unchanged, and in a combined delegate
                // each handler sees the value the one before it left.
                m_LoseEditsOkDelegate(ref a);
                return;
            }
        }
        
        

        internal __Journal_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
            m_LoseEditsOkDelegate = null;
        }
    }

}
