/*
 * Declares a COM interface for reading and editing one product record held by an unmanaged server.
 * No managed code runs behind any member: the runtime builds each call from these declarations.
 * Strings cross as BSTRs, decimals as COM CURRENCY, DateTime as OLE Automation DATE, and the ref
 * object parameters as VARIANTs that the server may overwrite. Connect takes an Administration
 * object, and Load takes a product ID plus an optional customer ID. Related records come back as
 * interface pointers, and multi-value results come back through ref parameters rather than return
 * values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace WELRANO
{
	/// <summary>
	/// With ComImport and no InterfaceType attribute, the runtime treats this as a dual interface.
	/// Early-bound calls therefore use vtable slots assigned in declaration order, after the
	/// IDispatch slots. Inserting, removing or reordering members shifts every later slot and
	/// routes calls to the wrong server method, even though the DispIds stay the same. The GUID
	/// must match the server's interface ID, or casting the server object to this type fails with
	/// InvalidCastException.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[Guid("82237D24-2DB0-4044-B92D-4DD997B05227")]
	public interface Product___v7
	{
		/// <summary>
		/// Connect is the only member here that passes an Administration to the server. The
		/// argument goes over as a COM interface pointer.
		/// </summary>
		[DispId(1610809397)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);
		/// <summary>
		/// This property is get-only, so from this interface a different Administration can be
		/// supplied only through Connect.
		/// </summary>
		[DispId(1745027104)]
		Administration Administration
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027104)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(1610809398)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();
		/// <summary>
		/// CustomerID is marked Optional, so callers may leave it out. ProductID has no such mark
		/// and must always be given.
		/// </summary>
		[DispId(1610809399)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Load([In][MarshalAs(UnmanagedType.BStr)] string ProductID, [In][MarshalAs(UnmanagedType.BStr)][Optional] string CustomerID);
		/// <summary>
		/// No member has PreserveSig, so a failure HRESULT from the server is thrown as an
		/// exception (COMException or a mapped .NET type) rather than returned. Guard Save, Delete
		/// and the rest with try/catch rather than by checking a result.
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
		[DispId(1745027103)]
		SpecialPrices SpecialPrices
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027103)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// This method returns nothing, so any computed figures can come back only through Price
		/// and Discount. Both are VARIANTs passed by reference. Declare object price = null,
		/// discount = null; pass ref price, ref discount; then read both variables after the call.
		/// OrderDate travels as a DATE double whose fraction holds the time of day, so noon adds
		/// 0.5.
		/// </summary>
		[DispId(1610809403)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CalcSpecialPrice([In][MarshalAs(UnmanagedType.BStr)] string CurrencyID, [In] double Quantity, [In] DateTime OrderDate, [In] bool VatIncluded, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object Price, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object Discount);
		/// <summary>
		/// IsNew, IsDeleted, IsChanged and IsValid have getters only, so the server alone decides
		/// their values. On a dual interface a bool crosses as VARIANT_BOOL (-1 for true, 0 for
		/// false) and is turned back into a C# bool.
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
		/// BrokenRules is a single read-only BSTR, not a collection.
		/// </summary>
		[DispId(1745027098)]
		string BrokenRules
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027098)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027097)]
		ProductDescriptions ProductDescriptions
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027097)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(1745027096)]
		ProductSuppliers ProductSuppliers
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027096)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// ProductGroupIDs, ProductDiscountGroupIDs, VatCodeIDs, AccountIDs and CurrencyIDs hand
		/// out TextList objects through getters only. The list objects themselves therefore cannot
		/// be swapped from this interface.
		/// </summary>
		[DispId(1745027095)]
		TextList ProductGroupIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027095)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(1745027094)]
		TextList ProductDiscountGroupIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027094)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(1745027093)]
		TextList VatCodeIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027093)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(1745027092)]
		TextList AccountIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027092)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(1745027091)]
		TextList CurrencyIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027091)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// ProductID is writable here, separately from being the first argument to Load.
		/// </summary>
		[DispId(1745027090)]
		string ProductID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027090)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027090)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// ProductGroupID has a get-only sibling, ProductGroupIDx, and a writable sibling,
		/// ProductGroupKey, each under its own DispId. Nothing in this interface ties their values
		/// together.
		/// </summary>
		[DispId(1745027089)]
		string ProductGroupID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027089)]
			[return: MarshalAs(UnmanagedType.BStr)]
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
			[DispId(1745027088)]
			[return: MarshalAs(UnmanagedType.BStr)]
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
			[DispId(1745027087)]
			[return: MarshalAs(UnmanagedType.BStr)]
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
			[DispId(1745027086)]
			[return: MarshalAs(UnmanagedType.BStr)]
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
			[DispId(1745027085)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027085)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Unlike CalcSpecialPrice, this method returns a bool as well as filling the two VARIANT
		/// refs, XDescription and XUnit. LanguageID is its only pure input.
		/// </summary>
		[DispId(1610809404)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool TranslatedDescription([MarshalAs(UnmanagedType.BStr)][In] string LanguageID, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object XDescription, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object XUnit);
		/// <summary>
		/// Enum-typed members cross as their underlying integer. A value from the server that
		/// matches no named member still arrives as a valid enum value, so a switch over it needs a
		/// default branch.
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
		/// COM CURRENCY is a 64-bit integer counting ten-thousandths, so 19.99 crosses as 199900
		/// and only four decimal places survive. A decimal beyond about ±922,337,203,685,477 cannot
		/// be converted, and the setter throws OverflowException before the server is reached.
		/// </summary>
		[DispId(1745027083)]
		decimal PricePer
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027083)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027083)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}
		/// <summary>
		/// This is a 16-bit value, limited to -32768 through 32767, so assigning an int needs an
		/// explicit cast.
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
		/// PriceVatIncl and PriceVatExcl are separate settable members with their own DispIds. The
		/// interface itself does not derive one from the other.
		/// </summary>
		[DispId(1745027081)]
		decimal PriceVatIncl
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027081)]
			[return: MarshalAs(UnmanagedType.Currency)]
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
			[DispId(1745027080)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027080)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}
		/// <summary>
		/// This uses the same CURRENCY encoding and four-decimal limit as the other decimal
		/// members.
		/// </summary>
		[DispId(1745027079)]
		decimal StockTransferPrice
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027079)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027079)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}
		/// <summary>
		/// CurrentStock, MinStock and MaxStock are get-only. As CURRENCY values, a stock of 2.5
		/// crosses as 25000.
		/// </summary>
		[DispId(1745027078)]
		decimal CurrentStock
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027078)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}
		[DispId(1745027077)]
		decimal MinStock
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027077)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}
		[DispId(1745027076)]
		decimal MaxStock
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027076)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}
		[DispId(1745027075)]
		string Unit
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027075)]
			[return: MarshalAs(UnmanagedType.BStr)]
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
			[DispId(1745027074)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027074)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// This is a single ProductSupplier pointer, read-only, and a separate member from the
		/// ProductSuppliers collection.
		/// </summary>
		[DispId(1745027073)]
		ProductSupplier PreferredProductSupplier
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027073)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// XML is a read-write BSTR, so a setter call passes the whole text in one call.
		/// </summary>
		[DispId(1745027072)]
		string XML
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027072)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027072)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1745027135)]
		string ProductGroupIDx
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027135)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// Stocks is get-only, like the other members here that return objects.
		/// </summary>
		[DispId(1745027134)]
		Stocks Stocks
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027134)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// ProductState is a settable enum, subject to the same integer marshalling as ProductType.
		/// </summary>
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
		/// CustomFields is handed out read-only as an interface pointer.
		/// </summary>
		[DispId(1745027136)]
		CustomFields CustomFields
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027136)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// PublishOnWeb is declared as a SpecialName method pair sharing DispId 1745027137, because
		/// its setter takes the TriState by reference, which a C# property setter cannot express.
		/// To set it, put the value in a variable and pass that variable with ref. The server may
		/// write back into it.
		/// </summary>
		[SpecialName]
		[DispId(1745027137)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_PublishOnWeb([In][Out] ref TriState p0);
		/// <summary>
		/// This getter half must be called as a method, since C# does not surface this pair as a
		/// property.
		/// </summary>
		[SpecialName]
		[DispId(1745027137)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		TriState get_PublishOnWeb();
		/// <summary>
		/// IntrastatCode is a 32-bit int, passed by value in both directions.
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
		/// This write-only member takes the TriState by value under its own DispId. It has no
		/// getter, so nothing can be read back through it.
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
		/// Exists takes a key string and answers with a bool. Its argument is named ProductKey, not
		/// ProductID.
		/// </summary>
		[DispId(1610809432)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Exists([In][MarshalAs(UnmanagedType.BStr)] string ProductKey);
		/// <summary>
		/// DiscountAccountID and CoverageAccountID each have a Key counterpart, DiscountAccountKey
		/// and CoverageAccountKey, under different DispIds.
		/// </summary>
		[DispId(1745027165)]
		string DiscountAccountID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027165)]
			[return: MarshalAs(UnmanagedType.BStr)]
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
			[DispId(1745027164)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027164)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// ProjectEntryType is a settable enum and needs the same default-branch care when read.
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
		/// ProjectSurchargePerc is CURRENCY-encoded, so 12.5 crosses as 125000 and anything past
		/// four decimals is lost.
		/// </summary>
		[DispId(1745027162)]
		decimal ProjectSurchargePerc
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027162)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027162)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}
		/// <summary>
		/// LastUpdate is read-only. A DATE carries no time zone, so the DateTime it becomes has
		/// Kind Unspecified.
		/// </summary>
		[DispId(1745027161)]
		DateTime LastUpdate
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027161)]
			get;
		}
		/// <summary>
		/// Weight is CURRENCY-encoded, so a weight of 0.12345 cannot cross with all five decimals.
		/// </summary>
		[DispId(1745027167)]
		decimal Weight
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027167)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027167)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}
		/// <summary>
		/// AdditionalUnits is another CURRENCY-encoded decimal with the same four-decimal limit.
		/// </summary>
		[DispId(1745027166)]
		decimal AdditionalUnits
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027166)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027166)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}
		/// <summary>
		/// ProductGroupKey, AccountKey, ProductDiscountGroupKey, VatCodeKey, DiscountAccountKey and
		/// CoverageAccountKey are read-write BSTRs, separate from their ID-named counterparts.
		/// </summary>
		[DispId(1745027173)]
		string ProductGroupKey
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027173)]
			[return: MarshalAs(UnmanagedType.BStr)]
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
			[DispId(1745027172)]
			[return: MarshalAs(UnmanagedType.BStr)]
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
			[DispId(1745027171)]
			[return: MarshalAs(UnmanagedType.BStr)]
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
			[DispId(1745027170)]
			[return: MarshalAs(UnmanagedType.BStr)]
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
			[DispId(1745027169)]
			[return: MarshalAs(UnmanagedType.BStr)]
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
			[DispId(1745027168)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027168)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// DateCreated is get-only and, like LastUpdate, arrives with Kind Unspecified.
		/// </summary>
		[DispId(1745027175)]
		DateTime DateCreated
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027175)]
			get;
		}
		/// <summary>
		/// Components is handed out read-only as an interface pointer.
		/// </summary>
		[DispId(1745027177)]
		Components Components
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027177)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// EANCode is a string, so leading zeros in the code are kept as given.
		/// </summary>
		[DispId(1745027178)]
		string EANCode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027178)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027178)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// CompositionDescription is a read-write BSTR with its own DispId.
		/// </summary>
		[DispId(1745027184)]
		string CompositionDescription
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027184)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027184)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// AutoCalcPrice is a settable flag that crosses as VARIANT_BOOL.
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
		/// <summary>
		/// PrintComponentsOnPackingList, PrintComponentsOnShippingList, PrintComponentsOnInvoice
		/// and PrintComponentsOnOffer are four independent flags. Setting one does not change the
		/// others through this interface.
		/// </summary>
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
