/*
 * Looks up an hour rate for an employee, entry date and project through the COM hour type. The two
 * forms take the same inputs and differ in how the price values are marshaled: one uses CURRENCY
 * and double, and the Vnt form uses VARIANTs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [Guid("0BD87E9B-9017-40A6-BB0C-AF74C43E3D9D")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _HourType
    {
        /// <summary>
        /// Price, as CURRENCY, and PricePer, as double, are in/out, so the caller's values are sent
        /// and whatever the COM object writes is copied back into the variables.
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HourRate([In][MarshalAs(UnmanagedType.BStr)] string EmployeeKey, [In] DateTime EntryDate, [In][MarshalAs(UnmanagedType.BStr)] string ProjectKey, [In][Out][MarshalAs(UnmanagedType.Currency)] ref decimal Price, [In][Out] ref double PricePer);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        void HourRateVnt([In][MarshalAs(UnmanagedType.BStr)] string EmployeeKey, [In] DateTime EntryDate, [In][MarshalAs(UnmanagedType.BStr)] string ProjectKey, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object Price, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object PricePer);
    }
}
