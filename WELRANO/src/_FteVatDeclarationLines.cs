/*
 * Offers enumeration, a count and indexed lookup over the COM collection of VAT declaration lines,
 * and declares no call that adds lines. Count is declared before Item and GetEnumerator, and that
 * order fixes their vtable slots, so it must not be rearranged.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("CD150471-9D11-4FA4-A45C-DB738017C240")]
    [DefaultMember("Item")]
    public interface _FteVatDeclarationLines : IEnumerable
    {
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Count();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FteVatDeclarationLine Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// With DispId -4 and the EnumeratorToEnumVariantMarshaler, foreach over this collection
        /// runs on COM's IEnumVARIANT.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
