/*
 * Receives StateChanged calls on the __FteVatDeclaration interface and passes each one to the
 * delegate held in m_StateChangedDelegate.
 */
using System.Runtime.InteropServices;
namespace WELRANO
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __FteVatDeclaration_SinkHelper : __FteVatDeclaration
    {
        public __FteVatDeclaration_StateChangedEventHandler m_StateChangedDelegate;
        public int m_dwCookie;
        public void StateChanged()
        {
            if (m_StateChangedDelegate != null)
            {
                m_StateChangedDelegate();
                return;
            }
        }
        /// <summary>
        /// Only code in this assembly can create the helper, which starts with no delegate and a
        /// zero cookie.
        /// </summary>
        internal __FteVatDeclaration_SinkHelper()
        {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
        }
    }
}
