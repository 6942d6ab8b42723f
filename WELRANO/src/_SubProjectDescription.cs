/*
 * Declares COM interop interfaces through which managed code calls into COM objects: interfaces
 * for single objects (_SubProjectDescription, _Subscription, _Supplier, _SupplierInvoice, the
 * timesheet ones), collections over them, and _SupplierInvoiceTools. Each interface is bound to
 * its COM IID by its Guid, so casting a runtime callable wrapper to it runs QueryInterface and
 * throws InvalidCastException when the object lacks that IID. Every method is marked InternalCall
 * and has no managed body. The runtime sends early-bound calls through the dual interface's vtable
 * in declaration order and late-bound calls by DispId, so neither the member order nor the DispIds
 * may change. The declarations impose no order of calls; any such rule belongs to the COM object.
 */
namespace WELRANO
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// _SubProjectDescription
    /// </summary>
    [Guid("9C977F9D-EA13-4136-A564-93AF9CA59FD4")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SubProjectDescription
    {
	    /// <summary>
	    /// The Administration argument is passed as a COM interface pointer, so it must be a
	    /// COM-backed object or one the runtime can expose through a COM callable wrapper.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809355)]
	    void Connect(
		    [MarshalAs(UnmanagedType.Interface), In] Administration Administration
	    );

	    /// <summary>
	    /// Takes and returns nothing, so a failure can only reach the caller as the exception the
	    /// runtime throws for a failing HRESULT.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809356)]
	    void Delete();

	    /// <summary>
	    /// The result crosses as a VARIANT_BOOL, which default COM marshaling turns into bool. The
	    /// key is copied into a BSTR for the call, and a null key goes across as a null BSTR.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809357)]
	    bool Exists(
		    [MarshalAs(UnmanagedType.BStr), In] string Key
	    );

	    /// <summary>
	    /// Like Exists, takes one BSTR key; how an unknown key is handled is decided by the COM
	    /// object, not by this declaration.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809358)]
	    void Load(
		    [MarshalAs(UnmanagedType.BStr), In] string Key
	    );

	    /// <summary>
	    /// Save returns nothing, unlike SaveAndReturnKey on _Subscription and _Supplier, so this
	    /// interface offers no value back after saving.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809359)]
	    void Save();
    }

    /// <summary>
    /// _SubProjects
    /// </summary>
    [DefaultMember("Item")]
    [Guid("B23D0FBB-3CAC-4004-BC36-12902D833ACB")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SubProjects : System.Collections.IEnumerable
    {
	    /// <summary>
	    /// DispId 0 is the standard default-member id, matching DefaultMember("Item"), so
	    /// late-bound callers can write collection(i) instead of collection.Item(i). Index is a
	    /// 16-bit short, so values above 32767 cannot be passed; the index base is set by the COM
	    /// side.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(0)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    SubProject Item(
		    [In] short Index
	    );

	    /// <summary>
	    /// DispId -4 is the standard id for a COM enumerator. The custom marshaler wraps the
	    /// returned IEnumVARIANT in an IEnumerator, which lets foreach run over the collection.
	    /// Each element arrives as object and must be cast to the interface the caller expects.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
	    [DispId(-4)]
	    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	    System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// _SubProjects2
    /// </summary>
    [Guid("E677A2E1-F51F-49D1-99BB-2198A1610477")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SubProjects2 : System.Collections.IEnumerable
    {
	    /// <summary>
	    /// Returns the added element as SubProject2; a null COM pointer comes back as null.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809352)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    SubProject2 Add();

	    /// <summary>
	    /// Count is a method here, not a property, so C# callers write Count(); the result is a
	    /// 32-bit int.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809353)]
	    int Count();

	    /// <summary>
	    /// Unlike _SubProjects.Item, Index is an object marshaled as a VARIANT, so the boxed type
	    /// the caller passes (an int or a string, say) reaches the COM side unchanged. This Item's
	    /// DispId is not 0 and the interface lacks DefaultMember, so late-bound callers must name
	    /// Item.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809354)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    SubProject2 Item(
		    [MarshalAs(UnmanagedType.Struct), In] object Index
	    );

	    /// <summary>
	    /// NewEnum hands back the COM enumerator as a raw IUnknown wrapped in object, with no
	    /// conversion. To iterate in C#, use GetEnumerator or foreach, which go through DispId -4
	    /// and the custom marshaler.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809355)]
	    [return: MarshalAs(UnmanagedType.IUnknown)]
	    object NewEnum();

	    /// <summary>
	    /// Declared after NewEnum, so its vtable slot follows NewEnum's; swapping the two
	    /// declarations would swap the native functions the runtime calls.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
	    [DispId(-4)]
	    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	    System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// _Subscription
    /// </summary>
    [Guid("38D478B3-40E8-4A84-8ADF-DF7B57E71ABB")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _Subscription
    {
	    /// <summary>
	    /// DispIds are scoped to each interface, so this Connect's id never clashes with the ids of
	    /// other interfaces' members.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809362)]
	    void Connect(
		    [MarshalAs(UnmanagedType.Interface), In] Administration Administration
	    );

	    /// <summary>
	    /// Returns nothing; SaveAndReturnKey below has the same shape but returns a string.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809363)]
	    void Save();

	    /// <summary>
	    /// Load is declared after Save although its DispId is far higher; slots follow declaration
	    /// order, not DispId order.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809375)]
	    void Load(
		    [MarshalAs(UnmanagedType.BStr), In] string SubscriptionKey
	    );

	    /// <summary>
	    /// Delete takes no key, so what it acts on is fixed by the COM object's state when it is
	    /// called.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809376)]
	    void Delete();

	    /// <summary>
	    /// The returned BSTR is converted to a managed string and the runtime frees the native
	    /// copy, so the caller has nothing to release.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809377)]
	    [return: MarshalAs(UnmanagedType.BStr)]
	    string SaveAndReturnKey();

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809387)]
	    void Clear();

	    /// <summary>
	    /// Unlike the other Exists methods, this one returns a VARIANT unboxed to object rather
	    /// than bool. The caller must check or convert it, for example with Convert.ToBoolean,
	    /// before using it in a condition.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809388)]
	    [return: MarshalAs(UnmanagedType.Struct)]
	    object Exists(
		    [MarshalAs(UnmanagedType.BStr), In] string SubscriptionKey
	    );
    }

    /// <summary>
    /// _Supplier
    /// </summary>
    [Guid("3E84BC3D-DADF-4147-88B7-471E760971A9")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _Supplier
    {
	    /// <summary>
	    /// Takes the Administration object as a COM interface pointer, as Connect does on the other
	    /// interfaces.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809391)]
	    void Connect(
		    [MarshalAs(UnmanagedType.Interface), In] Administration Administration
	    );

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809392)]
	    void Clear();

	    /// <summary>
	    /// Load takes a SupplierID while Exists below takes a SupplierKey; both are plain BSTR
	    /// strings, and nothing in these declarations ties one to the other.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809393)]
	    void Load(
		    [MarshalAs(UnmanagedType.BStr), In] string SupplierID
	    );

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809394)]
	    void Save();

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809395)]
	    void Delete();

	    /// <summary>
	    /// Takes and returns nothing; whatever state it restores is held inside the COM object.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809396)]
	    void Undo();

	    /// <summary>
	    /// The bool comes from a VARIANT_BOOL, where zero reads as false and any nonzero value as
	    /// true.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809421)]
	    bool Exists(
		    [MarshalAs(UnmanagedType.BStr), In] string SupplierKey
	    );

	    /// <summary>
	    /// Returns a string, like _Subscription.SaveAndReturnKey; _SupplierInvoice.SaveAndReturnKey
	    /// returns a VARIANT instead.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809442)]
	    [return: MarshalAs(UnmanagedType.BStr)]
	    string SaveAndReturnKey();
    }

    /// <summary>
    /// _SupplierInfoInvoices
    /// </summary>
    [DefaultMember("Item")]
    [Guid("47E736B7-3EEA-11D5-8400-00A0C9CA15AD")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SupplierInfoInvoices : System.Collections.IEnumerable
    {
	    /// <summary>
	    /// Default member with a VARIANT index, so late-bound collection(i) and Item(i) reach the
	    /// same member. In C# it is not an indexer and must be called by name.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(0)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    SupplierInfoInvoice Item(
		    [MarshalAs(UnmanagedType.Struct), In] object Index
	    );

	    /// <summary>
	    /// Shares DispId 1610809352 with _SubProjects2.Add; they never collide, because each
	    /// interface has its own DispId space.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809352)]
	    int Count();

	    /// <summary>
	    /// Enumerates through DispId -4 like the other collections; elements come out as object and
	    /// need a cast before use.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
	    [DispId(-4)]
	    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	    System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// _SupplierInvoice
    /// </summary>
    [Guid("73B411DD-ECA6-4720-9B08-972B6BBA8DA8")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SupplierInvoice
    {
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809388)]
	    void Connect(
		    [MarshalAs(UnmanagedType.Interface), In] Administration Administration
	    );

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809389)]
	    void Clear();

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809390)]
	    void Save();

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809434)]
	    void PrepareForSubAdminUse();

	    /// <summary>
	    /// Returns a VARIANT unboxed to object rather than a string, so the value may arrive boxed
	    /// as whatever type the COM side stored. Use a type check or Convert before treating it as
	    /// a string or a number.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809477)]
	    [return: MarshalAs(UnmanagedType.Struct)]
	    object SaveAndReturnKey();

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809531)]
	    void GenerateVatTransactionLines();
    }

    /// <summary>
    /// _SupplierInvoiceLines
    /// </summary>
    [DefaultMember("Item")]
    [Guid("E37446B6-935A-4FD8-B451-9EAD7D05EBFC")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SupplierInvoiceLines : System.Collections.IEnumerable
    {
	    /// <summary>
	    /// Default member with a VARIANT index; GetProjectEntry below takes a plain int index
	    /// instead.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(0)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    SupplierInvoiceLine Item(
		    [MarshalAs(UnmanagedType.Struct), In] object Index
	    );

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809352)]
	    int Count();

	    /// <summary>
	    /// GetEnumerator sits between Count and Clear here, so it holds the third slot after
	    /// IDispatch's. Moving it would make Clear and Add call the wrong native functions.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
	    [DispId(-4)]
	    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	    System.Collections.IEnumerator GetEnumerator();

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809353)]
	    void Clear();

	    /// <summary>
	    /// Returns the new line as SupplierInvoiceLine; a null COM pointer comes back as null.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809354)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    SupplierInvoiceLine Add();

	    /// <summary>
	    /// Index is a 32-bit int rather than a VARIANT, so it cannot carry a string. The result is
	    /// wrapped as SupplierInvoiceProjectEntry.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809371)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    SupplierInvoiceProjectEntry GetProjectEntry(
		    [In] int Index
	    );
    }

    /// <summary>
    /// _SupplierInvoiceLinesInfo
    /// </summary>
    [Guid("90880DE4-16EE-43FA-AA52-D97E4FF457B9")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SupplierInvoiceLinesInfo : System.Collections.IEnumerable
    {
	    /// <summary>
	    /// Here GetEnumerator is declared first, so it takes the first slot after IDispatch, ahead
	    /// of Item and Count.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
	    [DispId(-4)]
	    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	    System.Collections.IEnumerator GetEnumerator();

	    /// <summary>
	    /// This interface has no DefaultMember attribute and Item's DispId is not 0, so late-bound
	    /// code must call Item explicitly. Index is an int, not a VARIANT.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809347)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    SupplierInvoiceLineInfo Item(
		    [In] int Index
	    );

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809348)]
	    int Count();
    }

    /// <summary>
    /// _SupplierInvoiceTools
    /// </summary>
    [Guid("829977D1-F5BC-41F1-AFAE-C38FAE2714C4")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SupplierInvoiceTools
    {
	    /// <summary>
	    /// Both IDs are copied into BSTRs for the call. The method returns nothing, so a failure on
	    /// the COM side arrives only as an exception from a failing HRESULT.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809346)]
	    void ApproveInvoicePayment(
		    [MarshalAs(UnmanagedType.BStr), In] string InvoiceID,
		    [MarshalAs(UnmanagedType.BStr), In] string PersonID
	    );

	    /// <summary>
	    /// Takes one string and returns a VARIANT_BOOL converted to bool.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809347)]
	    bool InvoiceExists(
		    [MarshalAs(UnmanagedType.BStr), In] string Value
	    );

	    /// <summary>
	    /// Returns the result as an InvoiceSpecificationEntry, or null if the COM side returns a
	    /// null pointer.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809351)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    InvoiceSpecificationEntry SpecifyInvoice(
		    [MarshalAs(UnmanagedType.BStr), In] string InvoiceID
	    );
    }

    /// <summary>
    /// _SupplierSet
    /// </summary>
    [Guid("47E73706-3EEA-11D5-8400-00A0C9CA15AD")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SupplierSet
    {
	    /// <summary>
	    /// The parameter is named Admin here, not Administration; names have no effect on vtable
	    /// calls, where only type and position count.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809347)]
	    void Connect(
		    [MarshalAs(UnmanagedType.Interface), In] Administration Admin
	    );

	    /// <summary>
	    /// Item here is not the default member and has a nonzero DispId, so late-bound callers must
	    /// name it. The VARIANT index is interpreted by the COM side.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809348)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    Supplier Item(
		    [MarshalAs(UnmanagedType.Struct), In] object Index
	    );

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809349)]
	    int Count();

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809350)]
	    void Clear();

	    /// <summary>
	    /// Returns a 32-bit int whose meaning is defined by the COM object, not by this
	    /// declaration.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809351)]
	    int SelectQBE();

	    /// <summary>
	    /// Remove takes no argument, so which element it affects is fixed by the set's own state at
	    /// the time of the call.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809352)]
	    void Remove();

	    /// <summary>
	    /// MoveFirst, MoveNext, MovePrev and MoveLast each return a Supplier that arrives as null
	    /// when the COM side returns a null pointer, so check before use.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809353)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    Supplier MoveFirst();

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809354)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    Supplier MoveNext();

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809355)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    Supplier MovePrev();

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809356)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    Supplier MoveLast();
    }

    /// <summary>
    /// _TextList
    /// </summary>
    [DefaultMember("Item")]
    [Guid("C11998D5-4A4C-49A8-8971-0B9B5E564B7C")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _TextList : System.Collections.IEnumerable
    {
	    /// <summary>
	    /// Unlike the other collections, the default member returns a string, converted from a BSTR
	    /// that the runtime frees. The VARIANT Key argument can carry an int or a string.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(0)]
	    [return: MarshalAs(UnmanagedType.BStr)]
	    string Item(
		    [MarshalAs(UnmanagedType.Struct), In] object Key
	    );

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809349)]
	    int Count();

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
	    [DispId(-4)]
	    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	    System.Collections.IEnumerator GetEnumerator();

	    /// <summary>
	    /// Key takes a VARIANT argument, while Exists and ValueExists take plain strings, so only
	    /// Key and Item accept non-string values.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809350)]
	    [return: MarshalAs(UnmanagedType.BStr)]
	    string Key(
		    [MarshalAs(UnmanagedType.Struct), In] object Text
	    );

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809351)]
	    bool Exists(
		    [MarshalAs(UnmanagedType.BStr), In] string Key
	    );

	    /// <summary>
	    /// Declared after Exists, so its vtable slot follows Exists's, whatever the gap between
	    /// their DispIds.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809360)]
	    bool ValueExists(
		    [MarshalAs(UnmanagedType.BStr), In] string Value
	    );
    }

    /// <summary>
    /// _Timesheet
    /// </summary>
    [Guid("FBA4E627-BA91-4CC5-BA07-11EDF6D2890B")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _Timesheet
    {
	    /// <summary>
	    /// Approve, Save and SubmitForApproval take no arguments and return nothing. Any required
	    /// order among them is enforced, if at all, by the COM object and shows up only as an
	    /// exception.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809360)]
	    void Approve();

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809361)]
	    void Save();

	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809362)]
	    void SubmitForApproval();
    }

    /// <summary>
    /// _TimesheetLine
    /// </summary>
    [Guid("42A014CC-623E-4545-B3B7-118B129AD08E")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _TimesheetLine
    {
	    /// <summary>
	    /// Returns the result through the TimesheetLineHours interface; a null COM pointer comes
	    /// back as null.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809363)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    TimesheetLineHours CastToTimesheetLineHours();

	    /// <summary>
	    /// Same shape as CastToTimesheetLineHours, but typed as TimesheetLineProducts.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809364)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    TimesheetLineProducts CastToTimesheetLineProducts();

	    /// <summary>
	    /// DispId 1610809365 here, while the Delete methods on _TimesheetLineHours and
	    /// _TimesheetLineProducts share 1610809382.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809365)]
	    void Delete();
    }

    /// <summary>
    /// _TimesheetLineHours
    /// </summary>
    [Guid("8092F74A-FFA8-43F9-A419-BC0F77A2EE5F")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _TimesheetLineHours
    {
	    /// <summary>
	    /// Shares its DispId with _TimesheetLineProducts.Delete. Each interface has its own DispId
	    /// space, so late-bound calls resolve on the interface actually in hand.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809382)]
	    void Delete();
    }

    /// <summary>
    /// _TimesheetLineProducts
    /// </summary>
    [Guid("E9C824CB-C29C-412F-B804-8D7CA711FC0C")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _TimesheetLineProducts
    {
	    /// <summary>
	    /// Same single-method shape as _TimesheetLineHours; the two interfaces differ only by Guid,
	    /// so QueryInterface chooses between them by IID.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610809382)]
	    void Delete();
    }
}
