/*
 * Declares the COM-imported property set of one hours line: keys, description, entry date,
 * quantities and prices, plus state flags and a Delete method. Each accessor is an extern call
 * into the COM object, and a property's getter and setter repeat the same dispatch ID so both
 * reach one dispatch member. Strings cross as BSTRs, money as COM CURRENCY and quantities as
 * doubles, while bool values use VARIANT_BOOL by default. Properties with only a getter, such as
 * the state flags, BrokenRules and CustomerKey, cannot be set from managed code.
 */
namespace WELRANO
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	[TypeLibType(((System.Int16)(16)))]
	[Guid("36154843-2DCB-434E-838C-B6015AA2AD8C")]
	[ComImport()]
	public interface TimesheetLineHours___v0
	{
		/// <summary>
		/// Read-only BSTR with no setter, so its value comes only from the COM object.
		/// </summary>
		[DispId(1745027109)]
		string BrokenRules
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[DispId(1745027109)]
			get;
		}
		
		/// <summary>
		/// The getter returns a BSTR; the setter's In attribute passes the new key to the COM
		/// object without copying anything back.
		/// </summary>
		[DispId(1745027108)]
		string CostCentreKey
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027108)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027108)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		[DispId(1745027107)]
		string CostUnitKey
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027107)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027107)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		[DispId(1745027106)]
		string CustomerKey
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027106)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809382)]
		void Delete();
		
		[DispId(1745027105)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027105)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027105)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// A DateTime with no MarshalAs attribute marshals by default as an OLE Automation DATE, a
		/// double counting days, so both accessors use that form.
		/// </summary>
		[DispId(1745027104)]
		System.DateTime EntryDate
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027104)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027104)]
			[param: In()]
			set;
		}
		
		[DispId(1745027103)]
		string HourTypeKey
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027103)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027103)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// Read-only 16-bit value (I2), so it can only carry the short range, -32768 to 32767.
		/// </summary>
		[DispId(1745027102)]
		short LinePosition
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027102)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			get;
		}
		
		/// <summary>
		/// IsChanged, IsDeleted and IsValid are getter-only flags read from the COM object;
		/// IsDeclarable is the only flag in this run that also has a setter.
		/// </summary>
		[DispId(1745027101)]
		bool IsChanged
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027101)]
			get;
		}
		
		[DispId(1745027100)]
		bool IsDeclarable
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027100)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027100)]
			[param: In()]
			set;
		}

		[DispId(1745027099)]
		bool IsDeleted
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
		
		/// <summary>
		/// Marshaled as COM CURRENCY, a 64-bit integer scaled by 10,000 that keeps four decimal
		/// places; for example, a price of 12.5 travels as 125000.
		/// </summary>
		[DispId(1745027097)]
		decimal Price
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027097)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027097)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}
		
		/// <summary>
		/// Read-only double (R8) with no setter, unlike Price and Quantity.
		/// </summary>
		[DispId(1745027096)]
		double PricePer
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027096)]
			[return: MarshalAs(UnmanagedType.R8)]
			get;
		}

		[DispId(1745027095)]
		string ProjectKey
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027095)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027095)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// Settable flag, marshaled as VARIANT_BOOL by default in COM interop.
		/// </summary>
		[DispId(1745027094)]
		bool UseDefaultPrice
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027094)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027094)]
			[param: System.Runtime.InteropServices.In()]
			set;
		}
		
		/// <summary>
		/// The getter states R8 explicitly and the setter relies on the default, which for double
		/// is also R8, so both accessors carry an 8-byte float.
		/// </summary>
		[DispId(1745027093)]
		double Quantity
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027093)]
			[return: MarshalAs(UnmanagedType.R8)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027093)]
			[param: In()]
			set;
		}
		
		/// <summary>
		/// The getter marshals as I2; the setter has no MarshalAs, and short defaults to I2 as
		/// well.
		/// </summary>
		[DispId(1745027092)]
		short WeekDayNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027092)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027092)]
			[param: System.Runtime.InteropServices.In()]
			set;
		}
		
		/// <summary>
		/// Read-write BSTR key whose dispatch ID lies outside the run used by the properties
		/// declared above it, so declaration order says nothing about dispatch IDs.
		/// </summary>
		[DispId(1745027132)]
		string SubProjectKey
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027132)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027132)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// Marshaled as CURRENCY in both directions, like Price.
		/// </summary>
		[DispId(1745027155)]
		decimal CostPrice
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027155)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027155)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}
		
		/// <summary>
		/// Read-write double with R8 stated on both accessors.
		/// </summary>
		[DispId(1745027180)]
		double QuantityToInvoice
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027180)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027180)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)]
			set;
		}
	}
}
