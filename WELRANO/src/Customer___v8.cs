/*
 * Declares the managed view of a COM customer object, and no C# code here implements it. The
 * runtime forwards each call on this interface to the unmanaged implementation and converts
 * strings, booleans, dates and money values on the way. Members connect the object to an
 * Administration, act on a record through Load, Save, Delete, Undo and Clear, and report status
 * flags. They also get or set customer fields, next to TextList collections whose names pair with
 * those ID fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	
	/// <summary>
	/// ComImport without an InterfaceType attribute leaves the interface dual, so early-bound calls
	/// reach members by their position in the vtable. Reordering, inserting or removing members
	/// here shifts every later slot and routes calls to the wrong native method. The Guid must
	/// match the interface ID the COM object answers to, or the cast to this type fails.
	/// </summary>
	[ComImport, TypeLibType((short) 0x10), Guid("03491F05-8E9E-4C24-96C5-76F138921214")]
	public interface Customer___v8
	{
		/// <summary>
		/// Each DispId must equal the dispatch ID the native type exposes so late-bound callers
		/// reach the same member. Property accessors repeat their property's DispId.
		/// </summary>
		[DispId(0x6003002c)]
		void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);

		[DispId(0x6803001c)]
		Administration Administration { [DispId(0x6803001c)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x6003002d)]
		void Clear();

		/// <summary>
		/// BStr marshaling hands the string over as a COM BSTR for the duration of the call, and
		/// the same holds for every BStr parameter and return value below.
		/// </summary>
		[DispId(0x6003002e)]
		void Load([In, MarshalAs(UnmanagedType.BStr)] string CustomerID);

		[DispId(0x6003002f)]
		void Save();

		[DispId(0x60030030)]
		void Delete();

		[DispId(0x60030031)]
		void Undo();

		[DispId(0x6803001b)]
		string Database { [DispId(0x6803001b)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// On a COM interface a bool marshals as VARIANT_BOOL by default, so the native side sees
		/// true as -1 rather than 1.
		/// </summary>
		[DispId(0x6803001a)]
		bool IsNew { [DispId(0x6803001a)] get; }

		[DispId(0x68030019)]
		bool IsDeleted { [DispId(0x68030019)] get; }

		[DispId(0x68030018)]
		bool IsChanged { [DispId(0x68030018)] get; }

		[DispId(0x68030017)]
		bool IsValid { [DispId(0x68030017)] get; }

		[DispId(0x68030016)]
		string BrokenRules { [DispId(0x68030016)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(0x68030015)]
		TextList PaymentConditionIDs { [DispId(0x68030015)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x68030014)]
		TextList DeliveryConditionIDs { [DispId(0x68030014)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x68030013)]
		TextList AccountManagerIDs { [DispId(0x68030013)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x68030012)]
		TextList CurrencyIDs { [DispId(0x68030012)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x68030011)]
		TextList CustomerGroupIDs { [DispId(0x68030011)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x68030010)]
		TextList PriceListIDs { [DispId(0x68030010)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x6803000f)]
		Organization Organization { [DispId(0x6803000f)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x6803000e)]
		string CustomerID { [DispId(0x6803000e)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000e)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x6803000d)]
		string Description { [DispId(0x6803000d)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000d)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x6803000c)]
		string BankAccount { [DispId(0x6803000c)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000c)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x6803000b)]
		string GiroAccount { [DispId(0x6803000b)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000b)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x6803000a)]
		string CurrencyID { [DispId(0x6803000a)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000a)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x68030009)]
		string PaymentConditionID { [DispId(0x68030009)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030009)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x68030008)]
		string DeliveryConditionID { [DispId(0x68030008)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030008)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x68030007)]
		string AccountManagerID { [DispId(0x68030007)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030007)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x68030006)]
		string CustomerGroupID { [DispId(0x68030006)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030006)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Currency marshaling passes the decimal as a COM CURRENCY, a 64-bit integer scaled by
		/// 10,000, so 12.3456 travels as 123456. Digits past the fourth decimal place do not
		/// survive, and magnitudes beyond about 922 trillion cannot be represented. Rebate and
		/// TotalUnpaidAmount use the same format.
		/// </summary>
		[DispId(0x68030005)]
		decimal CreditLimit { [DispId(0x68030005)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x68030005)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }

		[DispId(0x68030004)]
		decimal Rebate { [DispId(0x68030004)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x68030004)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }

		[DispId(0x68030003)]
		string PriceListID { [DispId(0x68030003)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030003)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x68030002)]
		bool DunForPayment { [DispId(0x68030002)] get; [DispId(0x68030002)] [param: In] set; }

		[DispId(0x68030001)]
		ChargeVatTypes ChargeVatType { [DispId(0x68030001)] get; [DispId(0x68030001)] [param: In] set; }

		[DispId(0x68030000)]
		CreditSqueezeTypes CreditSqueeze { [DispId(0x68030000)] get; [DispId(0x68030000)] [param: In] set; }

		[DispId(0x68030039)]
		TextList CollectiveInvoiceSystemIDs { [DispId(0x68030039)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// The collective invoice system ID is a get/set method pair sharing one DispId rather than
		/// a C# property because the setter takes its string by reference. The native side may
		/// therefore write a value back into the caller's variable.
		/// </summary>
		[SpecialName, DispId(0x68030038)]
		void set_CollectiveInvoiceSystemID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
		[SpecialName, DispId(0x68030038)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CollectiveInvoiceSystemID();

		/// <summary>
		/// Write-only: with no getter, the current setting cannot be read back through this
		/// interface.
		/// </summary>
		[DispId(0x68030037)]
		bool IncludeUnpaidInvoices { [DispId(0x68030037)] [param: In] set; }

		[DispId(0x68030036)]
		decimal TotalUnpaidAmount { [DispId(0x68030036)] [return: MarshalAs(UnmanagedType.Currency)] get; }

		[DispId(0x68030035)]
		CustomerInfoInvoices UnpaidInvoices { [DispId(0x68030035)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x68030034)]
		string XML { [DispId(0x68030034)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030034)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x6803003a)]
		CustomFields CustomFields { [DispId(0x6803003a)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x6803003b)]
		bool CombineInvoicesForTelebanking { [DispId(0x6803003b)] get; [DispId(0x6803003b)] [param: In] set; }

		/// <summary>
		/// Set-only companion to set_CollectiveInvoiceSystemID that passes the string in only, so
		/// the caller's variable is never written back.
		/// </summary>
		[DispId(0x6803003c)]
		string CollectiveInvoiceSystemID_ByVal { [DispId(0x6803003c)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x6003004f)]
		bool Exists([In, MarshalAs(UnmanagedType.BStr)] string CustomerKey);

		/// <summary>
		/// DateTime on a COM interface marshals as an OLE Automation DATE, a double counting days
		/// with the time of day as the fraction. DateCreated uses the same format.
		/// </summary>
		[DispId(0x68030054)]
		DateTime LastUpdate { [DispId(0x68030054)] get; }

		[DispId(0x68030053)]
		bool IsPurchaseOrganization { [DispId(0x68030053)] get; }

		[DispId(0x68030052)]
		bool InvoiceInsteadOfMember { [DispId(0x68030052)] get; }

		[DispId(0x68030051)]
		string CustomerKeyOfPurchaseOrganization { [DispId(0x68030051)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(0x68030050)]
		string PurchaseOrganizationMemberID { [DispId(0x68030050)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(0x60030067)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SaveAndReturnKey();

		[DispId(0x68030068)]
		OrganizationStates CustomerState { [DispId(0x68030068)] get; [DispId(0x68030068)] [param: In] set; }

		[DispId(0x68030069)]
		bool ApplyOrderSurcharge { [DispId(0x68030069)] get; [DispId(0x68030069)] [param: In] set; }

		[DispId(0x6803006a)]
		DateTime DateCreated { [DispId(0x6803006a)] get; }

		[DispId(0x6803006b)]
		BankAccounts BankAccounts { [DispId(0x6803006b)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
