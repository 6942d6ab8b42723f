/*
 * Declares the managed view of a COM interface so .NET code can call an object that lives outside
 * the runtime. The runtime wraps that object, and every call here goes through the interface named
 * by the Guid: strings cross as BSTR, decimals as CURRENCY, and product and list values as COM
 * interface pointers. No state is kept on the managed side, so each getter reads from the COM
 * object and each setter writes straight to it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// The Guid must equal the IID that the COM server answers to, or QueryInterface fails and
	/// casting an object to this interface throws InvalidCastException. ComImport lets the runtime
	/// supply the implementation, and FHidden only hides the interface from type library browsers.
	/// </summary>
	[Guid("48D16B6D-5D08-4C99-9A4D-3AF4E2A8DC92")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComImport]
	public interface OrderLine___v3
	{
		/// <summary>
		/// With no InterfaceType attribute the interface is treated as dual, so declaration order
		/// fixes the vtable slots. Each getter and setter takes its own slot, so moving, adding or
		/// removing a member shifts every later slot and calls the wrong COM method.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1610809395)]
		void Delete();

		/// <summary>
		/// Takes no arguments and returns nothing. As with every member here, a failing HRESULT
		/// from the COM object is raised as an exception, not returned.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1610809396)]
		void Undo();

		/// <summary>
		/// The flag properties have no setter, so assigning them from C# does not compile. A bool
		/// crosses COM interop as VARIANT_BOOL, where -1 is true and 0 is false.
		/// </summary>
		[DispId(1745027098)]
		bool IsNew
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027098)]
			get;
		}

		[DispId(1745027097)]
		bool IsDeleted
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027097)]
			get;
		}

		[DispId(1745027096)]
		bool IsChanged
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027096)]
			get;
		}

		[DispId(1745027095)]
		bool IsValid
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027095)]
			get;
		}

		/// <summary>
		/// The marshaler copies the returned BSTR into a managed string and frees the native copy.
		/// A null BSTR comes back as null, not as an empty string.
		/// </summary>
		[DispId(1745027094)]
		string BrokenRules
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027094)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Returns a runtime callable wrapper around the COM object's pointer, and a null pointer
		/// comes back as null. The TextList properties below are marshaled the same way.
		/// </summary>
		[DispId(1745027093)]
		Product Product
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027093)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027092)]
		TextList AccountIDs
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027092)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027091)]
		TextList VatCodeIDs
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027091)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// A double is passed as a plain 8-byte float, so unlike the Currency properties it is not
		/// rounded to four decimal places.
		/// </summary>
		[DispId(1745027090)]
		double Discount
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027090)]
			get;
			// [param: In] copies the value into the call only, and nothing flows back through the
			// parameter.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027090)]
			[param: In]
			set;
		}

		/// <summary>
		/// Currency sends the decimal as a 64-bit integer scaled by 10,000, so 12.5 crosses as
		/// 125000. Digits beyond four decimal places do not survive, and values beyond about ±922
		/// trillion throw OverflowException on set.
		/// </summary>
		[DispId(1745027089)]
		decimal OrderLineAmount
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027089)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027089)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		[DispId(1745027088)]
		string Description
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027088)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027088)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027087)]
		string Unit
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027087)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027087)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// The Currency rule above holds here too, so a price of 0.123456 cannot be read back
		/// unchanged.
		/// </summary>
		[DispId(1745027086)]
		decimal Price
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027086)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027086)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		[DispId(1745027085)]
		string VatCodeID
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027085)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027085)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027084)]
		double VatPercentage
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027084)]
			get;
		}

		[DispId(1745027083)]
		string AccountID
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027083)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027083)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// The quantities are also marshaled as Currency, so only four decimal places cross the
		/// boundary whatever QuantityScale reports.
		/// </summary>
		[DispId(1745027082)]
		decimal QuantityOrdered
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027082)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027082)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		[DispId(1745027081)]
		decimal QuantityToDeliver
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027081)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027081)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		/// <summary>
		/// DateTime crosses as a COM DATE, which is a double, not as .NET ticks.
		/// </summary>
		[DispId(1745027080)]
		System.DateTime DeliveryDate
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027080)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027080)]
			[param: In]
			set;
		}

		/// <summary>
		/// A short maps to a 16-bit integer. Like the other get-only members, this value is
		/// supplied by the COM object alone.
		/// </summary>
		[DispId(1745027079)]
		short QuantityScale
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027079)]
			get;
		}

		[DispId(1745027078)]
		decimal PricePer
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027078)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}

		/// <summary>
		/// The enum crosses as its underlying integer. A value the enum does not define still
		/// arrives unchanged as a number.
		/// </summary>
		[DispId(1745027077)]
		OrderLineTypes LineType
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027077)]
			get;
		}

		[DispId(1745027076)]
		bool AutoCalcPrice
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027076)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027076)]
			[param: In]
			set;
		}

		[DispId(1745027075)]
		bool AutoCalcDiscount
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027075)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027075)]
			[param: In]
			set;
		}

		[DispId(1745027074)]
		bool AutoCalcAmount
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027074)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027074)]
			[param: In]
			set;
		}

		[DispId(1745027073)]
		bool PickListText
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027073)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027073)]
			[param: In]
			set;
		}

		/// <summary>
		/// The string is marshaled as BSTR in both directions. Because every accessor calls into
		/// the COM object, reading this property right after setting it returns whatever that
		/// object stores.
		/// </summary>
		[DispId(1745027072)]
		string XML
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027072)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027072)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// From here on the DispIds do not follow declaration order. Late-bound calls go by these
		/// numbers and early-bound calls go by position, so both must stay as the type library
		/// defines them.
		/// </summary>
		[DispId(1745027126)]
		TextList WarehouseIDs
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027126)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027125)]
		string WarehouseID
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027125)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027125)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Both the getter and the setter carry the same DispId, and IDispatch tells them apart by
		/// the invoke flags, not by number.
		/// </summary>
		[DispId(1745027128)]
		decimal QuantityDelivered
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027128)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027128)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		[DispId(1745027127)]
		decimal QuantityBackorder
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027127)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027127)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		[DispId(1745027129)]
		string DiscountAccountID
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027129)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027129)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Marshaled as a COM interface pointer in the same way as Product.
		/// </summary>
		[DispId(1745027130)]
		ProductCustomFields ProductCustomFields
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027130)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Both accessors marshal the string as BSTR. Setting null passes a null BSTR, not an empty
		/// one.
		/// </summary>
		[DispId(1745027136)]
		string CostCentreKey
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027136)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027136)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027135)]
		TextList CostCentreIDs
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027135)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027134)]
		string CostCentreID
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027134)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027134)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027133)]
		string CostUnitKey
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027133)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027133)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027132)]
		TextList CostUnitIDs
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027132)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027131)]
		string CostUnitID
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027131)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027131)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Both accessors carry the same VARIANT_BOOL marshaling as the other flags.
		/// </summary>
		[DispId(1745027138)]
		bool AutoUnmatchToPurchase
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027138)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027138)]
			[param: In]
			set;
		}

		/// <summary>
		/// Read-only, so no vtable slot exists for a setter. Adding one here would shift nothing
		/// only because this is the final member. Any member inserted above it still moves its
		/// slot.
		/// </summary>
		[DispId(1745027137)]
		bool MatchedToPurchase
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1745027137)]
			get;
		}
	}
}
