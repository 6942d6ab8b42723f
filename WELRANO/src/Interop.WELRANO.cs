/*
 * Event sink classes that receive calls through the __SupplierInvoiceLine, __CustomerInvoiceLine
 * and __ProductDescriptions interfaces and pass each call to a delegate stored in a public field.
 * Each method checks its own field and calls the delegate only when it is set, so a null field
 * turns the call into a no-op. Each class also carries an integer cookie field, and internal
 * constructors keep creation inside this assembly.
 */
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from seeing a generated class interface, so callers reach
    /// the sink only through the interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __SupplierInvoiceLine_SinkHelper : __SupplierInvoiceLine
    {
        /// <summary>
        /// Starts at 0, and no method in this class reads or changes it.
        /// </summary>
        public int m_dwCookie = 0;
        /// <summary>
        /// Each event has one field, so assigning a handler replaces the previous one, while a
        /// multicast delegate stored here calls every target it holds.
        /// </summary>
        public __SupplierInvoiceLine_ChangedStateEventHandler m_ChangedStateDelegate = null;
        public __SupplierInvoiceLine_LoseEditsOkEventHandler m_LoseEditsOkDelegate = null;
        public __SupplierInvoiceLine_AccountKeyChangedEventHandler m_AccountKeyChangedDelegate = null;
        public __SupplierInvoiceLine_AmountCurChangedEventHandler m_AmountCurChangedDelegate = null;
        public __SupplierInvoiceLine_DescriptionChangedEventHandler m_DescriptionChangedDelegate = null;
        public __SupplierInvoiceLine_DebetOrCreditChangedEventHandler m_DebetOrCreditChangedDelegate = null;
        public __SupplierInvoiceLine_GetAmountEventHandler m_GetAmountDelegate = null;

        internal __SupplierInvoiceLine_SinkHelper()
        {
        }

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null) m_ChangedStateDelegate();
        }

        public void LoseEditsOk(ref bool a)
        {
            // The flag is passed by reference, so a handler's change reaches the caller, and with
            // no handler the value goes back unchanged.
            if (m_LoseEditsOkDelegate != null) m_LoseEditsOkDelegate(ref a);
        }

        public void AccountKeyChanged()
        {
            if (m_AccountKeyChangedDelegate != null) m_AccountKeyChangedDelegate();
        }

        public void AmountCurChanged()
        {
            if (m_AmountCurChangedDelegate != null) m_AmountCurChangedDelegate();
        }

        public void DescriptionChanged()
        {
            if (m_DescriptionChangedDelegate != null) m_DescriptionChangedDelegate();
        }

        public void DebetOrCreditChanged()
        {
            if (m_DebetOrCreditChangedDelegate != null) m_DebetOrCreditChangedDelegate();
        }

        public void GetAmount(ref decimal a)
        {
            // A handler that sets the amount from 0m to 12.50m makes the caller see 12.50m, and
            // without a handler the caller's value stays as passed.
            if (m_GetAmountDelegate != null) m_GetAmountDelegate(ref a);
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __CustomerInvoiceLine_SinkHelper : __CustomerInvoiceLine
    {
        /// <summary>
        /// Same cookie field as the supplier sink, again left at 0 by this class.
        /// </summary>
        public int m_dwCookie = 0;
        public __CustomerInvoiceLine_ChangedStateEventHandler m_ChangedStateDelegate = null;
        public __CustomerInvoiceLine_LoseEditsOkEventHandler m_LoseEditsOkDelegate = null;

        internal __CustomerInvoiceLine_SinkHelper()
        {
        }

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null) m_ChangedStateDelegate();
        }

        public void LoseEditsOk(ref bool a)
        {
            if (m_LoseEditsOkDelegate != null) m_LoseEditsOkDelegate(ref a);
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __ProductDescriptions_SinkHelper : __ProductDescriptions
    {
        public int m_dwCookie = 0;
        public __ProductDescriptions_ChangedStateEventHandler m_ChangedStateDelegate = null;

        internal __ProductDescriptions_SinkHelper()
        {
        }

        public void ChangedState()
        {
            // This sink has only one event, so it does nothing when this single field is null.
            if (m_ChangedStateDelegate != null) m_ChangedStateDelegate();
        }
    }

}
