/*
 * Receives the ChangedState event call from a COM object and forwards it to a managed delegate.
 */
using System.Runtime.InteropServices;
namespace WELRANO
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __CustomerInvoiceLines_SinkHelper : __CustomerInvoiceLines
    {
        public __CustomerInvoiceLines_ChangedStateEventHandler m_ChangedStateDelegate;
        public int m_dwCookie;
        public void ChangedState()
        {
            // When no delegate is assigned, the event is dropped silently instead of raising a
            // NullReferenceException.
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
                return;
            }
        }
        internal __CustomerInvoiceLines_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
        }
    }
}
