/*
 * Declares a COM collection of CustomerInfoInvoice items. Item is the default member, Count gives
 * the size and GetEnumerator lets foreach walk it; no add or remove members are declared.
 */
namespace WELRANO
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("47E736D3-3EEA-11D5-8400-00A0C9CA15AD")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [ComImport]
    public class CustomerInfoInvoicesClass : _CustomerInfoInvoices, CustomerInfoInvoices, IEnumerable
    {
        /// <summary>
        /// Index is a VARIANT, so the COM server decides which key types it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CustomerInfoInvoice Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        public virtual extern int Count();

        /// <summary>
        /// Hidden enumerator with DispId -4, adapted from IEnumVARIANT to IEnumerator by the custom
        /// marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc((short)64)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
