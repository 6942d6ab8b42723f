/*
 * Imports a journal object from a COM component as a dual interface, so every call is forwarded by
 * the runtime's interop layer rather than running managed code. Its members connect the journal to
 * an Administration, load it by ID, edit its settable properties, and then Save, Delete or Undo
 * it. Read-only flags and BrokenRules report the state the component keeps for the current record.
 * Factory methods return new transaction objects from the component, and XML carries the record as
 * a string.
 */
namespace WELRANO;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// TypeLibType 16 is the hidden flag. With no InterfaceType attribute, a ComImport interface is
/// treated as dual, so the order of members fixes the vtable slots: moving, adding or removing a
/// member shifts every later slot and calls the wrong native method.
/// </summary>
[TypeLibType(16)]
[Guid("73C48F07-F1CA-48E3-9DD5-7C07561F6E23")]
[ComImport]
public interface Journal___v8
{
	[DispId(1745027102)]
	TextList AccountIDs
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027102)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	/// <summary>
	/// Administration is passed as an in-only interface pointer, and the Administration property
	/// below reads one back from the component.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809400)]
	void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);

	[DispId(1745027096)]
	Administration Administration
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027096)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809401)]
	void Clear();

	/// <summary>
	/// JournalID is marshaled as an in/out BSTR by reference, so the component can replace the
	/// caller's string. C# callers must pass a variable; Load_ByVal further down is the by-value
	/// form.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809402)]
	void Load([In][Out][MarshalAs(UnmanagedType.BStr)] ref string JournalID);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809403)]
	void Save();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809404)]
	void Delete();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809405)]
	void Undo();

	[DispId(1745027095)]
	string Database
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027095)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	[DispId(1745027094)]
	short FiscalYear
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027094)]
		get;
	}

	/// <summary>
	/// IsNew, IsDeleted, IsChanged and IsValid have getters only, so .NET code can read them but
	/// cannot set them.
	/// </summary>
	[DispId(1745027093)]
	bool IsNew
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027093)]
		get;
	}

	[DispId(1745027092)]
	bool IsDeleted
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027092)]
		get;
	}

	[DispId(1745027091)]
	bool IsChanged
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027091)]
		get;
	}

	[DispId(1745027090)]
	bool IsValid
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027090)]
		get;
	}

	[DispId(1745027089)]
	string BrokenRules
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027089)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	[DispId(1745027088)]
	TextList CurrencyIDs
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027088)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	[DispId(1745027087)]
	TextList SequenceIDs
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027087)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	[DispId(1745027086)]
	string JournalID
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027086)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027086)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(1745027085)]
	string Description
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027085)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027085)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	/// <summary>
	/// JournalTypes, TriState and SalesInvoiceTypes cross COM as their underlying integers, so
	/// their member values must match what the component expects.
	/// </summary>
	[DispId(1745027084)]
	JournalTypes JournalType
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027084)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027084)]
		[param: In]
		set;
	}

	[DispId(1745027083)]
	TriState OpeningBalanceJournal
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027083)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027083)]
		[param: In]
		set;
	}

	[DispId(1745027082)]
	string AccountID
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027082)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027082)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(1745027081)]
	string CurrencyID
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027081)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027081)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(1745027080)]
	int NextTransactionID
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027080)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027080)]
		[param: In]
		set;
	}

	[DispId(1745027079)]
	int NextTransactionLineID
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027079)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027079)]
		[param: In]
		set;
	}

	/// <summary>
	/// OpeningBalance and YearBalance are 16-bit shorts, while OpeningBalance2 and YearBalance2
	/// further down return decimals marshaled as COM CURRENCY.
	/// </summary>
	[DispId(1745027078)]
	short OpeningBalance
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027078)]
		get;
	}

	[DispId(1745027077)]
	short YearBalance
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027077)]
		get;
	}

	[DispId(1745027076)]
	string SequenceID
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027076)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027076)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(1745027075)]
	SalesInvoiceTypes SalesInvoiceType
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027075)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027075)]
		[param: In]
		set;
	}

	[DispId(1745027074)]
	TriState ExportToClient
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027074)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027074)]
		[param: In]
		set;
	}

	/// <summary>
	/// PageNumberDay is declared as raw get_ and set_ methods, marked SpecialName and sharing one
	/// DispId, because its setter takes the value by reference and a C# property setter cannot.
	/// Callers use the methods directly, for example int n = 3; set_PageNumberDay(ref n).
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(1745027073)]
	int get_PageNumberDay();

	/// <summary>
	/// [In][Out] ref lets the component write back into the variable that was passed, so n may hold
	/// a different value after the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(1745027073)]
	void set_PageNumberDay([In][Out] ref int p0);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(1745027072)]
	int get_PageNumberPeriod();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(1745027072)]
	void set_PageNumberPeriod([In][Out] ref int p0);

	[DispId(1745027136)]
	string XML
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027136)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027136)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	/// <summary>
	/// UnmanagedType.Currency is the COM CY type, a 64-bit integer scaled by 10,000, so four
	/// decimal places survive: 12.3456 crosses as 123456, and the range is about plus or minus 922
	/// trillion.
	/// </summary>
	[DispId(1745027140)]
	decimal OpeningBalance2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027140)]
		[return: MarshalAs(UnmanagedType.Currency)]
		get;
	}

	[DispId(1745027139)]
	decimal YearBalance2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027139)]
		[return: MarshalAs(UnmanagedType.Currency)]
		get;
	}

	/// <summary>
	/// Each factory method returns a COM interface pointer, which the caller receives wrapped in a
	/// runtime callable wrapper.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809448)]
	[return: MarshalAs(UnmanagedType.Interface)]
	FinTrans NewFinTrans();

	/// <summary>
	/// The ID goes in as an in-only BSTR, so unlike Load the caller's string is never updated.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809489)]
	void Load_ByVal([In][MarshalAs(UnmanagedType.BStr)] string JournalID);

	/// <summary>
	/// These setter-only properties give a by-value way to write the page numbers, under DispIds
	/// separate from the get_/set_ pairs above.
	/// </summary>
	[DispId(1745027178)]
	int PageNumberDay_ByVal
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027178)]
		[param: In]
		set;
	}

	[DispId(1745027177)]
	int PageNumberPeriod_ByVal
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027177)]
		[param: In]
		set;
	}

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809528)]
	bool TransactionIDInUse([In] int FindTransactionID);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809529)]
	int GetHighestTransactionID();

	[DispId(1745027260)]
	string SequenceKey
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027260)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809567)]
	[return: MarshalAs(UnmanagedType.Interface)]
	ProductsReceivedTrans NewProductsReceivedTrans();

	/// <summary>
	/// NewProjectMaterialsTrans and NewProjectMutTrans take a project key as an in-only BSTR,
	/// whereas NewFinTrans and NewProductsReceivedTrans take no argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809602)]
	[return: MarshalAs(UnmanagedType.Interface)]
	ProjectMaterialsTrans NewProjectMaterialsTrans([In][MarshalAs(UnmanagedType.BStr)] string ProjectKey);

	/// <summary>
	/// Exists takes the ID by value and returns bool, so a caller can test an ID without the
	/// by-reference form of Load.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809603)]
	bool Exists([In][MarshalAs(UnmanagedType.BStr)] string JournalID);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809638)]
	[return: MarshalAs(UnmanagedType.Interface)]
	ProjectMutTrans NewProjectMutTrans([In][MarshalAs(UnmanagedType.BStr)] string ProjectKey);
}
