/*
 * Defines six sealed sink classes, each of which implements an event interface and forwards every
 * incoming call to a public delegate field. A call does nothing when its field is null. Three
 * classes handle only ChangedState; the other three also handle LoseEditsOk, which passes a bool
 * by reference. Each sink starts with null delegates and a cookie of zero, and the internal
 * constructors mean only this assembly can create one. Whoever creates a sink then assigns the
 * public fields.
 */
namespace WELRANO
{
    using System.Security;
    using System.Runtime.InteropServices;
#pragma warning disable 1591

    /// <summary>
    /// ClassInterfaceType.None means COM clients reach the object only through the interfaces it
    /// implements, and FHidden hides the type from type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __Warehouse_SinkHelper : __Warehouse
    {

        /// <summary>
        /// Null means ChangedState calls are accepted and ignored.
        /// </summary>
        public __Warehouse_ChangedStateEventHandler m_ChangedStateDelegate;

        public __Warehouse_LoseEditsOkEventHandler m_LoseEditsOkDelegate;

        /// <summary>
        /// Starts at zero, and no code in this class changes it, so any other value must be stored
        /// by the code that holds the sink.
        /// </summary>
        public int m_dwCookie;

        public void ChangedState()
        {
            // Without this check, an event that arrives before a handler is attached would throw a
            // NullReferenceException back to the caller.
            if (m_ChangedStateDelegate != null)
                m_ChangedStateDelegate();
        }

        /// <summary>
        /// Because a is passed by reference, a handler can overwrite it and the caller sees the new
        /// value; with no handler, a keeps whatever the caller passed.
        /// </summary>
        public void LoseEditsOk(ref bool a)
        {
            if (m_LoseEditsOkDelegate != null)
                m_LoseEditsOkDelegate(ref a);
        }

        /// <summary>
        /// Sets the fields explicitly even though these are already their default values.
        /// </summary>
        internal __Warehouse_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
            m_LoseEditsOkDelegate = null;
        }
    }

    /// <summary>
    /// Follows the same pattern as the warehouse sink but has only ChangedState, so there is no
    /// LoseEditsOk delegate.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __StockTransactionLines_SinkHelper : __StockTransactionLines
    {

        public __StockTransactionLines_ChangedStateEventHandler m_ChangedStateDelegate;

        public int m_dwCookie;

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
                m_ChangedStateDelegate();
        }

        internal __StockTransactionLines_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __CustomTable_SinkHelper : __CustomTable
    {

        public __CustomTable_ChangedStateEventHandler m_ChangedStateDelegate;

        public int m_dwCookie;

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
                m_ChangedStateDelegate();
        }

        internal __CustomTable_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __Addresses_SinkHelper : __Addresses
    {

        public __Addresses_ChangedStateEventHandler m_ChangedStateDelegate;

        public int m_dwCookie;

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
                m_ChangedStateDelegate();
        }

        internal __Addresses_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
        }
    }

    /// <summary>
    /// Has both events, like the warehouse sink.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __FinancialTransactionLine_SinkHelper : __FinancialTransactionLine
    {

        public __FinancialTransactionLine_ChangedStateEventHandler m_ChangedStateDelegate;

        public __FinancialTransactionLine_LoseEditsOkEventHandler m_LoseEditsOkDelegate;

        public int m_dwCookie;

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
                m_ChangedStateDelegate();
        }

        public void LoseEditsOk(ref bool a)
        {
            if (m_LoseEditsOkDelegate != null)
                m_LoseEditsOkDelegate(ref a);
        }

        internal __FinancialTransactionLine_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
            m_LoseEditsOkDelegate = null;
        }
    }

    /// <summary>
    /// Has both events; LoseEditsOk below returns any handler's change to a through the reference.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __Currency_SinkHelper : __Currency
    {

        public __Currency_ChangedStateEventHandler m_ChangedStateDelegate;

        public __Currency_LoseEditsOkEventHandler m_LoseEditsOkDelegate;

        public int m_dwCookie;

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
                m_ChangedStateDelegate();
        }

        public void LoseEditsOk(ref bool a)
        {
            if (m_LoseEditsOkDelegate != null)
                m_LoseEditsOkDelegate(ref a);
        }

        internal __Currency_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
            m_LoseEditsOkDelegate = null;
        }
    }
}
#pragma warning restore 1591
