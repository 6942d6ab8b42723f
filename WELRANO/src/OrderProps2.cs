/*
 * Declares COM interop types for order data: two sequentially laid out records whose strings cross
 * the boundary as BSTRs, a creatable COM class whose methods forward to a native object, and two
 * enums used as record fields. OrderProps3 repeats every OrderProps2 field in the same order and
 * then appends three strings, so both records share the same leading layout. OrderSetClass takes
 * an Administration interface in Connect and returns Order interfaces from Item and the Move
 * methods.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
 
    /// <summary>
    /// Field order and types fix the native offsets, so reordering or retyping a field shifts every
    /// later field. Pack=4 caps alignment at 4 bytes, so a double needs only 4-byte alignment. For
    /// example, after the 2-byte PrintCounter, 2 bytes of padding place CreditSqueezePerc 4 bytes
    /// further on.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4), Guid("5FCB4FF6-82B1-4542-A256-58458E37F8D1")]
    public struct OrderProps2
    {
        public short flgNew;
        public short flgDeleted;
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        public short BackOrder;
        [MarshalAs(UnmanagedType.BStr)]
        public string OrderID;
        [MarshalAs(UnmanagedType.BStr)]
        public string MainOrderID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CustomerID;
        /// <summary>
        /// The interop marshaler passes a DateTime field as an OLE Automation DATE, a double,
        /// rather than as the managed DateTime layout.
        /// </summary>
        public DateTime OrderDate;
        [MarshalAs(UnmanagedType.BStr)]
        public string PaymentConditionID;
        [MarshalAs(UnmanagedType.BStr)]
        public string DeliveryConditionID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;
        [MarshalAs(UnmanagedType.BStr)]
        public string ChargeVatType;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatScenarioID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CostUnitID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CostCentreID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Reference;
        public double Discount;
        [MarshalAs(UnmanagedType.BStr)]
        public string Status;
        [MarshalAs(UnmanagedType.BStr)]
        public string InvoiceAddress;
        public short PrintCounter;
        public double CreditSqueezePerc;
        [MarshalAs(UnmanagedType.BStr)]
        public string DeliveryAddress;
        public short Blocked;
        /// <summary>
        /// Enum fields take the size of their underlying type, int here, so OrderType and
        /// OrderState each occupy 4 bytes.
        /// </summary>
        public OrderTypes OrderType;
        public short CreditOrder;
        [MarshalAs(UnmanagedType.BStr)]
        public string CollectiveInvoiceSystemID;
        public OrderStates OrderState;
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountManagerID;
        [MarshalAs(UnmanagedType.BStr)]
        public string LanguageID;
    }

    /// <summary>
    /// Matches OrderProps2 field for field up to LanguageID. Code that reads only that leading part
    /// sees the same offsets in either struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4), Guid("96EE48D4-1029-4D0D-BB53-E3E66759B5E3")]
    public struct OrderProps3
    {
        public short flgNew;
        public short flgDeleted;
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        public short BackOrder;
        [MarshalAs(UnmanagedType.BStr)]
        public string OrderID;
        [MarshalAs(UnmanagedType.BStr)]
        public string MainOrderID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CustomerID;
        public DateTime OrderDate;
        [MarshalAs(UnmanagedType.BStr)]
        public string PaymentConditionID;
        [MarshalAs(UnmanagedType.BStr)]
        public string DeliveryConditionID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;
        [MarshalAs(UnmanagedType.BStr)]
        public string ChargeVatType;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatScenarioID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CostUnitID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CostCentreID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Reference;
        public double Discount;
        [MarshalAs(UnmanagedType.BStr)]
        public string Status;
        [MarshalAs(UnmanagedType.BStr)]
        public string InvoiceAddress;
        public short PrintCounter;
        public double CreditSqueezePerc;
        [MarshalAs(UnmanagedType.BStr)]
        public string DeliveryAddress;
        public short Blocked;
        public OrderTypes OrderType;
        public short CreditOrder;
        [MarshalAs(UnmanagedType.BStr)]
        public string CollectiveInvoiceSystemID;
        public OrderStates OrderState;
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountManagerID;
        [MarshalAs(UnmanagedType.BStr)]
        public string LanguageID;
        /// <summary>
        /// The three added fields sit after every shared field. A new field placed anywhere else
        /// would shift the offsets that the two structs have in common.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string CustomerKeyForInvoice;
        [MarshalAs(UnmanagedType.BStr)]
        public string PurchOrgMemberID;
        [MarshalAs(UnmanagedType.BStr)]
        public string ProjectKey;
    }

    /// <summary>
    /// ComImport with a class Guid means that constructing this class creates the COM object
    /// registered under that Guid, and FCanCreate marks it as creatable.
    /// </summary>
    [ComImport, Guid("47E73703-3EEA-11D5-8400-00A0C9CA15AD"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class OrderSetClass : _OrderSet, OrderSet
    {
        /// <summary>
        /// extern methods with InternalCall have no managed body. The runtime forwards each call to
        /// the COM object through the interfaces this class implements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Admin);
        /// <summary>
        /// DispId 0 makes Item the default member for late-bound callers. Index is marshaled as a
        /// VARIANT, so any boxed value can be passed, and the COM object decides how it is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Order Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        public virtual extern int Count();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)]
        public virtual extern int SelectQBE();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)]
        public virtual extern void Remove();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000b)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Order MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Order MoveNext();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000d)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Order MovePrev();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Order MoveLast();
    }

    /// <summary>
    /// Each named state is a distinct power of two: 1, 2, 4, 8 and 16. osUnknown is 0, the value of
    /// a zero-initialized OrderState field.
    /// </summary>
    [Guid("163F5CEA-F8FA-481F-9751-88361FA21BF1")]
    public enum OrderStates
    {
        osInitial = 1,
        osApproved = 2,
        osReadyForPacking = 4,
        osReadyForShipment = 8,
        osShipped = 0x10,
        osUnknown = 0
    }

    /// <summary>
    /// Values count up from 1, so otRegularOrder is 2, otOnlyInvoiceOrder is 3 and otServiceOrder
    /// is 4. A zero-initialized OrderType field holds 0, which has no name here.
    /// </summary>
    [Guid("47E73634-3EEA-11D5-8400-00A0C9CA15AD")]
    public enum OrderTypes
    {
        otUnknown = 1,
        otRegularOrder,
        otOnlyInvoiceOrder,
        otServiceOrder
    }
}
