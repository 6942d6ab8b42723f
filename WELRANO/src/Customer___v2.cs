/*
 * Declares the managed view of an external COM object that holds one customer record: its key,
 * description, account numbers, condition and group identifiers, money amounts, flags, state,
 * custom fields and unpaid invoices. Every member is marked InternalCall and carries no body, so
 * the runtime forwards each call to the underlying COM object. The member order sets the COM
 * vtable slots, and each DispId gives the dispatch number for late-bound callers. Strings cross as
 * BSTR, money as OLE CURRENCY, and related objects as COM interface pointers.
 */
namespace WELRANO
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// ComImport with this Guid binds the interface to an existing COM interface identifier rather
	/// than exporting a new one. FHidden only keeps the type out of type-library browsers. With no
	/// InterfaceType attribute the interface defaults to dual, so callers can reach it through the
	/// vtable or through IDispatch. Moving, adding or removing members here shifts the vtable
	/// slots, and early-bound calls would then reach the wrong native method.
	/// </summary>
	[Guid("BD2BA8A7-4009-4746-BA77-35288F652FE3")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComImport()]
	public interface Customer___v2
	{
		/// <summary>
		/// The Administration object is passed as a raw COM interface pointer and marked In, so the
		/// reference goes only into the COM object and nothing is copied back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809388)]
		void Connect([In()][MarshalAs(UnmanagedType.Interface)] Administration Administration);
		
		/// <summary>
		/// Read-only here; there is no setter, so the only way this declaration hands an
		/// Administration to the object is Connect.
		/// </summary>
		[DispId(1745027100)]
		Administration Administration
		{
			[DispId(1745027100)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1610809389)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();
		
		/// <summary>
		/// The key travels as an In BSTR, so the caller's string is never changed by the call.
		/// </summary>
		[DispId(1610809390)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Load([In()][MarshalAs(UnmanagedType.BStr)] string CustomerID);
		
		[DispId(1610809391)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Save();
		
		[DispId(1610809392)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete();
		
		[DispId(1610809393)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Undo();
		
		/// <summary>
		/// A getter alone, so callers can read this value but cannot assign it through this
		/// interface.
		/// </summary>
		[DispId(1745027099)]
		string Database
		{
			[DispId(1745027099)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Each of these state flags declares a getter only. A bool without MarshalAs in a COM
		/// interface marshals as VARIANT_BOOL, where any nonzero value reads back as true.
		/// </summary>
		[DispId(1745027098)]
		bool IsNew
		{
			[DispId(1745027098)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027097)]
		bool IsDeleted
		{
			[DispId(1745027097)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027096)]
		bool IsChanged
		{
			[DispId(1745027096)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027095)]
		bool IsValid
		{
			[DispId(1745027095)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Returned as a single BSTR rather than a collection, so any splitting into separate items
		/// is up to the caller.
		/// </summary>
		[DispId(1745027094)]
		string BrokenRules
		{
			[DispId(1745027094)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Each of these identifier lists is returned as a TextList interface pointer from the COM
		/// object, and none of them can be assigned through this interface.
		/// </summary>
		[DispId(1745027093)]
		TextList PaymentConditionIDs
		{
			[DispId(1745027093)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027092)]
		TextList DeliveryConditionIDs
		{
			[DispId(1745027092)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027091)]
		TextList AccountManagerIDs
		{
			[DispId(1745027091)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027090)]
		TextList CurrencyIDs
		{
			[DispId(1745027090)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027089)]
		TextList CustomerGroupIDs
		{
			[DispId(1745027089)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027088)]
		TextList PriceListIDs
		{
			[DispId(1745027088)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027087)]
		Organization Organization
		{
			[DispId(1745027087)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// The getter and setter share one DispId, so IDispatch callers see them as a single
		/// property with get and put forms.
		/// </summary>
		[DispId(1745027086)]
		string CustomerID
		{
			[DispId(1745027086)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027086)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[DispId(1745027085)]
		string Description
		{
			[DispId(1745027085)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027085)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[DispId(1745027084)]
		string BankAccount
		{
			[DispId(1745027084)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027084)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[DispId(1745027083)]
		string GiroAccount
		{
			[DispId(1745027083)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027083)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[DispId(1745027082)]
		string CurrencyID
		{
			[DispId(1745027082)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027082)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[DispId(1745027081)]
		string PaymentConditionID
		{
			[DispId(1745027081)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027081)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[DispId(1745027080)]
		string DeliveryConditionID
		{
			[DispId(1745027080)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027080)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[DispId(1745027079)]
		string AccountManagerID
		{
			[DispId(1745027079)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027079)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[DispId(1745027078)]
		string CustomerGroupID
		{
			[DispId(1745027078)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027078)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		/// <summary>
		/// Currency marshalling maps decimal to OLE CURRENCY, a 64-bit integer scaled by 10,000.
		/// For example, 1500.25 crosses as 15002500, and digits past the fourth decimal place
		/// cannot be kept.
		/// </summary>
		[DispId(1745027077)]
		decimal CreditLimit
		{
			[DispId(1745027077)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027077)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Currency)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[DispId(1745027076)]
		decimal Rebate
		{
			[DispId(1745027076)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027076)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Currency)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[DispId(1745027075)]
		string PriceListID
		{
			[DispId(1745027075)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027075)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		/// <summary>
		/// The setter's In bool is sent as VARIANT_BOOL, the same mapping the getter uses.
		/// </summary>
		[DispId(1745027074)]
		bool DunForPayment
		{
			[DispId(1745027074)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027074)]
			[param: In()]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		/// <summary>
		/// Enum-typed properties cross as their underlying integer, so only values that both sides
		/// define round-trip cleanly.
		/// </summary>
		[DispId(1745027073)]
		ChargeVatTypes ChargeVatType
		{
			[DispId(1745027073)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027073)]
			[param: In()]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[DispId(1745027072)]
		CreditSqueezeTypes CreditSqueeze
		{
			[DispId(1745027072)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027072)]
			[param: In()]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		/// <summary>
		/// This DispId falls outside the run used by the members above it, so nothing can be
		/// inferred about a member's DispId from its position.
		/// </summary>
		[DispId(1745027129)]
		TextList CollectiveInvoiceSystemIDs
		{
			[DispId(1745027129)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Declared as an explicit SpecialName method and not a property setter, because the value
		/// goes In and Out by reference. A C# property setter cannot express that, so callers must
		/// call set_CollectiveInvoiceSystemID directly and may get a changed string back.
		/// </summary>
		[DispId(1745027128)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_CollectiveInvoiceSystemID([In()][Out()][MarshalAs(UnmanagedType.BStr)] ref string value);
		
		/// <summary>
		/// This getter pairs with the setter above under the same DispId, which rejoins them as one
		/// dispatch property.
		/// </summary>
		[DispId(1745027128)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string get_CollectiveInvoiceSystemID();

		/// <summary>
		/// Set-only, so this interface gives no way to read the flag back.
		/// </summary>
		[DispId(1745027127)]
		bool IncludeUnpaidInvoices
		{
			[DispId(1745027127)]
			[param: In()]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		/// <summary>
		/// Read-only money value, marshalled with the same CURRENCY scaling of four decimal places
		/// as CreditLimit.
		/// </summary>
		[DispId(1745027126)]
		decimal TotalUnpaidAmount
		{
			[DispId(1745027126)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027125)]
		CustomerInfoInvoices UnpaidInvoices
		{
			[DispId(1745027125)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Both directions pass the whole value as one BSTR, so a large document is copied across
		/// the boundary on every get and set.
		/// </summary>
		[DispId(1745027124)]
		string XML
		{
			[DispId(1745027124)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027124)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[DispId(1745027130)]
		CustomFields CustomFields
		{
			[DispId(1745027130)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027131)]
		bool CombineInvoicesForTelebanking
		{
			[DispId(1745027131)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027131)]
			[param: In()]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		/// <summary>
		/// A set-only member with its own DispId that takes the string as a plain In BSTR. It
		/// offers a by-value alternative to set_CollectiveInvoiceSystemID, whose parameter is
		/// passed by ref.
		/// </summary>
		[DispId(1745027132)]
		string CollectiveInvoiceSystemID_ByVal
		{
			[DispId(1745027132)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		/// <summary>
		/// Takes the key as an In BSTR and returns the answer as VARIANT_BOOL, so nothing about the
		/// record comes back beyond that flag.
		/// </summary>
		[DispId(1610809423)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Exists([In()][MarshalAs(UnmanagedType.BStr)] string CustomerKey);
		
		/// <summary>
		/// DateTime without MarshalAs crosses as OLE DATE, a double that counts days since 30
		/// December 1899, so precision below a millisecond is not preserved.
		/// </summary>
		[DispId(1745027156)]
		System.DateTime LastUpdate
		{
			[DispId(1745027156)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027155)]
		bool IsPurchaseOrganization
		{
			[DispId(1745027155)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027154)]
		bool InvoiceInsteadOfMember
		{
			[DispId(1745027154)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027153)]
		string CustomerKeyOfPurchaseOrganization
		{
			[DispId(1745027153)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(1745027152)]
		string PurchaseOrganizationMemberID
		{
			[DispId(1745027152)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// The key comes back as a BSTR return value, and the marshaller turns it into a new
		/// managed string.
		/// </summary>
		[DispId(1610809447)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string SaveAndReturnKey();
		
		/// <summary>
		/// A read-write state carried as the OrganizationStates enum's underlying integer, under a
		/// DispId shared by its get and set.
		/// </summary>
		[DispId(1745027176)]
		OrganizationStates CustomerState
		{
			[DispId(1745027176)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027176)]
			[param: In()]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1745027177)]
		bool ApplyOrderSurcharge
		{
			[DispId(1745027177)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1745027177)]
			[param: In()]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[DispId(1745027178)]
		System.DateTime DateCreated
		{
			[DispId(1745027178)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Returned as a BankAccounts interface pointer and read-only here, unlike the single
		/// BankAccount string, which has a setter.
		/// </summary>
		[DispId(1745027179)]
		BankAccounts BankAccounts
		{
			[DispId(1745027179)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
