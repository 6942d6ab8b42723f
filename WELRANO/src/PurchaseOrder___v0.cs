/*
 * Declares the managed view of a COM purchase-order object, so .NET code can read and set its
 * header fields, reach its lines, and call its Save, Clear, Connect and Exists operations. Every
 * member is a stub supplied by the runtime. A call passes through the runtime callable wrapper to
 * the COM object, with strings converted to BSTR, the discount to CY and the date to an OLE DATE
 * along the way. Each property and its accessors share one DispId, so late-bound callers using
 * IDispatch reach the same member as early-bound ones.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// FHidden only hides the interface from type-library browsers. The Guid is the interface ID
	/// the runtime requests from the COM object through QueryInterface, so changing it makes the
	/// cast from the COM object fail. With no InterfaceType attribute the interface is treated as
	/// dual, so the member order here must match the COM vtable. Moving or inserting a member, even
	/// to sort the DispIds, shifts every later call into the wrong slot.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[Guid("FD830B13-9C1D-4557-9203-A48ADB902CCE")]
	[ComImport]
	public interface PurchaseOrder___v0
	{
		/// <summary>
		/// A C# bool on a COM interface member crosses as a VARIANT_BOOL by default, so no
		/// MarshalAs is needed. This property has no setter.
		/// </summary>
		[DispId(1745027092)]
		bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027092)]
			get;
		}

		/// <summary>
		/// For a BStr return, the runtime copies the native string into a managed one and frees the
		/// BSTR after the call.
		/// </summary>
		[DispId(1745027091)]
		string BrokenRules
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027091)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only, and returned as a COM interface pointer that the runtime wraps. With no
		/// setter, the lines object cannot be replaced through this member.
		/// </summary>
		[DispId(1745027090)]
		PurchaseOrderLines PurchaseOrderLines
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027090)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The key properties are read-write. [In] on the setter means the string is marshalled
		/// only toward the COM object and nothing is copied back.
		/// </summary>
		[DispId(1745027089)]
		string PurchaseOrderKey
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027089)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027089)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027088)]
		string SupplierKey
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027088)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027088)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027087)]
		string DeliveryName
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027087)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027087)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027086)]
		string DeliveryStreet1
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027086)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027086)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027085)]
		string DeliveryStreet2
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027085)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027085)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027084)]
		string DeliveryZipcode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027084)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027084)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027083)]
		string DeliveryCity
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027083)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027083)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027082)]
		string DeliveryCountry
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027082)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027082)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Without MarshalAs, a DateTime crosses as an OLE Automation DATE, a double that counts
		/// whole days plus a fraction for the time. A time of noon, for example, adds 0.5.
		/// </summary>
		[DispId(1745027081)]
		DateTime OrderDate
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027081)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027081)]
			[param: In]
			set;
		}

		[DispId(1745027080)]
		string PaymentConditionKey
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027080)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027080)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027079)]
		string DeliveryConditionKey
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027079)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027079)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027078)]
		string CurrencyKey
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027078)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027078)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Currency marshalling sends the decimal as a COM CY, a 64-bit integer scaled by 10,000,
		/// so a discount of 12.5 travels as 125000. Only four decimal places fit, and values
		/// outside the CY range cannot be converted.
		/// </summary>
		[DispId(1745027077)]
		decimal OrderDiscountPerc
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027077)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027077)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		[DispId(1745027073)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027073)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027073)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027072)]
		string Reference
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027072)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027072)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Save and Clear take and return nothing. A failure HRESULT from the COM object surfaces
		/// as an exception thrown by the runtime, not as a return code.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809369)]
		void Save();

		[DispId(1610809371)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Clear();

		/// <summary>
		/// The argument is passed to the COM object as an interface pointer, and [In] means nothing
		/// is marshalled back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809372)]
		void Connect([In] [MarshalAs(UnmanagedType.Interface)] Administration Administration);

		/// <summary>
		/// The key is passed as an argument, separate from the PurchaseOrderKey property. The
		/// result comes back as a VARIANT_BOOL that the runtime converts to bool.
		/// </summary>
		[DispId(1610809375)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool Exists([In] [MarshalAs(UnmanagedType.BStr)] string PurchaseOrderKey);

		/// <summary>
		/// These members follow the methods in the vtable, even though their DispIds are higher
		/// than those of the earlier properties. Late binding finds them by DispId and early
		/// binding by position, so both must stay as they are.
		/// </summary>
		[DispId(1745027105)]
		bool AutoCheckFiat
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027105)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027105)]
			[param: In]
			set;
		}

		[DispId(1745027104)]
		string ApprovedBy
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027104)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027104)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// ProjectKey follows the same read-write BSTR pattern. Its place at the end of the
		/// interface is its vtable slot, and IDispatch callers find it by its DispId.
		/// </summary>
		[DispId(1745027106)]
		string ProjectKey
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027106)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027106)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
}
