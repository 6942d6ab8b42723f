/*
 * Declares the .NET view of a COM interface for an organization record, so managed code can call
 * an unmanaged object through a runtime-callable wrapper. Each call goes straight to the COM
 * object, either through its vtable slot or, for late-bound clients, by DispId. Strings cross as
 * BSTRs, and object-valued members come back as further COM interfaces such as Administration,
 * Addresses, Persons, Notes and the custom tables and fields. The interface holds no state of its
 * own: every value read or written lives in the COM object behind the wrapper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO;

/// <summary>
/// The Guid is the interface ID the runtime requests through QueryInterface when a COM object is
/// cast to this type. Because no InterfaceType attribute is given, the interface is treated as
/// dual, so the order of declarations (including getter before setter) fixes the vtable slots.
/// Inserting, removing or reordering members shifts every later slot, and calls would then reach
/// the wrong native method.
/// </summary>
[Guid("F6DD2858-72C4-4325-8348-865634D5CC98")]
[TypeLibType(16)]
[ComImport]
public interface Organization___v5
{
	/// <summary>
	/// InternalCall with ComImport means the runtime supplies the body and forwards the call to the
	/// COM object. The Administration argument is passed as an interface pointer.
	/// </summary>
	[DispId(1610809390)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);

	/// <summary>
	/// Read-only here. The returned interface pointer is wrapped in a runtime-callable wrapper, and
	/// the getter repeats the property's DispId so late-bound and vtable callers agree.
	/// </summary>
	[DispId(1745027103)]
	Administration Administration
	{
		[DispId(1745027103)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	[DispId(1610809391)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Clear();

	/// <summary>
	/// Load takes an integer key, while the OrganizationID property and Exists work with strings.
	/// Callers must convert between the two forms themselves.
	/// </summary>
	[DispId(1610809392)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Load([In] int OrganizationID);

	[DispId(1610809393)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Save();

	[DispId(1610809394)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Delete();

	[DispId(1610809395)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Undo();

	/// <summary>
	/// The returned BSTR is copied into a managed string, and the marshaler then frees the native
	/// copy.
	/// </summary>
	[DispId(1745027102)]
	string Database
	{
		[DispId(1745027102)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	/// <summary>
	/// A bool with no MarshalAs on a COM interface marshals as VARIANT_BOOL, so the native side
	/// must use that type's true and false values.
	/// </summary>
	[DispId(1745027101)]
	bool IsNew
	{
		[DispId(1745027101)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
	}

	[DispId(1745027100)]
	bool IsDeleted
	{
		[DispId(1745027100)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
	}

	[DispId(1745027099)]
	bool IsChanged
	{
		[DispId(1745027099)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
	}

	[DispId(1745027098)]
	bool IsValid
	{
		[DispId(1745027098)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
	}

	/// <summary>
	/// The broken rules arrive as a single string, not a collection, so any splitting into separate
	/// rules is up to the caller.
	/// </summary>
	[DispId(1745027097)]
	string BrokenRules
	{
		[DispId(1745027097)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	/// <summary>
	/// Addresses and Persons each come back as a separate COM interface. The wrapper holds a
	/// reference until it is finalized or released with Marshal.ReleaseComObject.
	/// </summary>
	[DispId(1745027096)]
	Addresses Addresses
	{
		[DispId(1745027096)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	[DispId(1745027095)]
	Persons Persons
	{
		[DispId(1745027095)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	/// <summary>
	/// CustomerID and SupplierID expose a getter only, so managed code cannot assign them through
	/// this interface.
	/// </summary>
	[DispId(1745027094)]
	string CustomerID
	{
		[DispId(1745027094)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	[DispId(1745027093)]
	string SupplierID
	{
		[DispId(1745027093)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	[DispId(1745027092)]
	TextList LanguageIDs
	{
		[DispId(1745027092)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	[DispId(1745027091)]
	TextList CountryIDs
	{
		[DispId(1745027091)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	/// <summary>
	/// Read-write string properties take an [In] BSTR in the setter. Nothing is copied back to the
	/// caller after the call.
	/// </summary>
	[DispId(1745027090)]
	string OrganizationID
	{
		[DispId(1745027090)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(1745027090)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(1745027089)]
	string ShortName
	{
		[DispId(1745027089)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(1745027089)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(1745027088)]
	string Homepage
	{
		[DispId(1745027088)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(1745027088)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(1745027087)]
	string LanguageID
	{
		[DispId(1745027087)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(1745027087)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(1745027086)]
	string CountryID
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
	string Name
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
	string Street1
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
	string Street2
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
	string Zipcode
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
	string City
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
	string Telephone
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
	string Fax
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
	string E_Mail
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

	[DispId(1745027077)]
	string MobilePhone
	{
		[DispId(1745027077)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(1745027077)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(1745027076)]
	string CocRegistration
	{
		[DispId(1745027076)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(1745027076)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(1745027075)]
	string CocCity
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
	/// A DateTime with no MarshalAs crosses as an OLE Automation DATE, which is a double. Precision
	/// finer than a millisecond does not survive the round trip.
	/// </summary>
	[DispId(1745027074)]
	DateTime CocDate
	{
		[DispId(1745027074)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
		[DispId(1745027074)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		set;
	}

	[DispId(1745027073)]
	string VATNumber
	{
		[DispId(1745027073)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(1745027073)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	/// <summary>
	/// VATVerificationDate uses the same DATE marshaling as CocDate, so the same precision limit
	/// applies.
	/// </summary>
	[DispId(1745027072)]
	DateTime VATVerificationDate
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
	/// FullAddress is read-only. Its value is whatever single string the COM object builds, with no
	/// parameters.
	/// </summary>
	[DispId(1745027126)]
	string FullAddress
	{
		[DispId(1745027126)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	/// <summary>
	/// IndexerName makes other .NET languages see this indexer as FullDeliveryAddress, while C#
	/// callers still use obj[index]. The index is a short that defaults to 0.
	/// </summary>
	[IndexerName("FullDeliveryAddress")]
	[DispId(1745027125)]
	string this[[In][Out][Optional][DefaultParameterValue((short)0)] short Index]
	{
		[DispId(1745027125)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	/// <summary>
	/// XML is read-write, so the record can be exported and also assigned as one BSTR through the
	/// same DispId.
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

	/// <summary>
	/// Notes, CustomTables and CustomFields are read-only, but each returns a live COM interface
	/// whose own members may change the underlying object.
	/// </summary>
	[DispId(1745027129)]
	Notes Notes
	{
		[DispId(1745027129)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	[DispId(1745027128)]
	CustomTables CustomTables
	{
		[DispId(1745027128)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	[DispId(1745027127)]
	CustomFields CustomFields
	{
		[DispId(1745027127)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	/// <summary>
	/// DateCreated and LastUpdate have getters only and use DATE marshaling, so they are read here
	/// and never set.
	/// </summary>
	[DispId(1745027131)]
	DateTime DateCreated
	{
		[DispId(1745027131)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
	}

	[DispId(1745027130)]
	DateTime LastUpdate
	{
		[DispId(1745027130)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
	}

	/// <summary>
	/// DocumentName and DocumentPath are required. FolderName is optional, and the compiler fills
	/// in its default when it is omitted.
	/// </summary>
	[DispId(1610809428)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AddDocumentLink([In][MarshalAs(UnmanagedType.BStr)] string DocumentName, [In][MarshalAs(UnmanagedType.BStr)] string DocumentPath, [In][MarshalAs(UnmanagedType.BStr)] string FolderName = "");

	/// <summary>
	/// Unlike Save, this call returns a BSTR, so the caller gets a key string back from the same
	/// operation.
	/// </summary>
	[DispId(1610809458)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string SaveAndReturnKey();

	/// <summary>
	/// BusinessID was placed after later methods in declaration order. Its slot position, not its
	/// DispId, is what vtable callers depend on.
	/// </summary>
	[DispId(1745027187)]
	string BusinessID
	{
		[DispId(1745027187)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(1745027187)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	/// <summary>
	/// Exists takes the string form of the ID and returns the COM object's VARIANT_BOOL answer as a
	/// managed bool.
	/// </summary>
	[DispId(1610809492)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	bool Exists([In][MarshalAs(UnmanagedType.BStr)] string OrganizationID);
}
