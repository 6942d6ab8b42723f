/*
 * Four sealed classes each implement one event interface and turn every incoming call into a call
 * on a matching public delegate field. Whoever holds a helper assigns the delegates, and each
 * method checks its field for null first, so an event with no handler is dropped without error.
 * Beyond the delegates, a helper keeps only an integer field that the constructor sets to zero.
 */
namespace WELRANO
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// FHidden marks the type as hidden in a type library, and ClassInterfaceType.None means COM
    /// sees only the implemented interface, not a generated class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __SupplierInvoiceLines_SinkHelper : __SupplierInvoiceLines
    {
        /// <summary>
        /// Invoked by ChangedState; if several handlers are combined into this delegate, each one
        /// runs in order.
        /// </summary>
        public __SupplierInvoiceLines_ChangedStateEventHandler m_ChangedStateDelegate;
        
        /// <summary>
        /// Public so the code that creates the helper can store and read an integer with it; it
        /// starts at 0.
        /// </summary>
        public int m_dwCookie;
        
        public void ChangedState()
        {
            if ((this.m_ChangedStateDelegate != null))
            {
                this.m_ChangedStateDelegate();
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can create a helper, and a new helper starts
        /// with no handlers.
        /// </summary>
        internal __SupplierInvoiceLines_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangedStateDelegate = null;
        }
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __PaymentCondition_SinkHelper : __PaymentCondition
    {
        public __PaymentCondition_ChangedStateEventHandler m_ChangedStateDelegate;
        
        public __PaymentCondition_LoseEditsOkEventHandler m_LoseEditsOkDelegate;
        
        public int m_dwCookie;
        
        public void ChangedState()
        {
            if ((this.m_ChangedStateDelegate != null))
            {
                this.m_ChangedStateDelegate();
            }
        }
        
        /// <summary>
        /// The flag is passed by reference, so a handler that changes it changes the caller's
        /// value; with no handler, it comes back as it was passed in.
        /// </summary>
        public void LoseEditsOk(ref bool a)
        {
            if ((this.m_LoseEditsOkDelegate != null))
            {
                this.m_LoseEditsOkDelegate(ref a);
            }
        }
        
        internal __PaymentCondition_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangedStateDelegate = null;
            this.m_LoseEditsOkDelegate = null;
        }
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __FteCustomerEntries_SinkHelper : __FteCustomerEntries
    {
        /// <summary>
        /// Each of the four fields serves one method below; EntryAdded, EntryChanged and
        /// EntryDeleted pass their int argument on unchanged.
        /// </summary>
        public __FteCustomerEntries_EntryAddedEventHandler m_EntryAddedDelegate;
        
        public __FteCustomerEntries_EntryChangedEventHandler m_EntryChangedDelegate;
        
        public __FteCustomerEntries_EntryDeletedEventHandler m_EntryDeletedDelegate;
        
        public __FteCustomerEntries_StateChangedEventHandler m_StateChangedDelegate;
        
        public int m_dwCookie;
        
        public void EntryAdded(int a)
        {
            if ((this.m_EntryAddedDelegate != null))
            {
                this.m_EntryAddedDelegate(a);
            }
        }
        
        public void EntryChanged(int a)
        {
            if ((this.m_EntryChangedDelegate != null))
            {
                this.m_EntryChangedDelegate(a);
            }
        }
        
        public void EntryDeleted(int a)
        {
            if ((this.m_EntryDeletedDelegate != null))
            {
                this.m_EntryDeletedDelegate(a);
            }
        }
        
        public void StateChanged()
        {
            if ((this.m_StateChangedDelegate != null))
            {
                this.m_StateChangedDelegate();
            }
        }
        
        internal __FteCustomerEntries_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_EntryAddedDelegate = null;
            this.m_EntryChangedDelegate = null;
            this.m_EntryDeletedDelegate = null;
            this.m_StateChangedDelegate = null;
        }
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __CostUnit_SinkHelper : __CostUnit
    {
        public __CostUnit_ChangedStateEventHandler m_ChangedStateDelegate;
        
        public __CostUnit_LoseEditsOkEventHandler m_LoseEditsOkDelegate;
        
        public int m_dwCookie;
        
        public void ChangedState()
        {
            if ((this.m_ChangedStateDelegate != null))
            {
                this.m_ChangedStateDelegate();
            }
        }
        
        /// <summary>
        /// This works like the payment condition helper: a handler may overwrite a, and otherwise
        /// the caller's value stays as it was.
        /// </summary>
        public void LoseEditsOk(ref bool a)
        {
            if ((this.m_LoseEditsOkDelegate != null))
            {
                this.m_LoseEditsOkDelegate(ref a);
            }
        }
        
        /// <summary>
        /// Clears the cookie and both delegates, so a new helper forwards nothing until its fields
        /// are set.
        /// </summary>
        internal __CostUnit_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangedStateDelegate = null;
            this.m_LoseEditsOkDelegate = null;
        }
    }
}
