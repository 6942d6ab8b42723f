/*
 * Declares managed views of COM types so .NET code can drive Intrastat lines and invoice
 * specification entries held by a COM server. There is no managed logic: the runtime forwards
 * every member to the underlying COM object. Two interfaces describe one Intrastat line with
 * identical members and dispatch ids. Four coclasses expose collection-style Add, Item, Count,
 * Clear and enumeration, plus save and amount operations on specification entries. Callers get
 * line objects from a collection's Add or Item and then set their keys and quantities on those
 * objects, which hold all per-line state.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A ComImport interface with no InterfaceType attribute is treated as dual, so the declaration
    /// order here fixes the vtable slots. Reordering or inserting members would send early-bound
    /// calls to the wrong server method. TypeLibType 0x10 marks the interface as hidden in
    /// type-library browsers.
    /// </summary>
    [ComImport]
    [Guid("9C2BAFA7-E913-4a9e-B566-8ED8B94E9D09")]
    [TypeLibType((short) 0x10)]
    public interface InvoiceIntrastatEntryLine___v0
    {
        /// <summary>
        /// Currency marshalling carries a 64-bit integer scaled by 10,000, so the decimal keeps at
        /// most four fractional digits. For example, 12.34567 reaches the server as 12.3457. Values
        /// beyond about plus or minus 922 trillion cannot be converted at all. The same limits
        /// apply to SupplementaryUnit and Weight.
        /// </summary>
        [DispId(0x6803000a)]
        decimal AmountCur { [DispId(0x6803000a)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x6803000a)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        
        /// <summary>
        /// Each key string crosses as a BSTR, and the server decides which key values it accepts.
        /// </summary>
        [DispId(0x68030009)]
        string GoodsCodeKey { [DispId(0x68030009)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030009)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030008)]
        string CountryOfOriginOrDestinationKey { [DispId(0x68030008)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030008)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030007)]
        string GoodsFlowCodeKey { [DispId(0x68030007)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030007)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030006)]
        string TransportByKey { [DispId(0x68030006)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030006)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030005)]
        string StatisticalSystemKeyOfGoodsFlow { [DispId(0x68030005)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030005)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030004)]
        string TransactionTypeKey { [DispId(0x68030004)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030004)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030003)]
        decimal SupplementaryUnit { [DispId(0x68030003)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x68030003)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        
        [DispId(0x68030002)]
        decimal Weight { [DispId(0x68030002)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x68030002)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        
        /// <summary>
        /// BrokenRules and IsValid have no setter, so callers can only read validation state that
        /// the server computes from the other properties.
        /// </summary>
        [DispId(0x68030001)]
        string BrokenRules { [DispId(0x68030001)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        [DispId(0x68030000)]
        bool IsValid { [DispId(0x68030000)] get; }
        
        /// <summary>
        /// Takes a single key string that may be either a customer key or a supplier key. Which
        /// line properties it fills, and what happens on an unknown key, is left to the server.
        /// </summary>
        [DispId(0x6003000d)]
        void FillDefaultIntrastatValues([In, MarshalAs(UnmanagedType.BStr)] string CustomerKeyOrSupplierKey);
        
        [DispId(0x6003000f)]
        void Clear();
        
        /// <summary>
        /// RegionCodeKey and DeliveryConditionKey sit after Clear, so they occupy the last vtable
        /// slots. New members must be appended after them to keep earlier slots stable.
        /// </summary>
        [DispId(0x68030010)]
        string RegionCodeKey { [DispId(0x68030010)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030010)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030011)]
        string DeliveryConditionKey { [DispId(0x68030011)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030011)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// Has the same members, order and dispatch ids as the v0 interface but a different IID. A
    /// late-bound call by dispatch id therefore reaches the same member through either interface.
    /// Casting to this interface succeeds only if the server's QueryInterface answers this IID.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10), Guid("095AE026-F990-4e7d-8056-C5445E83C2C9")]
    public interface InvoiceIntrastatEntryLine___v1
    {
        [DispId(0x6803000a)]
        decimal AmountCur { [DispId(0x6803000a)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x6803000a)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        
        [DispId(0x68030009)]
        string GoodsCodeKey { [DispId(0x68030009)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030009)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030008)]
        string CountryOfOriginOrDestinationKey { [DispId(0x68030008)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030008)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030007)]
        string GoodsFlowCodeKey { [DispId(0x68030007)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030007)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030006)]
        string TransportByKey { [DispId(0x68030006)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030006)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030005)]
        string StatisticalSystemKeyOfGoodsFlow { [DispId(0x68030005)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030005)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030004)]
        string TransactionTypeKey { [DispId(0x68030004)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030004)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030003)]
        decimal SupplementaryUnit { [DispId(0x68030003)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x68030003)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        
        [DispId(0x68030002)]
        decimal Weight { [DispId(0x68030002)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x68030002)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        
        [DispId(0x68030001)]
        string BrokenRules { [DispId(0x68030001)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        [DispId(0x68030000)]
        bool IsValid { [DispId(0x68030000)] get; }
        
        [DispId(0x6003000d)]
        void FillDefaultIntrastatValues([In, MarshalAs(UnmanagedType.BStr)] string CustomerKeyOrSupplierKey);
        
        [DispId(0x6003000f)]
        void Clear();
        
        [DispId(0x68030010)]
        string RegionCodeKey { [DispId(0x68030010)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030010)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x68030011)]
        string DeliveryConditionKey { [DispId(0x68030011)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030011)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// ComImport on a class makes `new` create the COM object using this Guid as its CLSID.
    /// ClassInterfaceType.None means the object is reached only through the interfaces it lists.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("F0EFF543-F4EE-4A32-ABF5-4E3F90AA1050")]
    public class InvoiceIntrastatEntryLinesClass : _InvoiceIntrastatEntryLines, InvoiceIntrastatEntryLines, System.Collections.IEnumerable
    {
        /// <summary>
        /// Returns a new line attached to this collection, so Count grows by one on success.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030005)]
        public virtual extern InvoiceIntrastatEntryLine Add();
        [DispId(0x60030006)]
        public virtual extern int Count();
        /// <summary>
        /// Index is marshalled as a VARIANT, so either a number or a string can be passed. Which
        /// kinds of key the server accepts, and what it does with one that is out of range, is up
        /// to the server.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030007)]
        public virtual extern InvoiceIntrastatEntryLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the server's IEnumVARIANT as an
        /// IEnumerator, which is what lets foreach walk the lines. TypeLibFunc 0x40 hides this
        /// member from type-library browsers.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [DispId(0x60030008)]
        public virtual extern void Clear();
    }

    /// <summary>
    /// Exposes entry-level operations, while line handling goes through the separate lines
    /// collection and line classes below.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("3DC5BFCC-1709-453b-BD76-6B19E982497C")]
    public class InvoiceSpecificationEntryClass : _InvoiceSpecificationEntry, InvoiceSpecificationEntry
    {
        [DispId(0x60030008)]
        public virtual extern void PrepareForSubAdminUse();
        [DispId(0x60030009)]
        public virtual extern void Save();
        [DispId(0x6003000d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SupplierInvoiceLinesInfo GetSupplierInvoiceLinesInfo();
    }

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("2D0B64DD-448B-40A9-87A6-8E635A8EEED3")]
    public class InvoiceSpecificationEntryLineClass : _InvoiceSpecificationEntryLine, InvoiceSpecificationEntryLine
    {
        /// <summary>
        /// Amount crosses as Currency with four decimal places, and IsCredit as a VARIANT_BOOL, the
        /// default for bool in COM interop. The server decides how the flag affects the stored sign
        /// or side.
        /// </summary>
        [DispId(0x60030014)]
        public virtual extern void SetAmount([In, MarshalAs(UnmanagedType.Currency)] decimal Amount, [In] bool IsCredit);
        /// <summary>
        /// Delete acts on the server object. The managed reference stays alive until it is
        /// released, so it should not be used afterwards.
        /// </summary>
        [DispId(0x60030015)]
        public virtual extern void Delete();
    }

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("D5FC969A-8897-49D9-8775-03E03EA6F9EF")]
    public class InvoiceSpecificationEntryLinesClass : _InvoiceSpecificationEntryLines, InvoiceSpecificationEntryLines, System.Collections.IEnumerable
    {
        /// <summary>
        /// Enumeration uses the same DISPID_NEWENUM and marshaler arrangement as the Intrastat
        /// lines collection, so foreach also works here.
        /// </summary>
        [TypeLibFunc((short) 0x40)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [DispId(0x60030007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InvoiceSpecificationEntryLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(0x60030008)]
        public virtual extern int Count();
        /// <summary>
        /// Creates a line tied to the given suspense account key passed as a BSTR. The server
        /// decides whether a missing or empty key is rejected.
        /// </summary>
        [DispId(0x60030009)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InvoiceSpecificationEntryLine Add([In, MarshalAs(UnmanagedType.BStr)] string SuspenseAccountKey);
        /// <summary>
        /// LineInfo is passed by reference in both directions, so after the call the caller's
        /// variable may hold a different object returned by the server.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6003000e)]
        public virtual extern InvoiceSpecificationEntryLine Add2([Out, In, MarshalAs(UnmanagedType.Interface)] ref SupplierInvoiceLineInfo LineInfo);
    }
}
