/*
 * Declares two hidden COM interfaces for reading and editing a timesheet product line held by an
 * external COM object: its keys, entry date, quantities, prices and status flags. Neither
 * interface has a managed body, so every property access or Delete call is forwarded to the COM
 * object through the runtime's interop layer. Both interfaces list the same members in the same
 * order, with the same DispIds and marshaling, and differ only in their GUIDs. Strings cross as
 * BSTRs and money as OLE CURRENCY. The other values use default COM marshaling.
 */
namespace WELRANO {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this GUID means no managed class implements the interface, and a cast to it
    /// succeeds only if the COM object answers QueryInterface for this IID. There is no
    /// InterfaceType attribute, so the interface is treated as dual and the declaration order of
    /// members fixes the vtable slots. Inserting, removing or reordering members shifts every later
    /// slot, and calls would then reach the wrong native entry.
    /// </summary>
    [ComImport]
    [Guid("2BF269A1-A0BA-441F-9C98-F30264558D22")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface TimesheetLineProducts___v4
    {
        /// <summary>
        /// Only a getter is declared, so this can be read but not assigned through the interface.
        /// The returned BSTR is copied into a managed string and the native string is released by
        /// the marshaler.
        /// </summary>
        [DispId(1745027109)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027109)] get; }
        /// <summary>
        /// The setter's In parameter is passed as a BSTR that exists only for the call, and a null
        /// managed string goes across as a null BSTR.
        /// </summary>
        [DispId(1745027108)]
        string CostCentreKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027108)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027108)]
            set;
        }

        [DispId(1745027107)]
        string CostUnitKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027107)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027107)]
            set;
        }

        /// <summary>
        /// This is the only key here without a setter, so code that edits the line cannot change it
        /// through this interface.
        /// </summary>
        [DispId(1745027106)]
        string CustomerKey { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027106)] get; }

        /// <summary>
        /// Delete is the only member that is not a property accessor. It takes and returns nothing,
        /// and PreserveSig is not set, so a failing HRESULT from the object is thrown as an
        /// exception rather than returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809382)]
        void Delete();

        [DispId(1745027105)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027105)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027105)]
            set;
        }

        /// <summary>
        /// A DateTime crosses as an OLE Automation DATE, which is a double counting days. The value
        /// therefore keeps that format's precision and range, not DateTime's tick resolution.
        /// </summary>
        [DispId(1745027104)]
        DateTime EntryDate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027104)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027104)]
            set;
        }

        /// <summary>
        /// A 16-bit signed value, so it cannot hold anything outside -32768 to 32767. It is
        /// read-only here.
        /// </summary>
        [DispId(1745027103)]
        short LinePosition { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027103)] get; }

        [DispId(1745027102)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027102)] get; }

        [DispId(1745027101)]
        bool IsDeclarable
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027101)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027101)]
            set;
        }

        /// <summary>
        /// This flag is read-only, like IsChanged and IsValid, so no caller can set it through the
        /// interface.
        /// </summary>
        [DispId(1745027100)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027100)] get; }

        [DispId(1745027099)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027099)] get; }

        /// <summary>
        /// The Currency marshaling sends the decimal as a 64-bit integer scaled by 10,000, which
        /// keeps four decimal places. For example, 12.5 travels as 125000. A decimal beyond roughly
        /// ±922 trillion cannot be represented, and the conversion fails before the call reaches
        /// the object.
        /// </summary>
        [DispId(1745027098)]
        decimal Price
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027098)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027098)]
            set;
        }

        /// <summary>
        /// Unlike Price and CostPrice this is a read-only double rather than CURRENCY, so it
        /// carries binary floating-point precision, not fixed four-place decimals.
        /// </summary>
        [DispId(1745027097)]
        double PricePer { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027097)] get; }

        [DispId(1745027096)]
        string ProductKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027096)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027096)]
            set;
        }

        [DispId(1745027095)]
        string ProjectKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027095)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027095)]
            set;
        }

        [DispId(1745027094)]
        bool UseDefaultPrice
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027094)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027094)]
            set;
        }

        /// <summary>
        /// A plain double with no scaling, as is QuantityToInvoice further down, so fractional
        /// quantities such as 1.5 pass through unchanged.
        /// </summary>
        [DispId(1745027093)]
        double Quantity
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027093)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027093)]
            set;
        }

        /// <summary>
        /// A settable 16-bit signed value. The interface itself places no range check on it, and
        /// any limit would come from the object.
        /// </summary>
        [DispId(1745027092)]
        short WeekDayNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027092)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027092)]
            set;
        }

        /// <summary>
        /// Its DispId breaks the descending run used by the members above. Late-bound callers find
        /// it by that number, but vtable callers reach it by its position after WeekDayNumber, so
        /// both must stay as they are.
        /// </summary>
        [DispId(1745027132)]
        string SubProjectKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027132)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027132)]
            set;
        }

        /// <summary>
        /// Marshaled as CURRENCY in both directions, exactly like Price, with the same four-place
        /// scaling and range limit.
        /// </summary>
        [DispId(1745027155)]
        decimal CostPrice
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027155)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027155)]
            set;
        }

        /// <summary>
        /// This member's DispId is also out of the descending sequence, and its vtable slot comes
        /// from its place in this list.
        /// </summary>
        [DispId(1745027179)]
        ProjectProductTypes ProjectProductType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027179)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027179)]
            set;
        }

        /// <summary>
        /// QuantityToInvoice is the last declared member. Appending after it leaves every existing
        /// slot where it is, while putting anything before it moves this slot.
        /// </summary>
        [DispId(1745027204)]
        double QuantityToInvoice
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027204)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027204)]
            set;
        }
    }

    /// <summary>
    /// Repeats the interface above member for member, with the same order, DispIds and marshaling.
    /// Only the GUID differs, making it a separate IID that the object may or may not answer. A
    /// change to a member here does not carry over to the other interface.
    /// </summary>
    [ComImport]
    [Guid("76CC6905-D717-468F-AC40-395EF8E6A027")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface TimesheetLineProducts___v5
    {
        /// <summary>
        /// The DispIds match those in the first interface, so late-bound calls resolve to the same
        /// numbers whichever interface is used.
        /// </summary>
        [DispId(1745027109)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027109)] get; }
        [DispId(1745027108)]
        string CostCentreKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027108)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027108)]
            set;
        }

        [DispId(1745027107)]
        string CostUnitKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027107)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027107)]
            set;
        }

        /// <summary>
        /// This key is read-only here too.
        /// </summary>
        [DispId(1745027106)]
        string CustomerKey { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027106)] get; }

        /// <summary>
        /// A failing HRESULT from the object becomes a managed exception, because PreserveSig is
        /// not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809382)]
        void Delete();

        [DispId(1745027105)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027105)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027105)]
            set;
        }

        [DispId(1745027104)]
        DateTime EntryDate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027104)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027104)]
            set;
        }

        [DispId(1745027103)]
        short LinePosition { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027103)] get; }

        [DispId(1745027102)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027102)] get; }

        [DispId(1745027101)]
        bool IsDeclarable
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027101)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027101)]
            set;
        }

        [DispId(1745027100)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027100)] get; }

        [DispId(1745027099)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027099)] get; }

        /// <summary>
        /// The same CURRENCY conversion as above applies: four decimal places and a 64-bit scaled
        /// integer. An out-of-range decimal throws before the call.
        /// </summary>
        [DispId(1745027098)]
        decimal Price
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027098)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027098)]
            set;
        }

        [DispId(1745027097)]
        double PricePer { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027097)] get; }

        [DispId(1745027096)]
        string ProductKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027096)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027096)]
            set;
        }

        [DispId(1745027095)]
        string ProjectKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027095)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027095)]
            set;
        }

        [DispId(1745027094)]
        bool UseDefaultPrice
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027094)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027094)]
            set;
        }

        [DispId(1745027093)]
        double Quantity
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027093)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027093)]
            set;
        }

        [DispId(1745027092)]
        short WeekDayNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027092)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027092)]
            set;
        }

        [DispId(1745027132)]
        string SubProjectKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027132)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027132)]
            set;
        }

        /// <summary>
        /// This is CURRENCY as well, so it follows the same scaling and range as Price.
        /// </summary>
        [DispId(1745027155)]
        decimal CostPrice
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027155)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027155)]
            set;
        }

        [DispId(1745027179)]
        ProjectProductTypes ProjectProductType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027179)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027179)]
            set;
        }

        /// <summary>
        /// This is the final vtable slot of this interface, matching the last member of the first
        /// interface.
        /// </summary>
        [DispId(1745027204)]
        double QuantityToInvoice
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027204)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1745027204)]
            set;
        }
    }
}
