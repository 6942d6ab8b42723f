/*
 * Declares two COM interfaces through which managed code reads and writes the product data of a
 * timesheet line, such as keys, description, entry date, quantities, prices and status flags, all
 * held by an external COM object. Both interfaces declare the same members in the same order, with
 * the same dispatch identifiers and marshaling; they differ only in their GUIDs. Casting a COM
 * object to either interface makes the runtime call QueryInterface for that GUID. Each accessor
 * and Delete is marked InternalCall, so the runtime forwards every get, set and call to the COM
 * object instead of running managed code.
 */
namespace WELRANO
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// No InterfaceType attribute is given, so the default dual layout applies. Early-bound calls
    /// go through vtable slots assigned in declaration order, so reordering, inserting or removing
    /// members shifts the slots and sends calls to the wrong COM method. FHidden marks the
    /// interface as hidden in type library browsers.
    /// </summary>
    [ComImport, Guid("A6749B9A-B156-46A0-84F2-77E9DA4C5CC5"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface TimesheetLineProducts___v0
    {
        /// <summary>
        /// BrokenRules has only a getter, so it can be read but not set through this interface. The
        /// returned BSTR is turned into a managed string by the marshaler.
        /// </summary>
        [DispId(0x68030025)]
        string BrokenRules { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030025)] get; }

        /// <summary>
        /// Setters take the string as an [In] BSTR, so nothing is marshaled back to the caller when
        /// a key is assigned.
        /// </summary>
        [DispId(0x68030024)]
        string CostCentreKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030024)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030024)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030023)]
        string CostUnitKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030023)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030023)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// CustomerKey has no setter in either interface, unlike the other key properties.
        /// </summary>
        [DispId(0x68030022)]
        string CustomerKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030022)] get; }

        /// <summary>
        /// Delete is the only method here. Because no accessor or method uses PreserveSig, a
        /// failing HRESULT from the COM side surfaces as an exception rather than a return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030026)]
        void Delete();

        [DispId(0x68030021)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// A DateTime without MarshalAs crosses as an OLE Automation DATE, a double holding whole
        /// days plus a fraction for the time of day. Its range and sub-second precision are
        /// narrower than those of DateTime.
        /// </summary>
        [DispId(0x68030020)]
        System.DateTime EntryDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030020)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030020)] [param: In] set; }

        /// <summary>
        /// LinePosition is a 16-bit short, so its values lie between -32768 and 32767, and it has
        /// no setter.
        /// </summary>
        [DispId(0x6803001f)]
        short LinePosition { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001f)] get; }

        /// <summary>
        /// In a COM interface a bool defaults to VARIANT_BOOL, which is -1 for true and 0 for false
        /// on the COM side. IsChanged, IsDeleted and IsValid are all read-only here.
        /// </summary>
        [DispId(0x6803001e)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001e)] get; }

        [DispId(0x6803001d)]
        bool IsDeclarable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001d)] [param: In] set; }

        [DispId(0x6803001c)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001c)] get; }

        [DispId(0x6803001b)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001b)] get; }

        /// <summary>
        /// Currency marshaling maps decimal to the COM CY type, a 64-bit integer scaled by 10,000.
        /// For example, 12.34567m is rounded to 12.3457, and values beyond roughly ±922 trillion
        /// fail with an overflow.
        /// </summary>
        [DispId(0x6803001a)]
        decimal Price { [return: MarshalAs(UnmanagedType.Currency)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001a)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }

        /// <summary>
        /// PricePer is a read-only double. Unlike Price and CostPrice, it does not use Currency
        /// marshaling and carries no fixed four-place scaling.
        /// </summary>
        [DispId(0x68030019)]
        double PricePer { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] get; }

        [DispId(0x68030018)]
        string ProductKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030017)]
        string ProjectKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030016)]
        bool UseDefaultPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] [param: In] set; }

        [DispId(0x68030015)]
        double Quantity { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] [param: In] set; }

        /// <summary>
        /// WeekDayNumber is a settable short, and this declaration puts no range on it. Any check
        /// of the value rests with the COM object.
        /// </summary>
        [DispId(0x68030014)]
        short WeekDayNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] [param: In] set; }

        /// <summary>
        /// SubProjectKey's DispId falls outside the run of the members above, but that affects only
        /// late-bound IDispatch calls. Its vtable slot comes from its position in the declaration.
        /// </summary>
        [DispId(0x6803003c)]
        string SubProjectKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003c)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// CostPrice uses the same Currency scaling and rounding as Price.
        /// </summary>
        [DispId(0x68030053)]
        decimal CostPrice { [return: MarshalAs(UnmanagedType.Currency)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030053)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030053)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }

        [DispId(0x6803006b)]
        ProjectProductTypes ProjectProductType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803006b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803006b)] [param: In] set; }

        [DispId(0x68030084)]
        double QuantityToInvoice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030084)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030084)] [param: In] set; }
    }

    /// <summary>
    /// TimesheetLineProducts___v1 repeats every member of the first interface, with the same order,
    /// DispIds and marshaling, under a different GUID. Casting a COM object that does not answer to
    /// this GUID throws InvalidCastException, even when the object supports the first interface.
    /// </summary>
    [ComImport, Guid("8D56B01D-2762-45DE-A30A-953A750DB58F"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface TimesheetLineProducts___v1
    {
        /// <summary>
        /// The attributes on each accessor are listed in a different order than in
        /// TimesheetLineProducts___v0, which has no effect. What fixes the vtable slots is member
        /// order, and that matches.
        /// </summary>
        [DispId(0x68030025)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030025)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x68030024)]
        string CostCentreKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030024)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030024)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030023)]
        string CostUnitKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030023)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030023)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030022)]
        string CustomerKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030022)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030026)]
        void Delete();

        [DispId(0x68030021)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030020)]
        System.DateTime EntryDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030020)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030020)] [param: In] set; }

        [DispId(0x6803001f)]
        short LinePosition { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001f)] get; }

        [DispId(0x6803001e)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001e)] get; }

        [DispId(0x6803001d)]
        bool IsDeclarable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001d)] [param: In] set; }

        [DispId(0x6803001c)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001c)] get; }

        [DispId(0x6803001b)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001b)] get; }

        /// <summary>
        /// Price here follows the same Currency rules: four decimal places, with rounding beyond
        /// that and overflow past the CY range.
        /// </summary>
        [DispId(0x6803001a)]
        decimal Price { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001a)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001a)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }

        [DispId(0x68030019)]
        double PricePer { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] get; }

        [DispId(0x68030018)]
        string ProductKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030017)]
        string ProjectKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030016)]
        bool UseDefaultPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] [param: In] set; }

        [DispId(0x68030015)]
        double Quantity { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] [param: In] set; }

        [DispId(0x68030014)]
        short WeekDayNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] [param: In] set; }

        [DispId(0x6803003c)]
        string SubProjectKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003c)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003c)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030053)]
        decimal CostPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030053)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030053)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }

        [DispId(0x6803006b)]
        ProjectProductTypes ProjectProductType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803006b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803006b)] [param: In] set; }

        /// <summary>
        /// QuantityToInvoice is the last member declared in each interface, so it takes the final
        /// vtable slot. Members appended after it would leave the existing slots unchanged.
        /// </summary>
        [DispId(0x68030084)]
        double QuantityToInvoice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030084)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030084)] [param: In] set; }
    }
}
