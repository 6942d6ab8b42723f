/*
 * Declarations that let .NET code call objects from a COM type library: each interface binds to an
 * existing COM interface by its Guid, and the runtime forwards every call to the COM object
 * instead of running a C# body. Collection interfaces such as _CustomerInvoiceLines and
 * _FinancialTransactionLines hand out their element objects through Item and Add. Entity
 * interfaces such as _CustomerSet, _DeliveryCondition and _FinancialTransaction take an
 * Administration through Connect. Because the interfaces are bound by slot as well as by DispId,
 * the order of members inside each one must match the COM definition; reordering or inserting
 * members makes calls land on the wrong method.
 */
namespace WELRANO
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with a Guid means a cast of a COM object to this interface performs a
    /// QueryInterface for exactly that IID, so editing the Guid makes the cast fail at run time.
    /// </summary>
    [TypeLibType(0x10d8)]
    [ComImport, Guid("81F2F711-BDB9-41E4-8FCA-6FC20D067223")]
    public interface _CustomerInvoiceLine
    {
        /// <summary>
        /// The property put passes the value by reference ([In, Out]), so the caller must supply a
        /// variable, and the COM side may write a value back into it. DateTime crosses the boundary
        /// as an OLE Automation DATE.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c), SpecialName]
        void set_TransactionDate([In, Out] ref DateTime p0);
        /// <summary>
        /// The getter shares DispId 0x6803000c with the setter above; SpecialName marks the pair as
        /// the accessors of one COM property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c), SpecialName]
        DateTime get_TransactionDate();
        /// <summary>
        /// Strings travel as BSTRs, and the ref lets the COM object write a changed string back to
        /// the caller's variable.
        /// </summary>
        [DispId(0x6803000b), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_AccountID([In, MarshalAs(UnmanagedType.BStr), Out] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_AccountID();
        [DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Description([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        [DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Description();
        [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_DebitOrCredit([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DebitOrCredit();
        /// <summary>
        /// UnmanagedType.Currency maps the decimal to COM CURRENCY, a 64-bit integer scaled by
        /// 10,000, so digits beyond four decimal places do not survive the trip.
        /// </summary>
        [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_AmountCur([In, Out, MarshalAs(UnmanagedType.Currency)] ref decimal p0);
        [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_AmountCur();
        [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_CostUnitID([In, MarshalAs(UnmanagedType.BStr), Out] ref string p0);
        [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CostUnitID();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006), SpecialName]
        void set_CostCentreID([Out, MarshalAs(UnmanagedType.BStr), In] ref string p0);
        [DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CostCentreID();
        /// <summary>
        /// Quantity is a 32-bit int on both sides and is also passed by reference, like the other
        /// setters.
        /// </summary>
        [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Quantity([Out, In] ref int p0);
        [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_Quantity();
    }

    /// <summary>
    /// Extends IEnumerable so that foreach works over the lines. DefaultMember("Item") names Item
    /// as the member that late-bound callers use when they index the collection.
    /// </summary>
    [TypeLibType(0x10d8), Guid("47E736D8-3EEA-11D5-8400-00A0C9CA15AD"), DefaultMember("Item"), ComImport]
    public interface _CustomerInvoiceLines : IEnumerable
    {
        /// <summary>
        /// DispId 0 makes Item the COM default member. The index is marshaled as a VARIANT, so any
        /// boxed value can be passed; the COM object decides what that value means.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomerInvoiceLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)]
        int Count();
        /// <summary>
        /// DispId -4 is the standard _NewEnum member; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator. TypeLibFunc(0x40) hides the member from browsers.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)]
        void Clear();
        /// <summary>
        /// Add returns the line object that the collection creates, and the caller fills it in
        /// through its property setters.
        /// </summary>
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomerInvoiceLine Add();
    }

    /// <summary>
    /// Customer access uses a cursor: Item, Count and the Move methods each return or report
    /// Customer records held by the set.
    /// </summary>
    [Guid("47E73705-3EEA-11D5-8400-00A0C9CA15AD"), TypeLibType(0x10d8), ComImport]
    public interface _CustomerSet
    {
        /// <summary>
        /// Connect receives the Administration object that the set is bound to.
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Admin);
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Customer Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        int Count();
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// SelectQBE returns an int from the COM side; the shown code does not say what the number
        /// means.
        /// </summary>
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)]
        int SelectQBE();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        void Remove();
        /// <summary>
        /// MoveFirst, MoveNext, MovePrev and MoveLast each return a Customer object rather than a
        /// flag, so the caller gets the record directly from the navigation call.
        /// </summary>
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Customer MoveFirst();
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Customer MoveNext();
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Customer MovePrev();
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Customer MoveLast();
    }

    [TypeLibType(0x10d8), Guid("47E73718-3EEA-11D5-8400-00A0C9CA15AD"), ComImport]
    public interface _DeliveryCondition
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// CanClear returns a bool that callers can check before calling Clear.
        /// </summary>
        [DispId(0x60030019), MethodImpl(MethodImplOptions.InternalCall)]
        bool CanClear();
        [DispId(0x6003001a), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// Load takes the condition's ID as a BSTR. Save, Delete and Undo then act on the object
        /// that Load produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001b)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string DeliveryConditionID);
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(0x6003001d), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
    }

    [ComImport, Guid("1D46AB62-E078-4502-BBE6-90EAF65E1758"), TypeLibType(0x10d8)]
    public interface _DocumentLink
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000f)]
        void Save();
    }

    [Guid("B85C5163-1E10-4573-BD8F-5C691ECC5055"), ComImport, TypeLibType(0x10d8)]
    public interface _DocumentManagement
    {
        /// <summary>
        /// Returns a TextList for the document-link type name that is given as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextList GetCategoryNameList([In, MarshalAs(UnmanagedType.BStr)] string DocLinkTypeName);
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentLink NewDocumentLink();
        /// <summary>
        /// Takes a link reference string and returns the bool that the COM side reports for the
        /// delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)]
        bool DeleteDocumentLink([In, MarshalAs(UnmanagedType.BStr)] string DocLinkReference);
    }

    [Guid("5A300312-EF80-4C7D-9D77-E62A3961F62A"), TypeLibType(0x10d8), ComImport]
    public interface _Employee
    {
        /// <summary>
        /// Both timesheet methods return a Timesheet interface for this employee.
        /// </summary>
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Timesheet OpenDefaultTimesheet();
        /// <summary>
        /// Year and week are 16-bit shorts, so values are limited to the range -32768..32767.
        /// </summary>
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Timesheet OpenTimesheet([In] short YearNumber, [In] short WeekNumber);
    }


    /// <summary>
    /// Enumerable like the other collections, but Item takes a short and not a VARIANT, so here
    /// only a numeric index can be passed.
    /// </summary>
    [TypeLibType(0x10d8), DefaultMember("Item"), Guid("DA1DB87F-ABED-4359-B8C5-0A03D50EEF2E"), ComImport]
    public interface _Employees : IEnumerable
    {
        [DispId(-4), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Employee Item([In] short Index);
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Employee LoadEmployee([In, MarshalAs(UnmanagedType.BStr)] string EmployeeKey);
        /// <summary>
        /// QueryAll and QueryByFilter return a 16-bit short.
        /// </summary>
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        short QueryAll();
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)]
        short QueryByFilter();
    }

    [Guid("C6AABD78-9BF2-49F4-AB84-79716E846462"), TypeLibType(0x10d8), ComImport]
    public interface _EmployeesFilter
    {
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
    }

    /// <summary>
    /// A sequence of calls that each act on the transaction's state held in the COM object; none of
    /// them takes arguments.
    /// </summary>
    [Guid("F74E6B19-F4D1-4843-AD1C-CF2B8D0CDB6E"), TypeLibType(0x10d8), ComImport]
    public interface _FinTrans
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001c)]
        void SyncPeriod();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001d)]
        void RefreshJournalEntry();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001e)]
        void RefreshFteVatDeclaration();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001f)]
        void Save();
        [DispId(0x6003002a), MethodImpl(MethodImplOptions.InternalCall)]
        void PrepareForSubAdminUse();
    }

    [TypeLibType(0x10d8), DefaultMember("Item"), ComImport, Guid("F4F37360-9F3C-4640-8468-2471E877971D")]
    public interface _FinTransEntries : IEnumerable
    {
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Item returns the _FinTransEntry interface itself, so callers work with the entry's
        /// methods directly, including its cast methods.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _FinTransEntry Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        int Count();
    }

    [TypeLibType(0x10d8), Guid("9A04807D-DFE7-4D01-9B22-BBB7D25C58EA"), ComImport]
    public interface _FinTransEntry
    {
        /// <summary>
        /// The CastTo methods ask the COM object for a more specific entry interface, FteBasicEntry
        /// or FteCustomerEntry, and return it.
        /// </summary>
        [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FteBasicEntry CastToFteBasicEntry();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FteCustomerEntry CastToFteCustomerEntry();
        [DispId(0x60030014), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
    }

    [TypeLibType(0x10d8), Guid("E5C9CFD1-47FF-41AB-8533-4C2982D03373"), ComImport]
    public interface _FinancialTransaction
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001d)]
        void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(0x6003001f), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
    }

    [Guid("47E736DA-3EEA-11D5-8400-00A0C9CA15AD"), DefaultMember("Item"), TypeLibType(0x10d8), ComImport]
    public interface _FinancialTransactionLines : IEnumerable
    {
        /// <summary>
        /// As in the invoice lines, DispId 0 and the VARIANT index make Item the default member.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FinancialTransactionLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)]
        int Count();
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FinancialTransactionLine Add();
    }

    [Guid("86AA69FB-79E3-4DFC-8CC4-47A67AB6F641"), TypeLibType(0x10d8), ComImport]
    public interface _FloatingCustomTableRecord
    {
        /// <summary>
        /// SetValue marshals Value as a VARIANT, so any boxed type can be passed, and it returns
        /// the bool that the COM object reports. Save also returns a bool, so callers can test the
        /// outcome of each call.
        /// </summary>
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetValue([In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In, MarshalAs(UnmanagedType.Struct)] object Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)]
        bool Save();
    }
}
