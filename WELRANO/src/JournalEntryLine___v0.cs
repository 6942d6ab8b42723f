/*
 * Declares a hidden COM interface describing one journal entry line. It exposes the line's place
 * by fiscal year, period, journal, transaction and line number, the keys it refers to, its debit
 * and credit amounts in several forms, and assorted flags. Every property is read-only except
 * DocumentKey. As a dual interface with no InterfaceType attribute, early-bound calls go through
 * vtable slots in declaration order, so members must not be reordered even though their DispIds
 * are not sequential.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	[Guid("7A7508C4-E20C-436B-87F6-84F9B7BDEC0F")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComImport]
	public interface JournalEntryLine___v0
	{
		/// <summary>
		/// The property and its accessor carry the same DispId; late-bound callers dispatch by this
		/// number, while early-bound calls use the vtable slot.
		/// </summary>
		[DispId(1745027105)]
		int FiscalYear
		{
			[DispId(1745027105), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027104)]
		int PeriodNumber
		{
			[DispId(1745027104), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		/// <summary>
		/// Keys arrive as BSTRs converted to managed strings, and a null BSTR arrives as null, so
		/// callers should not assume a key is non-null.
		/// </summary>
		[DispId(1745027103)]
		string JournalKey
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027103), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027102)]
		int JournalTransaction
		{
			[DispId(1745027102), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		/// <summary>
		/// JournalLine carries the highest DispId although it is declared fifth, so IDs and slot
		/// order are independent, and changing either one breaks a different kind of caller.
		/// </summary>
		[DispId(1745027106)]
		int JournalLine
		{
			[DispId(1745027106), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027101)]
		string AccountKey
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027101), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027100)]
		string CustomerKey
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027099)]
		string SupplierKey
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027099), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027098)]
		string DocumentKey
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027098), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
			// This is the only settable property; the value crosses as a BSTR and is written to
			// the COM object.
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027098), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set;
		}


		/// <summary>
		/// The COM DATE, a double counting days, is converted by the runtime into a DateTime.
		/// </summary>
		[DispId(1745027097)]
		DateTime TransactionDate
		{
			[DispId(1745027097), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027096)]
		string JournalSection
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027096), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027095)]
		string Description
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027095), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027094)]
		bool BalanceEntry
		{
			[DispId(1745027094), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		/// <summary>
		/// CURRENCY is a 64-bit integer scaled by 10,000, so the decimal arrives with at most four
		/// decimal places; a raw value of 1234500 becomes 123.4500.
		/// </summary>
		[DispId(1745027093)]
		decimal AmountDebet
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(1745027093), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027092)]
		decimal AmountCredit
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(1745027092), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027091)]
		string CurrencyKey
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027091), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		/// <summary>
		/// The same CURRENCY conversion applies to the Cur and PreEuro amounts, and none of them
		/// has a setter, so amounts can only be read through this interface.
		/// </summary>
		[DispId(1745027090)]
		decimal AmountDebetCur
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(1745027090), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027089)]
		decimal AmountCreditCur
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(1745027089), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		/// <summary>
		/// Quantity crosses as a double rather than CURRENCY, so it is not limited to four decimal
		/// places and can carry binary floating-point rounding.
		/// </summary>
		[DispId(1745027088)]
		double Quantity
		{
			[DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		/// <summary>
		/// An enum crosses as its underlying integer, so a number the enum does not name still
		/// arrives unchanged, and code switching on it should handle unnamed values.
		/// </summary>
		[DispId(1745027087)]
		AccountEntryTypes AccountEntryType
		{
			[DispId(1745027087), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027086)]
		ClosureLevels NextClosureLevel
		{
			[DispId(1745027086), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027085)]
		bool OnLedgerCard
		{
			[DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027084)]
		string CostUnitKey
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027083)]
		string VatCodeKey
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027082)]
		VatTypes VatType
		{
			[DispId(1745027082), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027081)]
		int TeleBankingBatch
		{
			[DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027080)]
		string CostCentreKey
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027079)]
		decimal AmountDebetPreEuro
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027078)]
		decimal AmountCreditPreEuro
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027077)]
		bool VatAdjusted
		{
			[DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027076)]
		string SystemOrigin
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027075)]
		int EntryMatchingCode
		{
			[DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027074)]
		string AssetKey
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027073)]
		string Account
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		[DispId(1745027072)]
		string AccountEntryTypeValue
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}
		
	}
}
