/*
 * Declares the COM-backed customer object. It takes an Administration through Connect and offers
 * load by customer ID, save, delete, clear and undo, an existence check by key, and a save that
 * returns a string. Every member is forwarded to the COM object.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("WELRANO.__Customer\x0\x0")]
    [Guid("2349BBB1-57D1-11D4-83FF-00A0C9CA15AD")]
    [ComImport]
    [TypeLibType((short)2)]
    public class CustomerClass : _Customer, Customer, __Customer_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809388)]
        public virtual extern void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809389)]
        public virtual extern void Clear();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809390)]
        public virtual extern void Load([In][MarshalAs(UnmanagedType.BStr)] string CustomerID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809391)]
        public virtual extern void Save();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809392)]
        public virtual extern void Delete();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809393)]
        public virtual extern void Undo();

        /// <summary>
        /// SpecialName splits the property put into an accessor method. The value passes by
        /// reference as a BSTR, so callers must supply a variable rather than a literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027128)]
        [SpecialName]
        public virtual extern void set_CollectiveInvoiceSystemID([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Shares DispId 1745027128 with the setter above, which makes the pair one COM property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027128)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_CollectiveInvoiceSystemID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809423)]
        public virtual extern bool Exists([In][MarshalAs(UnmanagedType.BStr)] string CustomerKey);

        /// <summary>
        /// Declared beside Save; it returns a BSTR from the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809447)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveAndReturnKey();
    }
}
