namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Declares a COM interface for an order line object that is implemented outside managed code.
    /// ComImport interfaces default to dual binding, so early-bound calls go through vtable slots
    /// in declaration order. Reordering, inserting or removing members without matching the
    /// registered type library sends calls to the wrong slot. The GUID is what QueryInterface uses
    /// to find this interface, and FHidden only hides it from type browsers.
    /// </summary>
    [ComImport]
    [GuidAttribute("426BC7E9-667A-11D5-8400-00A0C9CA15AD")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public interface OrderLine___v1 {
        
        
        #region Methods
        
        /// <summary>
        /// InternalCall means the body comes from the runtime's COM proxy. The method returns
        /// nothing, and a failing HRESULT from the object reaches the caller as an exception,
        /// usually a COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809395)]
        void Delete();
        
        /// <summary>
        /// Like Delete, it takes no arguments and reports failure only through the exception raised
        /// from the object's HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809396)]
        void Undo();
        
        #endregion
        
        #region Properties
        
        /// <summary>
        /// Each property repeats its DispId on its accessors, so late-bound IDispatch callers and
        /// vtable callers reach the same member. A getter and setter always share one id. A bool in
        /// a COM interface method crosses as a VARIANT_BOOL by default.
        /// </summary>
        [DispId(1745027098)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027098)] get; }
        
        [DispId(1745027097)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027097)] get; }
        
        [DispId(1745027096)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027096)] get; }
        
        [DispId(1745027095)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027095)] get; }
        
        /// <summary>
        /// The text arrives as a BSTR that the marshaler turns into a managed string. Reading it
        /// again makes another cross-boundary call rather than reusing a value.
        /// </summary>
        [DispId(1745027094)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027094)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper. Every read is a
        /// separate COM call, so keep the result in a local when it is used more than once.
        /// </summary>
        [DispId(1745027093)]
        Product Product { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027093)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(1745027092)]
        TextList AccountIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027092)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(1745027091)]
        TextList VatCodeIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027091)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Discount has no MarshalAs and is a plain double. It keeps binary floating-point values,
        /// not the fixed four-place currency used by the amount and quantity properties below.
        /// </summary>
        [DispId(1745027090)]
        double Discount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027090)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027090)] [param: In()] set; }
        
        /// <summary>
        /// Currency marshaling stores the decimal as a 64-bit integer scaled by 10,000, so only
        /// four decimal places survive. For example, setting 12.34567 reads back as 12.3457. A
        /// value beyond about plus or minus 922 trillion raises an OverflowException during the
        /// conversion, before the object is called.
        /// </summary>
        [DispId(1745027089)]
        decimal OrderLineAmount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027089)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027089)] [param: In()] [param: MarshalAs(UnmanagedType.Currency)] set; }
        
        [DispId(1745027088)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027088)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027088)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(1745027087)]
        string Unit { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027087)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027087)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(1745027086)]
        decimal Price { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027086)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027086)] [param: In()] [param: MarshalAs(UnmanagedType.Currency)] set; }
        
        [DispId(1745027085)]
        string VatCodeID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027085)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027085)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// Only a getter is declared, so assigning this property does not compile. A double again,
        /// not currency.
        /// </summary>
        [DispId(1745027084)]
        double VatPercentage { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027084)] get; }
        
        [DispId(1745027083)]
        string AccountID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027083)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027083)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// Quantities use the same Currency conversion as the amounts. For example, 2.50005 becomes
        /// 2.5001 on the way in, so any equality checks against the read-back value must allow for
        /// the rounding.
        /// </summary>
        [DispId(1745027082)]
        decimal QuantityOrdered { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027082)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027082)] [param: In()] [param: MarshalAs(UnmanagedType.Currency)] set; }
        
        [DispId(1745027081)]
        decimal QuantityToDeliver { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027081)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027081)] [param: In()] [param: MarshalAs(UnmanagedType.Currency)] set; }
        
        /// <summary>
        /// Without MarshalAs, DateTime crosses as an OLE Automation DATE, a double counting days.
        /// Fractions below a millisecond are not kept.
        /// </summary>
        [DispId(1745027080)]
        System.DateTime DeliveryDate { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027080)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027080)] [param: In()] set; }
        
        /// <summary>
        /// A short maps to a 16-bit COM integer, so the object can only report values from -32768
        /// to 32767.
        /// </summary>
        [DispId(1745027079)]
        short QuantityScale { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027079)] get; }
        
        [DispId(1745027078)]
        decimal PricePer { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027078)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        
        /// <summary>
        /// The enum crosses as its underlying integer. A number the object returns outside the
        /// declared enum members still arrives without error, so switch statements over it need a
        /// default branch.
        /// </summary>
        [DispId(1745027077)]
        OrderLineTypes LineType { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027077)] get; }
        
        /// <summary>
        /// The three AutoCalc flags and PickListText are independent read-write booleans. Each
        /// assignment is its own COM call, and nothing in this declaration ties one to another.
        /// </summary>
        [DispId(1745027076)]
        bool AutoCalcPrice { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027076)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027076)] [param: In()] set; }
        
        [DispId(1745027075)]
        bool AutoCalcDiscount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027075)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027075)] [param: In()] set; }
        
        [DispId(1745027074)]
        bool AutoCalcAmount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027074)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027074)] [param: In()] set; }
        
        [DispId(1745027073)]
        bool PickListText { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027073)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027073)] [param: In()] set; }
        
        /// <summary>
        /// Both directions pass a BSTR. The setter hands the object a native copy of the managed
        /// string for that one call.
        /// </summary>
        [DispId(1745027072)]
        string XML { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027072)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027072)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// The ids from here on break the earlier descending sequence. Late-bound callers go by id,
        /// but vtable callers still go by declaration position, so both must stay matched to the
        /// type library.
        /// </summary>
        [DispId(1745027126)]
        TextList WarehouseIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027126)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(1745027125)]
        string WarehouseID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027125)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027125)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(1745027128)]
        decimal QuantityDelivered { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027128)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027128)] [param: In()] [param: MarshalAs(UnmanagedType.Currency)] set; }
        
        [DispId(1745027127)]
        decimal QuantityBackorder { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027127)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027127)] [param: In()] [param: MarshalAs(UnmanagedType.Currency)] set; }
        
        [DispId(1745027129)]
        string DiscountAccountID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027129)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027129)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// Like Product, this returns a wrapped interface pointer. The wrapper's lifetime follows
        /// managed garbage collection unless it is released explicitly.
        /// </summary>
        [DispId(1745027130)]
        ProductCustomFields ProductCustomFields { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027130)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Each cost-centre and cost-unit string is set on its own. No ordering between the Key and
        /// ID setters is enforced by this declaration.
        /// </summary>
        [DispId(1745027136)]
        string CostCentreKey { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027136)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027136)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(1745027135)]
        TextList CostCentreIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027135)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(1745027134)]
        string CostCentreID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027134)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027134)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(1745027133)]
        string CostUnitKey { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027133)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027133)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(1745027132)]
        TextList CostUnitIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027132)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(1745027131)]
        string CostUnitID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027131)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027131)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// This one is settable. The matching MatchedToPurchase below only has a getter.
        /// </summary>
        [DispId(1745027138)]
        bool AutoUnmatchToPurchase { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027138)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027138)] [param: In()] set; }
        
        /// <summary>
        /// Read-only, and its id sits out of order relative to AutoUnmatchToPurchase. That is
        /// harmless because ids and vtable positions are bound independently.
        /// </summary>
        [DispId(1745027137)]
        bool MatchedToPurchase { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027137)] get; }
        #endregion
    }
}
