/*
 * Declares two COM-imported classes through which managed code drives an external component's
 * customer invoice and invoice line objects. Each member is an extern InternalCall stub, so the
 * runtime forwards every call to the underlying COM object and no managed body runs.
 * Property-style values appear as get_/set_ method pairs that share one DispId, which lets
 * late-bound IDispatch callers see each pair as a single property. Strings cross as BSTR, money
 * values as OLE CURRENCY, and every setter passes its value by reference in both directions.
 */
namespace WELRANO
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// With ComImport and a Guid, new CustomerInvoiceClass() asks COM to create the object
	/// registered under that CLSID instead of allocating a managed object. The ComSourceInterfaces
	/// string names the event source interfaces, separated by nulls and ended by a double null.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("WELRANO.__CustomerInvoice\0\0"), Guid("2349BBCB-57D1-11D4-83FF-00A0C9CA15AD"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class CustomerInvoiceClass : _CustomerInvoice, CustomerInvoice, __CustomerInvoice_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002E)]
		public virtual extern void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002F)]
		public virtual extern void Clear();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030030)]
		public virtual extern void Save();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000F), SpecialName]
		public virtual extern void set_TransactionID([In, Out] ref int p0);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000F), SpecialName]
		public virtual extern int get_TransactionID();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000E), SpecialName]
		public virtual extern void set_PeriodNumber([In, Out] ref short p0);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000E), SpecialName]
		public virtual extern short get_PeriodNumber();
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030008)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_CurrencyID();
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030008)]
		public virtual extern void set_CurrencyID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030007)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_PaymentConditionID();
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030007)]
		public virtual extern void set_PaymentConditionID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030006)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Description();
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030006)]
		public virtual extern void set_Description([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030004)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Reference();
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030004)]
		public virtual extern void set_Reference([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030003)]
		[return: MarshalAs(UnmanagedType.Currency)]
		public virtual extern decimal get_AmountCreditSqueezeCur();
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030003)]
		public virtual extern void set_AmountCreditSqueezeCur([In, Out, MarshalAs(UnmanagedType.Currency)] ref decimal p0);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002), SpecialName]
		public virtual extern double get_ExchangeRate();
		/// <summary>
		/// The double crosses unchanged as an 8-byte float, with no scaling like the CURRENCY
		/// fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030002)]
		public virtual extern void set_ExchangeRate([In, Out] ref double p0);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000), SpecialName]
		public virtual extern bool get_Protected();
		[SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)]
		public virtual extern void set_Protected([In, Out] ref bool p0);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030048)]
		public virtual extern void PrepareForSubAdminUse();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030080)]
		public virtual extern void GenerateVatTransactionLines();
		[DispId(0x600300AE), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string SaveAndReturnKey();
	}
	/// <summary>
	/// Follows the same pattern for invoice lines under its own CLSID and event interface. Unlike
	/// the invoice class, it declares no Connect, Clear or Save member.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("WELRANO.__CustomerInvoiceLine\0\0"), Guid("2349BBC3-57D1-11D4-83FF-00A0C9CA15AD"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class CustomerInvoiceLineClass : _CustomerInvoiceLine, CustomerInvoiceLine, __CustomerInvoiceLine_Event
	{
		[SpecialName, DispId(0x6803000C), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern DateTime get_TransactionDate();
		/// <summary>
		/// By default a DateTime crosses as an OLE DATE, a double whose whole part counts days from
		/// 30 December 1899 and whose fraction is the time of day. For example, 1.5 means noon on
		/// 31 December 1899.
		/// </summary>
		[SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000C)]
		public virtual extern void set_TransactionDate([In, Out] ref DateTime p0);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000B)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_AccountID();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000B), SpecialName]
		public virtual extern void set_AccountID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000A)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Description();
		[SpecialName, DispId(0x6803000A), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_Description([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
		[SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_DebitOrCredit();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009), SpecialName]
		public virtual extern void set_DebitOrCredit([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030008)]
		[return: MarshalAs(UnmanagedType.Currency)]
		public virtual extern decimal get_AmountCur();
		/// <summary>
		/// Uses the same four-place CURRENCY scaling as the invoice's amount, so line amounts with
		/// finer fractions lose precision on the way in.
		/// </summary>
		[DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		public virtual extern void set_AmountCur([MarshalAs(UnmanagedType.Currency), In, Out] ref decimal p0);
		[DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_CostUnitID();
		[SpecialName, DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_CostUnitID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
		[SpecialName, DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_CostCentreID();
		[SpecialName, DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_CostCentreID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
		/// <summary>
		/// Quantity is a 32-bit int, so fractional quantities cannot be expressed through this
		/// property.
		/// </summary>
		[SpecialName, DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int get_Quantity();
		[SpecialName, DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_Quantity([In, Out] ref int p0);
	}
}
