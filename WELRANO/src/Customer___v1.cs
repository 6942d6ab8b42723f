/*
 * Declares how managed code calls a customer object implemented in COM, so the runtime can build a
 * wrapper whose calls cross into unmanaged code. Casting a COM object to this interface makes the
 * runtime query it for the interface identifier below, and the cast fails with
 * InvalidCastException if the object does not support it. The runtime turns each member into a
 * call through the object's function table, converting strings, decimals, dates and interface
 * pointers on the way in and out. None of the members use PreserveSig, so a failing HRESULT
 * returned by the object surfaces as a managed exception rather than a return value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// Interface identifier sent with QueryInterface; it has to equal the one the unmanaged object
	/// implements, or every cast to this type fails.
	/// </summary>
	[Guid("47E736D6-3EEA-11D5-8400-00A0C9CA15AD")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComImport]
	public interface Customer___v1
	{
		/// <summary>
		/// The Administration argument crosses as a COM interface pointer, so it has to be a COM
		/// object or a managed object the runtime can expose to COM.
		/// </summary>
		[DispId(1610809388)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);

		/// <summary>
		/// Getter-only: the interface pointer handed back is wrapped in a runtime callable wrapper
		/// before managed code sees it.
		/// </summary>
		[DispId(1745027100)]
		Administration Administration
		{
			[DispId(1745027100)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610809389)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();

		/// <summary>
		/// The managed string is copied into a BSTR for the call; the dispatch identifier shown is
		/// only used by late-bound IDispatch callers, not by calls through this interface.
		/// </summary>
		[DispId(1610809390)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Load([In][MarshalAs(UnmanagedType.BStr)] string CustomerID);

		/// <summary>
		/// Takes and returns nothing, so any failure can only reach the caller as an exception
		/// produced from the returned HRESULT.
		/// </summary>
		[DispId(1610809391)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Save();

		[DispId(1610809392)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete();

		[DispId(1610809393)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Undo();

		[DispId(1745027099)]
		string Database
		{
			[DispId(1745027099)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Within COM interfaces a bool is marshaled as VARIANT_BOOL by default, where true is -1
		/// and false is 0.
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
		/// Read-only string.
		/// </summary>
		[DispId(1745027094)]
		string BrokenRules
		{
			[DispId(1745027094)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Each of these list properties is read-only here and returns another COM interface,
		/// wrapped for managed use.
		/// </summary>
		[DispId(1745027093)]
		TextList PaymentConditionIDs
		{
			[DispId(1745027093)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027092)]
		TextList DeliveryConditionIDs
		{
			[DispId(1745027092)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027091)]
		TextList AccountManagerIDs
		{
			[DispId(1745027091)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027090)]
		TextList CurrencyIDs
		{
			[DispId(1745027090)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027089)]
		TextList CustomerGroupIDs
		{
			[DispId(1745027089)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027088)]
		TextList PriceListIDs
		{
			[DispId(1745027088)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027087)]
		Organization Organization
		{
			[DispId(1745027087)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-write properties give their getter and setter the same dispatch identifier, as
		/// IDispatch property get and put do; the setter's value goes in as a BSTR.
		/// </summary>
		[DispId(1745027086)]
		string CustomerID
		{
			[DispId(1745027086)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027086)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027085)]
		string Description
		{
			[DispId(1745027085)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027085)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027084)]
		string BankAccount
		{
			[DispId(1745027084)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027084)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027083)]
		string GiroAccount
		{
			[DispId(1745027083)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027083)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027082)]
		string CurrencyID
		{
			[DispId(1745027082)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027082)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027081)]
		string PaymentConditionID
		{
			[DispId(1745027081)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027081)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027080)]
		string DeliveryConditionID
		{
			[DispId(1745027080)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027080)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027079)]
		string AccountManagerID
		{
			[DispId(1745027079)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027079)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027078)]
		string CustomerGroupID
		{
			[DispId(1745027078)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027078)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// CURRENCY is a 64-bit integer scaled by 10,000, so it keeps four decimal places and
		/// ranges to about ±922 trillion; a decimal such as 12.34567 cannot cross unchanged, while
		/// 1500.25 crosses as the integer 15002500.
		/// </summary>
		[DispId(1745027077)]
		decimal CreditLimit
		{
			[DispId(1745027077)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[DispId(1745027077)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		[DispId(1745027076)]
		decimal Rebate
		{
			[DispId(1745027076)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[DispId(1745027076)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		[DispId(1745027075)]
		string PriceListID
		{
			[DispId(1745027075)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027075)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Both directions use the VARIANT_BOOL form described for IsNew.
		/// </summary>
		[DispId(1745027074)]
		bool DunForPayment
		{
			[DispId(1745027074)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027074)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// An enum crosses as its underlying integer, so its member values must match those the COM
		/// side expects.
		/// </summary>
		[DispId(1745027073)]
		ChargeVatTypes ChargeVatType
		{
			[DispId(1745027073)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027073)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Same rule: only the numeric value of the enum is exchanged.
		/// </summary>
		[DispId(1745027072)]
		CreditSqueezeTypes CreditSqueeze
		{
			[DispId(1745027072)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027072)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Read-only list, returned as a wrapped interface.
		/// </summary>
		[DispId(1745027129)]
		TextList CollectiveInvoiceSystemIDs
		{
			[DispId(1745027129)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The setter's argument is a BSTR passed by reference with In and Out, so C# cannot expose
		/// it as a normal property; callers invoke this method with a ref variable, and whatever
		/// the COM side writes back replaces that variable.
		/// </summary>
		[DispId(1745027128)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_CollectiveInvoiceSystemID([In][Out][MarshalAs(UnmanagedType.BStr)] ref string value);

		/// <summary>
		/// Getter half of the same dispatch identifier, declared as a plain method because its
		/// setter is declared that way.
		/// </summary>
		[DispId(1745027128)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CollectiveInvoiceSystemID();

		/// <summary>
		/// Write-only: there is no getter, so a value set here cannot be read back through this
		/// interface.
		/// </summary>
		[DispId(1745027127)]
		bool IncludeUnpaidInvoices
		{
			[DispId(1745027127)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Read-only amount using the same four-decimal CURRENCY conversion as CreditLimit.
		/// </summary>
		[DispId(1745027126)]
		decimal TotalUnpaidAmount
		{
			[DispId(1745027126)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}

		/// <summary>
		/// Read-only, returned as a wrapped COM interface.
		/// </summary>
		[DispId(1745027125)]
		CustomerInfoInvoices UnpaidInvoices
		{
			[DispId(1745027125)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-write string; each get hands back a fresh managed string converted from the
		/// returned BSTR.
		/// </summary>
		[DispId(1745027124)]
		string XML
		{
			[DispId(1745027124)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027124)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027130)]
		CustomFields CustomFields
		{
			[DispId(1745027130)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027131)]
		bool CombineInvoicesForTelebanking
		{
			[DispId(1745027131)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027131)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Write-only setter for the value behind CollectiveInvoiceSystemID, taking the string by
		/// value, so callers need no ref variable and nothing is written back to them.
		/// </summary>
		[DispId(1745027132)]
		string CollectiveInvoiceSystemID_ByVal
		{
			[DispId(1745027132)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Only the key string goes in; the answer comes back as a VARIANT_BOOL and is converted to
		/// bool.
		/// </summary>
		[DispId(1610809423)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Exists([In][MarshalAs(UnmanagedType.BStr)] string CustomerKey);

		/// <summary>
		/// DateTime crosses as an OLE Automation DATE, a double counting days and fractions of a
		/// day, so precision below about a millisecond is not carried.
		/// </summary>
		[DispId(1745027156)]
		DateTime LastUpdate
		{
			[DispId(1745027156)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Read-only flag.
		/// </summary>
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

		/// <summary>
		/// Read-only string.
		/// </summary>
		[DispId(1745027153)]
		string CustomerKeyOfPurchaseOrganization
		{
			[DispId(1745027153)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027152)]
		string PurchaseOrganizationMemberID
		{
			[DispId(1745027152)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Returns a BSTR that the marshaler copies into a managed string and then frees.
		/// </summary>
		[DispId(1610809447)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SaveAndReturnKey();

		/// <summary>
		/// Read-write enum, converted as its underlying integer.
		/// </summary>
		[DispId(1745027176)]
		OrganizationStates CustomerState
		{
			[DispId(1745027176)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027176)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Read-write flag, marshaled as VARIANT_BOOL.
		/// </summary>
		[DispId(1745027177)]
		bool ApplyOrderSurcharge
		{
			[DispId(1745027177)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027177)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Read-only date, converted from an OLE Automation DATE like LastUpdate.
		/// </summary>
		[DispId(1745027178)]
		DateTime DateCreated
		{
			[DispId(1745027178)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Read-only; the returned interface pointer is wrapped for managed code.
		/// </summary>
		[DispId(1745027179)]
		BankAccounts BankAccounts
		{
			[DispId(1745027179)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
