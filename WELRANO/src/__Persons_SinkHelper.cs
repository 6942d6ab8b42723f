/*
 * Defines sink classes that each implement one interface from the WELRANO namespace and turn its
 * callback methods into calls on public delegate fields. Only code in this assembly can create a
 * sink, through its internal constructor. The public delegate and cookie fields are then open to
 * assignment from outside the class. When a callback arrives, the matching method invokes its
 * delegate if one is assigned and otherwise does nothing. The attributes hide each class from type
 * library browsers and stop a class interface being generated, so only the implemented interface
 * is exposed.
 */
namespace WELRANO
{
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __Persons_SinkHelper : global::WELRANO.__Persons
    {
        /// <summary>
        /// Target of the ChangedState callback; while null, callbacks are silently ignored. Because
        /// it is a delegate, several combined handlers all run on each callback, in the order they
        /// were combined.
        /// </summary>
        public global::WELRANO.__Persons_ChangedStateEventHandler m_ChangedStateDelegate;
        /// <summary>
        /// Set to zero by the constructor; nothing in this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;

        public void ChangedState()
        {
            // Testing for null first keeps a callback with no handler attached from throwing
            // NullReferenceException.
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink; both fields are set
        /// explicitly to the values they would default to anyway.
        /// </summary>
        internal __Persons_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
        }
    }

    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __DocumentManagement_SinkHelper : global::WELRANO.__DocumentManagement
    {
        /// <summary>
        /// Same forwarding rule as the Persons sink, for the AdministrationChanged callback.
        /// </summary>
        public global::WELRANO.__DocumentManagement_AdministrationChangedEventHandler m_AdministrationChangedDelegate;
        public int m_dwCookie;

        public void AdministrationChanged()
        {
            if (m_AdministrationChangedDelegate != null)
            {
                m_AdministrationChangedDelegate();
                return;
            }
        }

        internal __DocumentManagement_SinkHelper()
        {
            m_dwCookie = 0;
            m_AdministrationChangedDelegate = null;
        }
    }

    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __Country_SinkHelper : global::WELRANO.__Country
    {
        /// <summary>
        /// This sink serves two callbacks, each with its own delegate, so either can be null while
        /// the other is attached.
        /// </summary>
        public global::WELRANO.__Country_ChangedStateEventHandler m_ChangedStateDelegate;
        public global::WELRANO.__Country_LoseEditsOkEventHandler m_LoseEditsOkDelegate;
        public int m_dwCookie;

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
                return;
            }
        }

        /// <summary>
        /// The flag is passed by reference, so a handler's assignment reaches the caller. If it
        /// arrives true and a handler sets it false, the caller sees false. Combined handlers each
        /// see the value left by the previous one, and the last write wins. With no handler the
        /// flag comes back unchanged.
        /// </summary>
        public void LoseEditsOk(ref bool a)
        {
            if (m_LoseEditsOkDelegate != null)
            {
                m_LoseEditsOkDelegate(ref a);
                return;
            }
        }

        internal __Country_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
            m_LoseEditsOkDelegate = null;
        }
    }

    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __SupplierInvoice_SinkHelper : global::WELRANO.__SupplierInvoice
    {
        public global::WELRANO.__SupplierInvoice_ChangedStateEventHandler m_ChangedStateDelegate;
        public global::WELRANO.__SupplierInvoice_LoseEditsOkEventHandler m_LoseEditsOkDelegate;
        public int m_dwCookie;

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
                return;
            }
        }

        /// <summary>
        /// As in the Country sink, the ref parameter is the only way a handler's answer gets back
        /// to the caller.
        /// </summary>
        public void LoseEditsOk(ref bool a)
        {
            if (m_LoseEditsOkDelegate != null)
            {
                m_LoseEditsOkDelegate(ref a);
                return;
            }
        }

        internal __SupplierInvoice_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
            m_LoseEditsOkDelegate = null;
        }
    }

    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __FinancialTransactionLines_SinkHelper : global::WELRANO.__FinancialTransactionLines
    {
        /// <summary>
        /// Same single-callback forwarding as the Persons sink.
        /// </summary>
        public global::WELRANO.__FinancialTransactionLines_ChangedStateEventHandler m_ChangedStateDelegate;
        public int m_dwCookie;

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
                return;
            }
        }

        internal __FinancialTransactionLines_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
        }
    }

    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __JournalEntry_SinkHelper : global::WELRANO.__JournalEntry
    {
        /// <summary>
        /// The callback here is named StateChanged rather than ChangedState, with its own delegate
        /// type; the null-check forwarding is unchanged.
        /// </summary>
        public global::WELRANO.__JournalEntry_StateChangedEventHandler m_StateChangedDelegate;
        public int m_dwCookie;

        public void StateChanged()
        {
            if (m_StateChangedDelegate != null)
            {
                m_StateChangedDelegate();
                return;
            }
        }

        internal __JournalEntry_SinkHelper()
        {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
        }
    }
}
