/*
 * Lets .NET code delete a customer payment through its COM object, and the runtime dispatches this
 * one argument-free call to the native implementation.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [Guid("9B0C1DAA-27DA-42BF-A958-A5464D2BCE6A")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _FteCustomerPayment
    {
        [DispId(1610809406)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
    }
}
