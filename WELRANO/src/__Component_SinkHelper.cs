/*
 * Forwards each ChangedState callback of __Component to the delegate stored in a public field, and
 * does nothing when that field is null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace WELRANO
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __Component_SinkHelper : __Component
    {
        
        public __Component_ChangedStateEventHandler m_ChangedStateDelegate;
        /// <summary>
        /// Starts at 0; nothing in this class reads or changes it afterward.
        /// </summary>
        public int m_dwCookie;


        // __Component Members

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
                return;
            }
        }

        

        internal __Component_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
        }
    }

}
