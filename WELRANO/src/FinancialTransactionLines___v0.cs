/*
 * Declares a hidden, enumerable COM interface for the transaction line collection. It offers
 * indexed and enumerated access, Count, Clear and Add, read-only change, validity and broken-rule
 * state, and a read-write XML string. Its collection members use the same DispIds as
 * FinancialTransactionLinesClass.
 */
#pragma warning disable 1591

namespace WELRANO
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// No InterfaceType is given, so the runtime treats this as a dual interface. Vtable calls then
    /// depend on the declared member order, which must not be changed.
    /// </summary>
    [ComImport, DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FHidden), Guid("5DBA9719-857A-11D4-8400-00A0C9CA15AD")]
    public interface FinancialTransactionLines___v0 : IEnumerable
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FinancialTransactionLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Count();
        /// <summary>
        /// new hides IEnumerable.GetEnumerator, so this COM-marshalled version, with DispId -4 and
        /// the FHidden flag (0x40), is the one the interface exposes.
        /// </summary>
        [TypeLibFunc(0x40), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// IsChanged, IsValid and BrokenRules are get-only, so collection state is read from the
        /// COM object and never set here.
        /// </summary>
        [DispId(0x68030002)]
        bool IsChanged { [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030001)]
        bool IsValid { [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030000)]
        string BrokenRules { [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6003000A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        [DispId(0x6003000B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FinancialTransactionLine Add();
        [DispId(0x6803000E)]
        string XML { [DispId(0x6803000E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
