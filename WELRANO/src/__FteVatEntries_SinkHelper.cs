/*
 * Implements the four __FteVatEntries callbacks by forwarding each one to its own public delegate
 * field, and drops any callback whose field is null. The three entry callbacks pass their int
 * argument through unchanged, while StateChanged takes none. The class itself only ever sets these
 * fields to null, so any handler has to be assigned from outside.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace WELRANO
{
    /// <summary>
    /// With ClassInterface None, COM clients see only the __FteVatEntries interface and no class
    /// interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __FteVatEntries_SinkHelper : __FteVatEntries
    {
        
        public __FteVatEntries_EntryAddedEventHandler m_EntryAddedDelegate;
        public __FteVatEntries_EntryChangedEventHandler 
            m_EntryChangedDelegate;
        public __FteVatEntries_EntryDeletedEventHandler 
            m_EntryDeletedDelegate;
        public __FteVatEntries_StateChangedEventHandler 
            m_StateChangedDelegate;
        public int m_dwCookie;


        // __FteVatEntries Members

        public void EntryAdded(int a)
        {
            if (m_EntryAddedDelegate != null)
            {
                // If the field holds a combined delegate, every handler in it runs in order with
                // the same value.
                m_EntryAddedDelegate(a);
                return;
            }
        }

        public void EntryChanged(int a)
        {
            if (m_EntryChangedDelegate != null)
            {
                m_EntryChangedDelegate(a);
                return;
            }
        }

        public void EntryDeleted(int a)
        {
            if (m_EntryDeletedDelegate != null)
            {
                m_EntryDeletedDelegate(a);
                return;
            }
        }

        public void StateChanged()
        {
            if (m_StateChangedDelegate != null)
            {
                m_StateChangedDelegate();
                return;
            }
        }
        
        

        internal __FteVatEntries_SinkHelper()
        {
            m_dwCookie = 0;
            m_EntryAddedDelegate = null;
            m_EntryChangedDelegate = null;
            m_EntryDeletedDelegate = null;
            m_StateChangedDelegate = null;
        }
    }
}
