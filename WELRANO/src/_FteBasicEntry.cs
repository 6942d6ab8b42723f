/*
 * Exposes a single basic entry's COM operations: setting its amount on the debit or credit side,
 * deleting it, and asking whether a named property must be filled.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("626B8D88-3EA9-4667-AA1C-20C9D362E268")]
    public interface _FteBasicEntry
    {
        /// <summary>
        /// Amount crosses as COM CURRENCY, a 64-bit value scaled by 10,000, so 12.5 is sent as
        /// 125000 and four decimal places are kept.
        /// </summary>
        [DispId(1610809401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAmount([In][MarshalAs(UnmanagedType.Currency)] decimal Amount, [In] bool IsCredit);
        
        [DispId(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        
        [DispId(1610809403)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsRequired([In][MarshalAs(UnmanagedType.BStr)] string PropertyName);
    }
}
