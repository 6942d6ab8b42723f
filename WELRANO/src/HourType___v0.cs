/*
 * Binds a COM type library into the WELRANO namespace so managed code can use its VAT declaration
 * lines, VAT entries, hour types, hour-type filters and intrastat entries. The structs are plain
 * value records laid out field for field so they can cross the COM boundary. Each class is a
 * ComImport shell: its extern members have no managed body, and every call is forwarded to the
 * registered COM object named by the class Guid. The collection classes pair a DispId 0 Item with
 * a DispId -4 GetEnumerator, so indexed access and foreach both reach the native collection. The
 * enum values and DispIds are fixed numbers that have to agree with the type library.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO {
    /// <summary>
    /// Sequential layout with Pack=4 fixes field order and alignment for marshaling. Reordering,
    /// inserting or removing a field shifts the offset of every field after it, and the record then
    /// no longer lines up field for field with the unmanaged side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("8BAF9E9F-2A50-4D46-8E22-CD82EDE375EB")]
    public struct FteVatDeclarationLineProps {
        
        /// <summary>
        /// Each field marked BStr is marshaled as a COM BSTR, not as a C-style character pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalKey;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string DocumentKey;
        
        /// <summary>
        /// DateTime fields are marshaled as an OLE Automation date, which is a double, so only
        /// dates that format can hold survive the crossing.
        /// </summary>
        public System.DateTime TransactionDate;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeKey;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string VatSection;
        
        public int JournalLine;
        
        public int FiscalYear;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CustomerKey;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string SupplierKey;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountKey;
        
        public int DeclarationYear;
        
        public int DeclarationMonth;
        
        /// <summary>
        /// Currency marshaling stores the decimal as a 64-bit integer scaled by 10,000. For
        /// example, 12.3456 travels as 123456. Only four decimal places survive, and magnitudes
        /// beyond about 922 trillion cannot be converted.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal TurnoverAmount;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal TurnoverAmountCur;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal VatAmount;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal VatAmountCur;
        
        public int ActualDeclarationMonth;
        
        public int ActualDeclarationYear;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal TurnoverAmountPreEuro;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal VatAmountPreEuro;
        
        public int JournalTransaction;
    }

    /// <summary>
    /// Constructing this class with new asks COM to create the object registered under this Guid.
    /// ClassInterfaceType.None means no class interface is generated, so members are reached
    /// through the implemented interfaces. DefaultMember("Item") makes Item the default member for
    /// late-bound callers.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8A5495DD-B806-4F21-9870-79722A977BB2")]
    [DefaultMember("Item")]
    public class FteVatDeclarationLinesClass : _FteVatDeclarationLines, FteVatDeclarationLines, System.Collections.IEnumerable {
        
        /// <summary>
        /// InternalCall extern with no managed body. Nothing is cached on the managed side, so each
        /// call asks the native collection again.
        /// </summary>
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        
        /// <summary>
        /// DispId 0 is the COM default-member id and matches DefaultMember("Item"). Index is
        /// marshaled as a VARIANT, so any boxed value passes through. The COM object decides which
        /// index forms it accepts and what happens out of range.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteVatDeclarationLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the returned COM
        /// IEnumVARIANT as an IEnumerator, which is what makes foreach over this class work.
        /// FHidden keeps the member out of type-library browsing.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// ComSourceInterfaces takes a null-delimited list of event interface names, ended by a double
    /// null. Together with implementing __FteVatEntries_Event, it lets COM events from this object
    /// surface as .NET events.
    /// </summary>
    [ComImport()]
    [Guid("B5777EC6-D230-4A9A-9A96-D702B207AEC1")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [ComSourceInterfaces("WELRANO.__FteVatEntries\0\0")]
    public class FteVatEntriesClass : FteVatEntries, _FteVatEntries, __FteVatEntries_Event, System.Collections.IEnumerable {
        
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Same default-member and VARIANT-index contract as the declaration-lines collection, but
        /// this one yields FteVatEntry objects.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteVatEntry Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        
        /// <summary>
        /// Add takes no arguments and returns the new entry as an interface. Any setup of that
        /// entry happens afterwards through the returned object.
        /// </summary>
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteVatEntry Add();
    }

    /// <summary>
    /// Same sequential, four-byte-packed layout rule as the declaration-line record. Field order is
    /// part of the marshaling contract.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("03515E44-6193-45F0-8A8A-BC759C991125")]
    public struct FteVatEntryProps {
        
        /// <summary>
        /// IsDeleted is a 16-bit short, not a bool, so it crosses as a plain two-byte integer and
        /// must be compared as a number.
        /// </summary>
        public short IsDeleted;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal TurnoverAmount;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeKey;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal VatAmount;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal NotDeductableAmount;
        
        /// <summary>
        /// VatType crosses as the enum's underlying 32-bit int, so a number outside the named
        /// FteVatTypes values can still arrive here.
        /// </summary>
        public FteVatTypes VatType;
    }

    /// <summary>
    /// Same event wiring as FteVatEntriesClass, with events sourced from __FteVatEntry.
    /// </summary>
    [ComImport()]
    [Guid("C6AA2B48-807E-4FA9-B8B3-C4AB9FC5B913")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("WELRANO.__FteVatEntry\0\0")]
    public class FteVatEntryClass : _FteVatEntry, FteVatEntry, __FteVatEntry_Event {
        
        /// <summary>
        /// ReCalculateVat takes no arguments and returns nothing, so any effect it has shows up
        /// only in the entry object's own state after the call.
        /// </summary>
        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReCalculateVat();
        
        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// Values are explicit and start at 2, so default(FteVatTypes) is 0 and matches no named
    /// member. The numbers must stay as declared to agree with the type library.
    /// </summary>
    [Guid("82CF649B-F543-433F-8743-87A9B08EED64")]
    public enum FteVatTypes {
        
        FteVatGoods = 2,
        
        FteVatServices = 3,
        
        FteVatInvestment = 4,
    }

    /// <summary>
    /// Starts at 1, so a zeroed field of this type holds 0, which is none of the three names.
    /// </summary>
    [Guid("5DBA96B7-857A-11D4-8400-00A0C9CA15AD")]
    public enum Genders {
        
        geUnknown = 1,
        
        geMale = 2,
        
        geFemale = 3,
    }

    /// <summary>
    /// hcUnknown is 0, so an unset or default value reads as hcUnknown.
    /// </summary>
    [Guid("466B140A-5541-4ED5-9E70-DC2B85E9E9D2")]
    public enum HourCategoryTypes {
        
        hcUnknown = 0,
        
        hcDirect = 1,
        
        hcIndirect = 2,
    }

    /// <summary>
    /// Its DispIds repeat those on the HourType interfaces. The class members and interface members
    /// must keep the same ids to dispatch to the same COM methods.
    /// </summary>
    [Guid("91CDD82A-91A4-4A9A-AFCE-4D0FB4A8699D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class HourTypeClass : HourType, _HourType {
        
        /// <summary>
        /// Price and PricePer are in/out by reference. The caller's current values are sent in, and
        /// whatever the COM method writes replaces them. Price crosses as Currency, so four decimal
        /// places, and PricePer as a double. Because the parameters are ref, both variables must be
        /// initialised before the call.
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HourRate([In, MarshalAs(UnmanagedType.BStr)] string EmployeeKey, [In] System.DateTime EntryDate, [In, MarshalAs(UnmanagedType.BStr)] string ProjectKey, [In, Out, MarshalAs(UnmanagedType.Currency)] ref decimal Price, [In, Out] ref double PricePer);
        
        /// <summary>
        /// Same inputs as HourRate, but both outputs marshal as VARIANTs and come back as boxed
        /// objects whose runtime type the COM side chooses, so check the type before casting.
        /// Passing null sends an empty VARIANT.
        /// </summary>
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HourRateVnt([In, MarshalAs(UnmanagedType.BStr)] string EmployeeKey, [In] System.DateTime EntryDate, [In, MarshalAs(UnmanagedType.BStr)] string ProjectKey, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Price, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object PricePer);
    }

    /// <summary>
    /// htsUnknown is 0, so a default HourTypeStatus reads as htsUnknown.
    /// </summary>
    [Guid("B85FEFB3-47ED-435E-B032-BB5ACEF61357")]
    public enum HourTypeStatus {
        
        htsUnknown = 0,
        
        htsActive = 1,
        
        htsPassive = 2,
    }

    /// <summary>
    /// Hidden interface whose members and DispIds match HourType___v1 exactly. In a ComImport
    /// interface, declaration order defines the vtable slots, so reordering members breaks
    /// early-bound calls even when the DispIds stay the same.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("045E9B37-3743-44E1-9641-057D99F8C4FD")]
    public interface HourType___v0 {
        /// <summary>
        /// Only a getter is declared, so this property, like the others here, is read-only from
        /// managed code.
        /// </summary>
        [DispId(1745027082)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027081)]
        HourCategoryTypes HourCategory {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
        }

        [DispId(1745027080)]
        string HourGroupKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// HourRate sits between properties because its slot position follows declaration order.
        /// Moving it would shift every later slot.
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HourRate([In, MarshalAs(UnmanagedType.BStr)] string EmployeeKey, [In] System.DateTime EntryDate, [In, MarshalAs(UnmanagedType.BStr)] string ProjectKey, [In, Out, MarshalAs(UnmanagedType.Currency)] ref decimal Price, [In, Out] ref double PricePer);

        [DispId(1745027079)]
        string Key {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027078)]
        decimal Price {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        [DispId(1745027077)]
        double PricePer {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            get;
        }

        [DispId(1745027076)]
        string SearchName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027075)]
        HourTypeStatus Status {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
        }

        [DispId(1745027074)]
        string Unit {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027073)]
        string VatCodeKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HourRateVnt([In, MarshalAs(UnmanagedType.BStr)] string EmployeeKey, [In] System.DateTime EntryDate, [In, MarshalAs(UnmanagedType.BStr)] string ProjectKey, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Price, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object PricePer);

        /// <summary>
        /// CostPrice and ProjectSurcharge are declared last with the highest DispIds. Their
        /// Currency returns carry at most four decimal places.
        /// </summary>
        [DispId(1745027089)]
        decimal CostPrice {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        [DispId(1745027088)]
        decimal ProjectSurcharge {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
    }

    /// <summary>
    /// Same member list, order and DispIds as HourType___v0 under a different Guid, so the same
    /// vtable-order rule applies here too.
    /// </summary>
    [Guid("A5A1E4E7-FCA0-47B4-9548-5939351804A7")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport()]
    public interface HourType___v1 {
        [DispId(1745027082)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027081)]
        HourCategoryTypes HourCategory {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
        }

        [DispId(1745027080)]
        string HourGroupKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HourRate([In, MarshalAs(UnmanagedType.BStr)] string EmployeeKey, [In] System.DateTime EntryDate, [In, MarshalAs(UnmanagedType.BStr)] string ProjectKey, [In, Out, MarshalAs(UnmanagedType.Currency)] ref decimal Price, [In, Out] ref double PricePer);

        [DispId(1745027079)]
        string Key {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027078)]
        decimal Price {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        [DispId(1745027077)]
        double PricePer {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            get;
        }

        [DispId(1745027076)]
        string SearchName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027075)]
        HourTypeStatus Status {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
        }

        [DispId(1745027074)]
        string Unit {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027073)]
        string VatCodeKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HourRateVnt([In, MarshalAs(UnmanagedType.BStr)] string EmployeeKey, [In] System.DateTime EntryDate, [In, MarshalAs(UnmanagedType.BStr)] string ProjectKey, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Price, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object PricePer);

        [DispId(1745027089)]
        decimal CostPrice {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        [DispId(1745027088)]
        decimal ProjectSurcharge {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
    }

    /// <summary>
    /// An hour-type collection that can also load and query its contents through extern calls. Item
    /// remains the default member.
    /// </summary>
    [ComImport()]
    [Guid("7F964474-660F-4535-84C0-F8A43525F62B")]
    [DefaultMember("Item")]
    [ClassInterface(ClassInterfaceType.None)]
    public class HourTypesClass : HourTypes, _HourTypes, System.Collections.IEnumerable {
        
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Unlike the VAT collections, Index is a 16-bit short, so positions are limited to -32768
        /// through 32767 and cannot be passed as any other VARIANT form.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern HourType Item([In] short Index);
        
        /// <summary>
        /// Looks up an hour type by its string key, sent as a BSTR, and returns it as an interface.
        /// </summary>
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern HourType LoadHourType([In, MarshalAs(UnmanagedType.BStr)] string HourTypeKey);
        
        /// <summary>
        /// QueryAll and QueryByFilter both return a short. What that number means is decided by the
        /// COM object.
        /// </summary>
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short QueryAll();
        
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short QueryByFilter();
        
        /// <summary>
        /// Same IEnumVARIANT-to-IEnumerator wrapping as the other collections, so foreach works
        /// over this collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Exposes only Clear at class level; its other members come through the implemented
    /// interfaces.
    /// </summary>
    [Guid("0D090525-D890-4DB8-9EC4-1C59DB82D467")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class HourTypesFilterClass : HourTypesFilter, _HourTypesFilter {
        
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }

    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F41FAF02-0330-44B5-86FA-EFA723BB51D7")]
    public class InvoiceIntrastatEntryClass : InvoiceIntrastatEntry, _InvoiceIntrastatEntry {
        
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }

    /// <summary>
    /// Both extern methods act on the COM line object itself and return nothing, so their effects
    /// show up only in its state.
    /// </summary>
    [Guid("14BF6B2E-9B1E-4809-B4E9-487B3CA895E0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class InvoiceIntrastatEntryLineClass : InvoiceIntrastatEntryLine, _InvoiceIntrastatEntryLine {
        
        /// <summary>
        /// Takes a single BSTR key and fills the line's values on the COM side. The result is read
        /// back through the line's properties.
        /// </summary>
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FillDefaultIntrastatValues([In, MarshalAs(UnmanagedType.BStr)] string CustomerKeyOrSupplierKey);
        
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }
}
