/*
 * Lets an invoice specification line set its amount on the debit or credit side and delete itself
 * through COM.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("25F1FD13-3936-4E57-9375-92C5DBA70DD3")]
    public interface _InvoiceSpecificationEntryLine
    {
        /// <summary>
        /// Amount is sent as COM CURRENCY scaled by 10,000, so four decimal places are kept, and
        /// 7.25, for example, travels as 72500.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        void SetAmount([In][MarshalAs(UnmanagedType.Currency)] decimal Amount, [In] bool IsCredit);
        
        [DispId(1610809365)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
    }
}
