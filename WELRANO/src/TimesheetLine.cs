/*
 * Declares three COM-imported interfaces through which managed code reads a timesheet line held by
 * a COM object. Each exposes the line's keys, date, quantities, prices and state flags, plus calls
 * to delete it or to view it as an hours or products line. All three declare the same members, in
 * the same order, with the same DispIds, and differ only in their GUIDs. Every property is
 * read-only. Calls run through COM vtable slots in declaration order, or by DispId when
 * late-bound, so neither the order nor the ids may change here.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace WELRANO
{
	#region Imports

	/// <summary>
	/// With no InterfaceType attribute this interface is treated as dual, so early-bound calls use
	/// vtable slots in the order the members are declared. Inserting, removing or reordering a
	/// member shifts every later slot and calls the wrong server method. FHidden only hides the
	/// type from type-library browsers.
	/// </summary>
	[ComImport, Guid("1C4FD953-C08C-4C7C-8FD7-6896F74737B4"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface TimesheetLine___v0
	{
		/// <summary>
		/// DispIds must equal the ids the COM object publishes, because late-bound callers find
		/// members by these numbers rather than by name. The id is repeated on the getter so that
		/// the accessor method carries it too.
		/// </summary>
		[DispId(1745027090)]
		string BrokenRules
		{
			// InternalCall marks a method with no managed body; on a ComImport interface the
			// runtime forwards the call to the COM object.
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// The returned interface pointer is wrapped in a runtime callable wrapper over the same
		/// COM object, and a null pointer comes back as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TimesheetLineHours CastToTimesheetLineHours();
		/// <summary>
		/// Neither cast method checks LineType, so this declaration does not decide which cast
		/// suits a given line.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TimesheetLineProducts CastToTimesheetLineProducts();
		[DispId(1745027089)]
		string CostCentreKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027088)]
		string CostUnitKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027087)]
		string CustomerKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// PreserveSig is not set, so a failing HRESULT from the COM object is raised in the caller
		/// as an exception, and Delete returns normally only on success.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)]
		void Delete();
		[DispId(1745027086)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027086)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// DateTime with no MarshalAs travels as an OLE Automation DATE, a double counting days,
		/// where the fraction carries the time of day: a fraction of .5 arrives as noon.
		/// </summary>
		[DispId(1745027085)]
		DateTime EntryDate
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027085)]
			get;
		}
		[DispId(1745027084)]
		string HourTypeKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// In COM interop a bool defaults to VARIANT_BOOL, where zero is false and any other value
		/// reads as true.
		/// </summary>
		[DispId(1745027083)]
		bool IsChanged
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)]
			get;
		}
		[DispId(1745027082)]
		bool IsDeclarable
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)]
			get;
		}
		[DispId(1745027081)]
		bool IsDeleted
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027081)]
			get;
		}
		[DispId(1745027080)]
		bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027080)]
			get;
		}
		/// <summary>
		/// short is 16-bit, so LinePosition and WeekDayNumber range from -32768 to 32767.
		/// </summary>
		[DispId(1745027079)]
		short LinePosition
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027079)]
			get;
		}
		[DispId(1745027078)]
		TimesheetLineTypes LineType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027078)]
			get;
		}
		/// <summary>
		/// Currency is a 64-bit integer scaled by 10,000, giving exactly four decimal places. A
		/// stored 123456 arrives as 12.3456m, and the range is about plus or minus 922 trillion.
		/// </summary>
		[DispId(1745027077)]
		decimal Price
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027077)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}
		/// <summary>
		/// PricePer and Quantity are doubles while Price is decimal. C# has no implicit
		/// double-to-decimal conversion, so Price times Quantity needs an explicit cast, and that
		/// cast throws OverflowException for values outside the decimal range.
		/// </summary>
		[DispId(1745027076)]
		double PricePer
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)]
			get;
		}
		[DispId(1745027075)]
		string ProductKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027074)]
		string ProjectKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027073)]
		double Quantity
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)]
			get;
		}
		[DispId(1745027072)]
		short WeekDayNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027072)]
			get;
		}
		/// <summary>
		/// SubProjectKey through QuantityToInvoice are declared after WeekDayNumber, so their
		/// vtable slots follow every earlier member even though their DispIds are higher.
		/// </summary>
		[DispId(1745027094)]
		string SubProjectKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027094)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027095)]
		decimal CostPrice
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027095)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}
		/// <summary>
		/// Enum results travel as their underlying integer, so a number with no named member still
		/// converts without error and should be handled in switches.
		/// </summary>
		[DispId(1745027096)]
		ProjectProductTypes ProjectProductType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027096)]
			get;
		}
		[DispId(1745027097)]
		double QuantityToInvoice
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027097)]
			get;
		}
	}

	/// <summary>
	/// Same members, order and DispIds as TimesheetLine___v0 with only the GUID changed. Casting a
	/// wrapper to this type performs QueryInterface for that GUID and throws InvalidCastException
	/// when the object does not support it.
	/// </summary>
	[ComImport, Guid("97738E3A-5561-4306-8F40-28DB4598E9E3"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface TimesheetLine___v1
	{
		/// <summary>
		/// The returned BSTR is copied into a managed string and then freed by the marshaller, so
		/// the caller owns nothing to release. A null BSTR arrives as null, not empty.
		/// </summary>
		[DispId(1745027090)]
		string BrokenRules
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// Each call returns a wrapper around whatever the COM object hands back; this declaration
		/// promises nothing about object identity between two calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TimesheetLineHours CastToTimesheetLineHours();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TimesheetLineProducts CastToTimesheetLineProducts();
		[DispId(1745027089)]
		string CostCentreKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027088)]
		string CostUnitKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027087)]
		string CustomerKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// After Delete, reading IsDeleted through any of these interfaces goes to the same COM
		/// object. The interface does not say whether other members still succeed afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)]
		void Delete();
		[DispId(1745027086)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027086)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027085)]
		DateTime EntryDate
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027085)]
			get;
		}
		[DispId(1745027084)]
		string HourTypeKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027083)]
		bool IsChanged
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)]
			get;
		}
		[DispId(1745027082)]
		bool IsDeclarable
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)]
			get;
		}
		[DispId(1745027081)]
		bool IsDeleted
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027081)]
			get;
		}
		[DispId(1745027080)]
		bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027080)]
			get;
		}
		[DispId(1745027079)]
		short LinePosition
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027079)]
			get;
		}
		[DispId(1745027078)]
		TimesheetLineTypes LineType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027078)]
			get;
		}
		/// <summary>
		/// Because MarshalAs Currency is set on the return, the value is a decimal with four
		/// decimal places; its scale can be lower when trailing digits are zero.
		/// </summary>
		[DispId(1745027077)]
		decimal Price
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027077)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}
		[DispId(1745027076)]
		double PricePer
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)]
			get;
		}
		[DispId(1745027075)]
		string ProductKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027074)]
		string ProjectKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027073)]
		double Quantity
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)]
			get;
		}
		[DispId(1745027072)]
		short WeekDayNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027072)]
			get;
		}
		/// <summary>
		/// Like every key here, SubProjectKey is read-only through this interface; none of these
		/// interfaces declares a way to set it.
		/// </summary>
		[DispId(1745027094)]
		string SubProjectKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027094)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027095)]
		decimal CostPrice
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027095)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}
		[DispId(1745027096)]
		ProjectProductTypes ProjectProductType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027096)]
			get;
		}
		[DispId(1745027097)]
		double QuantityToInvoice
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027097)]
			get;
		}
	}

	/// <summary>
	/// The third declaration of the identical member list, under its own GUID. Any member added to
	/// one of the three must go in the same position in each, or code switched between them reaches
	/// different slots.
	/// </summary>
	[ComImport, Guid("EA56ACC9-16DB-41E0-8027-7D63F95BD3B1"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface TimesheetLine___v2
	{
		[DispId(1745027090)]
		string BrokenRules
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// The two cast methods have consecutive DispIds, placed between BrokenRules and
		/// CostCentreKey in vtable order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TimesheetLineHours CastToTimesheetLineHours();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TimesheetLineProducts CastToTimesheetLineProducts();
		[DispId(1745027089)]
		string CostCentreKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027088)]
		string CostUnitKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027087)]
		string CustomerKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// The call carries no arguments, so which line is deleted depends only on the COM object
		/// behind the wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)]
		void Delete();
		[DispId(1745027086)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027086)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027085)]
		DateTime EntryDate
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027085)]
			get;
		}
		[DispId(1745027084)]
		string HourTypeKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027083)]
		bool IsChanged
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)]
			get;
		}
		[DispId(1745027082)]
		bool IsDeclarable
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)]
			get;
		}
		[DispId(1745027081)]
		bool IsDeleted
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027081)]
			get;
		}
		[DispId(1745027080)]
		bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027080)]
			get;
		}
		[DispId(1745027079)]
		short LinePosition
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027079)]
			get;
		}
		[DispId(1745027078)]
		TimesheetLineTypes LineType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027078)]
			get;
		}
		/// <summary>
		/// This second Currency property arrives as decimal, but CostPrice further down is a
		/// separate value; the interface states no rule relating the two.
		/// </summary>
		[DispId(1745027077)]
		decimal Price
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027077)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}
		[DispId(1745027076)]
		double PricePer
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)]
			get;
		}
		[DispId(1745027075)]
		string ProductKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027074)]
		string ProjectKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027073)]
		double Quantity
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)]
			get;
		}
		[DispId(1745027072)]
		short WeekDayNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027072)]
			get;
		}
		[DispId(1745027094)]
		string SubProjectKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027094)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027095)]
		decimal CostPrice
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027095)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}
		[DispId(1745027096)]
		ProjectProductTypes ProjectProductType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027096)]
			get;
		}
		/// <summary>
		/// QuantityToInvoice is the last declared member and so holds the last vtable slot. A new
		/// member appended after it keeps every existing slot in place.
		/// </summary>
		[DispId(1745027097)]
		double QuantityToInvoice
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027097)]
			get;
		}
	}

	#endregion
}
