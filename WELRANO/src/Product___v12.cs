/*
 * Declares a COM interface through which .NET code works with an external product object. Its
 * methods load, save, delete, clear and undo the object, calculate a special price, fetch a
 * translated description and test whether a key exists. Its properties expose the object's fields,
 * status flags and related collection objects. The runtime forwards every call to the COM object,
 * marshalling strings as BSTRs, decimal amounts as OLE CURRENCY, DateTime values as OLE DATE and
 * ref object arguments as VARIANTs. Because the interface is ComImport, the order of declarations
 * fixes the vtable slots, so members must not be reordered, removed or inserted in the middle.
 */
namespace WELRANO {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Casting a runtime-callable wrapper to this interface succeeds only if the COM object answers
  /// QueryInterface for this Guid. There is no InterfaceType attribute, so the interface is treated
  /// as dual: early-bound calls use vtable slots in declaration order, and late-bound callers use
  /// the DispIds. FHidden only hides the type from type-library browsers.
  /// </summary>
  [ComImport, Guid("4D851206-6EBE-493F-8E74-ECAA362C00A0"), TypeLibType(TypeLibTypeFlags.FHidden)]
  public interface Product___v12 {
    #region Methodes

    /// <summary>
    /// The Administration argument crosses as a COM interface pointer. The method returns nothing,
    /// so a failing HRESULT from the object reaches the caller only as a thrown exception.
    /// </summary>
    [DispId(1610809397)]
    
    void Connect([In, MarshalAs(UnmanagedType.Interface)]Administration Administration);

    [DispId(1610809398)]
    
    void Clear();

    /// <summary>
    /// A C# caller may omit CustomerID because of the Optional attribute. In that case
    /// default(string), which is null, is passed and marshals as a null BSTR.
    /// </summary>
    [DispId(1610809399)]
    
    void Load([In, MarshalAs(UnmanagedType.BStr)] string ProductID, [In, MarshalAs(UnmanagedType.BStr), Optional] string CustomerID);

    [DispId(1610809400)]
    
    void Save();

    [DispId(1610809401)]
    
    void Delete();

    [DispId(1610809402)]
    
    void Undo();

    /// <summary>
    /// Quantity travels as a double, OrderDate as an OLE DATE and VatIncluded as a VARIANT_BOOL.
    /// Price and Discount are in/out VARIANTs: whatever the caller's variables hold goes in, and
    /// whatever the object writes replaces them. The method returns void, so its results must be
    /// read from those two variables after the call and converted from object.
    /// </summary>
    [DispId(1610809403)]
    
    void CalcSpecialPrice([In, MarshalAs(UnmanagedType.BStr)] string CurrencyID, [In] double Quantity, [In] DateTime OrderDate, [In] Boolean VatIncluded, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Price, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Discount);

    /// <summary>
    /// XDescription and XUnit are in/out VARIANTs like the ones in CalcSpecialPrice, so the texts
    /// come back through them. The returned Boolean is a separate flag, marshalled as a
    /// VARIANT_BOOL.
    /// </summary>
    [DispId(1610809404)]
    
    Boolean TranslatedDescription([In, MarshalAs(UnmanagedType.BStr)] string LanguageID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object XDescription, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object XUnit);

    /// <summary>
    /// Unlike Load, which takes ProductID, this method takes a key string.
    /// </summary>
    [DispId(1610809432)]
    
    Boolean Exists([In, MarshalAs(UnmanagedType.BStr)] string ProductKey);
    #endregion

    #region Proprietes

    /// <summary>
    /// The getter is read-only and returns the connected object as an interface pointer, which the
    /// runtime wraps for managed use.
    /// </summary>
    [DispId(1745027104)]
    Administration Administration
    {
      
      [DispId(1745027104)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    /// <summary>
    /// The property is read-only. A null BSTR from the object arrives as a null string, not an
    /// empty one.
    /// </summary>
    [DispId(1745027098),
     ]
    string BrokenRules
    {
      
      [DispId(1745027098)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
    }

    /// <summary>
    /// This collection and the ones below it have getters only, so callers change the returned
    /// objects in place instead of assigning new ones.
    /// </summary>
    [DispId(1745027097)]
    ProductDescriptions ProductDescriptions
    {
      
      [DispId(1745027097)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(1745027096),
     ]
    ProductSuppliers ProductSuppliers
    {
      
      [DispId(1745027096)]
      [return: MarshalAs(UnmanagedType.Interface)]
      
      
      get;
    }
    
    /// <summary>
    /// The TextList properties from here to CurrencyIDs are all read-only interface pointers.
    /// </summary>
    [DispId(1745027095),
     ]
    TextList ProductGroupIDs
    {
      
      [DispId(1745027095)]
      [return: MarshalAs(UnmanagedType.Interface)]
      
      
      get;
    }
    
    [DispId(1745027094),
     ]
    TextList ProductDiscountGroupIDs
    {
      
      [DispId(1745027094)]
      [return: MarshalAs(UnmanagedType.Interface)]
      
      
      get;
    }
    
    [DispId(1745027093),
     ]
    TextList VatCodeIDs
    {
      
      [DispId(1745027093)]
      [return: MarshalAs(UnmanagedType.Interface)]
      
      
      get;
    }
    
    [DispId(1745027092),
     ]
    TextList AccountIDs
    {
      
      [DispId(1745027092)]
      [return: MarshalAs(UnmanagedType.Interface)]
      
      
      get;
    }
    
    [DispId(1745027091),
     ]
    TextList CurrencyIDs
    {
      
      [DispId(1745027091)]
      [return: MarshalAs(UnmanagedType.Interface)]
      
      
      get;
    }
    
    /// <summary>
    /// The getter and setter share the property's DispId, as every accessor in this interface does.
    /// </summary>
    [DispId(1745027090),
     ]
    string ProductID
    {
      
      [DispId(1745027090)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027090)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027089),
     ]
    string ProductGroupID
    {
      
      [DispId(1745027089)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027089)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027088),
     ]
    string AccountID
    {
      
      [DispId(1745027088)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027088)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027087),
     ]
    string ProductDiscountGroupID
    {
      
      [DispId(1745027087)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027087)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027086),
     ]
    string ShortName
    {
      
      [DispId(1745027086)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027086)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027085),
     ]
    string Description
    {
      
      [DispId(1745027085)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027085)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    /// <summary>
    /// The enum value crosses as its underlying integer, so values the COM side does not define are
    /// not rejected on the managed side.
    /// </summary>
    [DispId(1745027084),
     ]
    ProductTypes ProductType
    {
      
      [DispId(1745027084)]
      
      
      get;
      
      
      [DispId(1745027084)]
      [param: In]
      set;
    }
    
    /// <summary>
    /// A decimal marshalled as CURRENCY keeps only four decimal places, so a value such as 0.12345
    /// cannot arrive unchanged. Values beyond CURRENCY's range of about ±922 trillion fail
    /// conversion. This applies to every Currency-marshalled property below.
    /// </summary>
    [DispId(1745027083),
     ]
    decimal PricePer
    {
      
      [DispId(1745027083)]
      [return: MarshalAs(UnmanagedType.Currency)]
      
      
      get;
      
      
      [DispId(1745027083)]
      [param: In, MarshalAs(UnmanagedType.Currency)]
      set;
    }
    
    /// <summary>
    /// This is a 16-bit integer, so setting it from an int needs an explicit cast.
    /// </summary>
    [DispId(1745027082),
     ]
    short QuantityScale
    {
      
      [DispId(1745027082)]
      
      
      get;
      
      
      [DispId(1745027082)]
      [param: In]
      set;
    }
    
    /// <summary>
    /// PriceVatIncl and PriceVatExcl are separate read/write properties, and the code shown does
    /// not tie one to the other.
    /// </summary>
    [DispId(1745027081),
     ]
    decimal PriceVatIncl
    {
      
      [DispId(1745027081)]
      [return: MarshalAs(UnmanagedType.Currency)]
      
      
      get;
      
      
      [DispId(1745027081)]
      [param: In, MarshalAs(UnmanagedType.Currency)]
      set;
    }
    
    [DispId(1745027080),
     ]
    decimal PriceVatExcl
    {
      
      [DispId(1745027080)]
      [return: MarshalAs(UnmanagedType.Currency)]
      
      
      get;
      
      
      [DispId(1745027080)]
      [param: In, MarshalAs(UnmanagedType.Currency)]
      set;
    }
    
    [DispId(1745027079),
     ]
    decimal StockTransferPrice
    {
      
      [DispId(1745027079)]
      [return: MarshalAs(UnmanagedType.Currency)]
      
      
      get;
      
      
      [DispId(1745027079)]
      [param: In, MarshalAs(UnmanagedType.Currency)]
      set;
    }
    
    /// <summary>
    /// CurrentStock, MinStock and MaxStock have getters only, so they cannot be changed through
    /// this interface.
    /// </summary>
    [DispId(1745027078),
     ]
    decimal CurrentStock
    {
      
      [DispId(1745027078)]
      [return: MarshalAs(UnmanagedType.Currency)]
      
      
      get;
    }
    
    [DispId(1745027077),
     ]
    decimal MinStock
    {
      
      [DispId(1745027077)]
      [return: MarshalAs(UnmanagedType.Currency)]
      
      
      get;
    }
    
    [DispId(1745027076),
     ]
    decimal MaxStock
    {
      
      [DispId(1745027076)]
      [return: MarshalAs(UnmanagedType.Currency)]
      
      
      get;
    }
    
    [DispId(1745027075),
     ]
    string Unit
    {
      
      [DispId(1745027075)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027075)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027074),
     ]
    string VatCodeID
    {
      
      [DispId(1745027074)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027074)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// The getter is read-only and returns a single ProductSupplier interface pointer, separate
    /// from the ProductSuppliers collection.
    /// </summary>
    [DispId(1745027073),
     ]
    ProductSupplier PreferredProductSupplier
    {
      
      [DispId(1745027073)]
      [return: MarshalAs(UnmanagedType.Interface)]
      
      
      get;
    }

    /// <summary>
    /// XML is a read/write string.
    /// </summary>
    [DispId(1745027072),
     ]
    string XML
    {
      
      [DispId(1745027072)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027072)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027103)]
    SpecialPrices SpecialPrices
    {
      
      [DispId(1745027103)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    /// <summary>
    /// IsNew, IsDeleted, IsChanged and IsValid are read-only flags marshalled as VARIANT_BOOL.
    /// </summary>
    [DispId(1745027102)]
    bool IsNew
    {
      
      [DispId(1745027102)]
      get;
    }
    
    [DispId(1745027101)]
    bool IsDeleted
    {
      
      [DispId(1745027101)]
      get;
    }
    
    [DispId(1745027100)]
    bool IsChanged
    {
      
      [DispId(1745027100)]
      get;
    }
    
    [DispId(1745027099)]
    bool IsValid
    {
      
      [DispId(1745027099)]
      get;
    }
    
    /// <summary>
    /// This property is read-only, unlike ProductGroupID, which can be set.
    /// </summary>
    [DispId(1745027135)]
    string ProductGroupIDx
    {
      
      [DispId(1745027135)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }
    
    [DispId(1745027134)]
    Stocks Stocks
    {
      
      [DispId(1745027134)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(1745027133)]
    ProductStates ProductState
    {
      
      [DispId(1745027133)]
      
      
      get;
      
      
      [DispId(1745027133)]
      [param: In]
      set;
    }
    
    [DispId(1745027136)]
    CustomFields CustomFields
    {
      
      [DispId(1745027136)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    /// <summary>
    /// PublishOnWeb is exposed as two SpecialName methods sharing one DispId, because its setter
    /// takes the TriState by reference and so cannot be a C# property setter. Callers read it with
    /// get_PublishOnWeb() and write it either here with a ref variable or through
    /// PublishOnWeb_ByVal. The setter is declared before the getter, and that order fixes their
    /// vtable slots.
    /// </summary>
    [SpecialName]
    [DispId(1745027137)]
    void set_PublishOnWeb([In, Out] ref TriState p0);

    [SpecialName]
    [DispId(1745027137)]
    TriState get_PublishOnWeb();

    /// <summary>
    /// The value crosses as a 32-bit integer. The setter is declared before the getter.
    /// </summary>
    [DispId(1745027138)]
    int IntrastatCode
    {
      
      [DispId(1745027138)]
      [param: In]
      set;

      
      [DispId(1745027138)]
      get;
    }

    /// <summary>
    /// This property is set-only and takes the TriState by value under its own DispId. Code that
    /// wants plain assignment uses it instead of set_PublishOnWeb; the value is read back through
    /// get_PublishOnWeb().
    /// </summary>
    [DispId(1745027139)]
    TriState PublishOnWeb_ByVal
    {
      
      [DispId(1745027139)]
      [param: In]
      set;
    }

    [DispId(1745027165)]
    string DiscountAccountID
    {
      
      [DispId(1745027165)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027165)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027164)]
    string CoverageAccountID
    {
      
      [DispId(1745027164)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027164)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    /// <summary>
    /// This enum crosses as its underlying integer, like ProductType.
    /// </summary>
    [DispId(1745027163)]
    ProjectEntryTypes ProjectEntryType
    {
      
      [DispId(1745027163)]
      
      
      get;
      
      
      [DispId(1745027163)]
      [param: In]
      set;
    }
    
    /// <summary>
    /// This surcharge is a CURRENCY value and is subject to the four-decimal limit described at
    /// PricePer.
    /// </summary>
    [DispId(1745027162)]
    decimal ProjectSurchargePerc
    {
      
      [DispId(1745027162)]
      [return: MarshalAs(UnmanagedType.Currency)]
      
      
      get;
      
      
      [DispId(1745027162)]
      [param: In, MarshalAs(UnmanagedType.Currency)]
      set;
    }
    
    /// <summary>
    /// LastUpdate and DateCreated are read-only and arrive as OLE DATE values converted to
    /// DateTime.
    /// </summary>
    [DispId(1745027161)]
    DateTime LastUpdate
    {
      
      [DispId(1745027161)]
      get;
    }
    
    [DispId(1745027167)]
    decimal Weight
    {
      
      [DispId(1745027167)]
      [return: MarshalAs(UnmanagedType.Currency)]
      
      
      get;
      
      
      [DispId(1745027167)]
      [param: In, MarshalAs(UnmanagedType.Currency)]
      set;
    }
    
    [DispId(1745027166)]
    decimal AdditionalUnits
    {
      
      [DispId(1745027166)]
      [return: MarshalAs(UnmanagedType.Currency)]
      
      
      get;
      
      
      [DispId(1745027166)]
      [param: In, MarshalAs(UnmanagedType.Currency)]
      set;
    }
    
    /// <summary>
    /// The Key properties are read/write strings with DispIds of their own, separate from the
    /// matching ID properties. The code shown does not link a Key to its ID.
    /// </summary>
    [DispId(1745027173),
     ]
    string ProductGroupKey
    {
      
      [DispId(1745027173)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027173)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027172),
     ]
    string AccountKey
    {
      
      [DispId(1745027172)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027172)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027171),
     ]
    string ProductDiscountGroupKey
    {
      
      [DispId(1745027171)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027171)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027170),
     ]
    string VatCodeKey
    {
      
      [DispId(1745027170)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027170)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027169),
     ]
    string DiscountAccountKey
    {
      
      [DispId(1745027169)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027169)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027168),
     ]
    string CoverageAccountKey
    {
      
      [DispId(1745027168)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027168)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027175)]
    DateTime DateCreated
    {
      
      [DispId(1745027175)]
      get;
    }
    
    /// <summary>
    /// Components is a read-only interface pointer to a collection object.
    /// </summary>
    [DispId(1745027177)]
    Components Components
    {
      
      [DispId(1745027177)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    /// <summary>
    /// EANCode is a plain read/write string; nothing on the managed side checks its format.
    /// </summary>
    [DispId(1745027178),
     ]
    string EANCode
    {
      
      [DispId(1745027178)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027178)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1745027184),
     ]
    string CompositionDescription
    {
      
      [DispId(1745027184)]
      [return: MarshalAs(UnmanagedType.BStr)]
      
      
      get;
      
      
      [DispId(1745027184)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    /// <summary>
    /// AutoCalcPrice and the PrintComponents flags are read/write booleans marshalled as
    /// VARIANT_BOOL.
    /// </summary>
    [DispId(1745027183),
     ]
    bool AutoCalcPrice
    {
      
      [DispId(1745027183)]
      
      
      get;
      
      
      [DispId(1745027183)]
      [param: In]
      set;
    }
    
    [DispId(1745027182),
     ]
    bool PrintComponentsOnPackingList
    {
      
      [DispId(1745027182)]
      
      
      get;
      
      
      [DispId(1745027182)]
      [param: In]
      set;
    }
    
    [DispId(1745027181),
     ]
    bool PrintComponentsOnShippingList
    {
      
      [DispId(1745027181)]
      
      
      get;
      
      
      [DispId(1745027181)]
      [param: In]
      set;
    }
    
    [DispId(1745027180),
     ]
    bool PrintComponentsOnInvoice
    {
      
      [DispId(1745027180)]
      
      
      get;
      
      
      [DispId(1745027180)]
      [param: In]
      set;
    }
    
    [DispId(1745027179),
     ]
    bool PrintComponentsOnOffer
    {
      
      [DispId(1745027179)]
      
      
      get;
      
      
      [DispId(1745027179)]
      [param: In]
      set;
    }
    #endregion
  }  
}
