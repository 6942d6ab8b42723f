/*
 * Declares .NET views of COM types so managed code can drive a COM server: an enumerable address
 * collection, a creatable administration object, and three fixed-layout records describing an
 * administration. Every method is an extern InternalCall tagged with a DispId, so the runtime
 * sends each call to the COM object. Behaviour and state live in that object, not here. The three
 * record structs share most of their fields, but differ in their tail and in one inserted field.
 * Disabling CS0108 silences the compiler warning about a member hiding an inherited member without
 * the new keyword.
 */
#pragma warning disable CS0108

namespace WELRANO
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;

    /// <summary>
    /// ComImport with this Guid binds the interface to the COM interface that has that IID. FHidden
    /// hides it from type browsers. DefaultMember("Item") together with DispId(0) on Item makes
    /// Item the default member for late-bound callers.
    /// </summary>
    [ComImport, Guid("5DBA96F4-857A-11D4-8400-00A0C9CA15AD"), TypeLibType(TypeLibTypeFlags.FHidden)]
    [DefaultMember("Item")]
    public interface Addresses___v0 : IEnumerable
    {

        /// <summary>
        /// Index is marshalled as a VARIANT, so the server decides which value kinds it accepts.
        /// The returned interface pointer arrives wrapped as an Address.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Address Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Count is declared as a method rather than a property, so callers must write Count() with
        /// parentheses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000B)]
        int Count();
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The named custom marshaler turns the
        /// server's IEnumVARIANT into a .NET IEnumerator, which is what lets foreach walk the
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Undo takes no arguments and returns nothing, so any effect it has is visible only
        /// through the object's later state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000C)]
        void Undo();

        /// <summary>
        /// Add returns the new element as an Address interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000D)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Address Add();

        #region Properties

        /// <summary>
        /// The property and its getter carry the same DispId so that late-bound and early-bound
        /// access resolve to the same member. With no setter, this property is read-only from
        /// managed code.
        /// </summary>
        [DispId(0x68030001)]
        bool IsChanged
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)]
            get;
        }

        /// <summary>
        /// IsValid is read-only, like IsChanged.
        /// </summary>
        [DispId(0x68030000)]
        bool IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)]
            get;
        }

        /// <summary>
        /// XML is both readable and writable, with the string crossing the boundary as a BSTR in
        /// both directions.
        /// </summary>
        [DispId(0x68030010)]
        string XML
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        #endregion
    }

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach members
    /// through the listed interfaces. FCanCreate allows new AdministrationClass(), which creates
    /// the COM object by its CLSID. ComSourceInterfaces lists the event source interface in its
    /// double-null-terminated string form.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("2349BB2D-57D1-11D4-83FF-00A0C9CA15AD"), ComSourceInterfaces("WELRANO.__Administration\0\0")]
    public class AdministrationClass : _Administration, Administration, __Administration_Event
    {
        /// <summary>
        /// All three arguments are copied into BSTRs for the call.
        /// </summary>
        [DispId(0x6003002B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.BStr)] string Database, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password);
        /// <summary>
        /// ObjectID is passed by ref with In and Out, so any change the server makes is copied back
        /// into the caller's variable. The argument must therefore be a variable, not a literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003002C)]
        public virtual extern bool CanRead([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        /// <summary>
        /// CanWrite uses the same in/out ObjectID contract as CanRead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003002D)]
        public virtual extern bool CanWrite([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        [DispId(0x6003002E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        /// <summary>
        /// SpecialName with the get_ prefix gives this the shape of a parameterised property
        /// getter. The Currency return is a 64-bit integer scaled by 10,000; for example 21.5
        /// travels as 215000 and comes back as the decimal 21.5.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Currency)]
        [DispId(0x68030000), SpecialName]
        public virtual extern decimal get_VatCodePerc([In, Out, MarshalAs(UnmanagedType.BStr)] ref string VatCodeID);
        /// <summary>
        /// ConnectAdmin takes an AdminID where Connect takes a Database name. The other two
        /// arguments match.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003005E)]
        public virtual extern void ConnectAdmin([In, MarshalAs(UnmanagedType.BStr)] string AdminID, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password);
        /// <summary>
        /// Save, like Refresh above it, takes no arguments and reports nothing back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003005F)]
        public virtual extern void Save();
        /// <summary>
        /// Each New... method returns a fresh interface pointer wrapped in the named managed type.
        /// </summary>
        [DispId(0x60030090)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CostCentres2 NewCostCentres();
        [DispId(0x60030091)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CostUnits2 NewCostUnits();
        [DispId(0x60030092)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Employees NewEmployees();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030093)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern HourTypes NewHourTypes();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030094)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Products2 NewProducts();
        [DispId(0x60030095)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Projects NewProjects();
        [DispId(0x600300BE)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Actions NewActions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x600300BF)]
        public virtual extern SpecPrices NewSpecPrices();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x600300E9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern PurchaseInfoSet NewPurchaseInfoSet();
        /// <summary>
        /// The default "" is compiled into each call site, so a caller that omits OutputFolder
        /// sends an empty BSTR, not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030112)]
        public virtual extern bool GeneratePreferencesFile([In, MarshalAs(UnmanagedType.BStr)] string OutputFolder = "");
        /// <summary>
        /// GetVatPercForTextListValue and the method below it map in opposite directions between a
        /// text list value and a VAT percentage. The percentage crosses as Currency.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        [DispId(0x60030147)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern decimal GetVatPercForTextListValue([In, MarshalAs(UnmanagedType.BStr)] string TextListValue);
        /// <summary>
        /// VatPerc is converted to Currency before the call, so digits beyond four decimal places
        /// cannot be carried.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030148)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTextListValueForVatPerc([In, MarshalAs(UnmanagedType.Currency)] decimal VatPerc);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030149)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProjectGroup NewProjectGroup();
        /// <summary>
        /// EmptyConnectionPool takes no arguments and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030178)]
        public virtual extern void EmptyConnectionPool();
        /// <summary>
        /// NewProject2 returns a Project2 interface pointer, in line with the other New...
        /// factories.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x600301BB)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Project2 NewProject2();
    }

    /// <summary>
    /// Sequential layout with Pack=4 places the fields in declaration order, with alignment capped
    /// at 4 bytes. That order must match the native record exactly: reordering, adding or removing
    /// a field shifts every later offset and corrupts marshalling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4), Guid("C8ABF1B6-3391-4049-A8B6-4C18B29176C3")]
    public struct AdministrationProps
    {
        /// <summary>
        /// These flags and the other short fields are 16-bit integers, so each occupies two bytes
        /// in the native record.
        /// </summary>
        public short flgNew;
        public short flgDeleted;
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        [MarshalAs(UnmanagedType.BStr)]
        public string YearState;
        public short MinPeriodNumber;
        public short MaxPeriodNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string AdministrationID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;
        [MarshalAs(UnmanagedType.BStr)]
        public string Street1;
        [MarshalAs(UnmanagedType.BStr)]
        public string Street2;
        [MarshalAs(UnmanagedType.BStr)]
        public string Zipcode;
        [MarshalAs(UnmanagedType.BStr)]
        public string City;
        [MarshalAs(UnmanagedType.BStr)]
        public string VATNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string Legislation;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyValxID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Decimals;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatDeclarationPeriod;
        [MarshalAs(UnmanagedType.BStr)]
        public string ICTListing;
        /// <summary>
        /// ByValArray with SizeConst=5 embeds exactly five slots inline in the record rather than a
        /// pointer to an array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=5, ArraySubType=(UnmanagedType)80)]
        public decimal[] CreditSqueezePerc;
        [MarshalAs(UnmanagedType.BStr)]
        public string SpecifyQuantity;
        [MarshalAs(UnmanagedType.BStr)]
        public string GriftOption;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatEnabled;
        [MarshalAs(UnmanagedType.BStr)]
        public string CustomersEnabled;
        [MarshalAs(UnmanagedType.BStr)]
        public string SuppliersEnabled;
        /// <summary>
        /// ProgVersion is a 32-bit integer placed between BSTR fields. With Pack=4 it needs no
        /// extra padding.
        /// </summary>
        public int ProgVersion;
        [MarshalAs(UnmanagedType.BStr)]
        public string MinMBCVersion;
        public short NetCustomerPrice;
        public short NetPriceListPrice;
        public short NetStandardPrice;
        public short LowestPrice;
        [MarshalAs(UnmanagedType.BStr)]
        public string PreferredWarehouseID;
    }

    /// <summary>
    /// AdministrationProps2 repeats AdministrationProps field for field and appends
    /// MaxAllowedPaymentDifference. All earlier offsets therefore match the first record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4), Guid("F3F1D2F3-A50D-409E-9827-A2BBA4839E97")]
    public struct AdministrationProps2
    {
        public short flgNew;
        public short flgDeleted;
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        [MarshalAs(UnmanagedType.BStr)]
        public string YearState;
        public short MinPeriodNumber;
        public short MaxPeriodNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string AdministrationID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;
        [MarshalAs(UnmanagedType.BStr)]
        public string Street1;
        [MarshalAs(UnmanagedType.BStr)]
        public string Street2;
        [MarshalAs(UnmanagedType.BStr)]
        public string Zipcode;
        [MarshalAs(UnmanagedType.BStr)]
        public string City;
        [MarshalAs(UnmanagedType.BStr)]
        public string VATNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string Legislation;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyValxID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Decimals;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatDeclarationPeriod;
        [MarshalAs(UnmanagedType.BStr)]
        public string ICTListing;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=5, ArraySubType=(UnmanagedType)80)]
        public decimal[] CreditSqueezePerc;
        [MarshalAs(UnmanagedType.BStr)]
        public string SpecifyQuantity;
        [MarshalAs(UnmanagedType.BStr)]
        public string GriftOption;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatEnabled;
        [MarshalAs(UnmanagedType.BStr)]
        public string CustomersEnabled;
        [MarshalAs(UnmanagedType.BStr)]
        public string SuppliersEnabled;
        public int ProgVersion;
        [MarshalAs(UnmanagedType.BStr)]
        public string MinMBCVersion;
        public short NetCustomerPrice;
        public short NetPriceListPrice;
        public short NetStandardPrice;
        public short LowestPrice;
        [MarshalAs(UnmanagedType.BStr)]
        public string PreferredWarehouseID;
        /// <summary>
        /// Currency occupies eight bytes and uses the same scaling by 10,000 as the VAT methods.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal MaxAllowedPaymentDifference;
    }

    /// <summary>
    /// AdministrationProps3 inserts NetProductPrice between NetPriceListPrice and NetStandardPrice.
    /// From that field on, every offset differs from AdministrationProps2, so the two records
    /// cannot be copied into each other by position.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4), Guid("2EA2573C-71F2-4B68-BC54-297B49185DB8")]
    public struct AdministrationProps3
    {
        public short flgNew;
        public short flgDeleted;
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        [MarshalAs(UnmanagedType.BStr)]
        public string YearState;
        public short MinPeriodNumber;
        public short MaxPeriodNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string AdministrationID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;
        [MarshalAs(UnmanagedType.BStr)]
        public string Street1;
        [MarshalAs(UnmanagedType.BStr)]
        public string Street2;
        [MarshalAs(UnmanagedType.BStr)]
        public string Zipcode;
        [MarshalAs(UnmanagedType.BStr)]
        public string City;
        [MarshalAs(UnmanagedType.BStr)]
        public string VATNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string Legislation;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyValxID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Decimals;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatDeclarationPeriod;
        [MarshalAs(UnmanagedType.BStr)]
        public string ICTListing;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=5, ArraySubType=(UnmanagedType)80)]
        public decimal[] CreditSqueezePerc;
        [MarshalAs(UnmanagedType.BStr)]
        public string SpecifyQuantity;
        [MarshalAs(UnmanagedType.BStr)]
        public string GriftOption;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatEnabled;
        [MarshalAs(UnmanagedType.BStr)]
        public string CustomersEnabled;
        [MarshalAs(UnmanagedType.BStr)]
        public string SuppliersEnabled;
        public int ProgVersion;
        [MarshalAs(UnmanagedType.BStr)]
        public string MinMBCVersion;
        public short NetCustomerPrice;
        public short NetPriceListPrice;
        /// <summary>
        /// NetProductPrice is the field that exists only in this record, and its position here is
        /// what shifts the later fields.
        /// </summary>
        public short NetProductPrice;
        public short NetStandardPrice;
        public short LowestPrice;
        [MarshalAs(UnmanagedType.BStr)]
        public string PreferredWarehouseID;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal MaxAllowedPaymentDifference;
    }
}
