/*
 * Binds to a COM collection of financial transaction lines. Item, Count, Clear and Add forward
 * straight to the COM object, and GetEnumerator lets foreach walk the lines.
 */
#pragma warning disable 1591

namespace WELRANO
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces takes a null-separated list ending in a double null, hence the trailing
    /// \0\0. ClassInterfaceType.None means no class interface is generated, so callers go through
    /// the implemented interfaces.
    /// </summary>
    [ComImport, DefaultMember("Item"), ComSourceInterfaces("WELRANO.__FinancialTransactionLines\0\0"), ClassInterface(ClassInterfaceType.None), Guid("2349BB81-57D1-11D4-83FF-00A0C9CA15AD")]
    public class FinancialTransactionLinesClass : _FinancialTransactionLines, FinancialTransactionLines, __FinancialTransactionLines_Event, IEnumerable
    {
        /// <summary>
        /// DispId 0 marks the default member. Index is passed as a VARIANT, so it can be any value
        /// the COM side accepts.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FinancialTransactionLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Count();
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, and the custom marshaler turns the returned IEnumVARIANT
        /// into an IEnumerator, which is what makes foreach work.
        /// </summary>
        [DispId(-4), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000A)]
        public virtual extern void Clear();
        [DispId(0x6003000B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FinancialTransactionLine Add();
    }
}
