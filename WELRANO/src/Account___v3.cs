/*
 * Declares a COM-imported account interface. None of its members run managed code; each call goes
 * through runtime interop into an external COM object. Callers attach the object with Connect,
 * then work on a record through the argument-free methods and read or assign its fields through
 * the properties. Strings cross the boundary as BSTRs, decimals as OLE CURRENCY and object-valued
 * members as COM interface pointers. The interface has no InterfaceType attribute, so it is
 * treated as dual, and the declared member order fixes the vtable slots the runtime calls.
 */
namespace WELRANO
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The Guid is the interface identifier the runtime asks the COM object for; changing it makes
	/// the cast to this interface fail. Early-bound calls go to vtable slots by position, so
	/// inserting or reordering members here sends calls to the wrong native function.
	/// </summary>
	[TypeLibType((System.Int16)(16))]
	[Guid("496AA6D0-CCE7-46F7-89AD-F807AE352FBD")]
	[ComImport]
	public interface Account___v3
	{
		/// <summary>
		/// Connect takes an Administration as an interface pointer. The Administration property
		/// below has a getter only, so Connect is the one member in this interface that accepts an
		/// Administration.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x6003002a)]
		void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);

		/// <summary>
		/// A property and its accessors carry the same DispId, so late-bound callers using
		/// IDispatch reach the same member as early-bound callers.
		/// </summary>
		[DispId(0x6803001d)]
		Administration Administration
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0x6803001d)]
			get;
		}

		/// <summary>
		/// Clear, Save, Delete and Undo take no arguments and return nothing. Without PreserveSig,
		/// a failing HRESULT from the COM side surfaces as an exception thrown by the interop layer
		/// rather than as a return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x6003002b)]
		void Clear();

		/// <summary>
		/// AccountID is passed by reference as a BSTR marked In and Out. The COM side can replace
		/// the string, and the new value is marshaled back into the caller's variable after the
		/// call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x6003002c)]
		void Load([In][MarshalAs(UnmanagedType.BStr)][Out] ref string AccountID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x6003002d)]
		void Save();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x6003002e)]
		void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x6003002f)]
		void Undo();

		/// <summary>
		/// Database and FiscalYear have getters only, so managed code can read them but cannot
		/// assign them through this interface.
		/// </summary>
		[DispId(0x6803001c)]
		string Database
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x6803001c)]
			get;
		}

		[DispId(0x6803001b)]
		short FiscalYear
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x6803001b)]
			get;
		}

		/// <summary>
		/// IsNew, IsDeleted, IsChanged and IsValid are read-only flags. Each read is a separate
		/// call into the COM object, so two reads around another call can return different values.
		/// </summary>
		[DispId(0x6803001a)]
		bool IsNew
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x6803001a)]
			get;
		}

		[DispId(0x68030019)]
		bool IsDeleted
		{
			[DispId(0x68030019)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x68030018)]
		bool IsChanged
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x68030018)]
			get;
		}

		[DispId(0x68030017)]
		bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x68030017)]
			get;
		}

		/// <summary>
		/// BrokenRules comes back as a single BSTR string, not as a collection.
		/// </summary>
		[DispId(0x68030016)]
		string BrokenRules
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x68030016)]
			get;
		}

		/// <summary>
		/// VatCodeIDs returns a TextList interface pointer and has no setter.
		/// </summary>
		[DispId(0x68030015)]
		TextList VatCodeIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0x68030015)]
			get;
		}

		/// <summary>
		/// The setters mark their parameter In only, so changes the COM side makes to the passed
		/// value are not copied back to the caller.
		/// </summary>
		[DispId(0x68030014)]
		string AccountID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x68030014)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			[DispId(0x68030014)]
			set;
		}

		[DispId(0x68030013)]
		string ShortName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x68030013)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			[DispId(0x68030013)]
			set;
		}

		[DispId(0x68030012)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x68030012)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			[DispId(0x68030012)]
			set;
		}

		/// <summary>
		/// AccountType, BudgetType and VatType travel as their enum's underlying integer. A value
		/// the COM side returns that matches no declared enum member still reaches managed code
		/// without any check.
		/// </summary>
		[DispId(0x68030011)]
		AccountTypes AccountType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x68030011)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(0x68030011)]
			set;
		}

		[DispId(0x68030010)]
		bool SpecifyCostCentre
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x68030010)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(0x68030010)]
			set;
		}

		[DispId(0x6803000f)]
		bool SpecifyCostUnit
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x6803000f)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(0x6803000f)]
			set;
		}

		[DispId(0x6803000e)]
		BudgetTypes BudgetType
		{
			[DispId(0x6803000e)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(0x6803000e)]
			set;
		}

		[DispId(0x6803000d)]
		bool Blocked
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x6803000d)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(0x6803000d)]
			set;
		}

		/// <summary>
		/// SubTotalLevel is a 16-bit short, so assigned values must lie between -32768 and 32767.
		/// </summary>
		[DispId(0x6803000c)]
		short SubTotalLevel
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x6803000c)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(0x6803000c)]
			set;
		}

		/// <summary>
		/// PercNotDeductable is marshaled as OLE CURRENCY, a 64-bit integer scaled by 10,000. A
		/// decimal therefore keeps at most four fractional digits across the boundary; for example,
		/// 12.34567 cannot be carried with its fifth digit.
		/// </summary>
		[DispId(0x6803000b)]
		decimal PercNotDeductable
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(0x6803000b)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Currency), In]
			[DispId(0x6803000b)]
			set;
		}

		[DispId(0x6803000a)]
		string VatCodeID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x6803000a)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			[DispId(0x6803000a)]
			set;
		}

		[DispId(0x68030009)]
		VatTypes VatType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x68030009)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(0x68030009)]
			set;
		}

		/// <summary>
		/// The same CURRENCY marshaling and four-digit limit as PercNotDeductable applies to both
		/// accessors here.
		/// </summary>
		[DispId(0x68030008)]
		decimal PercVatNotDeductable
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(0x68030008)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Currency), In]
			[DispId(0x68030008)]
			set;
		}

		[DispId(0x68030007)]
		string Hints
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x68030007)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			[DispId(0x68030007)]
			set;
		}

		/// <summary>
		/// PageNumber and LineNumber are 32-bit integers with getters only.
		/// </summary>
		[DispId(0x68030006)]
		int PageNumber
		{
			[DispId(0x68030006)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x68030005)]
		int LineNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x68030005)]
			get;
		}

		/// <summary>
		/// StartBalance, CurrentBalance, CurrentTotalDebit and CurrentTotalCredit are read-only
		/// CURRENCY values, so each getter returns a decimal with at most four fractional digits.
		/// </summary>
		[DispId(0x68030004)]
		decimal StartBalance
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(0x68030004)]
			get;
		}

		[DispId(0x68030003)]
		decimal CurrentBalance
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(0x68030003)]
			get;
		}

		[DispId(0x68030002)]
		decimal CurrentTotalDebit
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(0x68030002)]
			get;
		}

		[DispId(0x68030001)]
		decimal CurrentTotalCredit
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(0x68030001)]
			get;
		}

		/// <summary>
		/// This setter splits In and BStr into separate param attributes, which has the same effect
		/// as the combined form the other setters use.
		/// </summary>
		[DispId(0x68030000)]
		string DebitOrCreditPreference
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x68030000)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x68030000)]
			set;
		}

		/// <summary>
		/// DispIds need not follow declaration order; only the declared position, not the DispId
		/// value, decides the vtable slot an early-bound call uses.
		/// </summary>
		[DispId(0x68030032)]
		string XML
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x68030032)]
			get;
			[param: MarshalAs(UnmanagedType.BStr), In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x68030032)]
			set;
		}

		/// <summary>
		/// CustomFields is get-only and returns an interface pointer.
		/// </summary>
		[DispId(0x68030033)]
		CustomFields CustomFields
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0x68030033)]
			get;
		}

		/// <summary>
		/// Load_ByVal passes AccountID In only and not by reference, so unlike Load it never
		/// changes the caller's variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030043)]
		void Load_ByVal([MarshalAs(UnmanagedType.BStr), In] string AccountID);

		[DispId(0x68030044)]
		bool IsProjectAccount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x68030044)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(0x68030044)]
			set;
		}

		/// <summary>
		/// Exists returns its bool through the COM return slot. Because the method lacks
		/// PreserveSig, a failing HRESULT becomes an exception, not a false result.
		/// </summary>
		[DispId(0x60030057)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Exists([MarshalAs(UnmanagedType.BStr), In] string AccountID);

		[DispId(0x6803005d)]
		string DefaultCostCentreKey
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x6803005d)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			[DispId(0x6803005d)]
			set;
		}

		/// <summary>
		/// CostCentreIDs and CostUnitIDs are get-only TextList pointers. Each is paired with Key
		/// and ID string properties for a default cost centre or default cost unit, and those
		/// string properties are both readable and writable.
		/// </summary>
		[DispId(0x6803005c)]
		TextList CostCentreIDs
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x6803005c)]
			get;
		}

		[DispId(0x6803005b)]
		string DefaultCostCentreID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x6803005b)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			[DispId(0x6803005b)]
			set;
		}

		[DispId(0x6803005a)]
		string DefaultCostUnitKey
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x6803005a)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			[DispId(0x6803005a)]
			set;
		}

		[DispId(0x68030059)]
		TextList CostUnitIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0x68030059)]
			get;
		}

		[DispId(0x68030058)]
		string DefaultCostUnitID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x68030058)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			[DispId(0x68030058)]
			set;
		}

		/// <summary>
		/// VatCodeKey is settable alongside VatCodeID. The interface does not link the two, so any
		/// consistency between them is up to the COM object.
		/// </summary>
		[DispId(0x68030060)]
		string VatCodeKey
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x68030060)]
			get;
			[param: MarshalAs(UnmanagedType.BStr), In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x68030060)]
			set;
		}

		/// <summary>
		/// Condensed is the last member. Any member added to this interface must go after it so
		/// that every existing member keeps its slot position.
		/// </summary>
		[DispId(0x68030063)]
		bool Condensed
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x68030063)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x68030063)]
			set;
		}
	}
}
