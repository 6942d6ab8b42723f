/*
 * Declares COM interfaces through which managed code calls an external COM component via
 * runtime-callable wrappers. The record interfaces expose calls such as Load, Save, Delete, Undo
 * and Exists. The collection interfaces expose Count or Query calls, an Item accessor and an
 * enumerator. The administration interface accepts credentials through Connect or ConnectAdmin and
 * returns further collection and record objects from its New factory methods. Each interface binds
 * to the component by its Guid and by its member order, so every declaration must match the
 * component's type library exactly.
 */
namespace WELRANO
{
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System;

	/// <summary>
	/// The Guid is the interface identifier used by QueryInterface when a wrapper is cast to this
	/// type. FDual means early-bound calls go through vtable slots given by member order, while
	/// DispId values serve late-bound IDispatch callers. Inserting, removing or reordering members
	/// shifts every later slot and calls the wrong native method.
	/// </summary>
	[ComImport, Guid("A275CEFA-A5DA-42DB-A225-7D4FE8D6C563"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface _Address
	{
		/// <summary>
		/// Each DispId must equal the value in the component's type library, even where the values
		/// are not sequential; otherwise IDispatch calls reach another member or fail.
		/// </summary>
		[DispId(0x6003001b)]
		void Delete();
		[DispId(0x6003001c)]
		void Undo();
	}

	/// <summary>
	/// DefaultMember("Item") pairs with DispId 0 on Item, so late-bound code that indexes the
	/// collection object directly reaches Item.
	/// </summary>
	[ComImport, Guid("47E736A7-3EEA-11D5-8400-00A0C9CA15AD"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), DefaultMember("Item")]
	public interface _Addresses : System.Collections.IEnumerable
	{
		/// <summary>
		/// Index is marshaled as a VARIANT, so any boxed value can be passed; which kinds are
		/// accepted, and what happens out of range, is decided by the component.
		/// </summary>
		[DispId(0)]
		Address Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(0x6003000b)]
		int Count();
		/// <summary>
		/// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator, and new hides the inherited IEnumerable declaration
		/// while this member keeps its own vtable slot after Count.
		/// </summary>
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		[DispId(0x6003000c)]
		void Undo();
		[DispId(0x6003000d)]
		Address Add();
	}

	/// <summary>
	/// ComConversionLoss records that part of the type-library information could not be expressed
	/// in these managed declarations.
	/// </summary>
	[ComConversionLoss]
	[ComImport, Guid("CF12957D-F948-4FDF-A382-ACE99E188927"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface _Administration
	{
		/// <summary>
		/// All three arguments are plain strings marshaled as BSTRs in this order, so swapping User
		/// and Password at a call site compiles without warning.
		/// </summary>
		[DispId(0x6003002b)]
		void Connect([MarshalAs(UnmanagedType.BStr), In] string Database, [MarshalAs(UnmanagedType.BStr), In] string User, [MarshalAs(UnmanagedType.BStr), In] string Password);
		/// <summary>
		/// ObjectID is passed by reference in both directions. The component may replace the
		/// string, and the caller's variable then holds the new value, so a variable rather than a
		/// literal must be passed.
		/// </summary>
		[DispId(0x6003002c)]
		bool CanRead([MarshalAs(UnmanagedType.BStr), Out, In] ref string ObjectID);
		[DispId(0x6003002d)]
		bool CanWrite([MarshalAs(UnmanagedType.BStr), In, Out] ref string ObjectID);
		[DispId(0x6003002e)]
		void Refresh();
		/// <summary>
		/// Currency marshaling maps to the COM CURRENCY type, a 64-bit integer scaled by 10,000, so
		/// results carry at most four decimal places; a stored 215000 arrives as 21.5. SpecialName
		/// on this get_ method still leaves C# calling it as a method with a ref argument.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Currency)]
		[SpecialName, DispId(0x68030000)]
		decimal get_VatCodePerc([MarshalAs(UnmanagedType.BStr), In, Out] ref string VatCodeID);
		[DispId(0x6003005e)]
		void ConnectAdmin([MarshalAs(UnmanagedType.BStr), In] string AdminID, [MarshalAs(UnmanagedType.BStr), In] string User, [MarshalAs(UnmanagedType.BStr), In] string Password);
		[DispId(0x6003005f)]
		void Save();
		[DispId(0x60030090)]
		CostCentres2 NewCostCentres();
		[DispId(0x60030091)]
		CostUnits2 NewCostUnits();
		[DispId(0x60030092)]
		Employees NewEmployees();
		[DispId(0x60030093)]
		HourTypes NewHourTypes();
		[DispId(0x60030094)]
		Products2 NewProducts();
		[DispId(0x60030095)]
		Projects NewProjects();
		[DispId(0x600300be)]
		Actions NewActions();
		[DispId(0x600300bf)]
		SpecPrices NewSpecPrices();
		[DispId(0x600300e9)]
		PurchaseInfoSet NewPurchaseInfoSet();
		/// <summary>
		/// Omitting OutputFolder makes the compiler pass an empty string as the BSTR.
		/// </summary>
		[DispId(0x60030112)]
		bool GeneratePreferencesFile([MarshalAs(UnmanagedType.BStr), In] string OutputFolder = "");
		/// <summary>
		/// The percentage crosses as CURRENCY in both directions, so only four decimal places
		/// survive marshaling.
		/// </summary>
		[DispId(0x60030147)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal GetVatPercForTextListValue([MarshalAs(UnmanagedType.BStr), In] string TextListValue);
		[DispId(0x60030148)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTextListValueForVatPerc([MarshalAs(UnmanagedType.Currency), In] decimal VatPerc);
		[DispId(0x60030149)]
		ProjectGroup NewProjectGroup();
		[DispId(0x60030178)]
		void EmptyConnectionPool();
		[DispId(0x600301bb)]
		Project2 NewProject2();
	}

	[ComImport, Guid("4E51BED9-E95E-491C-BAEE-F87EB4186BDA"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface _AdministrationTools
	{
		/// <summary>
		/// Each member identifies its target by a string key, and the Exists methods let a caller
		/// test a key before acting on it.
		/// </summary>
		[DispId(0x60030000)]
		void DeletePurchaseOrder([MarshalAs(UnmanagedType.BStr), In] string PurchaseOrderKey);
		[DispId(0x60030002)]
		bool PurchaseOrderExists([MarshalAs(UnmanagedType.BStr), In] string PurchaseOrderKey);
		[DispId(0x60030003)]
		PurchaseOrderStates PurchaseOrderState([MarshalAs(UnmanagedType.BStr), In] string PurchaseOrderKey);
		/// <summary>
		/// The sequence number is a 32-bit value in both directions, so nothing above 2,147,483,647
		/// can be read or set.
		/// </summary>
		[DispId(0x60030005)]
		int GetSequenceNumber([MarshalAs(UnmanagedType.BStr), In] string SequenceKey);
		[DispId(0x60030006)]
		void SetSequenceNumber([MarshalAs(UnmanagedType.BStr), In] string SequenceKey, [In] int SequenceNumber);
		[DispId(0x60030008)]
		bool SequenceKeyExists([MarshalAs(UnmanagedType.BStr), In] string SequenceKey);
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("3C3712E9-2FBF-4BB2-AE95-6CD722F0EABC")]
	public interface _BankAccount
	{
		[DispId(0x6003001f)]
		void Undo();
		[DispId(0x60030026)]
		void Delete();
	}

	/// <summary>
	/// Unlike _Addresses, Item has a non-zero DispId and there is no DefaultMember, so late-bound
	/// code must call Item by name rather than index the object.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("C0753D5F-194D-4936-90B5-24CB6B83EB32"), ComImport]
	public interface _BankAccounts : System.Collections.IEnumerable
	{
		[DispId(0x6003000f)]
		void Clear();
		[DispId(0x60030010)]
		int Count();
		[DispId(0x60030011)]
		BankAccount Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(0x60030012)]
		BankAccount Add();
		/// <summary>
		/// Declared last, so its vtable slot follows Add; the slot position, not the name, is what
		/// binds the call.
		/// </summary>
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("3F95BF8E-DE0F-4DD8-91CE-B14D9E6830C1")]
	public interface _Component
	{
		[DispId(0x60030017)]
		void Delete();
	}

	/// <summary>
	/// Like _BankAccounts, this collection has no DefaultMember, and Item sits at a non-zero
	/// DispId.
	/// </summary>
	[Guid("1BCAAEFF-7FC1-4EDD-A5B5-12703DAEF62A"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
	public interface _Components : System.Collections.IEnumerable
	{
		[DispId(0x60030003)]
		Component Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(0x60030004)]
		int Count();
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		[DispId(0x6003000f)]
		Component Add();
	}

	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("8B2C172E-4367-4BDA-A402-60BE41611B75"), ComImport]
	public interface _CostCentre
	{
		/// <summary>
		/// Connect passes the Administration argument as a COM interface pointer; CanClear returns
		/// a flag a caller can test before Clear.
		/// </summary>
		[DispId(0x60030019)]
		void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);
		[DispId(0x6003001a)]
		bool CanClear();
		[DispId(0x6003001b)]
		void Clear();
		[DispId(0x6003001c)]
		void Load([MarshalAs(UnmanagedType.BStr), In] string CostCentreID);
		[DispId(0x6003001d)]
		void Save();
		[DispId(0x6003001e)]
		void Delete();
		[DispId(0x6003001f)]
		void Undo();
		[DispId(0x60030027)]
		bool Exists([MarshalAs(UnmanagedType.BStr), In] string CostCentreID);
	}

	[DefaultMember("Item"), ComImport, Guid("20A78DB5-A9D3-4595-8AF0-573EBA1CFE3B"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface _CostCentres2 : System.Collections.IEnumerable
	{
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		[DispId(0x60030003)]
		void Clear();
		/// <summary>
		/// Index is a 16-bit short here rather than a VARIANT, so only positions from -32768 to
		/// 32767 are possible, and an int argument needs an explicit cast.
		/// </summary>
		[DispId(0)]
		CostCentre2 Item([In] short Index);
		[DispId(0x60030004)]
		CostCentre2 LoadCostCentre([MarshalAs(UnmanagedType.BStr), In] string CostCentreKey);
		/// <summary>
		/// QueryAll and QueryByFilter both return a 16-bit value, the same width as the Item index.
		/// </summary>
		[DispId(0x60030005)]
		short QueryAll();
		[DispId(0x60030006)]
		short QueryByFilter();
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("F7247B19-C43E-479F-8D32-2C5F1DC0CF74")]
	public interface _CostCentresFilter2
	{
		[DispId(0x60030003)]
		void Clear();
	}

	/// <summary>
	/// Member for member, this mirrors _CostCentre, but Exists sits at a different DispId, so
	/// late-bound ids cannot be shared between the two interfaces.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("EB24A6FE-DF57-488A-A651-7D4A564D6160")]
	public interface _CostUnit
	{
		[DispId(0x60030019)]
		void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);
		[DispId(0x6003001a)]
		bool CanClear();
		[DispId(0x6003001b)]
		void Clear();
		[DispId(0x6003001c)]
		void Load([MarshalAs(UnmanagedType.BStr), In] string CostUnitID);
		[DispId(0x6003001d)]
		void Save();
		[DispId(0x6003001e)]
		void Delete();
		[DispId(0x6003001f)]
		void Undo();
		[DispId(0x6003002b)]
		bool Exists([MarshalAs(UnmanagedType.BStr), In] string CostUnitID);
	}

	[ComImport, Guid("F670311A-7B13-4AC6-AD26-8D6BE8707DB9"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), DefaultMember("Item")]
	public interface _CostUnits2 : System.Collections.IEnumerable
	{
		/// <summary>
		/// GetEnumerator is declared first, so it takes the first slot after the IDispatch methods;
		/// the order differs from _Addresses and must stay as written.
		/// </summary>
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		[DispId(0x60030003)]
		void Clear();
		[DispId(0)]
		CostUnit2 Item([In] short Index);
		[DispId(0x60030004)]
		CostUnit2 LoadCostUnit([MarshalAs(UnmanagedType.BStr), In] string CostUnitKey);
		[DispId(0x60030005)]
		short QueryAll();
		[DispId(0x60030006)]
		short QueryByFilter();
	}

	[ComImport, Guid("BB0EB1C0-F8BF-4ECC-916B-B11620713B74"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface _CostUnitsFilter2
	{
		/// <summary>
		/// Clear uses the same DispId as in _CostCentresFilter2, but the two interfaces have
		/// different Guids, so a wrapper for one cannot be cast to the other.
		/// </summary>
		[DispId(0x60030003)]
		void Clear();
	}
}
