/*
 * Passes each ChangedState callback of __Notes on to the public delegate field, and does nothing
 * while that field is null, as it is after construction.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace WELRANO
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __Notes_SinkHelper : __Notes
    {
        
        public __Notes_ChangedStateEventHandler m_ChangedStateDelegate;
        /// <summary>
        /// Starts at 0; nothing in this class reads or changes it afterward.
        /// </summary>
        public int m_dwCookie;
        

        // __Notes Members

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
                return;
            }
        }

        

        internal __Notes_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
        }
    }

}
