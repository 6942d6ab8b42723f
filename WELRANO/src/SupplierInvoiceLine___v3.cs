/*
 * Declares a managed view of a COM interface whose properties expose an object's database and
 * fiscal-year context, its state flags and broken-rule text, lookup lists, editable line fields,
 * an XML string and a sub-entry collection. The interface has no managed implementation. When a
 * COM object is cast to it, the runtime wraps the object and forwards each property accessor to
 * it. Along the way it marshals strings as BSTR, the two decimals as CURRENCY and object results
 * as COM interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// The runtime requests this GUID through QueryInterface when a COM object is cast to this
    /// type, so a different value makes the cast fail with InvalidCastException.
    /// </summary>
    [Guid("C18A910E-3D61-43F7-AB1C-A3DF7CD6B8C0")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport]
    public interface SupplierInvoiceLine___v3
    {
        /// <summary>
        /// Without an InterfaceType attribute the interface is treated as dual, so calls go through
        /// vtable slots in declaration order rather than by DispId. Members must keep this order
        /// even though their DispIds are not sequential, because inserting, removing or reordering
        /// one would call the wrong slot.
        /// </summary>
        [DispId(1745027095)]
        string Database { [DispId(1745027095), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1745027094)]
        short FiscalYear { [DispId(1745027094), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027093)]
        bool IsNew { [DispId(1745027093), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027092)]
        bool IsDeleted { [DispId(1745027092), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027091)]
        bool IsChanged { [DispId(1745027091), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027090)]
        bool IsValid { [DispId(1745027090), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027089)]
        string BrokenRules { [DispId(1745027089), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Each TextList getter returns a COM interface pointer that the runtime wraps. The wrapper
        /// keeps the underlying object alive until it is collected or released with
        /// Marshal.ReleaseComObject.
        /// </summary>
        [DispId(1745027088)]
        TextList AccountIDs { [DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1745027087)]
        TextList CurrencyIDs { [DispId(1745027087), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1745027086)]
        TextList CostUnitIDs { [DispId(1745027086), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1745027085)]
        TextList CostCentreIDs { [DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// DateTime crosses this boundary as an OLE Automation DATE value, a double, in both
        /// directions.
        /// </summary>
        [DispId(1745027084)]
        DateTime TransactionDate { [DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Setters pass their value in only, as a BSTR the marshaler allocates for the call. A null
        /// string is sent as a null BSTR.
        /// </summary>
        [DispId(1745027083)]
        string AccountID { [DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027082)]
        string Description { [DispId(1745027082), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027082), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027081)]
        string DebitOrCredit { [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Sent as COM CURRENCY, a 64-bit integer scaled by 10,000, so only four decimal places
        /// survive: 12.34567 arrives as 12.3457. A value beyond about ±922 trillion cannot be
        /// converted and raises OverflowException.
        /// </summary>
        [DispId(1745027080)]
        decimal AmountCur { [DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Currency)] set; }

        [DispId(1745027079)]
        string CostUnitID { [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027078)]
        string CostCentreID { [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Quantity is a 32-bit integer, while QuantityDecimals further down is a separate
        /// CURRENCY-marshaled decimal with its own DispId.
        /// </summary>
        [DispId(1745027077)]
        int Quantity { [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1745027076)]
        TextList VatCodeIDs { [DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1745027075)]
        string VatCodeID { [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Unlike VatCodeID above, this property has only a getter, so assigning to it does not
        /// compile.
        /// </summary>
        [DispId(1745027074)]
        string VatCodeIDx { [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// The VatTypes enum crosses as its underlying integer value, so a number with no named
        /// member is passed through unchanged.
        /// </summary>
        [DispId(1745027073)]
        VatTypes VatType { [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Read-only like VatCodeIDx. Only VatType can be set.
        /// </summary>
        [DispId(1745027072)]
        string VatTypex { [DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// The DispIds from here onward sit above the first block's range, but the vtable still
        /// follows this declaration order.
        /// </summary>
        [DispId(1745027097)]
        string XML { [DispId(1745027097), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// The SubAdminEntries collection comes back as a wrapped COM interface and has no setter,
        /// so callers can only work with the instance the object hands out.
        /// </summary>
        [DispId(1745027098)]
        SubAdminEntries SubAdminEntries { [DispId(1745027098), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The four Key properties carry DispIds that count down in declaration order, from
        /// 1745027103 to 1745027100.
        /// </summary>
        [DispId(1745027103)]
        string AccountKey { [DispId(1745027103), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027103), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027102)]
        string CostUnitKey { [DispId(1745027102), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027102), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027101)]
        string CostCentreKey { [DispId(1745027101), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027101), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027100)]
        string VatCodeKey { [DispId(1745027100), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027100), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Uses the same CURRENCY marshaling as AmountCur, so the four-decimal limit and overflow
        /// range apply here as well.
        /// </summary>
        [DispId(1745027104)]
        decimal QuantityDecimals { [DispId(1745027104), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(1745027104), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Currency)] set; }
    }
}
