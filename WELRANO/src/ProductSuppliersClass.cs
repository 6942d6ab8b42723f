/*
 * Declares a COM-imported collection of ProductSupplier objects and a product-type enumeration.
 * The collection's members have no managed body; each call goes to the COM object by its dispatch
 * ID. Callers read entries through Item or by enumerating.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace WELRANO
{
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("47E736C5-3EEA-11D5-8400-00A0C9CA15AD"), ComSourceInterfaces("WELRANO.__ProductSuppliers\0\0"), DefaultMember("Item")]
    public class ProductSuppliersClass : _ProductSuppliers, ProductSuppliers, __ProductSuppliers_Event, IEnumerable
    {
        /// <summary>
        /// DispId 0 makes Item the default member. Index is passed as a VARIANT, so the COM object
        /// decides which index types it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProductSupplier Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000F)]
        public virtual extern int Count();
        /// <summary>
        /// DispId -4 is the standard new-enum ID. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which lets foreach walk the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        public virtual extern void Undo();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030011)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProductSupplier Add();
    }

    [Guid("47E73631-3EEA-11D5-8400-00A0C9CA15AD")]
    public enum ProductTypes
    {
        /// <summary>
        /// Values start at 1, so a zero-initialized ProductTypes matches no named member.
        /// </summary>
        ptUnknown = 1,
        ptNonStockProduct = 2,
        ptStockProduct = 3,
        ptText = 4,
        ptConstellation = 5,
    }
}
