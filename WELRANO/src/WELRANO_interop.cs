/*
 * Managed declarations of COM dual interfaces, letting .NET code call objects and collections held
 * by a COM component: single objects with Connect, Clear, Save, Delete or Undo, and collections
 * with Item, Count, Add and a hidden enumerator that makes foreach work. Each interface is
 * ComImport, so nothing here implements it. Early-bound calls go through a runtime-callable
 * wrapper to the COM object's vtable, and late-bound callers reach the same members through
 * IDispatch by each member's DispId. Strings cross as BSTRs, collection indexes mostly as
 * VARIANTs, and object arguments and results as COM interface pointers.
 */
namespace WELRANO {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Reflection;
  using System.Security;
  using System.Collections;

  /// <summary>
  /// No member in this interface or the others is marked PreserveSig, so the runtime checks each
  /// returned HRESULT and throws a failing one as an exception. Declaration order fixes the vtable
  /// slots used by early-bound calls, so inserting, removing or reordering a member misroutes calls
  /// even when every DispId stays the same. DispIds only need to be unique within one interface, so
  /// values repeated in other interfaces do not clash.
  /// </summary>
  [ComImport, Guid("CD91C9BD-BF16-46EC-AD13-18D3B3DC3C63")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _PurchaseOrder
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809369)]
    void Save();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809371)]
    void Clear();

    /// <summary>
    /// The argument is marshaled as a COM interface pointer, so it must be a runtime-callable
    /// wrapper or a COM-visible object exposing that interface; null is sent as a null pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809372)]
    void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);

    /// <summary>
    /// The key crosses as a BSTR. The bool result uses the COM-interop default for interface
    /// methods, VARIANT_BOOL, so the COM side's true and false map directly onto the managed value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809375)]
    bool Exists([In, MarshalAs(UnmanagedType.BStr)] string PurchaseOrderKey);
  }

  /// <summary>
  /// Filter object with the same Connect and Clear shape as _PurchaseOrder, but at other DispIds
  /// and in a different slot order, so members cannot be copied between the two declarations
  /// unchanged.
  /// </summary>
  [ComImport, Guid("45B2F842-7E58-414B-827A-ACD404445B4F")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _PurchaseOrderFilter
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
    void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
    void Clear();

    /// <summary>
    /// The list comes back as an interface pointer wrapped in a runtime-callable wrapper; callers
    /// then read it through Count, Item or foreach.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
    [return: MarshalAs(UnmanagedType.Interface)]
    PurchaseOrderInfoList ExecuteFilter();
  }

  /// <summary>
  /// Here Item carries neither DefaultMember nor DispId 0, unlike _PurchaseOrderLines, so
  /// late-bound callers must name Item explicitly rather than index the object directly.
  /// </summary>
  [ComImport, Guid("74C6B1C3-53A1-4405-986A-B2BE65B93160")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _PurchaseOrderInfoList: System.Collections.IEnumerable
  {
    /// <summary>
    /// Index is marshaled as a VARIANT, so an int, a string or any other VARIANT-compatible value
    /// can be passed; how the value is matched to an entry is decided by the COM object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
    [return: MarshalAs(UnmanagedType.Interface)]
    PurchaseOrderInfo Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

    /// <summary>
    /// Count is exposed as a method, not a property, so it is called as Count() on every list in
    /// this namespace.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
    int Count();

    /// <summary>
    /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the returned
    /// IEnumVARIANT in a managed IEnumerator, and each element arrives as object and must be cast.
    /// It is redeclared with new because the vtable of a ComImport interface holds only the members
    /// it declares itself, so the inherited IEnumerable.GetEnumerator would otherwise have no slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
  }

  [ComImport, Guid("5D0984AE-7FF5-4157-ADD3-CB69EBA560A5")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _PurchaseOrderLine
  {
    /// <summary>
    /// The PurchaseInfo argument travels as an interface pointer, and the call's effect on the line
    /// is carried out entirely by the COM object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)]
    void ApplyPurchaseInfo([In, MarshalAs(UnmanagedType.Interface)] PurchaseInfo PurchaseInfo);
  }

  /// <summary>
  /// DefaultMember("Item") combined with DispId 0 on Item makes Item the default member, so
  /// late-bound callers can index the collection directly and reach Item.
  /// </summary>
  [ComImport, Guid("45B3F66B-5EEB-4901-8873-56457BDD58FC")]
  [DefaultMember("Item")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _PurchaseOrderLines: System.Collections.IEnumerable
  {
    /// <summary>
    /// Index crosses as a VARIANT, as in the info lists.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    PurchaseOrderLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
    int Count();

    [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
    void Clear();

    /// <summary>
    /// Takes no arguments and returns the line object the COM collection hands back, which the
    /// caller then fills in through its own interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
    [return: MarshalAs(UnmanagedType.Interface)]
    PurchaseOrderLine Add();
  }

  /// <summary>
  /// GetEnumerator is declared first here, so it takes the first slot after IDispatch, while the
  /// other lists place it after Item and Count. Keep this order as declared and do not align it
  /// with the others.
  /// </summary>
  [ComImport, Guid("2808091E-99DA-4CF4-A18E-C4D8B085AEFC")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _PurchaseOrderLinesInfo: System.Collections.IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
    [return: MarshalAs(UnmanagedType.Interface)]
    PurchaseOrderLineInfo Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
    int Count();
  }

  /// <summary>
  /// State moves as a single BSTR in both directions.
  /// </summary>
  [ComImport, Guid("426BC7D8-667A-11D5-8400-00A0C9CA15AD")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _RStock
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetState();

    /// <summary>
    /// The string is passed [In, Out] by ref, so the COM side may replace it and the caller's
    /// variable holds the new value afterwards. The VARIANT result is unboxed to object, and
    /// VT_EMPTY comes back as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object SetState([In, Out, MarshalAs(UnmanagedType.BStr)] ref string State);
  }

  /// <summary>
  /// Same state-string pattern as _RStock, but SetState returns nothing here, and both methods sit
  /// at other DispIds.
  /// </summary>
  [ComImport, Guid("426BC7DA-667A-11D5-8400-00A0C9CA15AD")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _RStocks
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetState();

    /// <summary>
    /// As in _RStock, the caller's string variable may be replaced by the COM side during the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
    void SetState([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Buffer);
  }

  /// <summary>
  /// Save and Delete act on one price object; the interface declares no Connect or Clear.
  /// </summary>
  [ComImport, Guid("1251E6CC-9C8E-4C82-8306-C39AD67B67B2")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _SpecPrice
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)]
    void Save();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809366)]
    void Delete();
  }

  [ComImport, Guid("8CC89D9B-BDB7-4D80-8BF1-9C2A383D8D8F")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _SpecPriceLine
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)]
    void Delete();
  }

  /// <summary>
  /// Item takes a plain int rather than a VARIANT, so only numeric positions can be passed; it is
  /// still the default member through DispId 0. DeleteAll comes first in the vtable order.
  /// </summary>
  [ComImport, Guid("B6CD3D66-37ED-4DA7-9268-454E4240CFAA")]
  [DefaultMember("Item")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _SpecPriceLines: System.Collections.IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
    void DeleteAll();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SpecPriceLine Item([In] int Index);

    [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();

    /// <summary>
    /// MinQuantity is passed by value as a double, and the COM object returns the line it creates
    /// for it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SpecPriceLine Add([In] double MinQuantity);
  }

  /// <summary>
  /// The collection declares no Count. Callers enumerate it with foreach or index it with an int
  /// through Item.
  /// </summary>
  [ComImport, Guid("777B2C44-41CE-4C82-9316-797A92ECFCFA")]
  [DefaultMember("Item")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _SpecPrices: System.Collections.IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SpecPrice Item([In] int Index);

    [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SpecPrice NewSpecPrice();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
    void Clear();

    /// <summary>
    /// The key is passed as an int by value; the loaded price comes back as an interface pointer
    /// wrapped for managed use.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SpecPrice LoadSpecPrice([In] int SpecPriceKey);

    /// <summary>
    /// The int result is returned as the COM method produces it; any failing HRESULT is thrown
    /// instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
    int QueryByFilter();
  }

  /// <summary>
  /// The filter exposes only Clear through this interface.
  /// </summary>
  [ComImport, Guid("1EAA8964-C372-4301-92B2-83309C2858A3")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _SpecPricesFilter
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)]
    void Clear();
  }

  /// <summary>
  /// Item takes a VARIANT index and is the default member through DispId 0. On GetEnumerator the
  /// attributes are listed in a different order from the other collections, which has no effect on
  /// marshaling.
  /// </summary>
  [ComImport, Guid("47E73695-3EEA-11D5-8400-00A0C9CA15AD")]
  [DefaultMember("Item")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _SpecialPrices: System.Collections.IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SpecialPrice Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)]
    int Count();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
  }

  /// <summary>
  /// Delete and Undo take no arguments and act on the object the wrapper points to.
  /// </summary>
  [ComImport, Guid("426BC7D5-667A-11D5-8400-00A0C9CA15AD")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _Stock
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809370)]
    void Delete();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809371)]
    void Undo();
  }

  /// <summary>
  /// Same Connect, Clear and Save trio as _PurchaseOrder, but in a different slot order: Connect is
  /// first here, while _PurchaseOrder puts Save first.
  /// </summary>
  [ComImport, Guid("13A8530A-2AB1-4AF9-9652-AB3A1F54FE13")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _StockTransaction
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809379)]
    void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809380)]
    void Clear();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809381)]
    void Save();
  }

  /// <summary>
  /// Its DispId for Delete equals the one _StockTransaction gives Save; this does not clash because
  /// dispatch IDs are resolved per interface.
  /// </summary>
  [ComImport, Guid("4F8D7A40-F5A0-4A25-8AF5-E4AC6E8D3DA2")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _StockTransactionLine
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809381)]
    void Delete();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809382)]
    void Undo();
  }

  /// <summary>
  /// A collection with the same layout as _Stocks: Item, Count, the enumerator, then Undo and Add.
  /// </summary>
  [ComImport, Guid("426BC817-667A-11D5-8400-00A0C9CA15AD")]
  [DefaultMember("Item")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _StockTransactionLines: System.Collections.IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    StockTransactionLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
    int Count();

    [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();

    /// <summary>
    /// Undo is called on the whole collection, separately from Undo on single lines.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)]
    void Undo();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
    [return: MarshalAs(UnmanagedType.Interface)]
    StockTransactionLine Add();
  }

  /// <summary>
  /// Mirrors _StockTransactionLines slot for slot and DispId for DispId, but returns Stock objects.
  /// </summary>
  [ComImport, Guid("426BC7DC-667A-11D5-8400-00A0C9CA15AD")]
  [DefaultMember("Item")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _Stocks: System.Collections.IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Stock Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
    int Count();

    [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)]
    void Undo();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Stock Add();
  }

  [ComImport, Guid("E6129E5B-28FE-4CEC-9C10-835C1A202BF0")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _SubAdminEntries
  {
    /// <summary>
    /// The string crosses as a BSTR, and the SpecifyBy enum is passed by value as its integral
    /// value, so its members must match the values the COM side expects.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SubAdminEntry Add([In, MarshalAs(UnmanagedType.BStr)] string SubAdmin, [In] SpecifyBy SpecifyByOpt);
  }

  /// <summary>
  /// The interface exposes only Delete, called with no arguments on the wrapped object.
  /// </summary>
  [ComImport, Guid("F750B4DA-D6BF-48A6-8702-CBF09F1922E3")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _SubProject2
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
    void Delete();
  }
}
