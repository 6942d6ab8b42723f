/*
 * Declares a COM interop view of a supplier record object implemented outside managed code. Every
 * member is a runtime-routed stub, so each property read, property write or method call from a
 * .NET caller crosses into the COM object. Strings travel as BSTR, object references as interface
 * pointers, money as OLE CURRENCY, and dates and booleans use default COM marshaling. The members
 * combine record operations (connect, load, save, delete, undo, existence check) with scalar
 * fields, lookup lists and child collections exposed through other interop interfaces. Member
 * order and DispIds together form the binary contract with the type library.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace WELRANO
{
	/// <summary>
	/// ComImport means the runtime never looks for a managed implementation, so instances come only
	/// from COM activation or from other COM calls that return this interface. The short value 16
	/// is TypeLibTypeFlags.FHidden. With no InterfaceType attribute the interface is treated as
	/// dual, so calls go through vtable slots in declaration order. The Guid must equal the native
	/// interface IID, or casting a COM object to this interface throws InvalidCastException.
	/// </summary>
	[ComImport]
	[TypeLibType((short)16)]
	[Guid("47E736BB-3EEA-11D5-8400-00A0C9CA15AD")]
	public interface Supplier___v1
	{
		/// <summary>
		/// InternalCall leaves the body to the runtime's COM stub. The argument is marshaled as an
		/// interface pointer, and [In] marks it as input-only for marshaling.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809391)]
		void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);
		/// <summary>
		/// A getter-only property compiles to a single get accessor, so it occupies one vtable
		/// slot. Its DispId repeats the accessor's so that late-bound callers reach the same
		/// member.
		/// </summary>
		[DispId(1745027103)]
		Administration Administration
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027103)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809392)]
		void Clear();

		/// <summary>
		/// The identifier is marshaled as a BSTR, and a null string arrives on the native side as a
		/// null BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809393)]
		void Load([In][MarshalAs(UnmanagedType.BStr)] string SupplierID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809394)]
		void Save();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809395)]
		void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809396)]
		void Undo();
		/// <summary>
		/// Because the return is marked BStr, the runtime converts the returned BSTR into a managed
		/// string and frees the native copy.
		/// </summary>
		[DispId(1745027102)]
		string Database
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027102)]
			get;
		}

		/// <summary>
		/// By default a bool in a COM interface is marshaled as VARIANT_BOOL, where -1 means true
		/// and 0 means false. The runtime maps any nonzero value to true.
		/// </summary>
		[DispId(1745027101)]
		bool IsNew
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027101)]
			get;
		}

		[DispId(1745027100)]
		bool IsDeleted
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027100)]
			get;
		}

		[DispId(1745027099)]
		bool IsChanged
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027099)]
			get;
		}

		[DispId(1745027098)]
		bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027098)]
			get;
		}
		[DispId(1745027097)]
		string BrokenRules
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027097)]
			get;
		}
		/// <summary>
		/// Each of these read-only lookup lists returns another COM object as an interface pointer,
		/// which the caller receives wrapped in a runtime callable wrapper.
		/// </summary>
		[DispId(1745027096)]
		TextList PaymentConditionIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027096)]
			get;
		}
		[DispId(1745027095)]
		TextList DeliveryConditionIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027095)]
			get;
		}
		[DispId(1745027094)]
		TextList CurrencyIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027094)]
			get;
		}
		[DispId(1745027093)]
		TextList SupplierGroupIDs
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
		TextList VatScenarioIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027091)]
			get;
		}
		/// <summary>
		/// A read-write property emits get and then set, so it takes two consecutive vtable slots
		/// in that order. Both accessors share one DispId, and IDispatch tells them apart by the
		/// property-get or property-put flag.
		/// </summary>
		[DispId(1745027090)]
		Organization Organization
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027090)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027090)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		[DispId(1745027089)]
		string SupplierID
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
		string Description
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
		string BankAccount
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
		string GiroAccount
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
		string CurrencyID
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
		[DispId(1745027084)]
		string PaymentConditionID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027084)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027084)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1745027083)]
		string DeliveryConditionID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027083)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027083)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1745027082)]
		string VatScenarioID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027082)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027082)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1745027081)]
		string CustomerIDSupplier
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027081)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027081)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1745027080)]
		string BankName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027080)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027080)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1745027079)]
		string BankStreet
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027079)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027079)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1745027078)]
		string BankCity
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027078)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027078)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1745027077)]
		string BankCountryID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027077)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027077)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1745027076)]
		TextList BankCountryIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027076)]
			get;
		}
		[DispId(1745027075)]
		string SwiftAddress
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
		string GiroAccountBank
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
		[DispId(1745027073)]
		string AccountID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027073)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027073)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1745027072)]
		string SupplierGroupID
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
		/// Currency marshaling maps between decimal and OLE CURRENCY, a 64-bit integer scaled by
		/// 10,000. For example, 1234.56 travels as 12,345,600, and digits past the fourth decimal
		/// place cannot be carried.
		/// </summary>
		[DispId(1745027129)]
		decimal TotalUnpaidAmount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(1745027129)]
			get;
		}
		[DispId(1745027128)]
		SupplierInfoInvoices UnpaidInvoices
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027128)]
			get;
		}
		/// <summary>
		/// The setter sends the whole string as one BSTR. A read through the getter returns a fresh
		/// managed string converted from the object's current value.
		/// </summary>
		[DispId(1745027127)]
		string XML
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027127)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027127)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1745027130)]
		CustomFields CustomFields
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027130)]
			get;
		}
		/// <summary>
		/// Unlike the properties above, set is declared before get here, so the setter takes the
		/// earlier vtable slot. Swapping the accessors would route each call to the other native
		/// slot.
		/// </summary>
		[DispId(1745027131)]
		bool CombineInvoicesForTelebanking
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027131)]
			[param: In]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027131)]
			get;
		}

		/// <summary>
		/// The key goes in as a BSTR, and the VARIANT_BOOL result comes back as bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809421)]
		bool Exists([In][MarshalAs(UnmanagedType.BStr)] string SupplierKey);

		/// <summary>
		/// This property is write-only: having no get accessor, it occupies a single slot and
		/// cannot be read back through this interface.
		/// </summary>
		[DispId(1745027150)]
		bool IncludeUnpaidInvoices
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027150)]
			[param: In]
			set;
		}
		/// <summary>
		/// A DateTime return uses the default COM mapping from OLE DATE, a double whose whole part
		/// counts days and whose fraction is the time of day, so a value ending in .5 converts to
		/// noon.
		/// </summary>
		[DispId(1745027152)]
		DateTime DateCreated
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027152)]
			get;
		}
		[DispId(1745027151)]
		DateTime LastUpdate
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027151)]
			get;
		}

		/// <summary>
		/// The key is returned as a BSTR, which the runtime converts to a string and frees on the
		/// native side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809442)]
		string SaveAndReturnKey();
		[DispId(1745027171)]
		OrganizationStates SupplierState
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027171)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027171)]
			[param: In]
			set;
		}
		[DispId(1745027172)]
		Fiche28150 Fiche28150
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027172)]
			get;
		}
		[DispId(1745027173)]
		BankAccounts BankAccounts
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027173)]
			get;
		}
		/// <summary>
		/// This property uses the same set-before-get order as CombineInvoicesForTelebanking, and
		/// it must be kept so that the accessors line up with the native slots.
		/// </summary>
		[DispId(1745027174)]
		bool IsSubContractor
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027174)]
			[param: In]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027174)]
			get;
		}
	}
}
