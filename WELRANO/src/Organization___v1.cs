/*
 * Declares the managed view of a COM interface for an organization record so .NET code can drive a
 * COM object through it. Connect takes an Administration object that the Administration property
 * hands back later. Clear, Load, Save, Delete and Undo act on the record, and IsNew, IsDeleted,
 * IsChanged, IsValid and BrokenRules report its state. The interface enforces no call order, so
 * any order the object needs lives in the COM object itself. Strings cross as BSTRs and child
 * objects as interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace WELRANO
{
	/// <summary>
	/// ComImport means .NET supplies no body, and every call goes to the COM object whose interface
	/// matches this GUID. Changing the GUID makes the cast or QueryInterface fail at runtime. With
	/// no InterfaceType attribute the interface is treated as dual, so members are bound by
	/// declaration order as vtable slots. Reordering, inserting or removing members therefore
	/// shifts every later call onto the wrong slot.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[Guid("47E736B3-3EEA-11D5-8400-00A0C9CA15AD")]
	[ComImport]
	public interface Organization___v1
	{
		/// <summary>
		/// The Administration is passed as a COM interface pointer, not as a copied value.
		/// </summary>
		[DispId(1610809390)]
		void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);

		[DispId(1745027103)]
		Administration Administration
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027103)]
			get;
		}

		[DispId(1610809391)]
		void Clear();

		/// <summary>
		/// Load identifies the record by an int, while the OrganizationID property and Exists use a
		/// string, so callers must convert between the two forms.
		/// </summary>
		[DispId(1610809392)]
		void Load([In] int OrganizationID);

		[DispId(1610809393)]
		void Save();

		[DispId(1610809394)]
		void Delete();

		[DispId(1610809395)]
		void Undo();

		[DispId(1745027102)]
		string Database
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027102)]
			get;
		}

		/// <summary>
		/// These flags are read-only here, so they can only change through calls on the COM object
		/// such as Load, Save, Delete or Undo.
		/// </summary>
		[DispId(1745027101)]
		bool IsNew
		{
			[DispId(1745027101)]
			get;
		}

		[DispId(1745027100)]
		bool IsDeleted
		{
			[DispId(1745027100)]
			get;
		}

		[DispId(1745027099)]
		bool IsChanged
		{
			[DispId(1745027099)]
			get;
		}

		[DispId(1745027098)]
		bool IsValid
		{
			[DispId(1745027098)]
			get;
		}

		/// <summary>
		/// Returned as a single BSTR, so any per-rule structure must be parsed by the caller.
		/// </summary>
		[DispId(1745027097)]
		string BrokenRules
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027097)]
			get;
		}

		/// <summary>
		/// These getters return COM interface pointers to further objects, and their lifetime is
		/// managed through runtime callable wrappers.
		/// </summary>
		[DispId(1745027096)]
		Addresses Addresses
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027096)]
			get;
		}

		[DispId(1745027095)]
		Persons Persons
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027095)]
			get;
		}

		[DispId(1745027094)]
		string CustomerID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027094)]
			get;
		}

		[DispId(1745027093)]
		string SupplierID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027093)]
			get;
		}

		[DispId(1745027092)]
		TextList LanguageIDs
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027092)]
			get;
		}

		[DispId(1745027091)]
		TextList CountryIDs
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027091)]
			get;
		}

		/// <summary>
		/// The getter and setter share one DispId, and late-bound callers tell them apart by the
		/// invoke kind (property get or put). Every editable string property below follows the same
		/// pattern.
		/// </summary>
		[DispId(1745027090)]
		string OrganizationID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027090)]
			get;
			[DispId(1745027090)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027089)]
		string ShortName
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027089)]
			get;
			[DispId(1745027089)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027088)]
		string Homepage
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027088)]
			get;
			[DispId(1745027088)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027087)]
		string LanguageID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027087)]
			get;
			[DispId(1745027087)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027086)]
		string CountryID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027086)]
			get;
			[DispId(1745027086)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027085)]
		string Name
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027085)]
			get;
			[DispId(1745027085)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027084)]
		string Street1
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027084)]
			get;
			[DispId(1745027084)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027083)]
		string Street2
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027083)]
			get;
			[DispId(1745027083)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027082)]
		string Zipcode
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027082)]
			get;
			[DispId(1745027082)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027081)]
		string City
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027081)]
			get;
			[DispId(1745027081)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027080)]
		string Telephone
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027080)]
			get;
			[DispId(1745027080)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027079)]
		string Fax
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027079)]
			get;
			[DispId(1745027079)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027078)]
		string E_Mail
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027078)]
			get;
			[DispId(1745027078)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027077)]
		string MobilePhone
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027077)]
			get;
			[DispId(1745027077)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027076)]
		string CocRegistration
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027076)]
			get;
			[DispId(1745027076)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027075)]
		string CocCity
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027075)]
			get;
			[DispId(1745027075)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// DateTime uses default interop marshaling, which maps it to the OLE Automation DATE type.
		/// </summary>
		[DispId(1745027074)]
		DateTime CocDate
		{
			[DispId(1745027074)]
			get;
			[DispId(1745027074)]
			[param: In]
			set;
		}

		[DispId(1745027073)]
		string VATNumber
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027073)]
			get;
			[DispId(1745027073)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027072)]
		DateTime VATVerificationDate
		{
			[DispId(1745027072)]
			get;
			[DispId(1745027072)]
			[param: In]
			set;
		}

		/// <summary>
		/// Read-only, so the address text comes from the COM object and cannot be set directly.
		/// </summary>
		[DispId(1745027126)]
		string FullAddress
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027126)]
			get;
		}

		/// <summary>
		/// IndexerName makes the indexer visible to COM under that name instead of Item. The short
		/// index is optional with a default of 0, so C# callers may omit it.
		/// </summary>
		[DispId(1745027125)]
		[IndexerName("FullDeliveryAddress")]
		string this[[In][Out][Optional][DefaultParameterValue((short)0)] short Index]
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027125)]
			get;
		}

		/// <summary>
		/// Readable and writable as one BSTR, so a setter call hands the whole string to the COM
		/// object in a single call.
		/// </summary>
		[DispId(1745027124)]
		string XML
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027124)]
			get;
			[DispId(1745027124)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027129)]
		Notes Notes
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027129)]
			get;
		}

		[DispId(1745027128)]
		CustomTables CustomTables
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027128)]
			get;
		}

		[DispId(1745027127)]
		CustomFields CustomFields
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027127)]
			get;
		}

		[DispId(1745027131)]
		DateTime DateCreated
		{
			[DispId(1745027131)]
			get;
		}

		[DispId(1745027130)]
		DateTime LastUpdate
		{
			[DispId(1745027130)]
			get;
		}

		/// <summary>
		/// FolderName is optional, so callers may pass only the document name and path.
		/// </summary>
		[DispId(1610809428)]
		void AddDocumentLink([In][MarshalAs(UnmanagedType.BStr)] string DocumentName, [In][MarshalAs(UnmanagedType.BStr)] string DocumentPath, [In][MarshalAs(UnmanagedType.BStr)][Optional][DefaultParameterValue("")] string FolderName);

		/// <summary>
		/// Returns the key as a BSTR in the same call, which spares a separate read after Save.
		/// </summary>
		[DispId(1610809458)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SaveAndReturnKey();

		[DispId(1745027187)]
		string BusinessID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027187)]
			get;
			[DispId(1745027187)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Takes a string identifier, unlike Load, and returns a bool that default interop marshals
		/// as VARIANT_BOOL.
		/// </summary>
		[DispId(1610809492)]
		bool Exists([In][MarshalAs(UnmanagedType.BStr)] string OrganizationID);
	}
}
