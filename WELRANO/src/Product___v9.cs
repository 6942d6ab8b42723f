/*
 * Declares the COM interface through which managed code works with a product object that lives in
 * an unmanaged component. There is no managed implementation: the runtime forwards each call to
 * the COM object, matching members by their slot in declaration order and by their DispId. Strings
 * cross the boundary as BSTRs, decimals as CURRENCY, and bools as VARIANT_BOOL. Other interface
 * types, such as Administration, SpecialPrices and TextList, come back as COM interface pointers
 * wrapped by the runtime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// The Guid is the interface IID, and ComImport makes the runtime query the COM object for it
	/// when a wrapper is cast to this type, so a wrong Guid causes the cast to fail. With no
	/// InterfaceType attribute the interface is treated as dual. Inserting, removing or reordering
	/// members therefore shifts every vtable slot after the change.
	/// </summary>
	[Guid("D6730EF1-8372-416C-B0A4-ADF913F44B71")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface Product___v9
	{
		/// <summary>
		/// Connect is the only member that accepts an Administration. It passes the object as an
		/// interface pointer, and [In] means nothing is copied back to the caller.
		/// </summary>
		[DispId(1610809397)]
		void Connect([MarshalAs(UnmanagedType.Interface)][In] Administration Administration);

		[DispId(1745027104)]
		Administration Administration { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1610809398)]
		void Clear();

		/// <summary>
		/// [Optional] lets C# callers omit CustomerID. The compiler then passes the default for
		/// string, which is null, and that marshals as a null BSTR.
		/// </summary>
		[DispId(1610809399)]
		void Load([MarshalAs(UnmanagedType.BStr)][In] string ProductID, [Optional][MarshalAs(UnmanagedType.BStr)][In] string CustomerID);

		[DispId(1610809400)]
		void Save();

		[DispId(1610809401)]
		void Delete();

		[DispId(1610809402)]
		void Undo();

		[DispId(1745027103)]
		SpecialPrices SpecialPrices { [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Price and Discount are marshalled as VARIANTs by reference in both directions. The
		/// method returns void, so any computed values reach the caller only through these two refs
		/// after the call. Callers should check the runtime type of each returned object before
		/// casting it.
		/// </summary>
		[DispId(1610809403)]
		void CalcSpecialPrice([MarshalAs(UnmanagedType.BStr)][In] string CurrencyID, [In] double Quantity, [In] DateTime OrderDate, [In] bool VatIncluded, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object Price, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object Discount);

		[DispId(1745027102)]
		bool IsNew { get; }

		[DispId(1745027101)]
		bool IsDeleted { get; }

		[DispId(1745027100)]
		bool IsChanged { get; }

		[DispId(1745027099)]
		bool IsValid { get; }

		[DispId(1745027098)]
		string BrokenRules { [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(1745027097)]
		ProductDescriptions ProductDescriptions { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1745027096)]
		ProductSuppliers ProductSuppliers { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1745027095)]
		TextList ProductGroupIDs { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1745027094)]
		TextList ProductDiscountGroupIDs { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1745027093)]
		TextList VatCodeIDs { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1745027092)]
		TextList AccountIDs { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1745027091)]
		TextList CurrencyIDs { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1745027090)]
		string ProductID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027089)]
		string ProductGroupID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027088)]
		string AccountID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027087)]
		string ProductDiscountGroupID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027086)]
		string ShortName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027085)]
		string Description { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Like CalcSpecialPrice, this method hands back its text through two by-ref VARIANTs. The
		/// bool return value is separate from those two outputs.
		/// </summary>
		[DispId(1610809404)]
		bool TranslatedDescription([MarshalAs(UnmanagedType.BStr)][In] string LanguageID, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object XDescription, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object XUnit);

		[DispId(1745027084)]
		ProductTypes ProductType { get; [param: In] set; }

		/// <summary>
		/// CURRENCY is a 64-bit integer scaled by 10,000, so it keeps four decimal places. For
		/// example, 1.5 travels as 15000. A decimal outside the CURRENCY range cannot be converted.
		/// </summary>
		[DispId(1745027083)]
		decimal PricePer { [return: MarshalAs(UnmanagedType.Currency)] get; [param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

		/// <summary>
		/// This is a 16-bit value, so any value assigned here must fit between -32768 and 32767.
		/// </summary>
		[DispId(1745027082)]
		short QuantityScale { get; [param: In] set; }

		[DispId(1745027081)]
		decimal PriceVatIncl { [return: MarshalAs(UnmanagedType.Currency)] get; [param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

		[DispId(1745027080)]
		decimal PriceVatExcl { [return: MarshalAs(UnmanagedType.Currency)] get; [param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

		[DispId(1745027079)]
		decimal StockTransferPrice { [return: MarshalAs(UnmanagedType.Currency)] get; [param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

		/// <summary>
		/// CurrentStock, MinStock and MaxStock declare only getters, so they cannot be assigned
		/// through this interface.
		/// </summary>
		[DispId(1745027078)]
		decimal CurrentStock { [return: MarshalAs(UnmanagedType.Currency)] get; }

		[DispId(1745027077)]
		decimal MinStock { [return: MarshalAs(UnmanagedType.Currency)] get; }

		[DispId(1745027076)]
		decimal MaxStock { [return: MarshalAs(UnmanagedType.Currency)] get; }

		[DispId(1745027075)]
		string Unit { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027074)]
		string VatCodeID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027073)]
		ProductSupplier PreferredProductSupplier { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1745027072)]
		string XML { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027135)]
		string ProductGroupIDx { [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(1745027134)]
		Stocks Stocks { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1745027133)]
		ProductStates ProductState { get; [param: In] set; }

		[DispId(1745027136)]
		CustomFields CustomFields { [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// PublishOnWeb's setter takes its value by reference, which a C# property setter cannot
		/// express. The getter and setter are therefore exposed as plain methods that share one
		/// DispId, and callers use set_PublishOnWeb(ref value) and get_PublishOnWeb().
		/// </summary>
		[SpecialName]
		[DispId(1745027137)]
		void set_PublishOnWeb([In][Out] ref TriState p0);

		[SpecialName]
		[DispId(1745027137)]
		TriState get_PublishOnWeb();

		[DispId(1745027138)]
		int IntrastatCode { get; [param: In] set; }

		/// <summary>
		/// This member offers a by-value, set-only route under its own DispId, for callers that
		/// cannot pass a ref.
		/// </summary>
		[DispId(1745027139)]
		TriState PublishOnWeb_ByVal { [param: In] set; }

		[DispId(1610809432)]
		bool Exists([MarshalAs(UnmanagedType.BStr)][In] string ProductKey);

		[DispId(1745027165)]
		string DiscountAccountID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027164)]
		string CoverageAccountID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027163)]
		ProjectEntryTypes ProjectEntryType { get; [param: In] set; }

		[DispId(1745027162)]
		decimal ProjectSurchargePerc { [return: MarshalAs(UnmanagedType.Currency)] get; [param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

		/// <summary>
		/// A DateTime crosses the boundary as an OLE Automation DATE. That format is a double, so
		/// its precision is coarser than DateTime ticks.
		/// </summary>
		[DispId(1745027161)]
		DateTime LastUpdate { get; }

		[DispId(1745027167)]
		decimal Weight { [return: MarshalAs(UnmanagedType.Currency)] get; [param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

		[DispId(1745027166)]
		decimal AdditionalUnits { [return: MarshalAs(UnmanagedType.Currency)] get; [param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

		[DispId(1745027173)]
		string ProductGroupKey { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027172)]
		string AccountKey { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027171)]
		string ProductDiscountGroupKey { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027170)]
		string VatCodeKey { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027169)]
		string DiscountAccountKey { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027168)]
		string CoverageAccountKey { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027175)]
		DateTime DateCreated { get; }

		[DispId(1745027177)]
		Components Components { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1745027178)]
		string EANCode { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027184)]
		string CompositionDescription { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027183)]
		bool AutoCalcPrice { get; [param: In] set; }

		[DispId(1745027182)]
		bool PrintComponentsOnPackingList { get; [param: In] set; }

		[DispId(1745027181)]
		bool PrintComponentsOnShippingList { get; [param: In] set; }

		[DispId(1745027180)]
		bool PrintComponentsOnInvoice { get; [param: In] set; }

		/// <summary>
		/// New members belong after this one, so that every existing vtable slot keeps its
		/// position.
		/// </summary>
		[DispId(1745027179)]
		bool PrintComponentsOnOffer { get; [param: In] set; }
	}
}
