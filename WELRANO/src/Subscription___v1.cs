namespace WELRANO
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>Subscription Object version 1</summary>
    
    /// <description>With the Subscription Object, subscriptions of customers are created, loaded, changed and deleted. 
    /// Subscriptions are converted into invoices on their invoice dates.</description>
    [ComImport]
    [TypeLibType(((short)(16)))]
    [Guid("F3698FFA-FF02-40BD-8EC9-8C64699F480C")]
    public interface Subscription___v1
    {
        
        /// <summary>Connect the object to the administration to use it</summary>
        [DispId(1610809362)]
        void Connect([MarshalAs(UnmanagedType.Interface), In()] Administration Administration);
        
        /// <summary>Save the Subscription to the database</summary>
        [DispId(1610809363)]
        void Save();
        
        /// <summary><para>Checks if the data which should be saved in the Subscription object is valid. There are 
        /// basic checks in place for each individual variable, but for checking the data integrity between 
        /// variables IsValid must be called. Because IsValid should always be protection for a save action, 
        /// it is not required to wrap the save call with a try / catch. </para>
        ///     
        ///     <para>An example of where IsValid should be called, is when the caller of the Subscription object 
        /// a) doesn't know 100% if the variables that are being set are valid. <br/>
        /// b) When multiple variables need to be set before save is called, it can however be setup that 
        /// IsValid is called after every individual variable set, but only in the last set call the user would 
        /// receive a broken rule, thus potentially confusing the user.
        /// </para>
        ///     
        ///     This function can also be used as an useraid to show where the problem is, instead of receiving a 
        /// broken rule from the save function.
        /// </summary>
        [DispId(1745027087)]
        bool IsValid
        {
            get;
        }
        
        /// <summary><para>If the IsValid function returns false, then a string will be setup, that has the list of broken 
        /// rules. This can be displayed to the user to suggest a fix for the problems. A break rule can be: 
        /// Key not defined, key is bad format etc. </para>
        ///     
        ///     <para>Note: The returning string can be empty if the IsValid function returns true</para>
        /// </summary>
        [DispId(1745027086)]
        string BrokenRules
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>The key to the Subscription</summary>
        [DispId(1745027085)]
        string SubscriptionKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }
        
        /// <summary>The customerkey for the subscription</summary>
        [DispId(1745027084)]
        string CustomerKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }
        
        /// <summary>The typekey for the subscription</summary>
        [DispId(1745027083)]
        string SubscriptionTypeKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }
        
        /// <summary>The paymentconditionkey for the subscription</summary>
        [DispId(1745027082)]
        string PaymentConditionKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }
        
        /// <summary>The currency key for the subscription</summary>
        [DispId(1745027081)]
        string CurrencyKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }
        
        /// <summary>The subscriptions amount</summary>
        [DispId(1745027080)]
        decimal Amount
        {
            // The decimal crosses as an OLE CURRENCY, a 64-bit integer scaled by 10,000. Only four
            // decimal places survive, so 12.34567 arrives as 12.3457. A value outside roughly ±922
            // trillion cannot be converted and fails during marshaling.
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency), In()]
            set;
        }
        
        /// <summary>The date when the subscription starts</summary>
        [DispId(1745027079)]
        System.DateTime StartDate
        {
            // DateTime properties on these interfaces are marshaled as OLE Automation DATE values,
            // a day count from 30 December 1899 with the time as a fraction.
            get;
            [param: In()]
            set;
        }
        
        /// <summary>The date when the subscription is converted to an invoice</summary>
        [DispId(1745027078)]
        System.DateTime FirstInvoiceDate
        {
            get;
            [param: In()]
            set;
        }
        
        /// <summary>Blocked or not (blocked subscriptions will not be invoiced)</summary>
        [DispId(1745027077)]
        bool Blocked
        {
            get;
            [param: In()]
            set;
        }
        
        /// <summary>Text which will be added on invoice text line 5</summary>
        [DispId(1745027076)]
        string InvoiceTextLine5
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }
        
        /// <summary>Text which will be added on invoice text line 6</summary>
        [DispId(1745027075)]
        string InvoiceTextLine6
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }
        
        /// <summary>Cost centre key to be used on invoice transaction lines</summary>
        [DispId(1745027074)]
        string CostCentreKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }
        
        /// <summary>Cost unit key to be used on invoice transaction lines</summary>
        [DispId(1745027073)]
        string CostUnitKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }
        
        /// <summary>The first invoice amount, only used the first time the subscription is invoiced.</summary>
        [DispId(1745027072)]
        object AmountFirstInvoice
        {
            // Marshaled as a VARIANT rather than as CURRENCY like Amount, so the getter can return
            // a value of any variant type and callers must check or cast the object before using
            // it as a number.
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [param: MarshalAs(UnmanagedType.Struct), In()]
            set;
        }

        /// <summary>Load the subscription from its key</summary>
        [DispId(1610809375)]
        void Load([MarshalAs(UnmanagedType.BStr), In()] string SubscriptionKey);
        
        /// <summary>Delete the subscription from the database, the subscrption will not be recoverable afterwards</summary>
        [DispId(1610809376)]
        void Delete();
        
        /// <summary>Save and return the subscriptions key</summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809377)]
        string SaveAndReturnKey();
        
        /// <summary>The date of next invoice</summary>
        [DispId(1745027100)]
        System.DateTime NextInvoiceDate
        {
            get;
            [param: In()]
            set;
        }
        
        /// <summary>The date when the subscription ends</summary>
        [DispId(1745027099)]
        System.DateTime EndDate
        {
            get;
            [param: In()]
            set;
        }
        
        /// <summary>A textual reason why the subscription ends, end date must be specified</summary>
        [DispId(1745027098)]
        string EndReason
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }
        
        /// <summary>Returns true if the subscription has been invoiced at least once</summary>
        [DispId(1745027095)]
        bool HasBeenInvoiced
        {
            // This is read-only. It reflects invoicing that has already run and cannot be reset
            // through this interface.
            get;
        }
        
        /// <summary>Returns true if the invoice is in process by the continuous invoicing function</summary>
        [DispId(1745027094)]
        bool InvoiceInProcess
        {
            // This is read-only as well. Check it before changing or deleting the subscription,
            // because the continuous invoicing function may be working on it at that moment.
            get;
        }
        
        /// <summary>
        /// This interface has no InterfaceType attribute, so it defaults to dual. Early-bound calls
        /// then go through the vtable in declaration order, which means reordering or removing any
        /// member here misroutes the calls that follow it.
        /// </summary>
        [DispId(1745027093)]
        bool IsNew
        {
            get;
        }
        
        [DispId(1745027092)]
        bool IsDeleted
        {
            get;
        }
        
        /// <summary>Clear the subscription, object will be a new and not connected to the database</summary>
        [DispId(1610809387)]
        void Clear();
        
        /// <summary>If exists returns a COM object (TRUE) else returns NULL (FALSE)</summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610809388)]
        object Exists([MarshalAs(UnmanagedType.BStr), In()] string SubscriptionKey);
        
        /// <summary>
        /// The DispId must stay equal to the type library's value, because late-bound callers
        /// dispatch by this number rather than by name.
        /// </summary>
        [DispId(1745027117)]
        string CollectiveInvoiceSystemKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }
    }
    
    /// <summary>
    /// The values start at 1, so default(SupInvProjectEntryTypes), a zero-initialised field or an
    /// unassigned variable holds 0, which matches no named member.
    /// </summary>
    [Guid("A0E28DD3-7BFC-4803-9E6B-342E7E8CD2BA")]
    public enum SupInvProjectEntryTypes
    {
        
        /// <summary><para>Unknown</para></summary>
        sipetUnknown = 1,
        
        /// <summary><para>Subcontractor</para></summary>
        sipetSubcontractor = 2,
        
        /// <summary><para>Various</para></summary>
        sipetVarious = 3,
        
        /// <summary><para>Materials</para></summary>
        sipetMaterials = 4,
    }
    
    /// <summary>Supplier Object version 1</summary>
    
    /// <description>With the Supplier Object information from the creditor register can be obtained and changed.</description>
    [ComImport]
    [TypeLibType(((short)(2)))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("WELRANO.__Supplier\0\0")]
    [Guid("2349BB50-57D1-11D4-83FF-00A0C9CA15AD")]
    public class SupplierClass : _Supplier, Supplier, __Supplier_Event
    {
        /// <summary>
        /// The extern InternalCall bodies are supplied by the runtime's COM interop layer, and each
        /// call is routed to the native object. The DispIds must match the native type library for
        /// late-bound callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809391)]
        public virtual extern void Connect([MarshalAs(UnmanagedType.Interface), In()] Administration Administration);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809392)]
        public virtual extern void Clear();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809393)]
        public virtual extern void Load([MarshalAs(UnmanagedType.BStr), In()] string SupplierID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809394)]
        public virtual extern void Save();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809395)]
        public virtual extern void Delete();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809396)]
        public virtual extern void Undo();
        
        /// <summary>
        /// This returns a plain bool, unlike Subscription Exists, which returns a COM object or
        /// null and must be tested against null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809421)]
        public virtual extern bool Exists([MarshalAs(UnmanagedType.BStr), In()] string SupplierKey);
        
        /// <summary>
        /// The key comes back as a BSTR string here, while SupplierInvoiceClass.SaveAndReturnKey
        /// returns a VARIANT that must be cast by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809442)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveAndReturnKey();
    }
    
    /// <summary>Used in Supplierinfo, the Invoices collection</summary>
    
    /// <description>With this object together with <c>Supplierinfo.Invoices</c> the total open balance of 
    /// the Supplier can be seen.</description>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [Guid("47E736B8-3EEA-11D5-8400-00A0C9CA15AD")]
    public class SupplierInfoInvoicesClass : _SupplierInfoInvoices, SupplierInfoInvoices, IEnumerable
    {
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, which makes Item the default member together with
        /// DefaultMember("Item"). The index is passed as a VARIANT, so any variant-compatible value
        /// can be supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SupplierInfoInvoice Item([MarshalAs(UnmanagedType.Struct), In()] object Index);
        
        /// <summary><para>Returns the amount of 'supplier info invoice' objects in the object.</para>
        ///     
        /// <para>This function can be useful when it's time to loop through the object. With help of this function, it's 
        /// very easy to determine the end point in the loop.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        public virtual extern int Count();

        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM slot, and TypeLibFunc 64 marks the member
        /// hidden. The custom marshaler wraps the native IEnumVARIANT as an IEnumerator, which
        /// makes foreach over the collection work.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
    
    /// <summary><para>The Supplier Invoice Object is used to create supplier invoices. (Supplier invoices are also 
    /// referred to as 'Financial Invoices' or 'Purchase Invoices'.)</para>
    ///     
    /// <para>For updating or changing invoices (And creating invoices from Uncompleted Supplier Invoices), see the <c>DocumentAdministration</c> 
    /// interface.</para>
    /// </summary>
    
    /// <description>With the Supplier Invoice Object supplier invoices are created. In most cases supplier invoices are not 
    /// created 'manually' by using this object. Instead the majority of supplier invoices are imported by using the method: 
    /// <c>Administration.ImportSupplierInvoice_v2</c>. This method uses the supplier invoice object to create and save the invoice. In special situations it can be 
    /// required to create a supplier invoice in this way by hand.
    /// <para>The biggest difference between this interface and the one in the <c>Uncompleted_Supplier_Invoice</c> 
    /// Object is, that the bookkeeping for an supplier invoice is complete and that this 
    /// supplier invoice is registered in the Creditorledger.</para>
    ///     
    /// <para><h3>Tip when saving a supplierinvoice with foreign currency</h3> Indicium expects that all currency 
    /// amounts are calculated based on the currency exchange rate, which results in differences in the currency 
    /// transaction amounts being recorded as currency exchange rate rounding losses (or profits). 
    /// <br/> Note that these losses are irrelevant, and occur by design of how Indicium handles currency amounts. The 
    /// HOME amount transactions will always balance in the invoice.
    /// <h3>Example</h3>
    /// A common problem when saving sales invoice / supplierinvoices with both foreign currency and non foreign currency 
    /// transaction lines is that there is a mismatch between the currency amounts on lines in 
    /// <c>SupplierInvoice.TransactionLines_v2</c> and the currency amount that is specified in <c>SupplierInvoice.Amount</c>. 
    /// <br/> To get around this issue it can be a useful tip to make a copy of the 
    /// <c>SupplierInvoice.Amount</c> before inserting any transaction lines, (if any 
    /// of the transaction lines will be in foreign currency) After all transaction lines has been inserted, setting the 
    /// <c>SupplierInvoice.Amount</c> to this copy, just before calling <c>SupplierInvoice.Save()</c> can 
    /// ensure that currency rounding errors between the transaction lines and the original SupplierInvoice amounts 
    /// does not occur. 
    /// <br/> This causes the lines that are in the foreign currency to be re calculated when the 
    /// <c>SupplierInvoice.Amount</c> is changed, because of internal transaction line to SupplierInvoice amounts 
    /// post changed events / functions being called.
    /// 
    /// </para>
    /// </description>
    [ComImport]
    [TypeLibType(((short)(2)))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2349BB8B-57D1-11D4-83FF-00A0C9CA15AD")]
    [ComSourceInterfaces("WELRANO.__SupplierInvoice\0\0")]
    public class SupplierInvoiceClass : _SupplierInvoice, SupplierInvoice, __SupplierInvoice_Event
    {
        
        /// <summary>
        /// The object must be connected to an Administration before any other member is used,
        /// because the invoice operates inside that administration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809388)]
        public virtual extern void Connect([MarshalAs(UnmanagedType.Interface), In()] Administration Administration);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809389)]
        public virtual extern void Clear();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809390)]
        public virtual extern void Save();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809434)]
        public virtual extern void PrepareForSubAdminUse();
        
        /// <summary>
        /// The result is a VARIANT, so its runtime type is not fixed by this signature. Inspect it
        /// before casting it to a key type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809477)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SaveAndReturnKey();
        
        /// <summary>
        /// The name indicates it creates VAT transaction lines. If the resulting VAT lines are to
        /// be part of what is saved, call this before Save.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809531)]
        public virtual extern void GenerateVatTransactionLines();
    }

    /// <summary>Information for creating a SupplierInvoice transactionline</summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [Guid("F931F7C8-870D-4B05-B2D0-12218A5861D5")]
    public struct SupplierInvoiceLineInfoProps
    {
        
        /// <summary>
        /// The field order, the field types and Pack=4 together define the layout the native side
        /// reads. Reordering, inserting or retyping a field shifts every following field.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountKey;
        
        /// <summary>
        /// Uses the same CURRENCY conversion as Subscription.Amount: four decimals are kept, and a
        /// value out of range fails before the native side ever sees the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCur;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CostCentreKey;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CostUnitKey;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string DebitOrCredit;

        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ProjectKey;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string SubProjectKey;
        
        /// <summary>
        /// The quantity is also a CURRENCY, so fractional quantities are limited to four decimals,
        /// for example 0.33333 becomes 0.3333.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Quantity;
        
        /// <summary>
        /// A DateTime field in a struct is marshaled as an OLE Automation DATE, a double that
        /// counts days from 30 December 1899.
        /// </summary>
        public System.DateTime TransactionDate;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeKey;

        /// <summary>
        /// An enum field is marshaled as its underlying integer, so its values must stay identical
        /// to the native VatTypes values.
        /// </summary>
        public VatTypes VatType;
        
        /// <summary>
        /// This is a 16-bit value, so a year above 32767 cannot be stored here.
        /// </summary>
        public short FiscalYear;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalKey;
        
        public int TransactionID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string DocumentKey;
        
        public int SequenceNumber;
    }
}
