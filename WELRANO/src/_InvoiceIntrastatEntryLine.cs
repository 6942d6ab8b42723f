/*
 * Gives an Intrastat entry line two COM calls: filling default Intrastat values from one key that
 * may be a customer key or a supplier key, passed as a BSTR, and clearing the line, with neither
 * call returning a value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [Guid("0AD63CD4-9B3F-42A9-9EF4-74A722E270A8")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _InvoiceIntrastatEntryLine
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        void FillDefaultIntrastatValues([In][MarshalAs(UnmanagedType.BStr)] string CustomerKeyOrSupplierKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        void Clear();
    }
}
