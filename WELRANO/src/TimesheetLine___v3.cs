#pragma warning disable 1591

namespace WELRANO
{
    /// <summary>
    /// TypeLibType flag 16 is TypeLibTypeFlags.FHidden, which only hides the interface in
    /// type-library browsers. With no InterfaceType attribute, a ComImport interface is treated as
    /// dual, so early-bound managed calls go through the vtable in declaration order. Adding,
    /// removing or reordering members here shifts every later slot and sends calls to the wrong COM
    /// method, even though the DispIds stay correct.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)16)]
    [System.Runtime.InteropServices.Guid("0B4BDBB3-5E98-473A-BBA1-CBE9085162C6")]
    [System.Runtime.InteropServices.ComImport]
    public interface TimesheetLine___v3
    {
        /// <summary>
        /// The DispId on a property and on its getter must be the same number, because late-bound
        /// callers such as scripting clients find the member by that ID instead of by vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027090)]
        string BrokenRules
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027090)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns the line through the TimesheetLineHours interface, wrapped by the marshaller
        /// from the interface pointer the COM object returns. What happens when the line is not an
        /// hour line is decided by the COM object, not here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809363)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TimesheetLineHours CastToTimesheetLineHours();

        /// <summary>
        /// Counterpart of CastToTimesheetLineHours that returns TimesheetLineProducts. It is
        /// declared right after it, so the two take adjacent vtable slots.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809364)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TimesheetLineProducts CastToTimesheetLineProducts();

        /// <summary>
        /// CostCentreKey, CostUnitKey and CustomerKey have only getters, so through this interface
        /// a line's keys can be read but never set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027089)]
        string CostCentreKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027088)]
        string CostUnitKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027087)]
        string CustomerKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Delete takes no arguments and returns nothing. A failure HRESULT from the COM side
        /// reaches the caller only as an exception, typically a COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809365)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();

        [System.Runtime.InteropServices.DispId(1745027086)]
        string Description
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// EntryDate has no MarshalAs, so it crosses as an OLE DATE: a double counting days, with
        /// the fraction giving the time of day, so a fraction of .5 means noon.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027085)]
        System.DateTime EntryDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027085)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027084)]
        string HourTypeKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027084)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// IsChanged, IsDeclarable, IsDeleted and IsValid are bool with no MarshalAs, which in a
        /// COM interface marshals as VARIANT_BOOL. COM sends -1 for true and 0 for false, and any
        /// nonzero value reads as true.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027083)]
        bool IsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027083)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027082)]
        bool IsDeclarable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027082)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027081)]
        bool IsDeleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027081)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027080)]
        bool IsValid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027080)]
            get;
        }

        /// <summary>
        /// LinePosition is a 16-bit short, so positions cannot exceed 32767. It has the same type
        /// as the by-ref LinePosition argument of TimesheetLinesClass.AddHourLine and
        /// AddProductLine.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027079)]
        short LinePosition
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027079)]
            get;
        }

        /// <summary>
        /// LineType arrives as the integer code of TimesheetLineTypes. A code the enum does not
        /// name still comes through as an unnamed enum value, without any error.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027078)]
        TimesheetLineTypes LineType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027078)]
            get;
        }

        /// <summary>
        /// Price is marshalled as OLE currency, a 64-bit integer scaled by 10,000. A price of 12.5
        /// crosses as 125000, so at most four decimal places survive and the range is about plus or
        /// minus 922 trillion.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027077)]
        decimal Price
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027077)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }

        /// <summary>
        /// PricePer and Quantity are doubles rather than currency, so they are not held to four
        /// decimals but do carry binary floating-point rounding; 0.1, for example, is not exact.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027076)]
        double PricePer
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027076)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027075)]
        string ProductKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027074)]
        string ProjectKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027073)]
        double Quantity
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027073)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027072)]
        short WeekDayNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027072)]
            get;
        }

        /// <summary>
        /// These last four members sit after WeekDayNumber, so they take the final vtable slots.
        /// Their DispIds continue above BrokenRules's rather than below WeekDayNumber's, which
        /// shows that DispId order and declaration order differ and only declaration order sets the
        /// slots.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027094)]
        string SubProjectKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027094)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// CostPrice uses the same four-decimal currency marshalling as Price.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027095)]
        decimal CostPrice
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027095)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }

        /// <summary>
        /// ProjectProductType arrives as a raw enum code, like LineType, and an unnamed code is not
        /// rejected here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027096)]
        ProjectProductTypes ProjectProductType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027096)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027097)]
        double QuantityToInvoice
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027097)]
            get;
        }
    }

    /// <summary>
    /// DefaultMember("Item") together with DispId(0) on Item makes Item the default member, so
    /// late-bound clients can index the collection directly while C# calls Item explicitly.
    /// ClassInterface 0 is ClassInterfaceType.None. Creating the class with new asks COM for the
    /// class registered under this Guid, and it throws a COMException when no such class is
    /// registered.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ClassInterface((short)0)]
    [System.Runtime.InteropServices.Guid("17C75C57-E15F-4D4A-8AD2-EEFA0CDA120C")]
    [System.Runtime.InteropServices.ComImport]
    public class TimesheetLinesClass : _TimesheetLines, TimesheetLines, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, and TypeLibFunc 64 is FHidden. The custom marshaler turns
        /// the IEnumVARIANT that the COM object returns into an IEnumerator, which lets foreach
        /// walk the lines; each item comes out as an object that must be cast to a line interface.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// LinePosition is passed by reference and marshalled both in and out, so the COM side can
        /// write back a position that the caller sees after the call. Optional with
        /// DefaultParameterValue 0 lets callers omit it, in which case 0 is sent. When it is
        /// supplied, it must be a short variable.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TimesheetLineHours AddHourLine([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue((short)0)] ref short LinePosition);

        /// <summary>
        /// Same by-ref, optional LinePosition contract as AddHourLine, but the new line comes back
        /// as TimesheetLineProducts.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809347)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TimesheetLineProducts AddProductLine([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue((short)0)] ref short LinePosition);

        /// <summary>
        /// Index is a 16-bit value passed in only, so indexes above 32767 cannot be expressed.
        /// Whether counting starts at 0 or 1, and what an out-of-range index does, are decided by
        /// the COM object. The result is _TimesheetLine, not TimesheetLine___v3.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern _TimesheetLine Item([System.Runtime.InteropServices.In] short Index);
    }

    /// <summary>
    /// TypeLibType 2 is FCanCreate, so the class may be instantiated with new. Each of its three
    /// methods takes no arguments and returns a separate tool interface wrapped for managed use.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)2)]
    [System.Runtime.InteropServices.ClassInterface((short)0)]
    [System.Runtime.InteropServices.Guid("9C2A3FD8-1DDC-4390-9FD4-02444DB674E6")]
    [System.Runtime.InteropServices.ComImport]
    public class ToolsClass : _Tools, Tools
    {
        [System.Runtime.InteropServices.DispId(1610809346)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern SupplierInvoiceTools GetSupplierInvoiceTools();

        [System.Runtime.InteropServices.DispId(1610809347)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern AdministrationTools GetAdministrationTools();

        [System.Runtime.InteropServices.DispId(1610809348)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CustomTableTools GetCustomTableTools();
    }

    /// <summary>
    /// Members take 0, 1, 2 and onward in declaration order: ttUnknown 0, ttAssets 1, ttLiabilities
    /// 2, ttCosts 3, ttRevenues 4. These integers are what crosses to COM, so inserting or
    /// reordering members changes what each value means.
    /// </summary>
    [System.Runtime.InteropServices.Guid("5DBA96BE-857A-11D4-8400-00A0C9CA15AD")]
    public enum TreeTypes
    {
        ttUnknown,
        ttAssets,
        ttLiabilities,
        ttCosts,
        ttRevenues
    }

    /// <summary>
    /// tsNo is 0, tsYes 1 and tsUnknown 2, so default(TriState) is tsNo, not tsUnknown.
    /// </summary>
    [System.Runtime.InteropServices.Guid("5DBA96BC-857A-11D4-8400-00A0C9CA15AD")]
    public enum TriState
    {
        tsNo,
        tsYes,
        tsUnknown
    }

    /// <summary>
    /// ComSourceInterfaces takes the event source interface name as a null-separated string ending
    /// in a double null. Together with __VatDeclarationLine_Event, it lets managed code subscribe
    /// to the line's COM events with += handlers, which set up a connection point behind the
    /// scenes.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface((short)0)]
    [System.Runtime.InteropServices.Guid("2349BB69-57D1-11D4-83FF-00A0C9CA15AD")]
    [System.Runtime.InteropServices.ComSourceInterfaces("WELRANO.__VatDeclarationLine\0\0")]
    [System.Runtime.InteropServices.ComImport]
    public class VatDeclarationLineClass : _VatDeclarationLine, VatDeclarationLine, __VatDeclarationLine_Event
    {
        /// <summary>
        /// Delete and Undo take no arguments and return nothing, so failures arrive only as
        /// exceptions. Their DispIds must match the members of the COM interface that backs them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809371)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        [System.Runtime.InteropServices.DispId(1610809372)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Undo();
    }

    /// <summary>
    /// Sequential layout with Pack = 4 places fields in declared order and aligns none beyond 4
    /// bytes, matching the record the COM side reads. flgNew sits at offset 0, flgDeleted at 2 and
    /// LineID at 4. Reordering, inserting or retyping a field shifts every later offset.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [System.Runtime.InteropServices.Guid("0EBBD4CE-DA86-4EC5-B83E-D678824D95AA")]
    public struct VatDeclarationLineProps
    {
        /// <summary>
        /// flgNew and flgDeleted are 16-bit integers rather than bool, so no boolean conversion is
        /// applied when the struct is marshalled.
        /// </summary>
        public short flgNew;
        public short flgDeleted;
        public int LineID;
        /// <summary>
        /// VatCodeID and VatSection are BSTR pointers inside the struct, so each takes pointer
        /// size, and the struct's total size differs between 32- and 64-bit processes.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VatCodeID;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VatSection;
        /// <summary>
        /// As a struct field, a DateTime marshals as an 8-byte OLE DATE, and with Pack = 4 it needs
        /// only 4-byte alignment.
        /// </summary>
        public System.DateTime InvoiceDate;
        /// <summary>
        /// DeclarationMonth and DeclarationYear are separate shorts, so the declaration period
        /// travels as two numbers, not as a date.
        /// </summary>
        public short DeclarationMonth;
        public short DeclarationYear;
        /// <summary>
        /// Each amount field is an 8-byte OLE currency value scaled by 10,000, so 1,234.56 travels
        /// as the integer 12345600, and digits past the fourth decimal do not fit.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        public decimal AmountTurnover;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        public decimal AmountTurnoverCur;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        public decimal AmountVat;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        public decimal AmountVatCur;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        public decimal AmountTurnoverCurX;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        public decimal AmountVatCurX;
        /// <summary>
        /// TransactionID is a short while LineID is an int, so in this record transaction IDs are
        /// limited to -32768 through 32767.
        /// </summary>
        public short TransactionID;
    }

    /// <summary>
    /// Item is the DISPID_VALUE default member and GetEnumerator the DISPID_NEWENUM member, so both
    /// indexed access and foreach work on this collection.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ClassInterface((short)0)]
    [System.Runtime.InteropServices.Guid("2349BB6C-57D1-11D4-83FF-00A0C9CA15AD")]
    [System.Runtime.InteropServices.ComImport]
    public class VatDeclarationLinesClass : _VatDeclarationLines, VatDeclarationLines, System.Collections.IEnumerable
    {
        /// <summary>
        /// Index is an object passed by reference and marshalled as a VARIANT, so the caller must
        /// pass an object variable, such as a boxed number or a string, and the COM side may change
        /// it. Which kinds of index it accepts is decided there.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern VatDeclarationLine Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Index);

        /// <summary>
        /// Count is a method, not a property, so it needs parentheses. It returns a 32-bit int,
        /// unlike the short index of TimesheetLinesClass.Item.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809355)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Count();

        /// <summary>
        /// Same enumerator contract as TimesheetLinesClass.GetEnumerator: items arrive as objects
        /// that must be cast to a line interface.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Values follow declaration order: vltLocal 0, vltEMU 1, vltNonEMU 2.
    /// </summary>
    [System.Runtime.InteropServices.Guid("0BD13DC8-09B9-4BBB-A73A-BCD0508AA40E")]
    public enum VatLocationTypes
    {
        vltLocal,
        vltEMU,
        vltNonEMU
    }

    /// <summary>
    /// vsaTurnover is 0, vsaVat 1, vsaNonDeductableVat 2 and vsaNonDeductableTurnover 3.
    /// VatScenarioRuleProps.AmountType holds one of these codes.
    /// </summary>
    [System.Runtime.InteropServices.Guid("2D6FAA0E-0D87-4CD6-B3A7-C0A87CB2C88E")]
    public enum VatScenarioAmountTypes
    {
        vsaTurnover,
        vsaVat,
        vsaNonDeductableVat,
        vsaNonDeductableTurnover
    }

    /// <summary>
    /// vitUnspecified is 0, so it is also the value of an InvoiceType field in a
    /// VatScenarioRuleProps that was never set.
    /// </summary>
    [System.Runtime.InteropServices.Guid("E549B612-82E1-4961-86E5-8B42710EBA0B")]
    public enum VatScenarioInvoiceTypes
    {
        vitUnspecified,
        vitInvoice,
        vitCreditInvoice
    }

    /// <summary>
    /// Same Pack = 4 sequential layout rule as the other Props structs. InvoiceType and AmountType
    /// marshal as 4-byte integers, while NegateAmount is a raw 2-byte short with no boolean
    /// conversion.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [System.Runtime.InteropServices.Guid("495F0FB1-E2A9-49E2-A44D-8345DF814549")]
    public struct VatScenarioRuleProps
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VatCodeKey;
        public VatTypes VatType;
        public VatScenarioInvoiceTypes InvoiceType;
        public short NegateAmount;
        public VatScenarioAmountTypes AmountType;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VatSection;
    }

    /// <summary>
    /// flgNew sits at offset 0 and flgDeleted at 2. Because Pack = 4 caps alignment, the VatCodeID
    /// pointer sits at offset 4 in both 32- and 64-bit processes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [System.Runtime.InteropServices.Guid("3870B23F-1849-4069-A34D-B8DF48E8FB6D")]
    public struct VatTransLineProps
    {
        public short flgNew;
        public short flgDeleted;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VatCodeID;
        /// <summary>
        /// VatType here is a BSTR string, while VatTransactionLine___v0.VatType uses the VatTypes
        /// enum, so copying between the two needs an explicit conversion.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VatType;
        public int VatLineID;
        /// <summary>
        /// The three amounts use OLE currency like the other Props structs. This record has no Cur
        /// variants of them, unlike the transaction line interface.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        public decimal AmountTurnover;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        public decimal AmountVat;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        public decimal AmountNotDeductable;
    }

    /// <summary>
    /// Uses the same event wiring as VatDeclarationLineClass, for __VatTransactionLine. Its Delete
    /// and Undo DispIds are the same as those on VatTransactionLine___v0.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface((short)0)]
    [System.Runtime.InteropServices.Guid("2349BB5E-57D1-11D4-83FF-00A0C9CA15AD")]
    [System.Runtime.InteropServices.ComSourceInterfaces("WELRANO.__VatTransactionLine\0\0")]
    [System.Runtime.InteropServices.ComImport]
    public class VatTransactionLineClass : _VatTransactionLine, VatTransactionLine, __VatTransactionLine_Event
    {
        [System.Runtime.InteropServices.DispId(1610809365)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        [System.Runtime.InteropServices.DispId(1610809366)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Undo();
    }

    /// <summary>
    /// Like TimesheetLine___v3, this is a hidden dual interface whose vtable follows declaration
    /// order, so Delete and Undo take the first slots after the IUnknown and IDispatch methods.
    /// Unlike that interface, several members here can also be set.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)16)]
    [System.Runtime.InteropServices.Guid("5DBA9705-857A-11D4-8400-00A0C9CA15AD")]
    [System.Runtime.InteropServices.ComImport]
    public interface VatTransactionLine___v0
    {
        [System.Runtime.InteropServices.DispId(1610809365)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();

        [System.Runtime.InteropServices.DispId(1610809366)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo();

        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid are read-only VARIANT_BOOL flags, so only the
        /// COM side changes them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027083)]
        bool IsNew
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027083)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027082)]
        bool IsDeleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027082)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027081)]
        bool IsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027081)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027080)]
        bool IsValid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027080)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027079)]
        string BrokenRules
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// VatCodeIDs returns a TextList wrapper, separate from the single VatCodeID string below
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027078)]
        TextList VatCodeIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The getter and setter repeat the property's DispId, so both resolve to one dispatch
        /// member, and late-bound clients tell them apart by call kind. The setter sends the string
        /// in only, as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027077)]
        string VatCodeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027077)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027077)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The setter passes the enum's integer value, and values outside the named members are not
        /// rejected here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027075)]
        VatTypes VatType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027075)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027075)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Assigning a decimal with more than four decimal places cannot be held exactly in OLE
        /// currency, and a value beyond about plus or minus 922 trillion cannot be converted at
        /// all.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027074)]
        decimal AmountTurnoverCur
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027074)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }

        [System.Runtime.InteropServices.DispId(1745027073)]
        decimal AmountVatCur
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027073)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027073)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// AmountNotDeductableCur follows the same currency rules as AmountTurnoverCur and
        /// AmountVatCur.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027072)]
        decimal AmountNotDeductableCur
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027072)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// XML is a read-write BSTR. Its DispId is far from the rest of the interface's numbering,
        /// but its vtable slot still comes from its last place in the declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027097)]
        string XML
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027097)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
}
