namespace WELRANO
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Provides the properties and methods needed to maintain accounts and to view the current balances of GL accounts.
    /// </summary>
    [Guid("DB0C3F0D-DA0F-4B5F-82C2-E321E1487856")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Account___v5
    {
        /// <summary>
        /// Connects the administration for this account, overruling the administration of the batch 
        /// containing the account.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809386)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);

        /// <summary>
        /// Gets the administration of the account.
        /// </summary>
        [DispId(1745027101)]
        Administration Administration { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027101)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Clears the data of the account.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809387)]
        void Clear();

        /// <summary>
        /// Loads the account with the specified account identifier.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809388)]
        void Load([In, Out, MarshalAs(UnmanagedType.BStr)] ref string AccountID);

        /// <summary>
        /// Saves the account.
        /// </summary>
        /// <remarks>
        ///	Note: Actually, accounts will be saved in a transaction. So be aware that nothing is written to the database until 
        ///	the batch containing the account takes its transaction to the database.
        /// </remarks>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809389)]
        void Save();

        /// <summary>
        /// Deletes the account.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809390)]
        void Delete();

        /// <summary>
        /// Undoes current modifications to the account.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809391)]
        void Undo();

        /// <summary>
        /// Gets the database in which this account is stored.
        /// </summary>
        [DispId(1745027100)]
        string Database { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027100)][return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Gets the fiscal year of the account.
        /// </summary>
        [DispId(1745027099)]
        short FiscalYear { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027099)] get; }

        /// <summary>
        /// Gets whether the account is new, i.e. wasn't retrieved from the database.
        /// </summary>
        [DispId(1745027098)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027098)] get; }

        /// <summary>
        /// Gets whether the account is deleted from the database, but not (yet) refreshed.
        /// </summary>
        [DispId(1745027097)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027097)] get; }

        /// <summary>
        /// Gets whether the account has been changed to be saved.
        /// </summary>
        [DispId(1745027096)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027096)] get; }

        /// <summary>
        /// Gets whether all account properties are valid.
        /// </summary>
        [DispId(1745027095)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027095)] get; }

        /// <summary>
        /// Gets a string which contains comma separated names of all broken rules of the account. 
        /// For instance 'Dates, AccountType'.
        /// </summary>
        [DispId(1745027094)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027094)][return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Gets the identifiers of the VAT codes, that may be assigned to G/L accounts which are converted 
        /// into VAT accounts or direct tax accounts.
        /// </summary>
        [DispId(1745027093)]
        TextList VatCodeIDs { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027093)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Gets or sets the identifier of an account.
        /// </summary>
        /// <returns>
        /// The identifier of an account with a maximum length of 10 characters.
        /// </returns>
        [DispId(1745027092)]
        string AccountID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027092)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027092)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Gets or sets the short name of the account.
        /// </summary>
        [DispId(1745027091)]
        string ShortName { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027091)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027091)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Gets or sets a description of the account.
        /// </summary>
        [DispId(1745027090)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027090)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027090)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Gets or sets the account type of the account.
        /// </summary>
        [DispId(1745027089)]
        AccountTypes AccountType { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027089)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027089)][param: In] set; }

        /// <summary>
        /// Gets or sets whether or not entering cost centres is mandatory for this account.
        /// </summary>
        [DispId(1745027088)]
        bool SpecifyCostCentre { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027088)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027088)][param: In] set; }

        /// <summary>
        /// Gets or sets whether or not entering cost units is mandatory for this account.
        /// </summary>
        [DispId(1745027087)]
        bool SpecifyCostUnit { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027087)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027087)][param: In] set; }

        /// <summary>
        /// Gets or sets the budgeting method for this account.
        /// </summary>
        [DispId(1745027086)]
        BudgetTypes BudgetType { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027086)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027086)][param: In] set; }

        /// <summary>
        /// Gets or sets whether or not this account is blocked for booking.
        /// </summary>
        [DispId(1745027085)]
        bool Blocked { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027085)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027085)][param: In] set; }

        /// <summary>
        /// Gets or sets the subtotal level of this account 1,2,3
        /// </summary>
        [DispId(1745027084)]
        short SubTotalLevel { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027084)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027084)][param: In] set; }

        /// <summary>
        /// Gets or sets percentage that is NOT deductable for tax purposes
        /// </summary>
        [DispId(1745027083)]
        decimal PercNotDeductable { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027083)][return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027083)][param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

        /// <summary>
        /// Gets or sets the 'default' value-added tax code that should be used when an account is entered in a 
        /// batch screen, except VAT-only batches.
        /// </summary>
        /// <returns>
        /// The 'default' value-added tax code that should be used when an account is entered in a batch screen, 
        /// except VAT-only batches.
        /// </returns>
        [DispId(1745027082)]
        string VatCodeID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027082)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027082)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Gets or sets value-added tax type of the account.
        /// </summary>
        [DispId(1745027081)]
        VatTypes VatType { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027081)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027081)][param: In] set; }

        /// <summary>
        /// Gets or sets percentage of VAT that is NOT deductable for tax purposes
        /// </summary>
        [DispId(1745027080)]
        decimal PercVatNotDeductable { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027080)][return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027080)][param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

        /// <summary>
        /// Gets or sets specific organization related information.
        /// </summary>
        [DispId(1745027079)]
        string Hints { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027079)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027079)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Gets the number of the financial report on which the account is reported.
        /// </summary>
        [DispId(1745027078)]
        int PageNumber { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027078)] get; }

        /// <summary>
        /// Gets the line number of this account on the financial report on which the account is reported.
        /// </summary>
        [DispId(1745027077)]
        int LineNumber { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027077)] get; }

        /// <summary>
        /// Gets the start balance of the account.
        /// </summary>
        [DispId(1745027076)]
        decimal StartBalance { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027076)][return: MarshalAs(UnmanagedType.Currency)] get; }

        /// <summary>
        /// Gets the current balance of the account.
        /// </summary>
        [DispId(1745027075)]
        decimal CurrentBalance { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027075)][return: MarshalAs(UnmanagedType.Currency)] get; }

        /// <summary>
        /// Gets the current total debit of the account.
        /// </summary>
        [DispId(1745027074)]
        decimal CurrentTotalDebit { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027074)][return: MarshalAs(UnmanagedType.Currency)] get; }

        /// <summary>
        /// Gets the current total credit of the account.
        /// </summary>
        [DispId(1745027073)]
        decimal CurrentTotalCredit { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027073)][return: MarshalAs(UnmanagedType.Currency)] get; }

        /// <summary>
        /// Gets or sets the DebitOrCreditPreference of the account.
        /// </summary>
        [DispId(1745027072)]
        string DebitOrCreditPreference { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027072)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027072)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Gets or sets an XML string which contains the account information presented in the Client Object Module.
        /// </summary>
        [DispId(1745027122)]
        string XML { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027122)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027122)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Gets the custom fields (user-defined fileds) of this account.
        /// </summary>
        [DispId(1745027123)]
        CustomFields CustomFields { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027123)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Unlike Load, which passes the identifier by reference so the component may write a value
        /// back into the caller's variable, this overload passes it by value and any change the
        /// component makes to the identifier is not returned. Use it when the identifier is a
        /// literal, a property value or anything else that cannot be passed as ref. Both overloads
        /// carry their own dispatch identifiers, so late-bound callers reach them as separate
        /// members rather than as one name with two signatures. Because the interface has no
        /// InterfaceType attribute, COM interop treats it as dual, and the order of members in this
        /// declaration must follow the vtable order of the type library. Moving, inserting or
        /// removing a member here shifts every later slot and sends early-bound calls to the wrong
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809411)]
        void Load_ByVal([In, MarshalAs(UnmanagedType.BStr)] string AccountID);

        /// <summary>
        /// Gets a boolean indicating if the account is a project account.
        /// </summary>
        /// <returns>
        /// A boolean (true/false) 
        /// </returns>
        [DispId(1745027140)]
        bool IsProjectAccount { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027140)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027140)][param: In] set; }

        /// <summary>
        /// Determines whether an account with the specified account identifier exists in the database.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809431)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string AccountID);

        /// <summary>
        /// This key has its own dispatch identifier, separate from DefaultCostCentreID further
        /// down, and both can be read and written. Keep them as separate members and do not merge
        /// or rename them to match, because each name and DispId must stay exactly as the type
        /// library declares it. The value crosses the boundary as a BSTR, so a null string from
        /// managed code reaches the component as a null BSTR rather than as an empty text. The list
        /// of valid choices is in CostCentreIDs, which this interface exposes as a read-only
        /// TextList.
        /// </summary>
        [DispId(1745027165)]
        string DefaultCostCentreKey { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027165)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027165)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Gets the identifiers of the cost centres that can be selected.
        /// </summary>
        [DispId(1745027164)]
        TextList CostCentreIDs { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027164)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Gets the default cost centre for this financial process.
        /// </summary>
        /// <returns>
        /// The default cost centre for this financial process.
        /// </returns>
        [DispId(1745027163)]
        string DefaultCostCentreID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027163)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027163)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// This follows the same pattern as the cost centre members. The key and DefaultCostUnitID
        /// are distinct read-write properties, each with its own dispatch identifier, and
        /// CostUnitIDs gives the identifiers that can be selected. SpecifyCostUnit decides whether
        /// entering a cost unit is mandatory for the account, so a default set here and a mandatory
        /// flag set there are independent settings. Changes made through these setters follow the
        /// same rules as every other property. They are only written when Save is called, and even
        /// then only when the batch containing the account takes its transaction to the database.
        /// Undo discards them before that point.
        /// </summary>
        [DispId(1745027162)]
        string DefaultCostUnitKey { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027162)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027162)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Gets the identifiers of the cost units that can be selected.
        /// </summary>
        [DispId(1745027161)]
        TextList CostUnitIDs { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027161)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Gets the default cost unit of this financial process. 
        /// </summary>
        /// <returns>
        /// The default cost unit of this financial process.
        /// </returns>
        [DispId(1745027160)]
        string DefaultCostUnitID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027160)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027160)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// This key sits beside VatCodeID, the default VAT code used when the account is entered in
        /// a batch screen. It has a different dispatch identifier and is declared after the cost
        /// unit members, not next to the other VAT members. That placement must be kept because of
        /// the vtable ordering rule above. VatCodeIDs lists the codes that may be assigned when the
        /// account is converted into a VAT or direct tax account. Whether a value assigned here is
        /// accepted shows up only through IsValid and BrokenRules, not as a return value from the
        /// setter.
        /// </summary>
        [DispId(1745027168)]
        string VatCodeKey { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027168)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027168)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Specifies if the account is condensed or not.
        /// </summary>
        /// <returns>
        /// A boolean (true/false) 
        /// </returns>
        [DispId(1745027171)]
        bool Condensed { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027171)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027171)][param: In] set; }
    }
}
