/*
 * Lets a VAT entry be deleted or have its VAT recalculated through the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [Guid("18D941F8-38DB-42E2-B880-52A5C0E044E6")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _FteVatEntry
    {
        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// ReCalculateVat takes no arguments and returns nothing, so its effect can only be seen by
        /// reading the entry afterwards.
        /// </summary>
        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReCalculateVat();
    }
}
