/*
 * Gives a customer entry two COM operations: removing it, and checking whether a property, named
 * by string, is required.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [Guid("620FD37D-4008-41D8-9C11-FE22A3002EFD")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _FteCustomerEntry
    {
        [DispId(1610809397)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// The boolean result comes back as a VARIANT_BOOL, the default marshaling for bool on COM
        /// interfaces.
        /// </summary>
        [DispId(1610809398)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsRequired([In][MarshalAs(UnmanagedType.BStr)] string PropertyName);
    }
}
