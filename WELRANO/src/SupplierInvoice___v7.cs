/*
 * Declares the managed shapes used to pass supplier, supplier payment and supplier invoice data to
 * and from a COM component. Three sequential structs fix the in-memory layout of records that
 * cross the interop boundary. Text travels as BSTR pointers and money as 8-byte OLE CURRENCY
 * values. The dual interface exposes one invoice object: header fields as properties, child
 * collections for lines and VAT data, and methods that clear, validate and save it. The interop
 * runtime builds its calls from these attributes, so declaration order, field types and DispIds
 * are the binary contract itself.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;


    /// <summary>
    /// Sequential layout with Pack = 4 puts fields in declaration order and caps alignment at 4
    /// bytes, so on x64 the 8-byte BSTR pointers may sit at offsets such as 4 or 12 rather than on
    /// 8-byte boundaries. Reordering, inserting or retyping a field shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("7E45DAFD-0C90-4247-A24F-F13DC9EE084C")]
    public struct SupplierProps
    {
        /// <summary>
        /// Declared as 16-bit integers, the two flags take bytes 0 to 3 together, so the first
        /// string pointer starts at offset 4 on both x86 and x64. Changing them to bool would
        /// change their marshalled size and move every later field.
        /// </summary>
        public short flgNew;

        public short flgDeleted;

        /// <summary>
        /// Each string field is one pointer-sized BSTR slot: 4 bytes on x86 and 8 on x64. This is
        /// why the struct size differs by platform. A managed null is passed as a null BSTR
        /// pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;

        [MarshalAs(UnmanagedType.BStr)]
        public string OrganizationID;

        [MarshalAs(UnmanagedType.BStr)]
        public string SupplierID;

        [MarshalAs(UnmanagedType.BStr)]
        public string Description;

        [MarshalAs(UnmanagedType.BStr)]
        public string BankAccount;

        [MarshalAs(UnmanagedType.BStr)]
        public string GiroAccount;

        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;

        [MarshalAs(UnmanagedType.BStr)]
        public string PaymentConditionID;

        [MarshalAs(UnmanagedType.BStr)]
        public string DeliveryConditionID;

        [MarshalAs(UnmanagedType.BStr)]
        public string SupplierGroupID;

        [MarshalAs(UnmanagedType.BStr)]
        public string VatScenarioID;

        [MarshalAs(UnmanagedType.BStr)]
        public string CustomerIDSupplier;

        [MarshalAs(UnmanagedType.BStr)]
        public string BankName;

        [MarshalAs(UnmanagedType.BStr)]
        public string BankStreet;

        [MarshalAs(UnmanagedType.BStr)]
        public string BankCity;

        [MarshalAs(UnmanagedType.BStr)]
        public string BankCountryID;

        [MarshalAs(UnmanagedType.BStr)]
        public string SwiftAddress;

        [MarshalAs(UnmanagedType.BStr)]
        public string GiroAccountBank;

        [MarshalAs(UnmanagedType.BStr)]
        public string AccountID;

        /// <summary>
        /// After the two flags (4 bytes) and 19 BSTR slots, this int lands at offset 80 on x86 (4 +
        /// 19×4) and 156 on x64 (4 + 19×8). That gives total sizes of 84 and 160 bytes.
        /// </summary>
        public int InvoiceCount;
    }

    /// <summary>
    /// The first 21 fields repeat SupplierProps exactly in order and type, so their offsets
    /// coincide. The only difference is one field appended at the end.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("7DBEA51C-77E9-4008-BE26-34D6FA12FF60")]
    public struct SupplierProps2
    {
        public short flgNew;

        public short flgDeleted;

        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;

        [MarshalAs(UnmanagedType.BStr)]
        public string OrganizationID;

        [MarshalAs(UnmanagedType.BStr)]
        public string SupplierID;

        [MarshalAs(UnmanagedType.BStr)]
        public string Description;

        [MarshalAs(UnmanagedType.BStr)]
        public string BankAccount;

        [MarshalAs(UnmanagedType.BStr)]
        public string GiroAccount;

        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;

        [MarshalAs(UnmanagedType.BStr)]
        public string PaymentConditionID;

        [MarshalAs(UnmanagedType.BStr)]
        public string DeliveryConditionID;

        [MarshalAs(UnmanagedType.BStr)]
        public string SupplierGroupID;

        [MarshalAs(UnmanagedType.BStr)]
        public string VatScenarioID;

        [MarshalAs(UnmanagedType.BStr)]
        public string CustomerIDSupplier;

        [MarshalAs(UnmanagedType.BStr)]
        public string BankName;

        [MarshalAs(UnmanagedType.BStr)]
        public string BankStreet;

        [MarshalAs(UnmanagedType.BStr)]
        public string BankCity;

        [MarshalAs(UnmanagedType.BStr)]
        public string BankCountryID;

        [MarshalAs(UnmanagedType.BStr)]
        public string SwiftAddress;

        [MarshalAs(UnmanagedType.BStr)]
        public string GiroAccountBank;

        [MarshalAs(UnmanagedType.BStr)]
        public string AccountID;

        public int InvoiceCount;

        /// <summary>
        /// The extra short starts right after InvoiceCount, at offset 84 on x86 or 160 on x64. With
        /// Pack = 4 the struct is padded to 88 or 164 bytes.
        /// </summary>
        public short CombineInvoicesForTelebanking;
    }

    /// <summary>
    /// Three BSTR slots follow the two flags, so the first amount starts at offset 16 on x86 (4 +
    /// 3×4) or 28 on x64 (4 + 3×8). Because Pack = 4, the 8-byte CURRENCY values need no extra
    /// padding there.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("BD36BC3C-893D-4B8E-AB49-81977D6BE4D0")]
    public struct SupplierPaymentProps
    {
        public short flgNew;

        public short flgDeleted;

        [MarshalAs(UnmanagedType.BStr)]
        public string InvoiceID;

        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;

        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID2;

        /// <summary>
        /// UnmanagedType.Currency stores the decimal as a 64-bit integer scaled by 10,000, which
        /// allows four decimal places. For example, 12.3456 is stored as 123456. The range is
        /// limited to about ±922,337,203,685,477.5807. Each of the 17 amount fields uses this
        /// 8-byte format.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Amount;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebate;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueeze;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCur;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebateCur;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueezeCur;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCur2;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebateCur2;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueezeCur2;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCurX;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebateCurX;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueezeCurX;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountPaymentDifference;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountPaymentDifferenceCur;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountPaymentDifferenceCurX;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountExchangeDifference;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountExchangeDifferenceCurX;

        /// <summary>
        /// The 17 CURRENCY fields occupy 136 bytes, so this short sits at offset 152 on x86 or 164
        /// on x64. AcceptPaymentDifference follows 2 bytes later.
        /// </summary>
        public short ExtentPaymentPeriod;

        public short AcceptPaymentDifference;

        /// <summary>
        /// After the two shorts, this BSTR starts at offset 156 on x86 or 168 on x64. Both offsets
        /// are already 4-aligned, so no padding comes before it.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;

        /// <summary>
        /// LineID falls at offset 160 on x86 or 176 on x64. Padding to a multiple of 4 gives total
        /// sizes of 164 and 180 bytes.
        /// </summary>
        public short LineID;
    }

    /// <summary>
    /// ComImport with FDual means calls go through a vtable whose slots follow member declaration
    /// order, while late-bound clients use the DispIds. Moving a member changes its slot and
    /// misroutes early-bound calls. PreserveSig is not set, so a failing HRESULT from any member is
    /// raised as an exception rather than returned.
    /// </summary>
    [ComImport, Guid("8B6D0A29-48E6-429B-A4E0-662888557697"), TypeLibType(TypeLibTypeFlags.FDual)]
    public interface SupplierInvoice___v7
    {
        /// <summary>
        /// The argument is passed in only, as a COM interface pointer, so changes to the reference
        /// on the callee side are not sent back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003002C)]
        void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);
        /// <summary>
        /// Get-only properties like this one have a single getter slot in the vtable. Adding a
        /// setter later would insert a slot and shift every member after it.
        /// </summary>
        [DispId(0x6803001C)]
        Administration Administration { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001C)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803001B)]
        Journal Journal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001B)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803001A)]
        short FiscalYear { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001A)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003002D)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003002E)]
        void Save();
        [DispId(0x68030019)]
        string Database { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// With no MarshalAs, bool on a COM interface is marshalled as VARIANT_BOOL, where 0 means
        /// false and -1 means true. The same applies to IsDeleted, IsChanged, IsValid and
        /// AutoCheckFiat.
        /// </summary>
        [DispId(0x68030018)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] get; }
        [DispId(0x68030017)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] get; }
        [DispId(0x68030016)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] get; }
        [DispId(0x68030015)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] get; }
        /// <summary>
        /// Returned as a BSTR and converted to a managed string. A null BSTR arrives as null, not
        /// as an empty string.
        /// </summary>
        [DispId(0x68030014)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030013)]
        TextList CurrencyIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030012)]
        TextList VatScenarioIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030011)]
        TextList PaymentConditionIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030010)]
        SupplierInvoiceLines SupplierInvoiceLines { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803000F)]
        VatTransactionLines VatTransactionLines { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000F)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803000E)]
        VatDeclarationLines VatDeclarationLines { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000E)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A property with both accessors takes two consecutive vtable slots, getter first and then
        /// setter. Both accessors share one DispId and are told apart by the dispatch call kind.
        /// </summary>
        [DispId(0x6803000D)]
        int TransactionID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000D)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000D)] [param: In] set; }
        [DispId(0x6803000C)]
        short PeriodNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000C)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000C)] [param: In] set; }
        [DispId(0x6803000B)]
        Supplier Supplier { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000B)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803000A)]
        string InvoiceID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000A)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000A)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// DateTime crosses COM as an OLE Automation DATE: a double counting days, with the time of
        /// day as the fraction. For example, .5 past a whole day is noon.
        /// </summary>
        [DispId(0x68030009)]
        DateTime InvoiceDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [param: In] set; }
        [DispId(0x68030008)]
        DateTime RebateExpirationDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] [param: In] set; }
        [DispId(0x68030007)]
        DateTime InvoiceExpirationDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] [param: In] set; }
        [DispId(0x68030006)]
        string CurrencyID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030005)]
        string PaymentConditionID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030004)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030003)]
        string Reference { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Uses the same CURRENCY scaling as the struct amounts, so values carry at most four
        /// decimal places.
        /// </summary>
        [DispId(0x68030002)]
        decimal AmountCreditSqueezeCur { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        /// <summary>
        /// Unlike the amounts, the rate is a plain double. It is not limited to four decimals, but
        /// it is subject to binary floating-point rounding.
        /// </summary>
        [DispId(0x68030001)]
        double ExchangeRate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] [param: In] set; }
        [DispId(0x68030000)]
        string VatScenarioID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// DispIds are independent of vtable position. This member sits mid-list, yet its id is
        /// higher than those declared above it.
        /// </summary>
        [DispId(0x6803002F)]
        string XML { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002F)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002F)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003005A)]
        void PrepareForSubAdminUse();
        /// <summary>
        /// The result comes back as a VARIANT unpacked into object, so its runtime type depends on
        /// what the component stores, and callers must check it before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030085)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveAndReturnKey();
        [DispId(0x68030088)]
        InvoiceIntrastatEntry InvoiceIntrastatEntry { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030088)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Takes no arguments and returns nothing. Any failure surfaces only as the exception
        /// raised from its HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x600300BB)]
        void GenerateVatTransactionLines();
        [DispId(0x680300BC)]
        string PaymentApprovedBy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680300BC)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680300BC)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x680300C2)]
        int DocumentNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680300C2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680300C2)] [param: In] set; }
        [DispId(0x680300BF)]
        bool AutoCheckFiat { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680300BF)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680300BF)] [param: In] set; }
        /// <summary>
        /// The members from PrepareForSubAdminUse onward carry higher DispIds and sit at the end of
        /// the vtable. Any new member must also be appended here, after every existing slot, so
        /// that earlier offsets stay unchanged.
        /// </summary>
        [DispId(0x680300C7)]
        decimal AmountFrozenCur { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680300C7)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680300C7)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
    }
}
