/*
 * Declares the managed view of a COM type library so .NET code can call its objects and receive
 * their events. The dual interfaces are called through the runtime, which looks up each interface
 * by its Guid and calls each member by its DispId. These are the line collections, the tools
 * object, the VAT line objects and the warehouse. The collections expose a default Item member and
 * a standard COM enumerator, so foreach works on them. The dispatch-only interfaces, whose methods
 * are ChangedState, LoseEditsOk, FiscalYearChanged and StateChanged, are event sources. Each
 * ComVisible(false) delegate has the shape of one of those methods, giving managed handlers a
 * matching signature.
 */
namespace WELRANO
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface identifier the runtime asks the COM object for. DefaultMember
    /// makes Item the default member, matching its DispId 0 below. With no InterfaceType attribute
    /// the interface is treated as dual, so declaration order maps to vtable slots and members must
    /// not be reordered.
    /// </summary>
    [ComImport, Guid("E21E3AB3-8762-446B-B88C-F37E79F0C078"), TypeLibType((short) 0x10d0), DefaultMember("Item")]
    public interface _TimesheetLines : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id. The custom marshaler wraps the COM
        /// enumerator the object returns as a managed IEnumerator. The new modifier hides
        /// IEnumerable.GetEnumerator, so foreach over this interface type reaches this COM member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 0x40)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// LinePosition is passed by reference in both directions, so the COM side can write a
        /// value back into the caller's variable. Optional with a default of 0 lets callers omit
        /// it, and then 0 is sent. AddProductLine below follows the same pattern but returns a
        /// TimesheetLineProducts interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [return: MarshalAs(UnmanagedType.Interface)]
        TimesheetLineHours AddHourLine([In, Out, Optional, DefaultParameterValue((short) 0)] ref short LinePosition);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] [return: MarshalAs(UnmanagedType.Interface)]
        TimesheetLineProducts AddProductLine([In, Out, Optional, DefaultParameterValue((short) 0)] ref short LinePosition);
        /// <summary>
        /// The index is a 16-bit short, so values above 32767 cannot be passed. DispId 0 ties this
        /// member to the DefaultMember attribute on the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)]
        _TimesheetLine Item([In] short Index);
    }

    /// <summary>
    /// Each of the three members takes no arguments and returns another tools interface, marshaled
    /// as a plain interface pointer rather than a variant.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10d0), Guid("38BAE810-9A20-46AE-AEB5-9DA0BFE16106")]
    public interface _Tools
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [return: MarshalAs(UnmanagedType.Interface)]
        SupplierInvoiceTools GetSupplierInvoiceTools();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] [return: MarshalAs(UnmanagedType.Interface)]
        AdministrationTools GetAdministrationTools();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] [return: MarshalAs(UnmanagedType.Interface)]
        CustomTableTools GetCustomTableTools();
    }

    /// <summary>
    /// Only Delete and Undo are declared here. The collection below hands out items typed as
    /// VatDeclarationLine, not as this interface.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10d0), Guid("5DBA970B-857A-11D4-8400-00A0C9CA15AD")]
    public interface _VatDeclarationLine
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001B)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001C)]
        void Undo();
    }

    /// <summary>
    /// Unlike the timesheet collection, Item takes a VARIANT index, since UnmanagedType.Struct on
    /// an object maps to VARIANT. So the index can be of any type the COM object accepts.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10d0), Guid("5DBA970D-857A-11D4-8400-00A0C9CA15AD"), DefaultMember("Item")]
    public interface _VatDeclarationLines : IEnumerable
    {
        /// <summary>
        /// The index is passed by reference in both directions, so a caller must pass a variable,
        /// and the object may write a value back into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)]
        VatDeclarationLine Item([In, Out, MarshalAs(UnmanagedType.Struct)] ref object Index);
        /// <summary>
        /// Count is declared as a method with its own DispId, so callers write Count() rather than
        /// reading a property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000B)]
        int Count();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 0x40)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Same Delete and Undo pair as the declaration line, with different DispIds. Each DispId must
    /// match the type library entry for its own interface.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10d0), Guid("47E736CC-3EEA-11D5-8400-00A0C9CA15AD")]
    public interface _VatTransactionLine
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030015)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016)]
        void Undo();
    }

    /// <summary>
    /// Adds Clear, Undo and Add on top of indexed access and enumeration, so the transaction-line
    /// collection can be modified as well as read.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10d0), Guid("47E736CE-3EEA-11D5-8400-00A0C9CA15AD"), DefaultMember("Item")]
    public interface _VatTransactionLines : IEnumerable
    {
        /// <summary>
        /// Here the VARIANT index is passed by value, so, unlike _VatDeclarationLines.Item, nothing
        /// is written back to the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)]
        VatTransactionLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016)]
        int Count();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 0x40)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030017)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)]
        void Undo();
        /// <summary>
        /// Add takes no arguments and returns a VatTransactionLine interface pointer directly to
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030019)] [return: MarshalAs(UnmanagedType.Interface)]
        VatTransactionLine Add();
    }

    /// <summary>
    /// Connect receives an Administration interface pointer. Load and Exists take their identifiers
    /// as BSTRs, so managed strings are converted to COM strings on each call.
    /// </summary>
    [ComImport, Guid("66C02E41-A1B6-4C1E-8E03-240A177E54F7"), TypeLibType((short) 0x10d0)]
    public interface _Warehouse
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001E)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001F)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030020)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string WarehouseID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030021)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030022)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030023)]
        void Undo();
        /// <summary>
        /// In COM interop a bool return is marshaled by default as VARIANT_BOOL, so the object's
        /// answer arrives as an ordinary managed bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030033)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string WarehouseKey);
    }

    /// <summary>
    /// Dispatch-only event interface: the COM object raises these methods through IDispatch::Invoke
    /// using DispIds 1 and 2. Those ids must match what the object raises, or the event reaches the
    /// wrong method or none.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1090), Guid("C6239F8D-62E9-4E62-9D16-1132C7BFD52D")]
    public interface __Account
    {
        /// <summary>
        /// PreserveSig keeps the signature exactly as declared, so no HRESULT is converted into a
        /// managed exception for these calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangedState();
        /// <summary>
        /// Continue travels in both directions as a VARIANT_BOOL, so whatever value a handler
        /// leaves in it is returned to the object that raised the event.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }

    /// <summary>
    /// Same two events as __Account. Only the LoseEditsOk parameter name differs (Cancel), while
    /// its marshaling as an in-out bool is identical.
    /// </summary>
    [ComImport, Guid("1302D183-8E10-4CB2-A914-DDC4511A71E1"), TypeLibType((short) 0x1090), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __AccountManager
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangedState();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void LoseEditsOk([In, Out] ref bool Cancel);
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of what COM sees. It has no parameters, matching
    /// __AccountManager.ChangedState.
    /// </summary>
    [ComVisible(false)]
    public delegate void __AccountManager_ChangedStateEventHandler();

    /// <summary>
    /// Declared ref so a handler's assignment to Cancel changes the value that flows back through
    /// LoseEditsOk.
    /// </summary>
    [ComVisible(false)]
    public delegate void __AccountManager_LoseEditsOkEventHandler([In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void __Account_ChangedStateEventHandler();

    [ComVisible(false)]
    public delegate void __Account_LoseEditsOkEventHandler([In, Out] ref bool Continue);

    /// <summary>
    /// This source declares only ChangedState, so only a ChangedState delegate is declared for it.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1090), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("54C7DB84-8550-45A9-BB85-89AC3AED7CA3")]
    public interface __Address
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangedState();
    }

    [ComVisible(false)]
    public delegate void __Address_ChangedStateEventHandler();

    [ComImport, Guid("47E736A8-3EEA-11D5-8400-00A0C9CA15AD"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1090)]
    public interface __Addresses
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangedState();
    }

    [ComVisible(false)]
    public delegate void __Addresses_ChangedStateEventHandler();

    /// <summary>
    /// Unlike the other sources, this one raises FiscalYearChanged at DispId 1 and StateChanged at
    /// DispId 2, neither with parameters.
    /// </summary>
    [ComImport, Guid("85794324-D586-4D4F-864D-5BDA03292118"), TypeLibType((short) 0x1090), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __Administration
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void FiscalYearChanged();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void StateChanged();
    }

    [ComVisible(false)]
    public delegate void __Administration_FiscalYearChangedEventHandler();

    [ComVisible(false)]
    public delegate void __Administration_StateChangedEventHandler();

    /// <summary>
    /// Like __Address and __Addresses, this source has only the parameterless ChangedState event.
    /// </summary>
    [ComImport, Guid("A74E6B14-5CA1-43F7-8945-C99A05B00579"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1090)]
    public interface __Component
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangedState();
    }

    [ComVisible(false)]
    public delegate void __Component_ChangedStateEventHandler();

    [ComImport, Guid("58A19CE4-532B-42AD-8DCC-BA7BE4E1F06B"), TypeLibType((short) 0x1090), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __Components
    {
        /// <summary>
        /// Attribute order inside the brackets has no effect; DispId(1) here binds just as in the
        /// other sources.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ChangedState();
    }

    [ComVisible(false)]
    public delegate void __Components_ChangedStateEventHandler();

    /// <summary>
    /// This source and the next three (__CostUnit, __Country, __Currency) share the same two-event
    /// layout as __Account, each with its own Guid.
    /// </summary>
    [ComImport, Guid("F9794393-6C22-49B5-A79A-858F8BA3F0A2"), TypeLibType((short) 0x1090), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __CostCentre
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangedState();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }

    [ComVisible(false)]
    public delegate void __CostCentre_ChangedStateEventHandler();

    /// <summary>
    /// The handler can change Continue, and that value is returned to the raising object through
    /// LoseEditsOk.
    /// </summary>
    [ComVisible(false)]
    public delegate void __CostCentre_LoseEditsOkEventHandler([In, Out] ref bool Continue);

    [ComImport, Guid("0BF58F6A-16F4-46AC-B1C5-C47B751B10A9"), TypeLibType((short) 0x1090), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __CostUnit
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangedState();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }

    [ComVisible(false)]
    public delegate void __CostUnit_ChangedStateEventHandler();

    [ComVisible(false)]
    public delegate void __CostUnit_LoseEditsOkEventHandler([In, Out] ref bool Continue);

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("F6021A7F-F767-47CD-BC30-AAC1DFABF103"), TypeLibType((short) 0x1090)]
    public interface __Country
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangedState();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }

    [ComVisible(false)]
    public delegate void __Country_ChangedStateEventHandler();

    [ComVisible(false)]
    public delegate void __Country_LoseEditsOkEventHandler([In, Out] ref bool Continue);

    [ComImport, Guid("47E736FB-3EEA-11D5-8400-00A0C9CA15AD"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1090)]
    public interface __Currency
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangedState();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }

    [ComVisible(false)]
    public delegate void __Currency_ChangedStateEventHandler();

    [ComVisible(false)]
    public delegate void __Currency_LoseEditsOkEventHandler([In, Out] ref bool Continue);

    /// <summary>
    /// The custom table, its records and the table collection each declare only ChangedState at
    /// DispId 1, with a separate Guid so the runtime can tell the three sources apart.
    /// </summary>
    [ComImport, Guid("C857FA52-43A9-46A0-B2BE-44046AE41226"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1090)]
    public interface __CustomTable
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangedState();
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("6AF84711-9BDD-43A6-B527-DAF4DE694C04"), TypeLibType((short) 0x1090)]
    public interface __CustomTableRecord
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ChangedState();
    }

    [ComVisible(false)]
    public delegate void __CustomTableRecord_ChangedStateEventHandler();

    [ComVisible(false)]
    public delegate void __CustomTable_ChangedStateEventHandler();

    [ComImport, TypeLibType((short) 0x1090), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("7035DCB9-95F2-412D-B2F8-169BDE71FD82")]
    public interface __CustomTables
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangedState();
    }

    [ComVisible(false)]
    public delegate void __CustomTables_ChangedStateEventHandler();

    /// <summary>
    /// Customer, invoice and invoice line all use the ChangedState and LoseEditsOk pair at DispIds
    /// 1 and 2.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("6463A421-389D-40B0-A099-FC80F4C3D937"), TypeLibType((short) 0x1090)]
    public interface __Customer
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangedState();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }

    [ComImport, Guid("FA2585AC-E525-454B-BEDD-A963BE45EE42"), TypeLibType((short) 0x1090), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __CustomerInvoice
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangedState();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }

    [ComImport, Guid("E2CF4567-529D-4550-B0B0-2D4D29327102"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1090)]
    public interface __CustomerInvoiceLine
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ChangedState();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }

    [ComVisible(false)]
    public delegate void __CustomerInvoiceLine_ChangedStateEventHandler();

    [ComVisible(false)]
    public delegate void __CustomerInvoiceLine_LoseEditsOkEventHandler([In, Out] ref bool Continue);

    /// <summary>
    /// The invoice-line collection raises only ChangedState, so unlike a single line it has no
    /// LoseEditsOk delegate.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("47E736D9-3EEA-11D5-8400-00A0C9CA15AD"), TypeLibType((short) 0x1090)]
    public interface __CustomerInvoiceLines
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ChangedState();
    }

    [ComVisible(false)]
    public delegate void __CustomerInvoiceLines_ChangedStateEventHandler();

    /// <summary>
    /// Delegate declarations are not grouped next to their interfaces. Each is matched to its
    /// source interface only by name and signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void __CustomerInvoice_ChangedStateEventHandler();

    [ComVisible(false)]
    public delegate void __CustomerInvoice_LoseEditsOkEventHandler([In, Out] ref bool Continue);

    [ComVisible(false)]
    public delegate void __Customer_ChangedStateEventHandler();

    /// <summary>
    /// Every LoseEditsOk delegate here uses [In, Out] ref bool, matching its source method so the
    /// flag can be set by the handler and read back by the object.
    /// </summary>
    [ComVisible(false)]
    public delegate void __Customer_LoseEditsOkEventHandler([In, Out] ref bool Continue);
}
