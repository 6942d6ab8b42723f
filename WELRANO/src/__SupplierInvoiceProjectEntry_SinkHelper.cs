using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// SinkHelper is an internal class which implements the sink (or Event) interface that is defined by
    /// your component. Since the events are actually called on this interface, all the methods on it are stubbed out here.
    /// The only thing these methods can actually do is to fire the event on the Managed Wrapper class, which was hooked up
    /// to listen to these events.
    /// </summary>

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]

    public sealed class __SupplierInvoiceProjectEntry_SinkHelper : WELRANO.__SupplierInvoiceProjectEntry
    {
        /// <summary>
        /// This gets called when the event "ProjectChanged" on the sink interface is called. 
        /// This actually in turn fires the ProjectChanged event on the managed wrapper.  If you have several events on your sink interface 
        /// you will see more methods here with the proper delegates defined for each one, and every method here must be public.
        /// </summary>
        public void ProjectChanged(AccountingOptions a)
        {
            // Each of the four events is checked separately, so subscribing to one leaves the
            // others silently dropped.
            if (m_ProjectChangedDelegate != null)
            {
                // The AccountingOptions value is passed straight through unchanged; handlers see
                // exactly what the source sent.
                m_ProjectChangedDelegate(a);
            }
            return;
        }

        /// <summary>
        /// This gets called when the event "ProjectEntryTypeChanged" on the sink interface is called. 
        /// This actually in turn fires the ProjectEntryTypeChanged event on the managed wrapper.  If you have several events on your sink interface 
        /// you will see more methods here with the proper delegates defined for each one, and every method here must be public.
        /// </summary>
        public void ProjectEntryTypeChanged(AccountingOptions a)
        {
            // A missing handler makes this a no-op, so the source may raise it before the wrapper
            // subscribes.
            if (m_ProjectEntryTypeChangedDelegate != null)
            {
                m_ProjectEntryTypeChangedDelegate(a);
            }
            return;
        }

        /// <summary>
        /// This gets called when the event "CostPriceTotalChanged" on the sink interface is called. 
        /// This actually in turn fires the CostPriceTotalChanged event on the managed wrapper.  If you have several events on your sink interface 
        /// you will see more methods here with the proper delegates defined for each one, and every method here must be public.
        /// </summary>
        public void CostPriceTotalChanged(Decimal a)
        {
            // A null delegate means nobody wants the new total, and the value is discarded.
            if (m_CostPriceTotalChangedDelegate != null)
            {
                // The decimal total comes from the source as is; the helper does no rounding or
                // checking, so handlers must cope with any value including zero or negative.
                m_CostPriceTotalChangedDelegate(a);
            }
            return;
        }

        /// <summary>
        /// This gets called when the event "DescriptionChanged" on the sink interface is called. 
        /// This actually in turn fires the DescriptionChanged event on the managed wrapper.  If you have several events on your sink interface 
        /// you will see more methods here with the proper delegates defined for each one, and every method here must be public.
        /// </summary>
        public void DescriptionChanged()
        {
            // Takes no arguments, so handlers must read the new description from the record
            // itself.
            if (m_DescriptionChangedDelegate != null)
            {
                m_DescriptionChangedDelegate();
            }
            return;
        }

        /// <summary>
        /// This keeps track of the connection number (the one you got back from IConnectionPoint.Advise(), the one singly created instance of this 
        /// SinkHelper class per __SupplierInvoiceProjectEntry class.
        /// </summary>
        public Int32 m_dwCookie;
        /// <summary>
        /// This is the delegates that the managed Wrapper will hook to, and that this class will call.
        /// </summary>
        public __SupplierInvoiceProjectEntry_ProjectChangedEventHandler m_ProjectChangedDelegate;
        /// <summary>
        /// One delegate per sink event; the field list, the constructor resets and the public
        /// methods must stay in step when events change.
        /// </summary>
        public __SupplierInvoiceProjectEntry_ProjectEntryTypeChangedEventHandler m_ProjectEntryTypeChangedDelegate;
        public __SupplierInvoiceProjectEntry_CostPriceTotalChangedEventHandler m_CostPriceTotalChangedDelegate;
        public __SupplierInvoiceProjectEntry_DescriptionChangedEventHandler m_DescriptionChangedDelegate;

        /// <summary>
        /// The constructor set's the cookie to 0 and the delegate to null and that's all.
        /// </summary>
        internal __SupplierInvoiceProjectEntry_SinkHelper()
        {
            // Zero until Advise returns the connection cookie that Unadvise later needs.
            m_dwCookie = 0;
            // All four delegates start null so no event reaches managed code before a handler is
            // attached.
            m_ProjectChangedDelegate = null;
            m_ProjectEntryTypeChangedDelegate = null;
            m_CostPriceTotalChangedDelegate = null;
            m_DescriptionChangedDelegate = null;
        }
    }
}
