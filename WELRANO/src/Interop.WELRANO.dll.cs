/*
 * Declares .NET views of COM types for payment conditions, payment terms and persons, so managed
 * code can call into an unmanaged component through runtime callable wrappers. The two
 * payment-condition interfaces expose the same members with the same dispatch IDs under different
 * IIDs, and PaymentConditionProps2 carries the same fields as a plain struct. The classes route
 * every call through extern methods to the COM object, so none of them has a managed body.
 * Payment-term collections support foreach by converting a COM enumerator into an IEnumerator, and
 * PersonClass also exposes its COM event source interface for subscription.
 */
namespace WELRANO {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sequential layout keeps fields in declared order, and Pack=4 caps alignment at 4 bytes, so
    /// the unmanaged side must use the same order and packing. On 32-bit, with 4-byte BSTR
    /// pointers, the offsets are: flgNew 0, flgDeleted 2, the three strings at 4, 8 and 12,
    /// RebateExpirationPeriod 16, RebatePercentage 20 rather than 24, InvoiceExpirationPeriod 28,
    /// then the four strings at 32 to 44, for 48 bytes in total. Reordering, adding or removing a
    /// field changes these offsets.
    /// </summary>
    [Guid("126CF2B0-F4B3-465D-B3D1-2FBD70E480E8"), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct PaymentConditionProps2 {
        /// <summary>
        /// flgNew and flgDeleted are 16-bit integers, not bools, so each one takes two bytes in the
        /// layout. The meaning of each value is defined by the component that fills them.
        /// </summary>
        public short flgNew;
        public short flgDeleted;
        /// <summary>
        /// Each string field is marshalled as a BSTR, meaning a pointer to a length-prefixed string
        /// that COM allocates. The field therefore takes pointer size in the struct, not the length
        /// of its text.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        [MarshalAs(UnmanagedType.BStr)]
        public string PaymentConditionID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        public short RebateExpirationPeriod;
        /// <summary>
        /// At 8 bytes, this double is the widest field. With Pack=4 it sits at a 4-byte boundary
        /// right after two bytes of padding following RebateExpirationPeriod.
        /// </summary>
        public double RebatePercentage;
        public short InvoiceExpirationPeriod;
        /// <summary>
        /// ExpirationPeriodStart, AutoPayment and AutoCollection are held here as BSTR text. The
        /// interfaces below type the same-named properties as ExpirationPeriodTypes and TriState,
        /// so converting between the two forms is left to the caller.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string ExpirationPeriodStart;
        [MarshalAs(UnmanagedType.BStr)]
        public string AutoPayment;
        [MarshalAs(UnmanagedType.BStr)]
        public string AutoCollection;
        /// <summary>
        /// No property of the same name is declared on either payment-condition interface in this
        /// file.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string CashDiscount;
    }

    /// <summary>
    /// TypeLibType 0x10 is the Hidden flag of TypeLibTypeFlags. Because the interface has no
    /// InterfaceType attribute, it is treated as dual, so member order fixes the vtable slots.
    /// Moving, inserting or removing a member shifts every later slot and misroutes early-bound
    /// calls.
    /// </summary>
    [Guid("47E73713-3EEA-11D5-8400-00A0C9CA15AD"), TypeLibType((short) 0x10), ComImport]
    public interface PaymentCondition___v0 {
        /// <summary>
        /// Connect takes the Administration as a COM interface pointer, and the read-only
        /// Administration property below hands one back. The MarshalAs Interface setting passes the
        /// pointer itself, not a copy of any data.
        /// </summary>
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        [DispId(0x6803000d)]
        Administration Administration { [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CanClear();
        [DispId(0x6003001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        /// <summary>
        /// Load and Exists both take the PaymentConditionID key as a BSTR. Exists returns a bool
        /// over COM, while the PaymentConditionID property below reads and writes that same key on
        /// the object.
        /// </summary>
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string PaymentConditionID);
        [DispId(0x6003001f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save();
        [DispId(0x60030020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        [DispId(0x60030021), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Undo();
        /// <summary>
        /// Database, IsNew, IsDeleted, IsChanged, IsValid and BrokenRules have getters only, so
        /// managed code can read these values but has no setter to change them.
        /// </summary>
        [DispId(0x6803000c)]
        string Database { [DispId(0x6803000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803000b)]
        bool IsNew { [DispId(0x6803000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x6803000a)]
        bool IsDeleted { [DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030009)]
        bool IsChanged { [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030008)]
        bool IsValid { [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// BrokenRules comes back as a single BSTR, which is marshalled into one managed string,
        /// not a collection.
        /// </summary>
        [DispId(0x68030007)]
        string BrokenRules { [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030006)]
        string PaymentConditionID { [DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030005)]
        string Description { [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030004)]
        short RebateExpirationPeriod { [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x68030003)]
        double RebatePercentage { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x68030002)]
        short InvoiceExpirationPeriod { [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// ExpirationPeriodStart is typed as the ExpirationPeriodTypes enum, so it crosses the
        /// boundary as that enum's underlying integer. Values outside the declared members still
        /// marshal without error.
        /// </summary>
        [DispId(0x68030001)]
        ExpirationPeriodTypes ExpirationPeriodStart { [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// XML is a read-write BSTR property, so a whole string travels in each direction through
        /// the same dispatch ID, 0x68030000.
        /// </summary>
        [DispId(0x68030000)]
        string XML { [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// AutoPayment and AutoCollection use TriState. Their dispatch IDs, 0x68030023 and
        /// 0x68030022, sit above Exists in the numbering but come earlier in the vtable order, and
        /// the vtable order is the one early binding depends on.
        /// </summary>
        [DispId(0x68030023)]
        TriState AutoPayment { [DispId(0x68030023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x68030022)]
        TriState AutoCollection { [DispId(0x68030022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Exists is last in declaration order, so it takes the final vtable slot of this
        /// interface.
        /// </summary>
        [DispId(0x6003002b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string PaymentConditionID);
    }

    /// <summary>
    /// The member list and DispIds match PaymentCondition___v0 one for one, but the Guid differs,
    /// so QueryInterface treats it as a separate interface. Only attribute order differs between
    /// the two declarations, and attribute order has no effect on marshalling.
    /// </summary>
    [Guid("426BC7FD-667A-11D5-8400-00A0C9CA15AD"), TypeLibType((short) 0x10), ComImport]
    public interface PaymentCondition___v1 {
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);
        [DispId(0x6803000d)]
        Administration Administration { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000d)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CanClear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001d)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001e)]
        void Load([MarshalAs(UnmanagedType.BStr), In] string PaymentConditionID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001f)]
        void Save();
        [DispId(0x60030020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        [DispId(0x60030021), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Undo();
        [DispId(0x6803000c)]
        string Database { [DispId(0x6803000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803000b)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000b)] get; }
        [DispId(0x6803000a)]
        bool IsDeleted { [DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030009)]
        bool IsChanged { [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030008)]
        bool IsValid { [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030007)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030007)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030006)]
        string PaymentConditionID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030006)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(0x68030005)]
        string Description { [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030005)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030004)]
        short RebateExpirationPeriod { [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x68030003)]
        double RebatePercentage { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030003)] [param: In] set; }
        [DispId(0x68030002)]
        short InvoiceExpirationPeriod { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030002)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030002)] [param: In] set; }
        [DispId(0x68030001)]
        ExpirationPeriodTypes ExpirationPeriodStart { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030001)] get; [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x68030000)]
        string XML { [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030000)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030023)]
        TriState AutoPayment { [DispId(0x68030023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x68030022)]
        TriState AutoCollection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030022)] get; [DispId(0x68030022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x6003002b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string PaymentConditionID);
    }

    /// <summary>
    /// With ClassInterface None, no automatic class interface is generated, so callers reach
    /// members only through _PaymentTerm and PaymentTerm. Delete is redeclared here with DispId
    /// 0x60030017, matching how it is dispatched on this coclass.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("1024D79C-91CB-49C6-A2F6-AE7BDAA9A87E"), ComImport]
    public class PaymentTermClass : _PaymentTerm, PaymentTerm {
        /// <summary>
        /// The extern keyword combined with InternalCall and Runtime means the CLR supplies the
        /// body and forwards the call to the wrapped COM object. Any HRESULT failure from that
        /// object surfaces as a managed exception.
        /// </summary>
        [DispId(0x60030017), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// FCanCreate marks the coclass as creatable, so `new PaymentTermDescriptionClass()` asks COM
    /// to create an instance through the class Guid.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("1A30835F-2D2A-4D83-A518-DF12EEAA5842"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PaymentTermDescriptionClass : _PaymentTermDescription, PaymentTermDescription {
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000c)]
        public virtual extern void Delete();
        /// <summary>
        /// Exists and Load take a short Key, unlike the string IDs on the payment-condition
        /// interfaces. A key outside the range -32768 to 32767 cannot be passed without an explicit
        /// narrowing cast.
        /// </summary>
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Exists([In] short Key);
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([In] short Key);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000f)]
        public virtual extern void Save();
    }

    /// <summary>
    /// Adding IEnumerable lets managed code loop over the collection with foreach, and the request
    /// is served by GetEnumerator below.
    /// </summary>
    [ComImport, Guid("F9F77E63-CFBF-487A-9AD9-6FF3C07EB533"), ClassInterface(ClassInterfaceType.None)]
    public class PaymentTermsClass : _PaymentTerms, PaymentTerms, IEnumerable {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern PaymentTerm Add();
        /// <summary>
        /// Count is a method, not a property, so callers must write Count() to call it.
        /// </summary>
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Count();
        /// <summary>
        /// Index is marshalled as a VARIANT, because UnmanagedType.Struct on an object parameter
        /// means VARIANT. A boxed number or a string both arrive as VARIANTs, and how the index is
        /// resolved is up to the COM side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern PaymentTerm Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// NewEnum returns a raw IUnknown wrapped as an object, with no conversion applied. To get
        /// a managed enumerator instead, use GetEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000c)]
        public virtual extern object NewEnum();
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, the standard COM enumerator slot. The custom marshaler
        /// wraps the returned IEnumVARIANT so that it can be used as an IEnumerator. TypeLibFunc
        /// 0x40 is the Hidden function flag.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40)]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// This interface has the same collection members and DispIds as PaymentTermsClass, and it adds
    /// read-only BrokenRules and IsValid under DispIds 0x68030001 and 0x68030000. Inheriting
    /// IEnumerable gives it managed foreach support through the same DISPID_NEWENUM mapping.
    /// </summary>
    [Guid("5FC4F2CA-8144-42CE-8296-E89B30A2E8FA"), TypeLibType((short) 0x10), ComImport]
    public interface PaymentTerms___v0 : IEnumerable {
        [DispId(0x68030001)]
        string BrokenRules { [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030000)]
        bool IsValid { [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        PaymentTerm Add();
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Count();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        PaymentTerm Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000c)]
        object NewEnum();
        /// <summary>
        /// Both this interface and PaymentTermsClass use the same EnumeratorToEnumVariantMarshaler
        /// declaration, so enumeration behaves the same whether a caller holds the class or the
        /// interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40), DispId(-4)]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// ComSourceInterfaces names WELRANO.__Person as the event source, written as a null-separated
    /// list that ends with a double null. Implementing __Person_Event lets managed code attach
    /// delegates, which the runtime hooks up through the COM connection-point mechanism.
    /// </summary>
    [ComImport, Guid("2349BB41-57D1-11D4-83FF-00A0C9CA15AD"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("WELRANO.__Person\0\0")]
    public class PersonClass : _Person, Person, __Person_Event {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030020)]
        public virtual extern void Delete();
        [DispId(0x60030021), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Undo();
        /// <summary>
        /// DeleteFromOrganization has its own DispId, 0x6003004c, separate from Delete's
        /// 0x60030020, so the two calls reach different members on the COM object.
        /// </summary>
        [DispId(0x6003004c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteFromOrganization();
    }
}
