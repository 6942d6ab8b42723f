/*
 * Declares .NET bindings for a COM component: coclass wrappers, a hidden dual interface for a
 * filter and for a special price, an enum and several property records. No logic runs in managed
 * code. Each extern member marked InternalCall is forwarded by the interop layer to the COM
 * object, with strings marshaled as BSTR, Currency-marked decimals as Currency and DateTime as OLE
 * DATE. Correct behaviour therefore depends on member order, DispIds, Guids and field layouts
 * matching the component's type library exactly. The collection classes expose a default Item and
 * a COM enumerator so callers can index them and iterate them with foreach.
 */
namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    
    
    /// <summary>
    /// Collection wrapper over the COM object with this Guid. DefaultMember together with DispId 0
    /// on Item makes Item the default member, so late-bound callers can index the object directly.
    /// </summary>
    [ComImport()]
    [DefaultMember("Item")]
    [Guid("503B6E0E-DD78-49BE-9D63-0DAB1AC44DC9")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SpecPricesClass : _SpecPrices, SpecPrices, System.Collections.IEnumerable {
        
        /// <summary>
        /// Takes a plain int index. The COM server decides whether the index is zero- or one-based
        /// and what happens when it is out of range.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SpecPrice Item([In()] int Index);
        
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator slot. The custom marshaler wraps the
        /// returned IEnumVARIANT as a .NET IEnumerator, which is what lets foreach walk the
        /// collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SpecPrice NewSpecPrice();
        
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Looks up a single record by an integer key and returns it as a SpecPrice interface. What
        /// happens for an unknown key is decided entirely by the COM side.
        /// </summary>
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SpecPrice LoadSpecPrice([In()] int SpecPriceKey);
        
        /// <summary>
        /// Returns an int computed by the COM object. Which filter values it uses depends on the
        /// component, not on anything declared here.
        /// </summary>
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int QueryByFilter();
    }
    
    /// <summary>
    /// Wrapper for the filter coclass. Its only managed-visible member is Clear; the filter
    /// properties are reached through the interfaces the class implements.
    /// </summary>
    [ComImport()]
    [Guid("90B3E9E4-9106-420F-BFD0-4195CF009C25")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SpecPricesFilterClass : _SpecPricesFilter, SpecPricesFilter {
        
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }
    
    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this interface as dual. Each
    /// member's vtable slot follows its position in this declaration, after the IDispatch methods.
    /// Reordering or inserting members would call the wrong COM function, even though the DispIds
    /// would still be right for late binding.
    /// </summary>
    [ComImport()]
    [Guid("CB085E9B-CE4E-417A-83D2-129F02C5B6EA")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface SpecPricesFilter___v0 {
        
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// A getter and setter pair shares one DispId, as COM property get and put require. The
        /// setter passes the string in only, as a BSTR.
        /// </summary>
        [DispId(1745027081)]
        string ProductKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027080)]
        string DiscountGroupKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027079)]
        string CustomerKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027078)]
        string PriceListKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027077)]
        string CurrencyKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// DateTime crosses the boundary as an OLE DATE, which counts days as a double. Values
        /// before the OLE epoch or outside its range cannot be converted.
        /// </summary>
        [DispId(1745027076)]
        DateTime DateStartFrom {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In()]
            set;
        }
        
        [DispId(1745027075)]
        DateTime DateStartTo {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In()]
            set;
        }
        
        [DispId(1745027074)]
        DateTime DateEndFrom {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In()]
            set;
        }
        
        [DispId(1745027073)]
        DateTime DateEndTo {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In()]
            set;
        }
        
        [DispId(1745027072)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Declared last but carrying the highest DispId. Its vtable slot is still last, because
        /// slots follow declaration order rather than DispId order.
        /// </summary>
        [DispId(1745027086)]
        TriState IsPromotion {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            [param: In()]
            set;
        }
    }
    
    /// <summary>
    /// Fields are laid out sequentially with alignment capped at 4 bytes. RecType sits at offset 0,
    /// two padding bytes follow, StartDate (an 8-byte DATE) sits at 4, EndDate at 12 and
    /// MinQuantity at 20. A default 8-byte alignment would instead place StartDate at 8 and break
    /// the match with the COM record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("2B801CED-4AA2-4583-91A2-279D8722AFA5")]
    public struct SpecialPriceProps {
        
        /// <summary>
        /// Declared as a raw 16-bit short, so no enum or bool conversion is applied. The caller
        /// reads the value exactly as stored.
        /// </summary>
        public short RecType;
        
        public System.DateTime StartDate;
        
        public System.DateTime EndDate;
        
        public double MinQuantity;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;
        
        /// <summary>
        /// Decimal is marshaled as an 8-byte Currency, which keeps four decimal places. A value
        /// such as 1.23456 cannot cross unchanged, and decimals beyond the Currency range cannot be
        /// represented.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Price;
        
        public double Discount;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal StdPriceExcl;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal StdPriceIncl;
        
        /// <summary>
        /// A plain short, unlike the bool NetPrice property on the special price interface. Any
        /// VARIANT_BOOL-style value therefore arrives here as a number, not as true or false.
        /// </summary>
        public short NetPrice;
        
        public short StandardPrice;
    }
    
    /// <summary>
    /// Repeats every field of SpecialPriceProps in the same order with the same marshaling. Its
    /// layout up to StandardPrice is identical, and only the trailing IsPromotion field is extra.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("05A138F8-117D-4F84-B267-DB4A398C1B68")]
    public struct SpecialPriceProps2 {
        
        public short RecType;
        
        public System.DateTime StartDate;
        
        public System.DateTime EndDate;
        
        public double MinQuantity;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Price;
        
        public double Discount;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal StdPriceExcl;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal StdPriceIncl;
        
        public short NetPrice;
        
        public short StandardPrice;
        
        /// <summary>
        /// Appended after StandardPrice, so adding it does not move any earlier field offset.
        /// </summary>
        public short IsPromotion;
    }
    
    /// <summary>
    /// Read-only dual interface; every property has only a getter. As with the filter interface,
    /// vtable order follows the declaration order here.
    /// </summary>
    [ComImport()]
    [Guid("47E7368F-3EEA-11D5-8400-00A0C9CA15AD")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface SpecialPrice___v0 {
        
        [DispId(1745027085)]
        string CurrencyIDx {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns a COM interface pointer, so the caller receives an RCW that shares the COM
        /// object rather than a copied list.
        /// </summary>
        [DispId(1745027084)]
        TextList CurrencyIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027083)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027082)]
        DateTime StartDate {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
        }
        
        [DispId(1745027081)]
        DateTime EndDate {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
        }
        
        [DispId(1745027080)]
        double MinQuantity {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
        }
        
        [DispId(1745027079)]
        string CurrencyID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Both price getters return Currency, so they are limited to four decimal places, as in
        /// the property records.
        /// </summary>
        [DispId(1745027078)]
        decimal PriceCur {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        [DispId(1745027077)]
        decimal PriceVatIncluded {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        [DispId(1745027076)]
        double Discount {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
        }
        
        /// <summary>
        /// A bool on a dual COM interface defaults to VARIANT_BOOL marshaling. Any nonzero value
        /// reads as true.
        /// </summary>
        [DispId(1745027075)]
        bool NetPrice {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
        }
        
        [DispId(1745027074)]
        bool StandardPrice {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get;
        }
        
        [DispId(1745027073)]
        string XML {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027086)]
        bool IsPromotion {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            get;
        }
    }
    
    /// <summary>
    /// Its Item takes an object, not an int. The caller may pass any value that converts to a
    /// VARIANT, for example a number or a string key, and the COM server decides how to interpret
    /// it.
    /// </summary>
    [ComImport()]
    [DefaultMember("Item")]
    [Guid("47E73696-3EEA-11D5-8400-00A0C9CA15AD")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SpecialPricesClass : _SpecialPrices, SpecialPrices, System.Collections.IEnumerable {
        
        /// <summary>
        /// UnmanagedType.Struct on an object parameter means it is passed as a VARIANT.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SpecialPrice Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Declared as a method, so managed callers write Count() with parentheses.
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Marshaled as a 32-bit integer. The numeric values 0, 1 and 2 must match those defined by the
    /// COM type library.
    /// </summary>
    [Guid("84716AD2-FF06-40D6-9A21-73525CED3E57")]
    public enum SpecifyBy {
        
        sbKey = 0,
        
        sbSearchName = 1,
        
        sbDescription = 2,
    }
    
    /// <summary>
    /// The ComSourceInterfaces string names the event source interface. Its list ends in a double
    /// null, as that attribute format requires. This lets the runtime connect .NET handlers
    /// declared through __Stock_Event to the COM object's connection point. FCanCreate marks the
    /// coclass as creatable by its Guid.
    /// </summary>
    [ComImport()]
    [ComSourceInterfaces("WELRANO.__Stock\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("426BC7D6-667A-11D5-8400-00A0C9CA15AD")]
    public class StockClass : _Stock, Stock, __Stock_Event {
        
        [DispId(1610809370)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        [DispId(1610809371)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Undo();
    }
    
    /// <summary>
    /// Has the same event wiring and creatability as StockClass, using its own source interface.
    /// </summary>
    [ComImport()]
    [ComSourceInterfaces("WELRANO.__StockTransaction\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("426BC81D-667A-11D5-8400-00A0C9CA15AD")]
    [ClassInterface(ClassInterfaceType.None)]
    public class StockTransactionClass : _StockTransaction, StockTransaction, __StockTransaction_Event {
        
        /// <summary>
        /// Passes an Administration interface pointer to the COM object. Nothing in this
        /// declaration enforces calling it before Clear or Save.
        /// </summary>
        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        [DispId(1610809380)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        [DispId(1610809381)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save();
    }
    
    /// <summary>
    /// Raises events through __StockTransactionLine_Event. It has no FCanCreate flag, unlike the
    /// stock and transaction classes.
    /// </summary>
    [ComImport()]
    [ComSourceInterfaces("WELRANO.__StockTransactionLine\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("426BC811-667A-11D5-8400-00A0C9CA15AD")]
    public class StockTransactionLineClass : _StockTransactionLine, StockTransactionLine, __StockTransactionLine_Event {
        
        [DispId(1610809381)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        [DispId(1610809382)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Undo();
    }
    
    /// <summary>
    /// The two short flags sit at offsets 0 and 2, so the first BSTR pointer starts at 4. The flags
    /// are raw shorts; their meaning is set by the COM side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("E178F886-9A06-4CFE-A2EE-A52D26726A8C")]
    public struct StockProps {
        
        public short flgNew;
        
        public short flgDeleted;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string WarehouseID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Location;
        
        /// <summary>
        /// The three stock levels are Currency values, so quantities keep four decimal places at
        /// most.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal TechnicalStock;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal MinimumStock;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal MaximumStock;
    }
    
    /// <summary>
    /// The flags take offsets 0 and 2 and LineID takes offset 4, so ProductID's BSTR pointer begins
    /// at 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("E5A9C525-3826-41D5-919C-86293B000223")]
    public struct StockTransactionLineProps {
        
        public short flgNew;
        
        public short flgDeleted;
        
        public int LineID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ProductID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string WarehouseID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Quantity;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Amount;
        
        /// <summary>
        /// Carried as its own Currency value alongside Amount. No relationship between the two is
        /// computed in managed code.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCurX;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CostUnitID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CostCentreID;
    }
    
    /// <summary>
    /// Matches StockTransactionLineProps field for field, so both share the same offsets up to
    /// CostCentreID.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("424D7D1F-0DA6-466E-95BE-5D7F63BCEA66")]
    public struct StockTransactionLineProps2 {
        
        public short flgNew;
        
        public short flgDeleted;
        
        public int LineID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ProductID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string WarehouseID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Quantity;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Amount;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCurX;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CostUnitID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CostCentreID;
        
        /// <summary>
        /// The added trailing field leaves every earlier offset unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Price;
    }
}
