/*
 * Declares .NET bindings for a COM purchasing component: a creatable order object and a creatable
 * filter object, collections of purchase information, purchase orders and order lines, an
 * order-line interface, and an enum of order states. Every method is extern with no managed body,
 * so the runtime forwards each call to the COM object behind the type's GUID and converts
 * arguments as the MarshalAs attributes say. The objects link by type: ExecuteFilter returns a
 * PurchaseOrderInfoList, Add on PurchaseOrderLines returns a PurchaseOrderLine, and a PurchaseInfo
 * read from a PurchaseInfoSet is what ApplyPurchaseInfo takes. A failing HRESULT from the server
 * reaches managed callers as an exception.
 */
namespace WELRANO
{
    /// <summary>
    /// Collection of PurchaseInfo objects. DefaultMember names Item, which carries dispatch ID 0,
    /// the COM default-value ID, so late-bound callers can index the set directly; C# gets no
    /// indexer from this and must call Item by name. IEnumerable lets foreach walk the set through
    /// GetEnumerator. ClassInterfaceType.None exposes no extra class interface, so members are
    /// reached through the interfaces the class implements.
    /// </summary>
    [System.Runtime.InteropServices.Guid("3509C829-EAFD-455A-8C36-1118756E8A30")]
    [System.Runtime.InteropServices.ComImport]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PurchaseInfoSetClass : _PurchaseInfoSet, PurchaseInfoSet, System.Collections.IEnumerable
    {
        /// <summary>
        /// Both keys are optional BSTR inputs, so a caller may pass either, both or neither. C#
        /// compiles optional defaults into each call site, so changing a default here only affects
        /// callers once they are recompiled. The int result is whatever the server returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809348)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Load([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string SupplierKey = "", [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string ProductKey = "");
        
        /// <summary>
        /// The index is marshaled as a VARIANT (UnmanagedType.Struct), so the declared object type
        /// accepts any value and the server alone decides what is valid; a rejected index comes
        /// back as an exception built from the HRESULT. The result arrives as an interface pointer
        /// wrapped for managed use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x00000000)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern WELRANO.PurchaseInfo Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object Index);

        /// <summary>
        /// Dispatch ID -4 is the standard COM ID for a new enumerator. The custom marshaler wraps
        /// the IEnumVARIANT that the server returns in a .NET IEnumerator, so foreach works, but
        /// items arrive typed as object and must be cast, for example to PurchaseInfo. FHidden
        /// keeps the member out of type-library browsers without changing how it is called.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Order object marked creatable in the type library (FCanCreate), like
    /// PurchaseOrderFilterClass; the collection and line classes in this file lack that flag.
    /// Constructing it with new asks COM for the class with this GUID, so construction throws if
    /// that class is not registered on the machine.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("75ACB14A-1A1A-4C6D-A426-66EC9AB6C16B")]
    [System.Runtime.InteropServices.ComImport]
    public class PurchaseOrderClass : _PurchaseOrder, PurchaseOrder
    {
        /// <summary>
        /// Save takes no arguments and returns nothing, so the only sign of failure is an exception
        /// raised from the server's HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809369)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Save();

        [System.Runtime.InteropServices.DispId(1610809371)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        /// <summary>
        /// The Administration object crosses as an interface pointer, In only.
        /// PurchaseOrderFilterClass.Connect takes the same Administration type, so one instance can
        /// be handed to both.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809372)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Connect([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In] WELRANO.Administration Administration);

        /// <summary>
        /// The key goes across as a BSTR. The bool result uses the default COM mapping for
        /// interface methods, VARIANT_BOOL, where -1 means true and 0 means false.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809375)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Exists([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string PurchaseOrderKey);
    }

    /// <summary>
    /// Creatable query object. Its ExecuteFilter is the route in this file by which
    /// PurchaseOrderInfoList instances are obtained.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("9D870100-9F28-4025-92F8-C75537E0D3F8")]
    [System.Runtime.InteropServices.ComImport]
    public class PurchaseOrderFilterClass : _PurchaseOrderFilter, PurchaseOrderFilter
    {
        /// <summary>
        /// Dispatch IDs are scoped to each interface, so this Connect and
        /// PurchaseOrderClass.Connect can carry different IDs without conflict. When editing, an ID
        /// must match the server's type library, not the other classes here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809351)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Connect([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In] WELRANO.Administration Administration);

        [System.Runtime.InteropServices.DispId(1610809352)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Returns the list as an interface pointer; it can be walked with foreach or with Count()
        /// and Item.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809353)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern WELRANO.PurchaseOrderInfoList ExecuteFilter();
    }

    /// <summary>
    /// List of PurchaseOrderInfo entries. Unlike PurchaseInfoSetClass and PurchaseOrderLinesClass,
    /// it has no DefaultMember attribute, and its Item uses an ordinary dispatch ID rather than 0.
    /// Late-bound callers must therefore name Item explicitly.
    /// </summary>
    [System.Runtime.InteropServices.Guid("9F7AA7BF-E4D7-422C-BD96-0A4719C9CBBA")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PurchaseOrderInfoListClass : _PurchaseOrderInfoList, PurchaseOrderInfoList, System.Collections.IEnumerable
    {
        [System.Runtime.InteropServices.DispId(1610809345)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern WELRANO.PurchaseOrderInfo Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object Index);

        /// <summary>
        /// Count is declared as a method rather than a property, so C# callers write Count().
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Count();

        /// <summary>
        /// Uses the same enumerator bridge as PurchaseInfoSetClass. Elements come out as object and
        /// must be cast to use them as PurchaseOrderInfo.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Class for an order line. It declares only ApplyPurchaseInfo; every other member comes from
    /// the interfaces it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("9D5E4E61-FA81-4775-8135-DBC8225D702A")]
    [System.Runtime.InteropServices.ComImport]
    public class PurchaseOrderLineClass : _PurchaseOrderLine, PurchaseOrderLine
    {
        /// <summary>
        /// Takes a PurchaseInfo, the element type that PurchaseInfoSetClass.Item returns, so an
        /// entry read from a set can be passed straight in. PurchaseOrderLine___v0 declares the
        /// same method with the same dispatch ID, so late-bound calls through either one reach a
        /// single server member.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809361)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ApplyPurchaseInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In] WELRANO.PurchaseInfo PurchaseInfo);
    }
    /// <summary>
    /// Hidden COM interface for an order line. A ComImport interface with no InterfaceType
    /// attribute defaults to dual, so calls go through vtable slots in declaration order as well as
    /// through the DispIds. Reordering, adding or removing members here shifts those slots, and
    /// early-bound calls would then reach the wrong server method.
    /// </summary>
    [System.Runtime.InteropServices.Guid("F4837D79-4F66-421D-86E0-CF9006C6B98C")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComImport]
    public interface PurchaseOrderLine___v0
    {
        /// <summary>
        /// Get-only, like BrokenRules, so neither property can be assigned from managed code. The
        /// flag comes back through the default VARIANT_BOOL mapping.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027085)]
        bool IsValid
        {
            [System.Runtime.InteropServices.DispId(1745027085)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The BSTR result is turned into a managed string and the marshaler releases the native
        /// BSTR, so callers are left holding no native memory.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027084)]
        string BrokenRules
        {
            [System.Runtime.InteropServices.DispId(1745027084)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The key properties use BSTR in both directions. A null managed string goes across as a
        /// null BSTR, and the setter passes its value In only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027083)]
        string ProductKey
        {
            [System.Runtime.InteropServices.DispId(1745027083)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027083)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispId(1745027082)]
        string WarehouseKey
        {
            [System.Runtime.InteropServices.DispId(1745027082)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027082)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispId(1745027081)]
        string Description
        {
            [System.Runtime.InteropServices.DispId(1745027081)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027081)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Marshaled as COM CURRENCY, a 64-bit integer scaled by 10,000, so only four decimal
        /// places survive. For example, setting 2.12346 sends 2.1235. Values beyond about ±922
        /// trillion cannot be converted and throw OverflowException. DiscountPerc and Price use the
        /// same format.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027080)]
        decimal QuantityOrdered
        {
            [System.Runtime.InteropServices.DispId(1745027080)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.InteropServices.DispId(1745027080)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }

        [System.Runtime.InteropServices.DispId(1745027079)]
        decimal DiscountPerc
        {
            [System.Runtime.InteropServices.DispId(1745027079)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.InteropServices.DispId(1745027079)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }

        [System.Runtime.InteropServices.DispId(1745027078)]
        decimal Price
        {
            [System.Runtime.InteropServices.DispId(1745027078)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.InteropServices.DispId(1745027078)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// No MarshalAs is given, so DateTime uses the default COM mapping to an OLE Automation
        /// DATE, which is a double counting days. Any part of the time below a millisecond is lost
        /// in the conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027076)]
        System.DateTime DeliveryDate
        {
            [System.Runtime.InteropServices.DispId(1745027076)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1745027076)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1745027075)]
        string OrderCode
        {
            [System.Runtime.InteropServices.DispId(1745027075)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027075)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1610809361)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ApplyPurchaseInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In] WELRANO.PurchaseInfo PurchaseInfo);

        /// <summary>
        /// Declared after ApplyPurchaseInfo, so its accessors take the last vtable slots of this
        /// interface. Its DispId breaks the descending run of the properties above. Both its
        /// position and its ID must keep matching the server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027090)]
        string SubProjectKey
        {
            [System.Runtime.InteropServices.DispId(1745027090)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027090)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// Line collection that is the only one here with Add and Clear. Item has dispatch ID 0 and is
    /// the DefaultMember, so late-bound code may index the collection directly, and IEnumerable
    /// supports foreach.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.Guid("1F44AA29-400B-43E9-967E-8547641D82C0")]
    [System.Runtime.InteropServices.ComImport]
    public class PurchaseOrderLinesClass : _PurchaseOrderLines, PurchaseOrderLines, System.Collections.IEnumerable
    {
        [System.Runtime.InteropServices.DispId(0x00000000)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern WELRANO.PurchaseOrderLine Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object Index);

        [System.Runtime.InteropServices.DispId(1610809348)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Count();

        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [System.Runtime.InteropServices.DispId(1610809349)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Add takes no arguments and returns the line as an interface pointer. Any values for that
        /// line are set on the returned object afterwards, for example through its properties or
        /// ApplyPurchaseInfo.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809350)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern WELRANO.PurchaseOrderLine Add();
    }

    /// <summary>
    /// Line collection with Item, Count and enumeration but no Add, no Clear and no DefaultMember.
    /// Late-bound code must call Item by name here.
    /// </summary>
    [System.Runtime.InteropServices.Guid("D37B74E6-0388-46E8-B588-49B35E3C9E98")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PurchaseOrderLinesInfoClass : _PurchaseOrderLinesInfo, PurchaseOrderLinesInfo, System.Collections.IEnumerable
    {
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The result is declared as PurchaseOrderLineInfo, not as the PurchaseOrderLine that
        /// PurchaseOrderLinesClass.Item returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern WELRANO.PurchaseOrderLineInfo Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object Index);

        [System.Runtime.InteropServices.DispId(1610809347)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Count();
    }

    /// <summary>
    /// Order states start at 1 and no member has the value 0. A field of this type that is never
    /// assigned holds 0, which matches no name, and casting an int outside 1 to 3 also gives an
    /// unnamed value. Switches over this enum therefore need a default branch.
    /// </summary>
    [System.Runtime.InteropServices.Guid("B81E51F2-F09A-4C75-BB83-3F5D7A0169B5")]
    public enum PurchaseOrderStates
    {
        
        poInitial = 1,
        
        poProcessing = 2,
        
        poClosed = 3,
    }
}
