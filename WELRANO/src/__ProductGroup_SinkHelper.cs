/*
 * Relays the ChangedState and LoseEditsOk callbacks of __ProductGroup to two public delegate
 * fields; a callback that arrives while its field is null has no effect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace WELRANO
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __ProductGroup_SinkHelper : __ProductGroup
    {
        
        public __ProductGroup_ChangedStateEventHandler 
            m_ChangedStateDelegate;
        public __ProductGroup_LoseEditsOkEventHandler 
            m_LoseEditsOkDelegate;
        public int m_dwCookie;


        // __ProductGroup Members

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
                // The handler receives a by reference, so whatever it stores there is what the
                // caller reads after the call returns.
                m_LoseEditsOkDelegate(ref a);
                return;
            }
        }


        internal __ProductGroup_SinkHelper()
        {
            // Both delegates begin null and the cookie begins at 0.
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
            m_LoseEditsOkDelegate = null;
        }
    }

}
