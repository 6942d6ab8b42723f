/*
 * Declares the managed view of an external COM component for timesheet lines, so .NET code can
 * read and edit a line's keys, date, quantities and prices. Two interfaces list the same members
 * with the same DispIds under different GUIDs, and a coclass stands in for a creatable COM object.
 * No member has a managed body: each call is forwarded by the runtime to the COM object, and
 * strings, decimals and dates are converted to COM types on the way in and out.
 */
namespace WELRANO
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <summary>
    /// The GUID is the interface ID the runtime asks the COM object for when this interface is
    /// requested. Members map to the object's vtable in declaration order, so reordering or
    /// inserting members misroutes early-bound calls even when the DispIds stay correct.
    /// </summary>
    [ComImport, TypeLibType((short) 16), Guid("EFFF17C8-E6EB-4430-9D37-A95EE9F6096F")]
    public interface TimesheetLineHours___v1
    {
        /// <summary>
        /// Getter only: the object produces this text and callers cannot assign it. The returned
        /// BSTR becomes a managed string.
        /// </summary>
        [DispId(0x68030025)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030025)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Each accessor repeats the property's DispId, so late-bound get and set calls reach the
        /// same member.
        /// </summary>
        [DispId(0x68030024)]
        string CostCentreKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030024)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030024)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030023)]
        string CostUnitKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030023)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030023)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Unlike the other key properties this one has no setter, so it can only be read through
        /// this interface.
        /// </summary>
        [DispId(0x68030022)]
        string CustomerKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030022)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030026)]
        void Delete();

        [DispId(0x68030021)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// DateTime travels as an OLE DATE, a double counting days with the time of day as the
        /// fraction, so a default DateTime arrives as DATE zero rather than as an empty value.
        /// </summary>
        [DispId(0x68030020)]
        DateTime EntryDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030020)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030020)] [param: In] set; }

        [DispId(0x6803001f)]
        string HourTypeKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001f)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001f)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// A 16-bit signed value, so it can range only from -32768 to 32767, and callers cannot set
        /// it.
        /// </summary>
        [DispId(0x6803001e)]
        short LinePosition { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001e)] get; }

        /// <summary>
        /// bool crosses the COM boundary as VARIANT_BOOL, where true is -1 and false is 0.
        /// </summary>
        [DispId(0x6803001d)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001d)] get; }

        [DispId(0x6803001c)]
        bool IsDeclarable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001c)] [param: In] set; }

        [DispId(0x6803001b)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001b)] get; }

        [DispId(0x6803001a)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001a)] get; }

        /// <summary>
        /// Currency marshalling turns the decimal into a CURRENCY, a 64-bit integer scaled by
        /// 10,000, so only four fractional digits survive: 12.34567 is stored as 12.3457.
        /// </summary>
        [DispId(0x68030019)]
        decimal Price { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] [param: MarshalAs(UnmanagedType.Currency), In] set; }

        /// <summary>
        /// Read-only and a double, unlike the decimal Price above, so it carries binary
        /// floating-point rounding.
        /// </summary>
        [DispId(0x68030018)]
        double PricePer { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] get; }

        [DispId(0x68030017)]
        string ProjectKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030016)]
        bool UseDefaultPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] [param: In] set; }

        /// <summary>
        /// As a double, a value like 7.5 round-trips exactly, but 0.1 has no exact binary form and
        /// can differ slightly after arithmetic.
        /// </summary>
        [DispId(0x68030015)]
        double Quantity { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] [param: In] set; }

        [DispId(0x68030014)]
        short WeekDayNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] [param: In] set; }

        /// <summary>
        /// Its DispId breaks the descending run of the members above; dispatch uses the number,
        /// while the vtable slot still comes from this declaration's position.
        /// </summary>
        [DispId(0x6803003c)]
        string SubProjectKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003c)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003c)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Marshalled as CURRENCY like Price, with the same four-digit limit on fractions.
        /// </summary>
        [DispId(0x68030053)]
        decimal CostPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030053)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030053)] [param: MarshalAs(UnmanagedType.Currency), In] set; }

        /// <summary>
        /// Kept as a separate double from Quantity, so setting one does not change the other from
        /// the managed side.
        /// </summary>
        [DispId(0x6803006c)]
        double QuantityToInvoice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803006c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803006c)] [param: In] set; }
    }

    /// <summary>
    /// Same members and DispIds as the interface above but a different GUID, so a COM object yields
    /// this type only if it answers a query for this interface ID.
    /// </summary>
    [ComImport, TypeLibType((short) 16), Guid("D4C9BDF0-8AF3-4762-AB72-592D052FDF51")]
    public interface TimesheetLineHours___v2
    {
        /// <summary>
        /// Member order here must match the object's vtable for this interface ID on its own terms,
        /// independent of the interface above.
        /// </summary>
        [DispId(0x68030025)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030025)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x68030024)]
        string CostCentreKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030024)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030024)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030023)]
        string CostUnitKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030023)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030023)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030022)]
        string CustomerKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030022)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Delete uses the same DispId here, in the interface above and on the coclass below, so a
        /// late-bound Delete by number reaches the same member through any of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030026)]
        void Delete();

        [DispId(0x68030021)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030020)]
        DateTime EntryDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030020)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030020)] [param: In] set; }

        [DispId(0x6803001f)]
        string HourTypeKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001f)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001f)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x6803001e)]
        short LinePosition { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001e)] get; }

        [DispId(0x6803001d)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001d)] get; }

        [DispId(0x6803001c)]
        bool IsDeclarable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001c)] [param: In] set; }

        [DispId(0x6803001b)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001b)] get; }

        [DispId(0x6803001a)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001a)] get; }

        [DispId(0x68030019)]
        decimal Price { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] [param: MarshalAs(UnmanagedType.Currency), In] set; }

        [DispId(0x68030018)]
        double PricePer { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] get; }

        [DispId(0x68030017)]
        string ProjectKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030016)]
        bool UseDefaultPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] [param: In] set; }

        [DispId(0x68030015)]
        double Quantity { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] [param: In] set; }

        [DispId(0x68030014)]
        short WeekDayNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] [param: In] set; }

        [DispId(0x6803003c)]
        string SubProjectKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003c)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003c)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030053)]
        decimal CostPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030053)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030053)] [param: MarshalAs(UnmanagedType.Currency), In] set; }

        /// <summary>
        /// This is the last vtable slot; any new member belongs after it so earlier slots keep
        /// their positions.
        /// </summary>
        [DispId(0x6803006c)]
        double QuantityToInvoice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803006c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803006c)] [param: In] set; }
    }

    /// <summary>
    /// Being ComImport, creating this class with new makes the runtime create the COM object
    /// registered under this GUID as its class ID. Its methods are extern, so the class holds no
    /// state of its own.
    /// </summary>
    [ComImport, ClassInterface((short) 0), Guid("0656E0E1-4C27-4520-B8A5-00132F111019")]
    public class TimesheetLineProductsClass : _TimesheetLineProducts, TimesheetLineProducts, _TimesheetLine
    {
        /// <summary>
        /// Returns a COM interface pointer that the runtime wraps as a TimesheetLineHours
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TimesheetLineHours CastToTimesheetLineHours();
        /// <summary>
        /// Works like the method above but hands back the result as TimesheetLineProducts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TimesheetLineProducts CastToTimesheetLineProducts();
        /// <summary>
        /// The public Delete is what calls on the class type or an implicitly matched interface
        /// bind to, carrying the shared Delete DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030026)]
        public virtual extern void Delete();
        /// <summary>
        /// An explicit implementation, so calls made through _TimesheetLine go to this extern stub
        /// instead of the public Delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _TimesheetLine.Delete();
    }
}
