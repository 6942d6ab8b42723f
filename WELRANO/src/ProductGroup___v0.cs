/*
 * Declares .NET bindings for COM product objects: three creatable-by-GUID classes, two hidden
 * versions of the product group interface, and plain record structs. Each extern member carries no
 * managed body, so every call goes through the runtime-callable wrapper to the registered COM
 * object, either early-bound or via IDispatch using its DispId. ProductGroupClass exposes Connect,
 * Load, Save, Delete, Clear and Undo, and the two ProductGroup interfaces repeat that set with
 * properties added. The structs have no methods and only describe field layout, so their field
 * order and marshaling attributes are the whole contract with native code.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace WELRANO
{
	/// <summary>
	/// The GUID names the coclass the runtime activates, and ClassInterfaceType.None means no extra
	/// class interface is generated, so callers reach members only through the implemented
	/// interfaces.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), GuidAttribute("93B6A1C9-2B23-4F80-BCB8-BDDA1DCB9104")]
	public class ProductCustomFieldsClass : _ProductCustomFields, ProductCustomFields
	{
		/// <summary>
		/// UnmanagedType.Struct on an object return marshals it as a VARIANT, so the managed result
		/// may be a string, a number, an array or null, depending on what the COM side puts in the
		/// field.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(1610809359), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object GetCustomField([In, MarshalAs(UnmanagedType.BStr)] string FieldName);

		[DispId(1610809360), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Undo();

		/// <summary>
		/// Value also travels as a VARIANT, so any boxed primitive or string converts to the
		/// matching VARIANT type; types with no VARIANT mapping fail at the interop boundary.
		/// </summary>
		[DispId(1610809361), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetCustomField([In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In, MarshalAs(UnmanagedType.Struct)] object Value);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610809362), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern TextList GetCustomFieldIDs([In, MarshalAs(UnmanagedType.BStr)] string FieldName);

		/// <summary>
		/// These three getters each return one VARIANT; none takes an argument, so they describe
		/// all custom fields at once rather than one named field.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(1610809363), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object GetFieldNames();

		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(1610809364), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object GetFieldLabels();

		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(1610809365), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object GetFieldValues();
	}

	/// <summary>
	/// ComSourceInterfaces takes a list of event source interface names separated by null
	/// characters and ended by a double null, which is why the string ends in two escapes.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("WELRANO.__ProductDescription\0\0"), GuidAttribute("47E73698-3EEA-11D5-8400-00A0C9CA15AD")]
	public class ProductDescriptionClass : _ProductDescription, ProductDescription, __ProductDescription_Event
	{
		[DispId(1610809369), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Delete();

		[DispId(1610809370), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Undo();
	}

	/// <summary>
	/// Sequential layout with Pack = 4 fixes flgNew at offset 0, flgDeleted at 2 and sRecordID at
	/// 4; reordering or retyping any field shifts every later offset and corrupts data exchanged
	/// with native code.
	/// </summary>
	[Guid("565A010E-741E-4CCC-AFB9-22074D7B13A9"), StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
	public struct ProductDescriptionProps
	{
		/// <summary>
		/// Declared as 16-bit integers, not bool, so the marshaler copies the raw value and callers
		/// compare against numbers.
		/// </summary>
		public short flgNew;

		public short flgDeleted;

		/// <summary>
		/// BStr overrides the struct's CharSet.Ansi for this field, so the string crosses as a
		/// length-prefixed Unicode BSTR rather than an ANSI char pointer.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string sRecordID;

		[MarshalAs(UnmanagedType.BStr)]
		public string LanguageID;

		[MarshalAs(UnmanagedType.BStr)]
		public string Description;

		[MarshalAs(UnmanagedType.BStr)]
		public string Unit;
	}

	/// <summary>
	/// DefaultMember("Item") together with DispId(0) on Item makes Item the default member, so
	/// late-bound callers can index the collection directly.
	/// </summary>
	[ComImport, DefaultMember("Item"), ComSourceInterfaces("WELRANO.__ProductDescriptions\0\0"), ClassInterface(ClassInterfaceType.None), GuidAttribute("47E7369F-3EEA-11D5-8400-00A0C9CA15AD")]
	public class ProductDescriptionsClass : _ProductDescriptions, ProductDescriptions, __ProductDescriptions_Event, IEnumerable
	{
		/// <summary>
		/// Index is a VARIANT, so the COM side receives whatever key type the caller passes; the
		/// shown code does not say which kinds of key it accepts.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ProductDescription Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Count is a method here, not a property; its DispId repeats a value used in
		/// ProductCustomFieldsClass, which is fine because dispatch IDs are only unique within one
		/// interface.
		/// </summary>
		[DispId(1610809362), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int Count();

		/// <summary>
		/// DispId -4 is the standard new-enumerator dispatch ID; the custom marshaler wraps the
		/// returned IEnumVARIANT as an IEnumerator so that foreach works over the collection.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IEnumerator GetEnumerator();

		[DispId(1610809363), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Undo();

		/// <summary>
		/// Add returns the new ProductDescription interface pointer, which the caller can then fill
		/// in through that object.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610809364), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ProductDescription Add();
	}

	/// <summary>
	/// FCanCreate marks this coclass as creatable in the type library; its DispIds match those on
	/// the ProductGroup___v0 and ProductGroup___v1 interfaces, so late-bound calls reach the same
	/// members either way.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("WELRANO.__ProductGroup\0\0"), ClassInterface(ClassInterfaceType.None), GuidAttribute("47E73729-3EEA-11D5-8400-00A0C9CA15AD")]
	public class ProductGroupClass : _ProductGroup, ProductGroup, __ProductGroup_Event
	{
		/// <summary>
		/// The Administration argument is marked In, so it is passed to the COM object and not
		/// marshaled back.
		/// </summary>
		[DispId(1610809368), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);

		[DispId(1610809369), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool CanClear();

		[DispId(1610809370), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clear();

		/// <summary>
		/// ProductGroupID crosses as a BSTR; what Load does when no group has that ID is decided on
		/// the COM side.
		/// </summary>
		[DispId(1610809371), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Load([MarshalAs(UnmanagedType.BStr), In] string ProductGroupID);

		[DispId(1610809372), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Save();

		[DispId(1610809373), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Delete();

		[DispId(1610809374), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Undo();
	}

	/// <summary>
	/// Field order here must match the native record exactly; every string field is a BSTR pointer,
	/// so under Pack = 4 it sits at a 4-byte-aligned offset on any platform.
	/// </summary>
	[Guid("19FA919D-336B-4961-9A7E-256B54FFB485"), StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
	public struct ProductGroupProps
	{
		public short flgNew;

		public short flgDeleted;

		[MarshalAs(UnmanagedType.BStr)]
		public string sRecordID;

		[MarshalAs(UnmanagedType.BStr)]
		public string ProductGroupID;

		[MarshalAs(UnmanagedType.BStr)]
		public string Description;
	}

	/// <summary>
	/// Repeats ProductGroupProps field for field and appends ProjectSurchargePerc, so the first
	/// five fields keep the same offsets in both structs.
	/// </summary>
	[Guid("B4918DF2-0914-4190-95B9-72FDDE6E1F5B"), StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
	public struct ProductGroupProps2
	{
		public short flgNew;

		public short flgDeleted;

		[MarshalAs(UnmanagedType.BStr)]
		public string sRecordID;

		[MarshalAs(UnmanagedType.BStr)]
		public string ProductGroupID;

		[MarshalAs(UnmanagedType.BStr)]
		public string Description;

		/// <summary>
		/// Currency marshaling stores the decimal as a 64-bit integer scaled by 10,000, so 12.5
		/// crosses as 125000, and a value outside the Currency range throws OverflowException
		/// during conversion.
		/// </summary>
		[MarshalAs(UnmanagedType.Currency)]
		public decimal ProjectSurchargePerc;
	}

	/// <summary>
	/// Without an InterfaceType attribute a ComImport interface is treated as dual, so early-bound
	/// calls go by vtable slot in declaration order; moving or removing a member misroutes every
	/// later call.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("47E73728-3EEA-11D5-8400-00A0C9CA15AD")]
	public interface ProductGroup___v0
	{
		[DispId(1610809368), MethodImpl(MethodImplOptions.InternalCall)]
		void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);

		[DispId(1745027081)]
		Administration Administration
		{
			[DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809369)]
		bool CanClear();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809370)]
		void Clear();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809371)]
		void Load([MarshalAs(UnmanagedType.BStr), In] string ProductGroupID);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809372)]
		void Save();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809373)]
		void Delete();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809374)]
		void Undo();

		/// <summary>
		/// The four state flags and BrokenRules are get-only, so callers read them from the COM
		/// object and cannot set them through this interface.
		/// </summary>
		[DispId(1745027080)]
		bool IsNew
		{
			[DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027079)]
		bool IsDeleted
		{
			[DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027078)]
		bool IsChanged
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027078)]
			get;
		}

		[DispId(1745027077)]
		bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027077)]
			get;
		}

		[DispId(1745027076)]
		string BrokenRules
		{
			[DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027075)]
		string Description
		{
			[DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1745027074)]
		string ProductGroupID
		{
			[DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// XML is read-write and crosses as a BSTR; the shown code does not define its format.
		/// </summary>
		[DispId(1745027073)]
		string XML
		{
			[DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// DispId 1745027103 breaks the descending sequence of the properties above, but it must
		/// match the COM object's own ID for late-bound calls to reach this property.
		/// </summary>
		[DispId(1745027103)]
		decimal ProjectSurchargePerc
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			[DispId(1745027103), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			[DispId(1745027103), MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
	}

	/// <summary>
	/// Has the same members and DispIds as ProductGroup___v0 but a different IID, so a
	/// QueryInterface for either GUID reaches a separately declared interface.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("233EBEDA-3F08-11D5-8400-00A0C9CA15AD")]
	public interface ProductGroup___v1
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809368)]
		void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);

		[DispId(1745027081)]
		Administration Administration
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027081)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610809369), MethodImpl(MethodImplOptions.InternalCall)]
		bool CanClear();

		[DispId(1610809370), MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();

		[DispId(1610809371), MethodImpl(MethodImplOptions.InternalCall)]
		void Load([MarshalAs(UnmanagedType.BStr), In] string ProductGroupID);

		[DispId(1610809372), MethodImpl(MethodImplOptions.InternalCall)]
		void Save();

		[DispId(1610809373), MethodImpl(MethodImplOptions.InternalCall)]
		void Delete();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809374)]
		void Undo();

		[DispId(1745027080)]
		bool IsNew
		{
			[DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027079)]
		bool IsDeleted
		{
			[DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027078)]
		bool IsChanged
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027078)]
			get;
		}

		[DispId(1745027077)]
		bool IsValid
		{
			[DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027076)]
		string BrokenRules
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)]
			get;
		}

		[DispId(1745027075)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(1745027074)]
		string ProductGroupID
		{
			[DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(1745027073)]
		string XML
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)]
			get;
			[DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027103)]
		decimal ProjectSurchargePerc
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027103)]
			get;
			[param: MarshalAs(UnmanagedType.Currency), In]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027103)]
			set;
		}
	}

	/// <summary>
	/// ProductProps mixes 16-bit, 32-bit, Currency and BSTR fields, so Pack = 4 padding decides
	/// each offset; for example, after the 16-bit FiscalYear the BSTR ProductID starts at the next
	/// 4-byte boundary.
	/// </summary>
	[Guid("5FBC926D-F0C2-4D74-835E-A3C37A4E85A6"), StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
	public struct ProductProps
	{
		public short flgNew;

		public short flgDeleted;

		[MarshalAs(UnmanagedType.BStr)]
		public string sRecordID;

		public short FiscalYear;

		[MarshalAs(UnmanagedType.BStr)]
		public string ProductID;

		[MarshalAs(UnmanagedType.BStr)]
		public string ShortName;

		[MarshalAs(UnmanagedType.BStr)]
		public string Description;

		[MarshalAs(UnmanagedType.BStr)]
		public string ProductType;

		[MarshalAs(UnmanagedType.BStr)]
		public string ProductGroupID;

		[MarshalAs(UnmanagedType.BStr)]
		public string AccountID;

		/// <summary>
		/// Every price and stock field below uses Currency, so each one keeps at most four decimal
		/// places; a decimal with more places is rounded when marshaled.
		/// </summary>
		[MarshalAs(UnmanagedType.Currency)]
		public decimal PricePer;

		public short QuantityScale;

		[MarshalAs(UnmanagedType.Currency)]
		public decimal PriceVatIncl;

		[MarshalAs(UnmanagedType.Currency)]
		public decimal PriceVatExcl;

		[MarshalAs(UnmanagedType.Currency)]
		public decimal StockTransferPrice;

		[MarshalAs(UnmanagedType.Currency)]
		public decimal CurrentStock;

		[MarshalAs(UnmanagedType.Currency)]
		public decimal MinStock;

		[MarshalAs(UnmanagedType.Currency)]
		public decimal MaxStock;

		[MarshalAs(UnmanagedType.BStr)]
		public string Unit;

		[MarshalAs(UnmanagedType.BStr)]
		public string VatCodeID;

		[MarshalAs(UnmanagedType.BStr)]
		public string ProductDiscountGroupID;

		/// <summary>
		/// These two counts are 32-bit integers, unlike the 16-bit FiscalYear and QuantityScale,
		/// and each takes four bytes in the layout.
		/// </summary>
		public int PurchaseOrderCount;

		public int StockTransactionCount;

		[MarshalAs(UnmanagedType.BStr)]
		public string ProductState;
	}
}
