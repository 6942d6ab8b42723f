/*
 * Declares a managed view of a COM interface over a customer record, so .NET code can call into an
 * external COM component through runtime interop. None of the members has a body. Each call
 * crosses into the COM object, and its DispId and MarshalAs attributes fix how arguments and
 * results are converted. The members cover several things: loading a record by a string key,
 * reading and writing its fields, saving, deleting or undoing, and reading status flags and lookup
 * lists.
 */
namespace WELRANO
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The GUID is the interface ID the runtime asks the COM object for when a reference is cast to
	/// this type, so changing it breaks the cast. The value 16 is the TypeLibTypeFlags.FHidden bit.
	/// With ComImport and no InterfaceType attribute, the interface is treated as dual, so vtable
	/// slots follow declaration order. Reordering or inserting members shifts every later slot.
	/// </summary>
	[TypeLibType(16), Guid("00DCE3DD-8711-4D70-9AE3-B6E072330BDC")]
	[ComImport]
	public interface Customer___v7
	{
		/// <summary>
		/// Methods in a ComImport interface default to PreserveSig false. A failing HRESULT from
		/// the component surfaces as an exception rather than a return code. The argument is passed
		/// as a COM interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002C)]
		void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
		/// <summary>
		/// This property is read-only here. Its getter carries the same DispId as the property,
		/// which binds the two for late-bound callers.
		/// </summary>
		[DispId(0x6803001C)]
		Administration Administration { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001C)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002D)]
		void Clear();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002E)]
		void Load([In, MarshalAs(UnmanagedType.BStr)] string CustomerID);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002F)]
		void Save();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030030)]
		void Delete();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030031)]
		void Undo();
		/// <summary>
		/// This block of flags and strings has getters only, so callers can observe these values
		/// but cannot set them through this interface.
		/// </summary>
		[DispId(0x6803001B)]
		string Database { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001B)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(0x6803001A)]
		bool IsNew { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001A)] get; }
		[DispId(0x68030019)]
		bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] get; }
		[DispId(0x68030018)]
		bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] get; }
		[DispId(0x68030017)]
		bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] get; }
		[DispId(0x68030016)]
		string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// Each list is returned as an interface pointer with no setter.
		/// </summary>
		[DispId(0x68030015)]
		TextList PaymentConditionIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(0x68030014)]
		TextList DeliveryConditionIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(0x68030013)]
		TextList AccountManagerIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(0x68030012)]
		TextList CurrencyIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(0x68030011)]
		TextList CustomerGroupIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(0x68030010)]
		TextList PriceListIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(0x6803000F)]
		Organization Organization { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000F)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(0x6803000E)]
		string CustomerID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000E)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000E)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(0x6803000D)]
		string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000D)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000D)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(0x6803000C)]
		string BankAccount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000C)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000C)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(0x6803000B)]
		string GiroAccount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000B)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000B)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(0x6803000A)]
		string CurrencyID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000A)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000A)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(0x68030009)]
		string PaymentConditionID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(0x68030008)]
		string DeliveryConditionID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(0x68030007)]
		string AccountManagerID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(0x68030006)]
		string CustomerGroupID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// Decimal is marshaled as COM CURRENCY, a 64-bit integer scaled by 10,000, which keeps
		/// only four decimal places. For example, 1234.56789 cannot keep its fifth digit. Values
		/// beyond roughly ±922 trillion cannot be converted and raise an OverflowException.
		/// </summary>
		[DispId(0x68030005)]
		decimal CreditLimit { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
		[DispId(0x68030004)]
		decimal Rebate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
		[DispId(0x68030003)]
		string PriceListID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(0x68030002)]
		bool DunForPayment { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] [param: In] set; }
		/// <summary>
		/// Enum-typed properties have no MarshalAs attribute, so they cross as their underlying
		/// integer type.
		/// </summary>
		[DispId(0x68030001)]
		ChargeVatTypes ChargeVatType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] [param: In] set; }
		[DispId(0x68030000)]
		CreditSqueezeTypes CreditSqueeze { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] [param: In] set; }
		[DispId(0x68030039)]
		TextList CollectiveInvoiceSystemIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030039)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// This value is exposed as two SpecialName accessor methods sharing one DispId. A C#
		/// property setter cannot take its value by ref, and here the setter takes it [In, Out].
		/// The string a caller passes may be replaced by whatever the component writes back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030038)]
		void set_CollectiveInvoiceSystemID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);
		/// <summary>
		/// This getter pairs with set_CollectiveInvoiceSystemID through the shared DispId. It
		/// returns the value as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030038)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CollectiveInvoiceSystemID();
		/// <summary>
		/// Write-only: there is no getter, so the current setting cannot be read back through this
		/// interface.
		/// </summary>
		[DispId(0x68030037)]
		bool IncludeUnpaidInvoices { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030037)] [param: In] set; }
		[DispId(0x68030036)]
		decimal TotalUnpaidAmount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030036)] [return: MarshalAs(UnmanagedType.Currency)] get; }
		[DispId(0x68030035)]
		CustomerInfoInvoices UnpaidInvoices { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030035)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(0x68030034)]
		string XML { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030034)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030034)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(0x6803003A)]
		CustomFields CustomFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003A)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Like the other plain bool members without MarshalAs, this marshals by the interop
		/// default for COM interfaces, VARIANT_BOOL.
		/// </summary>
		[DispId(0x6803003B)]
		bool CombineInvoicesForTelebanking { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003B)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003B)] [param: In] set; }
		/// <summary>
		/// A write-only, by-value setter on its own DispId. It lets callers pass the string without
		/// the by-ref round trip of set_CollectiveInvoiceSystemID.
		/// </summary>
		[DispId(0x6803003C)]
		string CollectiveInvoiceSystemID_ByVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003C)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// DispIds in this interface are not in declaration order. Late-bound callers depend on
		/// each exact value, so each one must stay as declared even when members move.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004F)]
		bool Exists([In, MarshalAs(UnmanagedType.BStr)] string CustomerKey);
		/// <summary>
		/// DateTime without MarshalAs crosses as a COM DATE, an OLE Automation date held as a
		/// double.
		/// </summary>
		[DispId(0x68030054)]
		DateTime LastUpdate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030054)] get; }
		[DispId(0x68030053)]
		bool IsPurchaseOrganization { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030053)] get; }
		[DispId(0x68030052)]
		bool InvoiceInsteadOfMember { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030052)] get; }
		[DispId(0x68030051)]
		string CustomerKeyOfPurchaseOrganization { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030051)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(0x68030050)]
		string PurchaseOrganizationMemberID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030050)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// The string result comes back as a BSTR through the hidden out/retval parameter. A
		/// failure raises an exception instead of returning a value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030067)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SaveAndReturnKey();
		/// <summary>
		/// A read/write enum property, marshaled as its underlying integer in both directions.
		/// </summary>
		[DispId(0x68030068)]
		OrganizationStates CustomerState { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030068)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030068)] [param: In] set; }
		[DispId(0x68030069)]
		bool ApplyOrderSurcharge { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030069)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030069)] [param: In] set; }
		[DispId(0x6803006A)]
		DateTime DateCreated { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803006A)] get; }
		/// <summary>
		/// Returned as an interface pointer with no setter, like the other collection-valued
		/// members here.
		/// </summary>
		[DispId(0x6803006B)]
		BankAccounts BankAccounts { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803006B)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
