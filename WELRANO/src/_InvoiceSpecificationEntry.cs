/*
 * Exposes three COM calls on an invoice specification entry: PrepareForSubAdminUse, Save, and one
 * that returns a SupplierInvoiceLinesInfo interface. None of them takes arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [Guid("55BBC376-0466-4C3D-8E08-2569D2A3B959")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _InvoiceSpecificationEntry
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        void PrepareForSubAdminUse();
        
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// The result is marshaled as an interface pointer and reaches .NET wrapped in a runtime
        /// callable wrapper.
        /// </summary>
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SupplierInvoiceLinesInfo GetSupplierInvoiceLinesInfo();
    }
}
