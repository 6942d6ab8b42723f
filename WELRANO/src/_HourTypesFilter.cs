/*
 * Exposes one COM operation on an hour type filter, Clear, which the runtime dispatches to the
 * native object with no arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [Guid("8F68672D-94B6-489E-8D1C-06C39FE86094")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _HourTypesFilter
    {
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
    }
}
