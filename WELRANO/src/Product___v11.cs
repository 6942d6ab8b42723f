/*
 * Declares a COM interface through which managed code works with an external product object: an
 * Administration object is passed to Connect, and the remaining members cover loading, clearing,
 * saving, deleting and undoing a record, reading status flags and linked collections, reading and
 * writing individual fields, and computing a special price. No member has a managed body; the
 * runtime forwards each call to the COM object, through its vtable in declaration order for
 * early-bound calls and through the DispId for late-bound IDispatch calls. Strings cross as BSTRs,
 * decimals as CURRENCY, object parameters as VARIANTs, and nested types as interface pointers
 * wrapped in runtime callable wrappers. A failing HRESULT from the object is turned into a managed
 * exception, because no member uses PreserveSig.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// The Guid is the interface ID that the runtime passes to QueryInterface when a COM object is
    /// cast to this type, so changing it makes such casts throw InvalidCastException. There is no
    /// InterfaceType attribute, so the interface is treated as dual, and its vtable slots follow
    /// the member order below. Reordering, inserting or removing members therefore shifts every
    /// later slot and sends early-bound calls to the wrong method. FHidden only hides the interface
    /// in type-library browsers.
    /// </summary>
    [Guid("92802F95-792E-498C-B9AF-159068D14314")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport]
    public interface Product___v11
    {
        /// <summary>
        /// The Administration argument is marshalled as a COM interface pointer. Because it is In
        /// only, nothing is copied back to the caller. This method sits in the first declared slot,
        /// so it must stay first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809397)]
        void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);

        /// <summary>
        /// Read-only. The object comes back as an interface pointer wrapped in a runtime callable
        /// wrapper, and there is no setter, so Connect is the only member here that accepts an
        /// Administration.
        /// </summary>
        [DispId(1745027104)]
        Administration Administration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027104)]
            get;
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so its effect can only be observed through the
        /// other properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809398)]
        void Clear();

        /// <summary>
        /// Both identifiers travel as BSTRs. The Optional attribute marks CustomerID as optional in
        /// the interface's type information, and the call itself only passes strings, so no record
        /// data returns through the arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809399)]
        void Load([MarshalAs(UnmanagedType.BStr), In] string ProductID, [MarshalAs(UnmanagedType.BStr), In, Optional] string CustomerID);

        /// <summary>
        /// Returns nothing. A refusal by the COM object arrives as an exception rather than a
        /// return value, so callers that need to react to a failed save must catch it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809400)]
        void Save();

        /// <summary>
        /// Delete has the same shape as Save and Undo: no arguments, no result, and failures
        /// surface only as exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809401)]
        void Delete();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809402)]
        void Undo();

        /// <summary>
        /// Each read returns an interface pointer to a collection object. Whether repeated reads
        /// return the same instance is up to the COM object.
        /// </summary>
        [DispId(1745027103)]
        SpecialPrices SpecialPrices
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027103)]
            get;
        }

        /// <summary>
        /// The results come back only through Price and Discount, which are marshalled as VARIANTs
        /// in both directions, because the method returns void. Whatever the caller stores in them
        /// is also sent in, so pass values the object accepts, or null, which marshals as VT_EMPTY.
        /// OrderDate is marshalled as an OLE Automation DATE, and VatIncluded as a VARIANT_BOOL.
        /// After the call, Price and Discount hold boxed values whose runtime type depends on the
        /// VARIANT the object wrote, so check the type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809403)]
        void CalcSpecialPrice([MarshalAs(UnmanagedType.BStr), In] string CurrencyID, [In] double Quantity, [In] DateTime OrderDate, [In] bool VatIncluded, [MarshalAs(UnmanagedType.Struct), In, Out] ref object Price, [MarshalAs(UnmanagedType.Struct), In, Out] ref object Discount);

        /// <summary>
        /// Marshalled as a VARIANT_BOOL, where true is -1 and false is 0, and converted to a
        /// managed bool. This property and the three flags that follow are get-only, so they can be
        /// read but not forced.
        /// </summary>
        [DispId(1745027102)]
        bool IsNew
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            get;
        }

        [DispId(1745027101)]
        bool IsDeleted
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027101)]
            get;
        }

        [DispId(1745027100)]
        bool IsChanged
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027100)]
            get;
        }

        [DispId(1745027099)]
        bool IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027099)]
            get;
        }

        /// <summary>
        /// A plain BSTR. The interface fixes no format for its contents, so parse it only after
        /// checking what the object produces.
        /// </summary>
        [DispId(1745027098)]
        string BrokenRules
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027098)]
            get;
        }

        [DispId(1745027097)]
        ProductDescriptions ProductDescriptions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027097)]
            get;
        }

        [DispId(1745027096)]
        ProductSuppliers ProductSuppliers
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027096)]
            get;
        }

        /// <summary>
        /// Like the other TextList properties below, this is get-only and returns an interface
        /// pointer.
        /// </summary>
        [DispId(1745027095)]
        TextList ProductGroupIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027095)]
            get;
        }

        [DispId(1745027094)]
        TextList ProductDiscountGroupIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027094)]
            get;
        }

        [DispId(1745027093)]
        TextList VatCodeIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027093)]
            get;
        }

        [DispId(1745027092)]
        TextList AccountIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027092)]
            get;
        }

        [DispId(1745027091)]
        TextList CurrencyIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027091)]
            get;
        }

        /// <summary>
        /// The getter and setter share one DispId. Late-bound callers tell them apart by the
        /// dispatch flag (property get versus property put), and early-bound callers reach them
        /// through two adjacent vtable slots. This same pattern holds for every read/write property
        /// here.
        /// </summary>
        [DispId(1745027090)]
        string ProductID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027090)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027089)]
        string ProductGroupID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027089)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027088)]
        string AccountID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027088)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027087)]
        string ProductDiscountGroupID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027087)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027086)]
        string ShortName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027086)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027085)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027085)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Returns a bool and also writes two VARIANT outputs. LanguageID travels in as a BSTR, and
        /// the values placed in XDescription and XUnit are boxed objects whose type should be
        /// checked before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809404)]
        bool TranslatedDescription([MarshalAs(UnmanagedType.BStr), In] string LanguageID, [MarshalAs(UnmanagedType.Struct), In, Out] ref object XDescription, [MarshalAs(UnmanagedType.Struct), In, Out] ref object XUnit);

        /// <summary>
        /// An enum property marshals as its underlying integer, so a numeric value the enum does
        /// not name still passes through unchanged.
        /// </summary>
        [DispId(1745027084)]
        ProductTypes ProductType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [param: In]
            set;
        }

        /// <summary>
        /// Marshalled as a COM CURRENCY, a 64-bit integer scaled by 10,000. For example, 1.5
        /// travels as 15000. This gives four decimal places and a range of roughly plus or minus
        /// 922 trillion, and a decimal outside that range throws OverflowException during
        /// marshalling.
        /// </summary>
        [DispId(1745027083)]
        decimal PricePer
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027083)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// A 16-bit signed value, so the range is -32768 to 32767.
        /// </summary>
        [DispId(1745027082)]
        short QuantityScale
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [param: In]
            set;
        }

        /// <summary>
        /// Both price properties use CURRENCY, so the four-decimal limit described for PricePer
        /// applies to each. The interface declares no link between them; any relation is kept
        /// inside the object.
        /// </summary>
        [DispId(1745027081)]
        decimal PriceVatIncl
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027081)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        [DispId(1745027080)]
        decimal PriceVatExcl
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027080)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// A read/write CURRENCY value.
        /// </summary>
        [DispId(1745027079)]
        decimal StockTransferPrice
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027079)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// This property and MinStock and MaxStock have getters only, so stock levels can be read
        /// through this interface but never assigned.
        /// </summary>
        [DispId(1745027078)]
        decimal CurrentStock
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027078)]
            get;
        }

        [DispId(1745027077)]
        decimal MinStock
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027077)]
            get;
        }

        [DispId(1745027076)]
        decimal MaxStock
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027076)]
            get;
        }

        [DispId(1745027075)]
        string Unit
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027075)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027074)]
        string VatCodeID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027074)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Returns a single supplier object as an interface pointer, separate from the
        /// ProductSuppliers collection. Nothing in this interface declares a setter for it.
        /// </summary>
        [DispId(1745027073)]
        ProductSupplier PreferredProductSupplier
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027073)]
            get;
        }

        /// <summary>
        /// Readable and writable as one BSTR. The format of its contents is not fixed by this
        /// interface.
        /// </summary>
        [DispId(1745027072)]
        string XML
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027072)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-only, with its own DispId, and distinct from the read/write ProductGroupID
        /// property.
        /// </summary>
        [DispId(1745027135)]
        string ProductGroupIDx
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027135)]
            get;
        }

        /// <summary>
        /// Returns the object's stock collection as an interface pointer.
        /// </summary>
        [DispId(1745027134)]
        Stocks Stocks
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027134)]
            get;
        }

        [DispId(1745027133)]
        ProductStates ProductState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027133)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027133)]
            [param: In]
            set;
        }

        /// <summary>
        /// Returns the object's custom-field collection as an interface pointer.
        /// </summary>
        [DispId(1745027136)]
        CustomFields CustomFields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027136)]
            get;
        }

        /// <summary>
        /// Declared as a special-name method rather than a property setter because its value is
        /// passed by reference, which a C# property setter cannot express. Because the parameter is
        /// In and Out, the object may rewrite the caller's variable, so use a local copy if the
        /// original value must survive.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027137)]
        void set_PublishOnWeb([In, Out] ref TriState value);

        /// <summary>
        /// This getter pairs with set_PublishOnWeb above and shares its DispId. It is declared as a
        /// method for the same reason, so C# code calls it directly instead of reading a property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027137)]
        TriState get_PublishOnWeb();

        /// <summary>
        /// A 32-bit signed integer, passed through without any scaling.
        /// </summary>
        [DispId(1745027138)]
        int IntrastatCode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027138)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027138)]
            [param: In]
            set;
        }

        /// <summary>
        /// A write-only property with its own DispId that takes the TriState by value. It offers an
        /// ordinary assignment where set_PublishOnWeb would require a ref variable.
        /// </summary>
        [DispId(1745027139)]
        TriState PublishOnWeb_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027139)]
            [param: In]
            set;
        }

        /// <summary>
        /// Takes a single key as a BSTR and answers with a VARIANT_BOOL converted to bool. The
        /// signature gives no sign that the loaded record changes, but that cannot be confirmed
        /// from the interface alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809432)]
        bool Exists([MarshalAs(UnmanagedType.BStr), In] string ProductKey);

        [DispId(1745027165)]
        string DiscountAccountID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027165)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027165)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027164)]
        string CoverageAccountID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027164)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027164)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// An enum marshalled as its integer value, like ProductType and ProductState.
        /// </summary>
        [DispId(1745027163)]
        ProjectEntryTypes ProjectEntryType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027163)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027163)]
            [param: In]
            set;
        }

        /// <summary>
        /// A percentage stored as CURRENCY, so it keeps four decimal places. For example, 12.5
        /// travels as 125000.
        /// </summary>
        [DispId(1745027162)]
        decimal ProjectSurchargePerc
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027162)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027162)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// Read-only and marshalled as an OLE Automation DATE, a double whose whole part counts
        /// days and whose fraction is the time of day, then converted to a DateTime.
        /// </summary>
        [DispId(1745027161)]
        DateTime LastUpdate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027161)]
            get;
        }

        /// <summary>
        /// Weight and AdditionalUnits also use CURRENCY, so any value more precise than four
        /// decimal places is lost.
        /// </summary>
        [DispId(1745027167)]
        decimal Weight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027167)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027167)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        [DispId(1745027166)]
        decimal AdditionalUnits
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027166)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027166)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// This is the first of six read/write Key properties, each with its own DispId next to the
        /// corresponding ID property. The interface itself does not keep a Key and its ID in step.
        /// </summary>
        [DispId(1745027173)]
        string ProductGroupKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027173)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027173)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027172)]
        string AccountKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027172)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027172)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027171)]
        string ProductDiscountGroupKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027171)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027171)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027170)]
        string VatCodeKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027170)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027170)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027169)]
        string DiscountAccountKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027169)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027169)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027168)]
        string CoverageAccountKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027168)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027168)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-only DATE, converted the same way as LastUpdate.
        /// </summary>
        [DispId(1745027175)]
        DateTime DateCreated
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027175)]
            get;
        }

        /// <summary>
        /// Returns the components collection as an interface pointer.
        /// </summary>
        [DispId(1745027177)]
        Components Components
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027177)]
            get;
        }

        /// <summary>
        /// A BSTR that is read and written as given. No check on its length or digits is declared
        /// here.
        /// </summary>
        [DispId(1745027178)]
        string EANCode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027178)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027178)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027184)]
        string CompositionDescription
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027184)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027184)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A read/write VARIANT_BOOL, like the four print flags that follow. These are the last
        /// declared slots, so any new member added to this interface would have to go after them.
        /// </summary>
        [DispId(1745027183)]
        bool AutoCalcPrice
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027183)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027183)]
            [param: In]
            set;
        }

        [DispId(1745027182)]
        bool PrintComponentsOnPackingList
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027182)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027182)]
            [param: In]
            set;
        }

        [DispId(1745027181)]
        bool PrintComponentsOnShippingList
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027181)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027181)]
            [param: In]
            set;
        }

        [DispId(1745027180)]
        bool PrintComponentsOnInvoice
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027180)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027180)]
            [param: In]
            set;
        }

        [DispId(1745027179)]
        bool PrintComponentsOnOffer
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027179)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027179)]
            [param: In]
            set;
        }
    }
}
