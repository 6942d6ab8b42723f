/*
 * Declares, for .NET code, a COM interface to a product record held by a native component, so that
 * calls reach that component through the runtime's COM interop. The interface holds no state of
 * its own: every member forwards to the COM object behind the runtime callable wrapper, so flags
 * such as IsNew or IsChanged and all field values live on that object. Each member carries a
 * DispId for late-bound IDispatch calls, and its place in the declaration fixes its slot for
 * early-bound vtable calls. MarshalAs attributes pick the COM types: BSTR for strings, CURRENCY
 * for decimals, VARIANT for object and interface pointers for the related collections.
 */
namespace WELRANO;

using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

/// <summary>
/// ComImport means the runtime never builds this type itself; an instance comes from casting a COM
/// object, and the Guid is the interface ID sent to QueryInterface during that cast. No
/// InterfaceType attribute is given, so the interface is treated as dual and members must stay in
/// this exact order: moving, inserting or removing one shifts every later vtable slot. FHidden only
/// marks the interface as hidden in type-library browsers.
/// </summary>
[ComImport]
[Guid("1A586284-CBD7-4C73-883F-462ABAA58CA7")]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface Product___v6
{
    /// <summary>
    /// The Administration argument crosses as an interface pointer and is input only, so the callee
    /// hands nothing back through it; the Administration property below exposes an object under its
    /// own DispId.
    /// </summary>
    [DispId(1610809397)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);

    /// <summary>
    /// Read-only; the getter is the only accessor, so assigning it from .NET does not compile.
    /// </summary>
    [DispId(1745027104)]
    Administration Administration { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027104)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// InternalCall marks the body as supplied by the runtime's COM stub, not by managed code, and
    /// the same holds for every member in this interface.
    /// </summary>
    [DispId(1610809398)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Clear();

    /// <summary>
    /// Both identifiers cross as BSTRs. CustomerID is marked Optional in the COM signature, while
    /// ProductID has no such mark and must always be supplied.
    /// </summary>
    [DispId(1610809399)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Load(
        [MarshalAs(UnmanagedType.BStr), In] string ProductID,
        [MarshalAs(UnmanagedType.BStr), In, Optional] string CustomerID);

    /// <summary>
    /// Save, Delete and Undo take no arguments and return nothing, so any failure reported by the
    /// COM object reaches the caller as an exception raised by the interop layer, not as a return
    /// value.
    /// </summary>
    [DispId(1610809400)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Save();

    [DispId(1610809401)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();

    [DispId(1610809402)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Undo();

    /// <summary>
    /// This collection and the others that follow (ProductDescriptions, ProductSuppliers, Stocks,
    /// CustomFields, Components) are get-only and return interface pointers wrapped for .NET.
    /// </summary>
    [DispId(1745027103)]
    SpecialPrices SpecialPrices { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027103)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Quantity crosses as a double and OrderDate as a COM DATE. VatIncluded is a C# bool, which a
    /// COM interface method marshals as VARIANT_BOOL by default. The method returns nothing, so any
    /// results come back through Price and Discount, which cross as VARIANTs by reference. The
    /// caller should read them after the call, not rely on the values passed in.
    /// </summary>
    [DispId(1610809403)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void CalcSpecialPrice(
        [MarshalAs(UnmanagedType.BStr), In] string CurrencyID,
        [In] double Quantity,
        [In] DateTime OrderDate,
        [In] bool VatIncluded,
        [MarshalAs(UnmanagedType.Struct), In, Out] ref object Price,
        [MarshalAs(UnmanagedType.Struct), In, Out] ref object Discount);

    /// <summary>
    /// IsNew, IsDeleted, IsChanged and IsValid are read-only VARIANT_BOOL flags whose values are
    /// kept on the COM object.
    /// </summary>
    [DispId(1745027102)]
    bool IsNew { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027102)] get; }

    [DispId(1745027101)]
    bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027101)] get; }

    [DispId(1745027100)]
    bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027100)] get; }

    [DispId(1745027099)]
    bool IsValid { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027099)] get; }

    /// <summary>
    /// BrokenRules is a read-only BSTR, separate from the IsValid flag above.
    /// </summary>
    [DispId(1745027098)]
    string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027098)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1745027097)]
    ProductDescriptions ProductDescriptions { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027097)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1745027096)]
    ProductSuppliers ProductSuppliers { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027096)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Each of these lists crosses as a TextList interface pointer and can only be read, not
    /// replaced.
    /// </summary>
    [DispId(1745027095)]
    TextList ProductGroupIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027095)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1745027094)]
    TextList ProductDiscountGroupIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027094)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1745027093)]
    TextList VatCodeIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027093)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1745027092)]
    TextList AccountIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027092)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1745027091)]
    TextList CurrencyIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027091)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// The getter and setter share one DispId, as a COM property does; late-bound callers tell them
    /// apart by the invoke kind, not by the number.
    /// </summary>
    [DispId(1745027090)]
    string ProductID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027090)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027090)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027089)]
    string ProductGroupID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027089)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027089)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027088)]
    string AccountID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027088)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027088)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027087)]
    string ProductDiscountGroupID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027087)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027087)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027086)]
    string ShortName { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027086)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027086)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027085)]
    string Description { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027085)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027085)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    /// <summary>
    /// Returns a VARIANT_BOOL. XDescription and XUnit are by-reference VARIANTs, so the translated
    /// text comes back through them and not through the return value.
    /// </summary>
    [DispId(1610809404)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool TranslatedDescription(
        [MarshalAs(UnmanagedType.BStr), In] string LanguageID,
        [MarshalAs(UnmanagedType.Struct), In, Out] ref object XDescription,
        [MarshalAs(UnmanagedType.Struct), In, Out] ref object XUnit);

    /// <summary>
    /// Enum properties such as ProductType, ProductState and ProjectEntryType cross as their
    /// underlying integer, so a value the enum does not name can still arrive from COM.
    /// </summary>
    [DispId(1745027084)]
    ProductTypes ProductType { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027084)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027084)] [param: In] set; }

    /// <summary>
    /// Currency marshaling turns the decimal into a COM CURRENCY: a 64-bit integer scaled by
    /// 10,000. That keeps four decimal places, so 12.34567 cannot be held exactly, and the range is
    /// about ±922 trillion, so larger decimals cannot be passed. The same limit applies to every
    /// price, stock, weight and percentage property below.
    /// </summary>
    [DispId(1745027083)]
    decimal PricePer { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027083)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027083)] [param: MarshalAs(UnmanagedType.Currency), In] set; }

    /// <summary>
    /// QuantityScale is a 16-bit short, so only values from -32768 to 32767 fit.
    /// </summary>
    [DispId(1745027082)]
    short QuantityScale { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027082)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027082)] [param: In] set; }

    [DispId(1745027081)]
    decimal PriceVatIncl { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027081)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027081)] [param: MarshalAs(UnmanagedType.Currency), In] set; }

    [DispId(1745027080)]
    decimal PriceVatExcl { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027080)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027080)] [param: MarshalAs(UnmanagedType.Currency), In] set; }

    [DispId(1745027079)]
    decimal StockTransferPrice { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027079)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027079)] [param: MarshalAs(UnmanagedType.Currency), In] set; }

    /// <summary>
    /// CurrentStock, MinStock and MaxStock have getters only, so they cannot be set through this
    /// interface.
    /// </summary>
    [DispId(1745027078)]
    decimal CurrentStock { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027078)] [return: MarshalAs(UnmanagedType.Currency)] get; }

    [DispId(1745027077)]
    decimal MinStock { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027077)] [return: MarshalAs(UnmanagedType.Currency)] get; }

    [DispId(1745027076)]
    decimal MaxStock { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027076)] [return: MarshalAs(UnmanagedType.Currency)] get; }

    [DispId(1745027075)]
    string Unit { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027075)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027075)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027074)]
    string VatCodeID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027074)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027074)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027073)]
    ProductSupplier PreferredProductSupplier { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027073)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// XML is both readable and writable as one BSTR.
    /// </summary>
    [DispId(1745027072)]
    string XML { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027072)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027072)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    /// <summary>
    /// Read-only, unlike ProductGroupID, which has a setter.
    /// </summary>
    [DispId(1745027135)]
    string ProductGroupIDx { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027135)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1745027134)]
    Stocks Stocks { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027134)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1745027133)]
    ProductStates ProductState { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027133)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027133)] [param: In] set; }

    [DispId(1745027136)]
    CustomFields CustomFields { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027136)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// PublishOnWeb is declared as two explicit accessor methods, not as a C# property, because its
    /// setter takes the TriState by reference. SpecialName and the shared DispId keep the pair
    /// acting as one COM property. The setter is declared before the getter, and that order fixes
    /// their vtable slots.
    /// </summary>
    [DispId(1745027137)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    void set_PublishOnWeb([In, Out] ref TriState p0);

    /// <summary>
    /// The getter returns the TriState by value, under the same DispId as the setter above.
    /// </summary>
    [DispId(1745027137)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    TriState get_PublishOnWeb();

    /// <summary>
    /// IntrastatCode is a 32-bit int.
    /// </summary>
    [DispId(1745027138)]
    int IntrastatCode { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027138)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027138)] [param: In] set; }

    /// <summary>
    /// Write-only counterpart of PublishOnWeb that takes the value by value, under its own DispId;
    /// it has no getter, so reads go through get_PublishOnWeb.
    /// </summary>
    [DispId(1745027139)]
    TriState PublishOnWeb_ByVal { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027139)] [param: In] set; }

    /// <summary>
    /// ProductKey crosses as a BSTR, and the result comes back as a VARIANT_BOOL.
    /// </summary>
    [DispId(1610809432)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool Exists([MarshalAs(UnmanagedType.BStr), In] string ProductKey);

    [DispId(1745027165)]
    string DiscountAccountID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027165)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027165)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027164)]
    string CoverageAccountID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027164)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027164)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027163)]
    ProjectEntryTypes ProjectEntryType { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027163)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027163)] [param: In] set; }

    [DispId(1745027162)]
    decimal ProjectSurchargePerc { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027162)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027162)] [param: MarshalAs(UnmanagedType.Currency), In] set; }

    /// <summary>
    /// DateTime properties cross as COM DATE values; LastUpdate and DateCreated are read-only.
    /// </summary>
    [DispId(1745027161)]
    DateTime LastUpdate { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027161)] get; }

    [DispId(1745027167)]
    decimal Weight { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027167)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027167)] [param: MarshalAs(UnmanagedType.Currency), In] set; }

    [DispId(1745027166)]
    decimal AdditionalUnits { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027166)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027166)] [param: MarshalAs(UnmanagedType.Currency), In] set; }

    /// <summary>
    /// The Key properties (ProductGroupKey, AccountKey and the rest) are separate read-write BSTR
    /// properties with their own DispIds, distinct from the matching ID properties above.
    /// </summary>
    [DispId(1745027173)]
    string ProductGroupKey { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027173)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027173)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027172)]
    string AccountKey { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027172)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027172)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027171)]
    string ProductDiscountGroupKey { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027171)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027171)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027170)]
    string VatCodeKey { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027170)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027170)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027169)]
    string DiscountAccountKey { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027169)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027169)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027168)]
    string CoverageAccountKey { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027168)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027168)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027175)]
    DateTime DateCreated { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027175)] get; }

    [DispId(1745027177)]
    Components Components { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027177)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1745027178)]
    string EANCode { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027178)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027178)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    [DispId(1745027184)]
    string CompositionDescription { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027184)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027184)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

    /// <summary>
    /// AutoCalcPrice and the PrintComponentsOn flags are read-write VARIANT_BOOL properties.
    /// </summary>
    [DispId(1745027183)]
    bool AutoCalcPrice { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027183)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027183)] [param: In] set; }

    [DispId(1745027182)]
    bool PrintComponentsOnPackingList { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027182)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027182)] [param: In] set; }

    [DispId(1745027181)]
    bool PrintComponentsOnShippingList { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027181)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027181)] [param: In] set; }

    [DispId(1745027180)]
    bool PrintComponentsOnInvoice { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027180)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027180)] [param: In] set; }

    /// <summary>
    /// Last member, so it holds the final vtable slot; any new member must be appended after it to
    /// keep earlier slots unchanged.
    /// </summary>
    [DispId(1745027179)]
    bool PrintComponentsOnOffer { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027179)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1745027179)] [param: In] set; }
}
