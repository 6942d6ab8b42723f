/*
 * Forwards StateChanged calls that arrive on the __FteVatEntry interface to the managed delegate,
 * if one is set.
 */
using System.Runtime.InteropServices;
namespace WELRANO
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __FteVatEntry_SinkHelper : __FteVatEntry
    {
        public __FteVatEntry_StateChangedEventHandler m_StateChangedDelegate;
        /// <summary>
        /// This field is public and zero after construction, and the helper itself never reads or
        /// changes it.
        /// </summary>
        public int m_dwCookie;
        public void StateChanged()
        {
            if (m_StateChangedDelegate != null)
            {
                m_StateChangedDelegate();
                return;
            }
        }
        internal __FteVatEntry_SinkHelper()
        {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
        }
    }
}
