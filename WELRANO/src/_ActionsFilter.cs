/*
 * Declares a COM interface whose only member is Clear, which passes straight through to the COM
 * server.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport, TypeLibType((short)4304), Guid("B853E897-9AEB-4828-9D4A-14DC67A91FF8")]
    public interface _ActionsFilter
    {
        [DispId(1610809365), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
    }
}
