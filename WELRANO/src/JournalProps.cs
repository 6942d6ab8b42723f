using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// Record layout shared with the COM side. Pack=4 and the field order fix the memory layout, so
	/// inserting, reordering or retyping fields breaks marshalling.
	/// </summary>
	[Guid("3D4DD686-8F5B-4118-BDF8-35C98F064EC8")]
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct JournalProps
	{
		/// <summary>
		/// Flag to indicate this is a new record / object.
		/// </summary>
		public short flgNew;


		/// <summary>
		/// Flag to indicate this record / object has been deleted.
		/// </summary>
		public short flgDeleted;


		/// <summary>
		/// Read Only! Unique object id.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string sRecordID;


		public short FiscalYear;


		[MarshalAs(UnmanagedType.BStr)]
		public string JournalID;


		[MarshalAs(UnmanagedType.BStr)]
		public string JournalType;


		[MarshalAs(UnmanagedType.BStr)]
		public string OpeningBalanceJournal;


		[MarshalAs(UnmanagedType.BStr)]
		public string Description;


		[MarshalAs(UnmanagedType.BStr)]
		public string AccountID;


		[MarshalAs(UnmanagedType.BStr)]
		public string CurrencyID;


		public int NextTransactionID;


		public int NextTransactionLineID;


		/// <summary>
		/// OpeningBalance and YearBalance are marshalled as CURRENCY, with four fixed decimal
		/// places and the limited range that brings.
		/// </summary>
		[MarshalAs(UnmanagedType.Currency)]
		public decimal OpeningBalance;


		[MarshalAs(UnmanagedType.Currency)]
		public decimal YearBalance;


		[MarshalAs(UnmanagedType.BStr)]
		public string SequenceID;


		[MarshalAs(UnmanagedType.BStr)]
		public string SalesInvoiceType;


		[MarshalAs(UnmanagedType.BStr)]
		public string BankID;


		[MarshalAs(UnmanagedType.BStr)]
		public string ExportToClient;


		/// <summary>
		/// PageNumberDay and PageNumberPeriod mirror the values behind the JournalClass page-number
		/// accessors.
		/// </summary>
		public int PageNumberDay;


		public int PageNumberPeriod;


		public int TransactionCount;
	}
}
