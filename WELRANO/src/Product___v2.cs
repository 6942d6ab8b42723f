namespace WELRANO {
	/// <summary>
	/// Binds to a COM object through its IID, so the Guid must stay the same. ComImport without an
	/// InterfaceType attribute makes the runtime treat this as a dual interface. Early-bound calls
	/// use vtable slots, which follow declaration order, with each accessor taking its own slot.
	/// Late-bound callers use the DispIds instead. Reordering, inserting or removing members breaks
	/// the vtable binding, even if every DispId stays the same. FHidden only hides the interface
	/// from type-library browsers.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.Guid("6F8FC607-47F5-49B6-9C82-A8B409F85CFC")]
	[System.Runtime.InteropServices.ComImport]
	public interface Product___v2
	{
		/// <summary>
		/// Passes the argument in as a raw interface pointer. Because it is In only, the caller's
		/// reference is never replaced. There is no PreserveSig, so a failing HRESULT from this or
		/// any other member is thrown as a COMException rather than returned.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809397)]
		void Connect([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
		/// <summary>
		/// The DispId appears on both the property and its getter, and both carry the same number.
		/// A property and its accessors must share one DispId, or late-bound lookups and the type
		/// library disagree.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027104)]
		Administration Administration
		{
			[System.Runtime.InteropServices.DispId(1745027104)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Takes no arguments and returns nothing. Its only observable effect here is success, or
		/// an exception raised from a failing HRESULT.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809398)]
		void Clear();
		/// <summary>
		/// Both strings are marshalled as BSTRs for the length of the call, and a null string
		/// arrives as a null BSTR. The second parameter carries OptionalAttribute, so callers may
		/// leave it out. What the object does with an omitted value is decided on the COM side.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809399)]
		void Load([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.Optional] string CustomerID);
		[System.Runtime.InteropServices.DispId(1610809400)]
		void Save();
		[System.Runtime.InteropServices.DispId(1610809401)]
		void Delete();
		[System.Runtime.InteropServices.DispId(1610809402)]
		void Undo();
		[System.Runtime.InteropServices.DispId(1745027103)]
		SpecialPrices SpecialPrices
		{
			[System.Runtime.InteropServices.DispId(1745027103)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Price and Discount are in/out VARIANTs, since UnmanagedType.Struct on object means
		/// VARIANT. Whatever the caller's variables hold is sent in, and the values the object
		/// writes back replace them. For example, a variable holding null goes in as VT_EMPTY and
		/// may come back as a boxed double or decimal, so convert the result rather than cast it.
		/// OrderDate travels as an OLE DATE and VatIncluded as a VARIANT_BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809403)]
		void CalcSpecialPrice([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CurrencyID, [System.Runtime.InteropServices.In] double Quantity, [System.Runtime.InteropServices.In] System.DateTime OrderDate, [System.Runtime.InteropServices.In] bool VatIncluded, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Price, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Discount);
		/// <summary>
		/// This flag and the three after it have getters only, so they cannot be assigned from
		/// managed code. The marshaller turns the returned VARIANT_BOOL into a bool, and any
		/// nonzero value reads as true.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027102)]
		bool IsNew
		{
			[System.Runtime.InteropServices.DispId(1745027102)]
			get;
		}
		[System.Runtime.InteropServices.DispId(1745027101)]
		bool IsDeleted
		{
			[System.Runtime.InteropServices.DispId(1745027101)]
			get;
		}
		[System.Runtime.InteropServices.DispId(1745027100)]
		bool IsChanged
		{
			[System.Runtime.InteropServices.DispId(1745027100)]
			get;
		}
		[System.Runtime.InteropServices.DispId(1745027099)]
		bool IsValid
		{
			[System.Runtime.InteropServices.DispId(1745027099)]
			get;
		}
		/// <summary>
		/// Comes back as a BSTR that the marshaller converts into a managed string. A null BSTR
		/// reads as null, not as an empty string, so check for both.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027098)]
		string BrokenRules
		{
			[System.Runtime.InteropServices.DispId(1745027098)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// This getter and the next return interface pointers, which the runtime wraps in runtime
		/// callable wrappers. Calling the getter again goes back across the COM boundary; it does
		/// not read a cached managed field.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027097)]
		ProductDescriptions ProductDescriptions
		{
			[System.Runtime.InteropServices.DispId(1745027097)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		[System.Runtime.InteropServices.DispId(1745027096)]
		ProductSuppliers ProductSuppliers
		{
			[System.Runtime.InteropServices.DispId(1745027096)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// The five TextList getters that start here are read-only, and they are declared in
		/// descending DispId order. They keep that order because vtable position, not DispId
		/// number, decides which slot each getter calls.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027095)]
		TextList ProductGroupIDs
		{
			[System.Runtime.InteropServices.DispId(1745027095)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		[System.Runtime.InteropServices.DispId(1745027094)]
		TextList ProductDiscountGroupIDs
		{
			[System.Runtime.InteropServices.DispId(1745027094)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		[System.Runtime.InteropServices.DispId(1745027093)]
		TextList VatCodeIDs
		{
			[System.Runtime.InteropServices.DispId(1745027093)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		[System.Runtime.InteropServices.DispId(1745027092)]
		TextList AccountIDs
		{
			[System.Runtime.InteropServices.DispId(1745027092)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		[System.Runtime.InteropServices.DispId(1745027091)]
		TextList CurrencyIDs
		{
			[System.Runtime.InteropServices.DispId(1745027091)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// A read/write BSTR property. The setter converts the managed string into a BSTR for the
		/// call, and both accessors repeat the property's DispId.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027090)]
		string ProductID
		{
			[System.Runtime.InteropServices.DispId(1745027090)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027090)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027089)]
		string ProductGroupID
		{
			[System.Runtime.InteropServices.DispId(1745027089)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027089)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027088)]
		string AccountID
		{
			[System.Runtime.InteropServices.DispId(1745027088)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027088)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027087)]
		string ProductDiscountGroupID
		{
			[System.Runtime.InteropServices.DispId(1745027087)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027087)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027086)]
		string ShortName
		{
			[System.Runtime.InteropServices.DispId(1745027086)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027086)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027085)]
		string Description
		{
			[System.Runtime.InteropServices.DispId(1745027085)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027085)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Returns a bool through the signature, while the HRESULT stays hidden. XDescription and
		/// XUnit are in/out VARIANTs like the price arguments above, so pass variables whose
		/// incoming value you are willing to send.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809404)]
		bool TranslatedDescription([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LanguageID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object XDescription, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object XUnit);
		/// <summary>
		/// An enum-typed property crosses COM as its underlying integer. A cast value that is not a
		/// defined member of ProductTypes is passed through without any check on the managed side.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027084)]
		ProductTypes ProductType
		{
			[System.Runtime.InteropServices.DispId(1745027084)]
			get;
			[System.Runtime.InteropServices.DispId(1745027084)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// Currency marshalling stores the decimal as a 64-bit integer scaled by 10,000, so only
		/// four decimal places survive. For example, 19.99 travels as 199900, and a fifth decimal
		/// digit is not kept. Values outside roughly ±922,337,203,685,477.5807 cannot be converted,
		/// and the call fails before it reaches the object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027083)]
		decimal PricePer
		{
			[System.Runtime.InteropServices.DispId(1745027083)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[System.Runtime.InteropServices.DispId(1745027083)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}
		/// <summary>
		/// A 16-bit value that travels as VT_I2, so assignments are limited to -32768 through 32767
		/// by the type itself.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027082)]
		short QuantityScale
		{
			[System.Runtime.InteropServices.DispId(1745027082)]
			get;
			[System.Runtime.InteropServices.DispId(1745027082)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// This price and the next both have setters and use the same four-decimal Currency
		/// conversion. Any link between the two values is kept by the COM object, not by this
		/// declaration.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027081)]
		decimal PriceVatIncl
		{
			[System.Runtime.InteropServices.DispId(1745027081)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[System.Runtime.InteropServices.DispId(1745027081)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027080)]
		decimal PriceVatExcl
		{
			[System.Runtime.InteropServices.DispId(1745027080)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[System.Runtime.InteropServices.DispId(1745027080)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}
		/// <summary>
		/// A read/write Currency property, subject to the same four-decimal and range limits as the
		/// prices above.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027079)]
		decimal StockTransferPrice
		{
			[System.Runtime.InteropServices.DispId(1745027079)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[System.Runtime.InteropServices.DispId(1745027079)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}
		/// <summary>
		/// This stock figure and the two after it are read-only. Because they use Currency,
		/// quantities are limited to four decimal places as well.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027078)]
		decimal CurrentStock
		{
			[System.Runtime.InteropServices.DispId(1745027078)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
		}
		[System.Runtime.InteropServices.DispId(1745027077)]
		decimal MinStock
		{
			[System.Runtime.InteropServices.DispId(1745027077)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
		}
		[System.Runtime.InteropServices.DispId(1745027076)]
		decimal MaxStock
		{
			[System.Runtime.InteropServices.DispId(1745027076)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
		}
		/// <summary>
		/// A plain read/write BSTR property that marshals the same way as ProductID.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027075)]
		string Unit
		{
			[System.Runtime.InteropServices.DispId(1745027075)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027075)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// A read/write BSTR property. It sits beside VatCodeKey further down, but the two use
		/// separate DispIds and vtable slots.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027074)]
		string VatCodeID
		{
			[System.Runtime.InteropServices.DispId(1745027074)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027074)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// A read-only interface getter. A null interface pointer from the object arrives as null.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027073)]
		ProductSupplier PreferredProductSupplier
		{
			[System.Runtime.InteropServices.DispId(1745027073)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// A read/write string that crosses COM as a BSTR in both directions, so each get and each
		/// set converts the whole text.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027072)]
		string XML
		{
			[System.Runtime.InteropServices.DispId(1745027072)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027072)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Its DispId jumps above its neighbours' numbers, but its vtable slot still follows this
		/// position. The next several members also carry DispIds out of numeric order, so position
		/// and number must both be preserved.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027135)]
		string ProductGroupIDx
		{
			[System.Runtime.InteropServices.DispId(1745027135)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// A read-only interface getter, wrapped the same way as the other collection getters.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027134)]
		Stocks Stocks
		{
			[System.Runtime.InteropServices.DispId(1745027134)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// A read/write enum property that marshals as its underlying integer, like ProductType.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027133)]
		ProductStates ProductState
		{
			[System.Runtime.InteropServices.DispId(1745027133)]
			get;
			[System.Runtime.InteropServices.DispId(1745027133)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// A read-only interface getter that sits in declaration order despite its higher DispId.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027136)]
		CustomFields CustomFields
		{
			[System.Runtime.InteropServices.DispId(1745027136)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// The property put here takes its value by reference, which a C# property setter cannot
		/// express. It is therefore declared as a SpecialName method, and callers write
		/// set_PublishOnWeb(ref value). The object may write back into the passed variable.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027137)]
		void set_PublishOnWeb([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref TriState value);
		/// <summary>
		/// Pairs with the put method above under the same DispId. Keep the two in this order,
		/// because they occupy consecutive vtable slots.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027137)]
		TriState get_PublishOnWeb();
		/// <summary>
		/// A 32-bit integer property that marshals as VT_I4 with no conversion.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027138)]
		int IntrastatCode
		{
			[System.Runtime.InteropServices.DispId(1745027138)]
			get;
			[System.Runtime.InteropServices.DispId(1745027138)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// A write-only setter that passes TriState by value under its own DispId. It is the form
		/// usable with ordinary property assignment, next to the by-reference pair above.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027139)]
		TriState PublishOnWeb_ByVal
		{
			[System.Runtime.InteropServices.DispId(1745027139)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// Takes one BSTR and returns the result as a bool. The HRESULT stays hidden, so failures
		/// still surface as exceptions rather than as false.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809432)]
		bool Exists([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductKey);
		/// <summary>
		/// This property and the next are read/write BSTRs whose DispIds run downward. They stay in
		/// this order so that their getter and setter slots line up.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027165)]
		string DiscountAccountID
		{
			[System.Runtime.InteropServices.DispId(1745027165)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027165)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027164)]
		string CoverageAccountID
		{
			[System.Runtime.InteropServices.DispId(1745027164)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027164)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// An enum property marshalled as its underlying integer, with both a getter and a setter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027163)]
		ProjectEntryTypes ProjectEntryType
		{
			[System.Runtime.InteropServices.DispId(1745027163)]
			get;
			[System.Runtime.InteropServices.DispId(1745027163)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// Stored through Currency, so a value such as 12.5 survives exactly, but digits past the
		/// fourth decimal do not.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027162)]
		decimal ProjectSurchargePerc
		{
			[System.Runtime.InteropServices.DispId(1745027162)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[System.Runtime.InteropServices.DispId(1745027162)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}
		/// <summary>
		/// A read-only OLE DATE converted into DateTime. DATE carries no time zone, so the managed
		/// value has an unspecified kind.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027161)]
		System.DateTime LastUpdate
		{
			[System.Runtime.InteropServices.DispId(1745027161)]
			get;
		}
		/// <summary>
		/// This property and the next are Currency values, so the four-decimal limit applies to
		/// them as well.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027167)]
		decimal Weight
		{
			[System.Runtime.InteropServices.DispId(1745027167)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[System.Runtime.InteropServices.DispId(1745027167)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027166)]
		decimal AdditionalUnits
		{
			[System.Runtime.InteropServices.DispId(1745027166)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[System.Runtime.InteropServices.DispId(1745027166)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}
		/// <summary>
		/// The six Key properties starting here are read/write BSTRs, declared in descending DispId
		/// order. Each has its own DispId, separate from the similarly named ID properties above.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027173)]
		string ProductGroupKey
		{
			[System.Runtime.InteropServices.DispId(1745027173)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027173)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027172)]
		string AccountKey
		{
			[System.Runtime.InteropServices.DispId(1745027172)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027172)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027171)]
		string ProductDiscountGroupKey
		{
			[System.Runtime.InteropServices.DispId(1745027171)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027171)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027170)]
		string VatCodeKey
		{
			[System.Runtime.InteropServices.DispId(1745027170)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027170)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027169)]
		string DiscountAccountKey
		{
			[System.Runtime.InteropServices.DispId(1745027169)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027169)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027168)]
		string CoverageAccountKey
		{
			[System.Runtime.InteropServices.DispId(1745027168)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027168)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// A read-only DATE converted into DateTime in the same way as LastUpdate.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027175)]
		System.DateTime DateCreated
		{
			[System.Runtime.InteropServices.DispId(1745027175)]
			get;
		}
		/// <summary>
		/// A read-only interface getter whose DispId is above EANCode's, though it is declared
		/// before it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027177)]
		Components Components
		{
			[System.Runtime.InteropServices.DispId(1745027177)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// A read/write BSTR. Any format checks on the code happen inside the COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027178)]
		string EANCode
		{
			[System.Runtime.InteropServices.DispId(1745027178)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027178)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// A read/write BSTR property declared ahead of the boolean flags that follow, even though
		/// its DispId is higher than theirs.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027184)]
		string CompositionDescription
		{
			[System.Runtime.InteropServices.DispId(1745027184)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1745027184)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// A read/write flag that travels as a VARIANT_BOOL, so true crosses as -1.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027183)]
		bool AutoCalcPrice
		{
			[System.Runtime.InteropServices.DispId(1745027183)]
			get;
			[System.Runtime.InteropServices.DispId(1745027183)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// This flag and the three after it are read/write booleans with DispIds counting down from
		/// 1745027182 to 1745027179. Their getter and setter slots follow declaration order.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027182)]
		bool PrintComponentsOnPackingList
		{
			[System.Runtime.InteropServices.DispId(1745027182)]
			get;
			[System.Runtime.InteropServices.DispId(1745027182)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027181)]
		bool PrintComponentsOnShippingList
		{
			[System.Runtime.InteropServices.DispId(1745027181)]
			get;
			[System.Runtime.InteropServices.DispId(1745027181)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		[System.Runtime.InteropServices.DispId(1745027180)]
		bool PrintComponentsOnInvoice
		{
			[System.Runtime.InteropServices.DispId(1745027180)]
			get;
			[System.Runtime.InteropServices.DispId(1745027180)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// The last declared member, so its setter takes the final vtable slot. Anything added to
		/// the interface would have to follow it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027179)]
		bool PrintComponentsOnOffer
		{
			[System.Runtime.InteropServices.DispId(1745027179)]
			get;
			[System.Runtime.InteropServices.DispId(1745027179)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
	}
}
