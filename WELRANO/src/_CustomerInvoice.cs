namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The _CustomerInvoice interface exposes the following methods and properties of an CustomerInvoice:
    ///* Connect
    ///* Clear
    ///* Save
    ///* TransactionID
    ///* PeriodNumber
    ///* CurrencyID
    ///* PaymentConditionID
    ///* Description
    ///* Reference
    ///* AmountCreditSqueezeCur
    ///* ExchangeRate
    ///* Protected
    ///* PrepareForSubAdminUse
    ///* GenerateVatTransactionLines
    ///* SaveAndReturnKey</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("272D2263-EC1E-4440-9F0A-6311E8659B3E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _CustomerInvoice {
        
        /// <summary>
        ///Connects to an active administration in AlriDorExchange.
        ///
        ///- Administration
        ///An norvaren administration object to execute norvaren functionality. 
        ///
        ///Errors
        ///
        ///Connect generates a AlriDorExchange.Error if one or more of the supplied arguments is not correct. </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Clear takes no arguments and returns nothing, so a failure reaches the caller only as an
        /// exception raised from the COM error result. Unlike _Country and _Currency, this
        /// interface has no CanClear to check first. Because the interface is a dual ComImport
        /// interface, its declaration order sets the vtable slot, so Clear must stay between
        /// Connect and Save. Its DispId of 1610809391 must also keep matching the type library, or
        /// early-bound and late-bound calls will reach a different member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        void Clear();
        
        /// <summary>
        ///Save </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        void Save();
        
        /// <summary>
        ///TransactionID is a key of the customer invoice object.
        ///
        ///TransactionID does not starts at 1 and ends at x, it can be any number and is system generated.
        ///
        ///Note the TransactionID is not an accounting document number.
        ///
        ///TransactionID is not the "Hulpdocumentnummer".
        ///
        ///TransactionID is a key only needed for programmatic functionality.
        ///
        ///TransactionID and DocumentNumber(s) are totally different entities.
        ///
        ///Changing the value of TransactionID for an existing CustomerInvoice object has no effect when you call "Save" afterwards,  instead a AlriDor Error is thrown. Changing the Value of TransactionID for an existing transaction is also a bad idea.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_TransactionID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int p0);
        
        /// <summary>
        ///TransactionID is a key of the customer invoice object.
        ///
        ///TransactionID does not starts at 1 and ends at x, it can be any number and is system generated.
        ///
        ///Note the TransactionID is not an accounting document number.
        ///
        ///TransactionID is not the "Hulpdocumentnummer".
        ///
        ///TransactionID is a key only needed for programmatic functionality.
        ///
        ///TransactionID and DocumentNumber(s) are totally different entities.
        ///
        ///Changing the value of TransactionID for an existing CustomerInvoice object has no effect when you call "Save" afterwards,  instead a AlriDor Error is thrown. Changing the Value of TransactionID for an existing transaction is also a bad idea.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [System.Runtime.CompilerServices.SpecialName()]
        int get_TransactionID();
        
        /// <summary>
        ///Specifies the periodnumber in which to book the invoice.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_PeriodNumber([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short p0);
        
        /// <summary>
        ///Specifies the periodnumber in which to book the invoice.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        [System.Runtime.CompilerServices.SpecialName()]
        short get_PeriodNumber();
        
        /// <summary>
        ///See Also
        ///AmountCreditSqueezeCur</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_CurrencyID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        ///See Also
        ///AmountCreditSqueezeCur</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        [System.Runtime.CompilerServices.SpecialName()]
        string get_CurrencyID();
        
        /// <summary>
        ///PaymentConditionID defaults to "Payment condition for Customer" in Administration at Invoice.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_PaymentConditionID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        ///PaymentConditionID defaults to "Payment condition for Customer" in Administration at Invoice.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        [System.Runtime.CompilerServices.SpecialName()]
        string get_PaymentConditionID();
        
        /// <summary>
        ///Sets the description</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_Description([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        ///Gets the description</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [System.Runtime.CompilerServices.SpecialName()]
        string get_Description();
        
        /// <summary>
        ///Sets the reference number, has format of max 20 alphanumeric characters</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_Reference([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        ///Gets the reference number, has format of max 20 alphanumeric characters</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        [System.Runtime.CompilerServices.SpecialName()]
        string get_Reference();
        
        /// <summary>
        ///Only meaningfull for credit invoices: amount of the creditnote. Is used to correct the open customeramount of customer with the value
        ///of the invoice.
        ///See GenerateVatTransactionLines to make sure your about to save invoice is valid.
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_AmountCreditSqueezeCur([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)] ref decimal p0);
        
        /// <summary>
        ///Only meaningfull for credit invoices: amount of the creditnote. Is used to correct the open customeramount of customer with the value
        ///of the invoice.
        ///See GenerateVatTransactionLines to make sure your about to save invoice is valid.
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [System.Runtime.CompilerServices.SpecialName()]
        decimal get_AmountCreditSqueezeCur();
        
        /// <summary>
        ///Defining an exchange rate other than the current day rate at the Save method and GenerateVatTransactionLines method.
        ///Normally an automated process calculates the exchange rate based on documents and other references so the exchange rate is already set.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_ExchangeRate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref double p0);
        
        /// <summary>
        ///Defining an exchange rate other than the current day rate at the Save method and GenerateVatTransactionLines method.
        ///Normally an automated process calculates the exchange rate based on documents and other references so the exchange rate is already set.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [System.Runtime.CompilerServices.SpecialName()]
        double get_ExchangeRate();
        
        /// <summary>
        ///States wether the transaction is protected against editing.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_Protected([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool p0);
        
        /// <summary>
        ///States wether the transaction is protected against editing.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.Runtime.CompilerServices.SpecialName()]
        bool get_Protected();
        
        /// <summary>
        ///Erases SOH specific fields which are most likely to contain an incorrect value when used in SIV, and sets the transaction tye to SIV.
        ///Specifically:
        ///- AlriDor_Tables_TransactionModelAdmin.FieldName_PlanningDate
        ///- AlriDor_Tables_TransactionModelAdmin.FieldName_LayoutScheme
        ///- AlriDor_TransactionModel.TransactionModel.FieldName_TransactionType
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809416)]
        void PrepareForSubAdminUse();
        
        /// <summary>
        ///Needed to make the last sequence numbers correct in the TransactionLines, is automatically called when you save the records.
        ///
        ///Generates TaxLines for the current record so that you get a preview on what will be saved. Needed if you want to change default values or check on your script.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809472)]
        void GenerateVatTransactionLines();
        
        /// <summary>
        ///Saves the current transactionheader and returns the key of the transaction</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809518)]
        string SaveAndReturnKey();
    }
}
