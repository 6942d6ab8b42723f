/*
 * Defines sealed classes that each implement one WELRANO event interface and relay each interface
 * call to a matching public delegate field. Code in this assembly constructs a helper, assigns the
 * delegates it wants and hands the object to whatever makes the interface calls. Each method then
 * forwards its arguments to its delegate, or returns doing nothing when that delegate is null, so
 * callers can subscribe to only some events.
 */
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM clients
    /// reach the object only through the implemented event interface. FHidden marks the type as
    /// hidden in type-library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __Address_SinkHelper : WELRANO.__Address
    {
        /// <summary>
        /// Public and writable by any caller; the constructor sets it to zero and no method in
        /// these classes reads or changes it.
        /// </summary>
        public int m_dwCookie;
        public WELRANO.__Address_ChangedStateEventHandler m_ChangedStateDelegate;

        /// <summary>
        /// Internal, so only code in this assembly can create a helper. The delegate starts null,
        /// so ChangedState calls are ignored until one is assigned.
        /// </summary>
        internal __Address_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangedStateDelegate = null;
        }

        public void ChangedState()
        {
            // The field is read once into a local, and only that copy is checked and invoked. A
            // delegate cleared by another thread between the check and the call therefore cannot
            // cause a NullReferenceException.
            WELRANO.__Address_ChangedStateEventHandler changedStateDelegate = this.m_ChangedStateDelegate;
            if (changedStateDelegate == null)
                return;
            changedStateDelegate();
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __Organization_SinkHelper : WELRANO.__Organization
    {
        public int m_dwCookie;
        public WELRANO.__Organization_ChangedStateEventHandler m_ChangedStateDelegate;
        public WELRANO.__Organization_LoseEditsOkEventHandler m_LoseEditsOkDelegate;

        internal __Organization_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangedStateDelegate = null;
            this.m_LoseEditsOkDelegate = null;
        }

        public void ChangedState()
        {
            WELRANO.__Organization_ChangedStateEventHandler changedStateDelegate = this.m_ChangedStateDelegate;
            if (changedStateDelegate == null)
                return;
            changedStateDelegate();
        }

        /// <summary>
        /// The flag is passed by reference, so handlers can change it and the caller sees the final
        /// value. With several combined handlers, each sees the value left by the one before. With
        /// no delegate, the caller's value comes back untouched.
        /// </summary>
        public void LoseEditsOk(ref bool a)
        {
            WELRANO.__Organization_LoseEditsOkEventHandler loseEditsOkDelegate = this.m_LoseEditsOkDelegate;
            if (loseEditsOkDelegate == null)
                return;
            loseEditsOkDelegate(ref a);
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __ProductSuppliers_SinkHelper : WELRANO.__ProductSuppliers
    {
        public int m_dwCookie;
        public WELRANO.__ProductSuppliers_ChangedStateEventHandler m_ChangedStateDelegate;

        internal __ProductSuppliers_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangedStateDelegate = null;
        }

        public void ChangedState()
        {
            WELRANO.__ProductSuppliers_ChangedStateEventHandler changedStateDelegate = this.m_ChangedStateDelegate;
            if (changedStateDelegate == null)
                return;
            changedStateDelegate();
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __FteCustomerPayments_SinkHelper : WELRANO.__FteCustomerPayments
    {
        public int m_dwCookie;
        public WELRANO.__FteCustomerPayments_PaymentAddedEventHandler m_PaymentAddedDelegate;
        public WELRANO.__FteCustomerPayments_PaymentChangedEventHandler m_PaymentChangedDelegate;
        public WELRANO.__FteCustomerPayments_PaymentDeletedEventHandler m_PaymentDeletedDelegate;
        public WELRANO.__FteCustomerPayments_StateChangedEventHandler m_StateChangedDelegate;

        internal __FteCustomerPayments_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PaymentAddedDelegate = null;
            this.m_PaymentChangedDelegate = null;
            this.m_PaymentDeletedDelegate = null;
            this.m_StateChangedDelegate = null;
        }

        /// <summary>
        /// The integer is passed through unchanged, and every handler in a combined delegate
        /// receives the same value in subscription order.
        /// </summary>
        public void PaymentAdded(int a)
        {
            WELRANO.__FteCustomerPayments_PaymentAddedEventHandler paymentAddedDelegate = this.m_PaymentAddedDelegate;
            if (paymentAddedDelegate == null)
                return;
            paymentAddedDelegate(a);
        }

        public void PaymentChanged(int a)
        {
            WELRANO.__FteCustomerPayments_PaymentChangedEventHandler paymentChangedDelegate = this.m_PaymentChangedDelegate;
            if (paymentChangedDelegate == null)
                return;
            paymentChangedDelegate(a);
        }

        public void PaymentDeleted(int a)
        {
            WELRANO.__FteCustomerPayments_PaymentDeletedEventHandler paymentDeletedDelegate = this.m_PaymentDeletedDelegate;
            if (paymentDeletedDelegate == null)
                return;
            paymentDeletedDelegate(a);
        }

        /// <summary>
        /// Unlike the three payment events, this notification carries no argument.
        /// </summary>
        public void StateChanged()
        {
            WELRANO.__FteCustomerPayments_StateChangedEventHandler stateChangedDelegate = this.m_StateChangedDelegate;
            if (stateChangedDelegate == null)
                return;
            stateChangedDelegate();
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __FinancialTransaction_SinkHelper : WELRANO.__FinancialTransaction
    {
        public int m_dwCookie;
        public WELRANO.__FinancialTransaction_ChangedStateEventHandler m_ChangedStateDelegate;
        public WELRANO.__FinancialTransaction_LoseEditsOkEventHandler m_LoseEditsOkDelegate;
        /// <summary>
        /// The three delegates are independent; assigning one leaves the others null, so their
        /// interface calls stay no-ops.
        /// </summary>
        public WELRANO.__FinancialTransaction_FiscalYearChangedEventHandler m_FiscalYearChangedDelegate;

        internal __FinancialTransaction_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangedStateDelegate = null;
            this.m_LoseEditsOkDelegate = null;
            this.m_FiscalYearChangedDelegate = null;
        }

        public void ChangedState()
        {
            WELRANO.__FinancialTransaction_ChangedStateEventHandler changedStateDelegate = this.m_ChangedStateDelegate;
            if (changedStateDelegate == null)
                return;
            changedStateDelegate();
        }

        /// <summary>
        /// Works like the organization helper's LoseEditsOk: handlers may rewrite the ref flag, and
        /// a null delegate returns it as passed.
        /// </summary>
        public void LoseEditsOk(ref bool a)
        {
            WELRANO.__FinancialTransaction_LoseEditsOkEventHandler loseEditsOkDelegate = this.m_LoseEditsOkDelegate;
            if (loseEditsOkDelegate == null)
                return;
            loseEditsOkDelegate(ref a);
        }

        /// <summary>
        /// Handlers get only the notification, with no value describing the change.
        /// </summary>
        public void FiscalYearChanged()
        {
            WELRANO.__FinancialTransaction_FiscalYearChangedEventHandler fiscalYearChangedDelegate = this.m_FiscalYearChangedDelegate;
            if (fiscalYearChangedDelegate == null)
                return;
            fiscalYearChangedDelegate();
        }
    }
}
